/*
 * NUnit fixture for ConnectorSwapper. Each test first connects every connector of an existing
 * TNode through an edge in a SAN to a cloned connector of the opposite gender. It then swaps onto
 * a new TNode that has more, equal, fewer or far fewer connectors. Tests 3 and 4 expect Execute to
 * throw: they catch any exception and only trace a pass or fail message. The only assertion is in
 * CreateConnectedEdges, which fails the test if an edge cannot connect. Connector state is traced
 * before and after each swap.
 */
using System;

using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;

using Lannoria.Common.Quantity;

using Lannoria.Diagnostics;

using NUnit.Framework;
using Lannoria.Network.Edge;

namespace Lannoria.Network.Match.UTest
{
	[TestFixture]
	public class TSwapper	
	{
		[SetUp]
		public void SetUp()
		{
			Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
			Lannoria.Network.Connection.Connection.ValidationLevel.Clear();
		}
		[Test]
		public void Test1()
		{
			Trace.WriteLine("\n");
			Trace.WriteLine("==============================================");
			Trace.WriteLine(" FIRST TEST - New Node has more connectors    ");
			Trace.WriteLine("==============================================");
			Trace.WriteLine("");

			SAN san = new SAN("SAN",null);

			int minPortCount = 3;

			// 
			// ExistingNode
			// 

			TNode en = new TNode("ExistingNode", minPortCount, minPortCount, minPortCount,
				2, 2, 2);

			// Only the existing node gets live edges, so the swapper has connections to move while
			// the new node starts unconnected.
			CreateConnectedEdges(en, san);
			
			// The first three counts are 4 here against 3 on the existing node, so the new node
			// has more connectors of those kinds.
			TNode nn = new TNode("NewNode", minPortCount + 1, minPortCount + 1, minPortCount + 1,
				2, 2, 2 );

			Trace.WriteLine("================ Before Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);
			
			Matching m = new ConnectorSwapper();
			m.Execute(en, nn);
			
			Trace.WriteLine("================ After Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);
		}

		[Test]
		public void Test2()
		{
			Trace.WriteLine("\n");
			Trace.WriteLine("==============================================");
			Trace.WriteLine(" SECOND SECOND - New Node, same count of connectors");
			Trace.WriteLine("==============================================");
			Trace.WriteLine("");

			SAN san = new SAN("SAN",null);

			int minPortCount = 3;
	
			// 
			// ExistingNode
			// 

			TNode en = new TNode("ExistingNode", minPortCount, minPortCount, minPortCount,
				2, 2, 2);

			CreateConnectedEdges(en, san);
			
			// The counts are identical to the existing node's, 3,3,3,2,2,2, so the swap has
			// exactly one candidate per connector.
			TNode nn = new TNode("NewNode", minPortCount , minPortCount, minPortCount,
				2, 2, 2 );

			Trace.WriteLine("================ Before Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);
			
			Matching m = new ConnectorSwapper();
			m.Execute(en, nn);
			
			Trace.WriteLine("================ After Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);
		}

		[Test]
		public void Test3()
		{
			Trace.WriteLine("\n");
			Trace.WriteLine("==============================================");
			Trace.WriteLine(" THIRD TEST - New node has less connectors\t");
			Trace.WriteLine("==============================================");
			Trace.WriteLine("");


			SAN san = new SAN("SAN",null);

			int minPortCount = 3;
	
			// 
			// ExistingNode
			// 

			TNode en = new TNode("ExistingNode", minPortCount + 1, minPortCount - 2, minPortCount,
				2, 2, 2);

			CreateConnectedEdges(en, san);
			
			// The new node gets 2,4,3 against the existing node's 4,1,3, so the first group is two
			// connectors short even though the second has more.
			TNode nn = new TNode("NewNode", minPortCount - 1, minPortCount + 1, minPortCount,
				2, 2, 2 );

			Trace.WriteLine("================ Before Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);

			
			// Any exception counts as the expected result; because nothing is asserted, a swap
			// that succeeds is only reported in the trace and the test still passes.
			try
			{
				Matching m = new ConnectorSwapper();
				m.Execute(en, nn);
				Trace.WriteLine("Test should fail, if it reaches here", TraceLevel.Error);
			}
			catch(System.Exception)
			{
				Trace.WriteLine("Test PASSED, if it reaches here", TraceLevel.Info);
			}

			
			Trace.WriteLine("================ After Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);
		}

		[Test]
		public void Test4()
		{
			Trace.WriteLine("\n");
			Trace.WriteLine("==============================================");
			Trace.WriteLine("           FOURTH TEST                        ");
			Trace.WriteLine("==============================================");
			Trace.WriteLine("");

			SAN san = new SAN("SAN",null);
			int minPortCount = 3;
			// 
			// ExistingNode
			// 

			TNode en = new TNode("ExistingNode", minPortCount, minPortCount, minPortCount,
				2, 2, 2);

			CreateConnectedEdges(en, san);
			
			// All counts, 2,2,2,1,1,1, are below the existing node's 3,3,3,2,2,2, so every group
			// is short.
			TNode nn = new TNode("NewNode", 2, 2, 2,1 , 1 , 1 );

			Trace.WriteLine("================ Before Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);
			
			try
			{
				Matching m = new ConnectorSwapper();
				m.Execute(en, nn);
				Trace.WriteLine("Test should fail, if it reaches here", TraceLevel.Error);
			}
			catch(System.Exception)
			{
				Trace.WriteLine("..............................................");
				Trace.WriteLine("Test PASSED, if it reaches here - " + 
					"declined to SWAP because connectors in new node are " +
					"insufficient in number", TraceLevel.Info);
			}

			Trace.WriteLine("================ After Swapping ==============");
			DisplayNode(en);
			DisplayNode(nn);

			Trace.WriteLine("==============================================");
		}

		void CreateConnectedEdges(TNode tN, CompoundConnectedNode parent)
		{
			foreach (Connector.Connector connector in tN.Connectors)
			{
				// The clone keeps the connector's other settings while the branches below flip its
				// gender, so each edge joins a male to a female; NA connectors keep NA on both
				// ends.
				Connector.Connector newConnector = (Connector.Connector)connector.Clone();
				if (connector.Gender== EnumGender.Male)
				{
					newConnector.Gender = EnumGender.Female;
				}
				else if (connector.Gender == EnumGender.Female)
				{
					newConnector.Gender = EnumGender.Male;
				}
				else if (connector.Gender == EnumGender.NA)
				{
					// No Operation
				}
				else
				{
					// Any gender other than Male, Female or NA stops edge creation before an edge
					// is built for that connector.
					throw new Lannoria.Network.Exception.MatchingException("Unexpected Gender type");
				}

				// The original connector is passed first and the clone second, and the edge is
				// given the parent passed in.
				Lannoria.Network.Edge.Edge e = new Edge.Edge(
					connector,
					newConnector,
					parent
					);
				try
				{
					e.Connect();
				}
				catch(System.Exception exception)
				{
					Trace.WriteLine(exception.Message, TraceLevel.Error);
					// The message is traced first so it appears in the log; Assert.Fail then
					// throws and ends the test at the first connector that cannot connect.
					Assert.Fail(exception.Message);
				}
			}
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
					Trace.Write("Edge (" + c.Edge.ToString() + " " + 
					((Derived)c.Edge._OppositeConnector_(c).BandwidthMax).ToString() + ")");
				}
				Trace.WriteLine("");
			}
		}

		[TearDown]
		public void TearDown()
		{
			// This undoes the listener added in SetUp; without it each test would add another
			// console listener and every line would be printed repeatedly.
			Trace.Listeners.Clear();
		}
	}
}
