/*
 * NUnit fixture that builds two TNode instances, one with only male connectors and one with only
 * female connectors, and runs an AutomaticConnectionMaker with the Full policy between them under
 * a SAN parent. Each node's connectors are traced before and after, followed by the edges the SAN
 * holds. SetUp sends Trace output to the console and clears the connection validation levels, and
 * TearDown removes the listeners again. The test makes no assertions, so its outcome is read from
 * the trace output.
 */
using System;

using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;

using Lannoria.Common.Quantity;

using Lannoria.Diagnostics;

using NUnit.Framework;

namespace Lannoria.Network.Match.UTest
{
	[TestFixture]
	public class TConnectorMatching	
	{
		[SetUp]
		public void SetUp()
		{
			Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
			// ValidationLevel is reached through the Connection type, so it is shared state, and
			// it is cleared before every test so all tests start from the same settings.
			Lannoria.Network.Connection.Connection.ValidationLevel.Clear();
		}
		[Test]
		public void Test1()
		{
			Trace.WriteLine("\n");
			Trace.WriteLine("==============================================");
			Trace.WriteLine(" FIRST TEST - Both nodes have same connectors ");
			Trace.WriteLine("==============================================");
			Trace.WriteLine("");

			SAN san = new SAN("SAN",null);

			int minPortCount = 3;

			EnumGender[] genders;
			genders = new EnumGender[3] {EnumGender.Male, EnumGender.Male, EnumGender.Male};

			// ExistingNode

			TNode en = new TNode("ExistingNode", minPortCount, 
				genders[0], minPortCount, genders[1],minPortCount, genders[2],
				2, EnumGender.Male, 2, EnumGender.Male, 2, EnumGender.Male);
			
			genders = new EnumGender[3] {EnumGender.Female, EnumGender.Female, EnumGender.Female};
			
			// Every connector on this node is female, the opposite of the existing node's male
			// connectors, so each group has a gender counterpart to pair with.
			TNode nn = new TNode("NewNode", minPortCount, 
				genders[0], minPortCount, genders[1],minPortCount, genders[2],
				2, EnumGender.Female, 2, EnumGender.Female, 2, EnumGender.Female);

			Trace.WriteLine("================ Before Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);
			
			Matching m = new AutomaticConnectionMaker(EnumConnectPolicy.Full, san);
			m.Execute(en, nn);
			
			Trace.WriteLine("================ After Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);

			// Edges made by the connection maker are read back from the SAN, which was given to
			// the maker as the parent.
			DisplayEdge(san);
		}

		private void DisplayNode(TNode TN)
		{
			Trace.WriteLine("NODE : " + TN.Name + " .....................................");

			foreach (Connector.Connector c in TN.Connectors)
			{

				Trace.Write(c.ToString() + " ");
				if (c.Edge == null)
				{
					Trace.Write("Edge (null)");
				}
				else
				{
					// For a connected connector, the bandwidth printed is the one on the opposite
					// end of its edge, cast to Derived.
					Trace.Write("Edge (" + c.Edge.ToString() + " " + 
						((Derived)c.Edge._OppositeConnector_(c).BandwidthMax).ToString()+ 
						")");
				}
				Trace.WriteLine("");
			}
		}

		private void DisplayEdge(CompoundConnectedNode node)
		{
			foreach (Lannoria.Network.Edge.Edge e in node.Edges)
				Trace.WriteLine("Edge >> " + e.ToString() + " - C1=" + e.ConnectorOne.ToString() + ", C2=" + e.ConnectorTwo.ToString());
		}

		[TearDown]
		public void TearDown()
		{
			Trace.Listeners.Clear();
		}
	}
}
