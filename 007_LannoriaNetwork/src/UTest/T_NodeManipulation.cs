using System;

using NUnit.Framework;


using Lannoria.Diagnostics;
using Lannoria.Network.Builder;


using Lannoria.Network.Query;
using Lannoria.Network.Collection;

using Lannoria.Network.Node;
using Lannoria.Network.Node.Workload;

using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.DataPath;

using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.HostBusAdapter;

using Lannoria.Network.Connector;
using Lannoria.Network.Connector.Family;

using Lannoria.Network.Connection;
using Lannoria.Network.Match;


namespace Lannoria.Network.UTest
{
	/// <summary>
	/// Fixture exercises attaching, detaching and swapping devices; results are traced and printed
	/// rather than asserted, so failures show up in the output.
	/// </summary>
	[TestFixture]
	public class T_NodeManipulation : T_BaseTest
	{
		[Test]
		public void ConnectionWhenAddRemove()
		{			
			this.____TestStart____("To Add and Remove devices and ensure proper addition and removal of connections");
			this.____Initialize____();

			// Lets build a bunch of devices

			// Server
			ServerNode server = this.GetServer(1);

			// Tape
			TapeDriveNode tape = this.GetTapeDrive(1);

			// Constructing storage controller.
            StorageControllerCard sc = this.GetStorageController(1);

			this.____State____();
            server.StateSnapshot(System.Console.Out);
            tape.StateSnapshot(  System.Console.Out);
            sc.StateSnapshot(    System.Console.Out);
            
            //
            //Here we are going to add something and see which connection it uses
            //we will print the state of all connections before and after the 
            //addition
            //
			this.____SubTestStart____("Adding tape drive to computer", "Should be added if right connector exist");
			// A failed add is caught and traced so the later state dump and removal steps still
			// run.
			try 
			{
				Lannoria.Diagnostics.Trace.WriteLine("Attempt : Add TapeDrive to Server");

				// Adding through the server's internal tape collection is expected to claim a
				// matching open connector on the server.
				server.TapeDriveInternal.Add( tape );

				Lannoria.Diagnostics.Trace.WriteLine("Success : TapeDrive Added to Server");
			}
			catch( System.Exception e )
			{
				Lannoria.Diagnostics.Trace.WriteLine("Fail : TapeDrive Added to Server");
				Diagnostics.Trace.WriteLine( ( e.Message + '\n' + e.StackTrace ) );
			}

			this.____SubTestStart____("Adding storage controller to computer", "Should be added if right connector exist");
			try
			{
				Lannoria.Diagnostics.Trace.WriteLine("Attempt : Add Storage Controller to Server");

				// Same as the tape drive: the card needs a free matching connector on the server
				// or the add throws.
				server.StorageControllerCards.Add( sc );

				Lannoria.Diagnostics.Trace.WriteLine("Success: Storage Constroller Added to Server");
			}
			catch( System.Exception e )
			{
				Lannoria.Diagnostics.Trace.WriteLine("Fail : Storage Constroller Added to Server");
				Diagnostics.Trace.WriteLine( ( e.Message + '\n' + e.StackTrace ) );
			}

			this.____State____();
            server.StateSnapshot(System.Console.Out);
            tape.StateSnapshot(System.Console.Out);
            sc.StateSnapshot(System.Console.Out);

            this.____SubTestStart____("Removing previosuly added tape and storage controller", "Observe connectors should become open again, and tape and storage controller should not be sub node of computer");

			Diagnostics.Trace.WriteLine("Now removing the nodes that were added previously");
			// Removal is by GUID, so the same instance need not be passed; connectors freed here
			// should read Open in the next snapshot.
			server.TapeDriveInternal.Remove( tape.GUID );
			server.StorageControllerCards.Remove( sc.GUID );

			this.____State____();
            server.StateSnapshot(System.Console.Out);
            tape.StateSnapshot(System.Console.Out);
            sc.StateSnapshot(System.Console.Out);
		}

		[Test]
		public void CompositeCollection()
		{
			this.____TestStart____("Ensuring that if devices are added to main collection, " +
				"the composing collections receiving right device");
			this.____Initialize____();

			// Lets build a bunch of devices
            // Server 1
            ServerNode serverA = this.GetServer(1);

            // Server 2 : Added to ensure duplication of same type of node is working fine
            ServerNode serverB = this.GetServer(2);

            // Constructiong Tapedrive.
            TapeDriveNode tape = this.GetTapeDrive(1);

            // Constructing storage controller.
            StorageControllerCard sc = this.GetStorageController(1);

			this.____State____();
            serverA.StateSnapshot(System.Console.Out);
            serverB.StateSnapshot(System.Console.Out);
            tape.StateSnapshot(  System.Console.Out);
            sc.StateSnapshot(    System.Console.Out);

            // Now we are going to add a device to SAN and see if components like servers and tape are
            // added to each respective collections i.e. if new server is created you come in Server collections
            // and if it is new tape, you should come into tape collection. Remember we are not goint to add
            // new array, but adding a generic physical unit to topology node
			this.____SubTestStart____("This test adds several servers, tapedrive to SAN and a storage controller as well. ",
				"Server and Tape should be added fine but storage controller addition should fail.");
			// Adding to the topology's general device list is expected to route each device into
			// its typed collection, such as Servers.
			SAN topologySAN = new SAN("My Cool SAN");

			topologySAN.Devices.Add( serverA );
			topologySAN.Devices.Add( serverB );
			topologySAN.Devices.Add( tape    );
			try
			{
				Diagnostics.Trace.WriteLine("Adding storage controller to SAN should cause error");
				// A storage controller is a card, not a standalone device, so the SAN is expected
				// to reject it here.
				topologySAN.Devices.Add( sc    );
			}
			catch( System.Exception e )
			{
				Diagnostics.Trace.WriteLine( e.Message );
			}

			this.____Summary____();
			Diagnostics.Trace.WriteLine("Total Server Count : " + topologySAN.Servers.Count );
			// This prints the server count again, so the tape total is not actually shown.
			Diagnostics.Trace.WriteLine("Total Tape Count : " + topologySAN.Servers.Count );

			this.____State____();
			topologySAN.StateSnapshot( System.Console.Out );
		}


		[Test]
		public void SwapSimpleNode()
		{			
			this.____TestStart____("Swaps Compound Nodes");
			this.____Initialize____();

			// first build a server - tapedrive connection
			SAN san = new SAN("My Cool SAN");
			ServerNode server = this.GetServer(1);
			san.Devices.Add( server );
			// Tape
			TapeDriveNode tape1 = this.GetTapeDrive(1);
			san.Devices.Add( tape1 );

            TapeDriveNode tape2 = this.GetTapeDrive(2);
            san.Devices.Add(tape2);
			
			// Wires server and tape1 inside the SAN so the swap below has a live connection to
			// carry over.
			HelperConnection connection = new HelperConnection();
			connection.Execute( server, tape1, san );
			
			this.____State____();
            san.StateSnapshot( System.Console.Out );
            tape2.StateSnapshot(System.Console.Out);
						
			this.____SubTestStart____( "Swap Tape Drive in SAN with new tape drive",
				"Tape Drive should stay connected with server" );
			// tape2 takes over tape1's place and connections; the SAN snapshot afterwards should
			// show the server still linked.
			tape2.SwapFrom( tape1 );


			this.____State____();
			san.StateSnapshot( System.Console.Out  );
			
		}

		[Test]
		public void SwapTapeDriveIntoAutomation()
		{
			// An automation with two drives takes over the placeholder drive that holds two
			// volumes: each volume goes to one drive, which is its parent.
			DAS das = new DAS("Swap DAS");
			ServerNode server = new ServerNode("puma1", das);
			das.Devices.Add( server );
			server.StorageControllerCards.Add( new StorageControllerCard("Default HBA", EnumPhysicalConnector.SCSI_VHDCI, server) );
			NearlineStoragePlaceholder tape = new NearlineStoragePlaceholder("Tape Solution", das);
			tape.Volumes.Add( new Lannoria.Network.Node.Volume.VolumeNode("first", tape) );
			tape.Volumes.Add( new Lannoria.Network.Node.Volume.VolumeNode("second", tape) );
			das.Devices.Add( tape );
			new HelperConnection().Execute( server, tape, das );
			AutomationNode automation = new AutomationNode((Lannoria.Product.Definition.Storage.Automation)Lannoria.Product.Manager.ManagerDevice.Instance().FindByName("Library_Mid_LTO2"), "Library", das);
			automation.NewTapeDrive(true);

			automation.SwapFrom( tape );

			int volumes = 0;
			foreach (TapeDriveNode drive in automation.TapeDrives)
				foreach (Lannoria.Network.Node.Volume.VolumeNode volume in drive.Volumes)
				{
					Assert.AreSame(drive, volume.Parent);
					volumes += volume.Name == "first" || volume.Name == "second" ? 1 : 0;
				}
			Assert.AreEqual(2, volumes);
		}

		[Test]
		public void SwapCompoundNode()
		{			
			this.____TestStart____("Swaps Compound Nodes");
			this.____Initialize____();

			// first build a server - tapedrive connection
			SAN san = new SAN("My Cool SAN");
			ServerNode serverA = this.GetServer(1);
			san.Devices.Add( serverA );
			
			// Building up internal connections, server 1 has tape and storage
            // controller devices connected
			
			// Tape
			TapeDriveNode tape1 = this.GetTapeDrive(1);
			// The tape and card hang off serverA itself, not the SAN, so they are internal
			// components that should survive the swap.
			serverA.TapeDriveInternal.Add( tape1 );
			
			// Constructing storage controller.
            StorageControllerCard sc = this.GetStorageController(1);
			serverA.StorageControllerCards.Add( sc );

			ServerNode serverB = this.GetServer(2);
			TapeDriveNode tape2 = this.GetTapeDrive(2);

			this.____State____();
			san.StateSnapshot( System.Console.Out);
			serverB.StateSnapshot( System.Console.Out );
			
			this.____SubTestStart____( "Swap First Server in SAN ",
				"Only server should be swapped but internal components should remain same." );
			// now swap server1 with server2
			serverB.SwapFrom( serverA );

			// now remove serverA and add serverB
			san.Servers.Remove(serverA.GUID);
			// SwapFrom does not update the SAN's server collection, so the old server is removed
			// and the new one added by hand.
			san.Servers.Add( serverB );
			
			this.____State____();
			san.StateSnapshot( System.Console.Out );
		}
	}
}
