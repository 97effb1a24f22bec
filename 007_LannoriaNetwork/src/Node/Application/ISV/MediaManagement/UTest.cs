/*
 * Builds a small SAN and runs the simulator over it. The SAN has a RAID volume, a tape library
 * placeholder with a backup volume, and a server with two FC and two SCSI controller cards. An ISV
 * node on the server holds a job with one path from the RAID volume to the tape volume. The job's
 * weekly schedule has one full run and two differential runs. The RAID is connected to the first
 * FC card and the tape library to the first SCSI card, and differential rotation is set to All.
 * The only check is that the path's ideal transfer time is not NaN.
 */
using Lannoria.Common.Policy.Backup;
using System;
using NUnit.Framework;
using Lannoria.Common.Enum;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Connector;
using Lannoria.Network.Edge;
using Lannoria.Network.Connection;
using Lannoria.Diagnostics;
using Lannoria.Network.Simulator;
using Lannoria.Schedule;

namespace Lannoria.Network.Node.Application.ISV.MediaManagement
{
	[TestFixture]
	public class UTest
	{
		[SetUp]
		public void SetUp ()
		{
			// Each setup adds another console trace listener, so trace output shows up in the test
			// log.
			Trace.Listeners.Add (new TextWriterTraceListener (Console.Out));
		}
		[Test]
		public void TestOne ()
		{
			// create SAN

			SAN san = new SAN ("UT SAN");
			Network network = new Network ((CompoundConnectedNode) san);

			// create volume

			RAIDNode raid = new RAIDNode ("RAID", san);
			san.Devices.Add (raid);

			VolumeNode volume1 = new VolumeNode ("Movies", raid);
			raid.VirtualHardDisk.Volumes.Add (volume1);

			// create tape library

			NearlineStoragePlaceholder tapeLibrary = new NearlineStoragePlaceholder ("NearlineTape", san);
			san.Devices.Add (tapeLibrary);

			VolumeNode tapevolume = new VolumeNode ("Backup", tapeLibrary);

			// create server

			ServerNode server = new ServerNode ("Puma", (CompoundConnectedNode) san);

			san.Devices.Add (server);

			StorageControllerCard hbaFc1 = new StorageControllerCard ("HBA", EnumPhysicalConnector.FC_2GB, server);
			StorageControllerCard hbaFc2 = new StorageControllerCard ("HBA", EnumPhysicalConnector.FC_2GB, server);
			StorageControllerCard hbaScsi1 = new StorageControllerCard ("HBA", EnumPhysicalConnector.SCSI_VHDCI, server);
			StorageControllerCard hbaScsi2 = new StorageControllerCard ("HBA", EnumPhysicalConnector.SCSI_VHDCI, server);

			server.StorageControllerCards.Add (hbaFc1);
			server.StorageControllerCards.Add (hbaFc2);
			server.StorageControllerCards.Add (hbaScsi1);
			server.StorageControllerCards.Add (hbaScsi2);

			// add isv solutions to the server

			ISVNode solutionISV = new ISVNode ("Legato", server);
			server.ISV.Add (solutionISV);

			// create job

			Job job = new Job ("Personal Job", solutionISV);
			// Registered by hand with the same two steps NewJob performs.
			solutionISV.Jobs.Add (job);

			// create path

			Path path = new Path (job, volume1, tapevolume);
			job.Paths.Add (path);

			// create schedule

			WeeklySchedule schedule = new WeeklySchedule (DateTime.Now, DateTime.Now + new TimeSpan (7, 0, 0, 0));
			job.Schedule = schedule;

			schedule.Add (DayOfWeek.Sunday, 0, 0, 0, EnumBackupType.Full);
			schedule.Add (DayOfWeek.Wednesday, 0, 0, 0, EnumBackupType.Differential);
			schedule.Add (DayOfWeek.Friday, 0, 0, 0, EnumBackupType.Differential);

			// init

			Console.Write ("RAID Connections " + raid.Connectors.Length);
			// Throws if the RAID has no connectors.
			Console.Write ("RAID Connections " + raid.Connectors[0].Type);

			HelperConnection hp = new HelperConnection ();
			// Links the given connector sets inside the SAN and returns the edges it made; their
			// counts are only printed.
			Edge.Edge[] fc_Ej = hp.Execute (raid.Connectors, hbaFc1.PeripheralConnectors.ToArray (), (CompoundConnectedNode) san);
			Edge.Edge[] sc_Ej = hp.Execute (tapeLibrary.Connectors, hbaScsi1.PeripheralConnectors.ToArray (), (CompoundConnectedNode) san);

			Console.Write ("RAID Connections " + fc_Ej.Length);
			Console.Write ("Tape Connections " + sc_Ej.Length);

			// Set before the simulator runs, so any use of the policy during the run sees All.
			job.MediaRetentionManager.Policy.Rotation.Differential.RotationMode = EnumMediaSetRotation.All;

			// network

			network.Node.PrintSummary ();
			Simulator.Simulator simulator = new Simulator.Simulator (network);
			simulator.Execute ();

			// Checks only that the value is a number, not what it is.
			Assert.IsFalse (double.IsNaN (path.IdealTransferTime));
		}
		[TearDown]
		public void TearDown ()
		{
			Trace.Listeners.Add (new TextWriterTraceListener (Console.Out));
		}
	}
}
