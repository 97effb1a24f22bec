/*
 * An NUnit fixture that builds a DAS topology holding one server. It prints the Level of the
 * motherboard, the server and the topology, then GetParentAtLevel for levels 0 through 3 and -1.
 */
using System;
using NUnit.Framework;
using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Diagnostics;

namespace Lannoria.Network.Node.UTest
{
	/// <summary>
	/// Unit test for Level
	/// </summary>
	[TestFixture]
	public class T_LevelNode
	{
		[SetUp]
		public void SetUp()
		{
            // Routes trace output to the console so the printed levels are visible in the test
            // run.
            Trace.Listeners.Add( new TextWriterTraceListener( Console.Out));
		} 

		/// <summary>
		/// No assertions are made, so the test fails only if building the topology or one of the
		/// level queries throws.
		/// </summary>
		[Test]
		public void TestOne()
		{
			
			// create a simple topology
			NetworkTopology.DAS dasTop = new NetworkTopology.DAS( 
				"UTest for DAS Topology");

			ServerNode server = new ServerNode( 
				"UTestServer", null);

			dasTop.Servers.Add( server);
			
			Trace.WriteLine( "Level of Motherboard : " + server.Motherboard.Level);
			Trace.WriteLine( "Level of Computer : " + server.Level);
			Trace.WriteLine( "Level of Topology : " + dasTop.Level);

			Trace.WriteLine( "Level Request to be 0 : " + server.Motherboard.GetParentAtLevel( 0));
			Trace.WriteLine( "Level Request to be 1 : " + server.Motherboard.GetParentAtLevel( 1));
			Trace.WriteLine( "Level Request to be 2 : " + server.Motherboard.GetParentAtLevel( 2));
			Trace.WriteLine( "Level Request to be 3 : " + server.Motherboard.GetParentAtLevel( 3));
			Trace.WriteLine( "Level Request to be -1 : " + server.Motherboard.GetParentAtLevel( -1));

		}


		[TearDown]
		public void CleanUp()
		{
            // Removes every listener, including the console one added in SetUp.
            Trace.Listeners.Clear();
		}
	}

}
