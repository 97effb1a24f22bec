/*
 * Builds a small backup project, runs the nearline storage engine on it and checks the tape
 * solutions it keeps. CreateProject makes two servers with one data volume each, an external tape
 * placeholder cabled to the first server, and one weekly full-backup job from that server's volume
 * to the tape. Run executes the engine on such a project and checks each kept solution: its
 * ranking, that its tape drives and HBAs are real catalogue devices, its summary figures, and its
 * reliability recomputed from a fresh simulation. RunT runs two different inputs and requires that
 * no tape product is proposed for both.
 */
using System;
using System.Collections;

using NUnit.Framework;

using Lannoria.Diagnostics;
using Lannoria.Common.Enum;
using Lannoria.Common.Quantity;
using Lannoria.Product.Manager;
using Lannoria.Product.Definition.Storage;
using Server = Lannoria.Product.Definition.Computer.Server;

using Lannoria.Network.Connection;
using Lannoria.Network.Connector;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Volume;

using Lannoria.Project;

namespace Lannoria.Engine.UTest
{
	/// <summary> 
	/// Lannoria.Engine
	/// Description: the nearline storage engine sizes tape solutions for a design
	/// </summary>
	[TestFixture()]
	public class T_NearlineStorageEngine
	{
		[SetUp]
		public void SetUp()
		{
			// Clearing the listeners first leaves the console as the only trace output for each
			// test.
			Trace.Listeners.Clear();
			Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Console.Out));

			Trace.WriteLine("............ Nearline Storage Engine ................");
		}

		/// <summary>
		/// Two servers with a volume each; one backup job on the first server writes its volume to
		/// an external tape placeholder cabled to that server.
		/// </summary>
		public Project.Project CreateProject(double gigabytesUsed, EnumTapeTechnology technology)
		{
			Project.Project project = new Project.Project("Engine");
			DAS das = new DAS("DAS");
			project.Equipment.Node = das;

			Server serverDefinition = (Server)ManagerDevice.Instance().FindByName("Server_DL3380");
			HardDisk diskDefinition = (HardDisk)ManagerDevice.Instance().FindByName("HardDisk_146GB_10K");

			ServerNode server1 = new ServerNode(serverDefinition, "puma1", das);
			ServerNode server2 = new ServerNode(serverDefinition, "puma2", das);
			das.Devices.Add(server1);
			das.Devices.Add(server2);

			NearlineStoragePlaceholder tape = new NearlineStoragePlaceholder("Tape Solution", das);
			// The placeholder's only volume has 100 GB of room and nothing used; the job's path
			// writes to it.
			VolumeNode tapeVolume = new VolumeNode("Backup", new Data(100, Multiplier.Giga), new Data(0, Multiplier.Giga), tape);
			tape.Volumes.Add(tapeVolume);
			das.Devices.Add(tape);

			// Only the first server gets an HBA and is cabled to the tape, so the second server
			// has no route to it.
			StorageControllerCard card = new StorageControllerCard("Default HBA", EnumPhysicalConnector.SCSI_VHDCI, server1);
			server1.StorageControllerCards.Add(card);
			new HelperConnection().Execute(server1, tape, das);

			ISVNode isv = new ISVNode("ISV", server1);
			server1.ISV.Add(isv);
			Job job = isv.NewJob("Job 1");

			foreach (ServerNode server in new ServerNode[] { server1, server2 })
			{
				HardDiskNode disk = new HardDiskNode(diskDefinition, "Disk@" + server.Name, server);
				server.HardDiskInternal.Add(disk);
				// Each volume has 146 GB of room and the caller's figure used. Only the first
				// server's volume joins the job, so the job backs up that one volume and the
				// second server's data is never sent to tape.
				VolumeNode volume = new VolumeNode("Data@" + server.Name, new Data(146, Multiplier.Giga), new Data(gigabytesUsed, Multiplier.Giga), disk);
				disk.Volumes.Add(volume);
				if (server == server1)
					job.Paths.Add(new Path(job, volume, tapeVolume));
			}

			DateTime start = new DateTime(2007, 1, 7, 18, 0, 0);
			Lannoria.Schedule.WeeklySchedule schedule = new Lannoria.Schedule.WeeklySchedule(start, start + new TimeSpan(7, 0, 0, 0));
			// A single full backup each week gives the simulation one session to time and the
			// retention manager invocations to count.
			schedule.Add(DayOfWeek.Sunday, 18, 0, 0, EnumBackupType.Full);
			job.Schedule = schedule;
			job.MediaRetentionManager.Policy.TimeFrame = 1;

			Design design = project.Designs.Default;
			// Restricting the preferences to one technology makes the engine look only at drives
			// of that kind.
			design.PreferencesParameters.TapeTechnologies.Clear();
			design.PreferencesParameters.TapeTechnologies.Add(technology);
			return project;
		}

		private ArrayList Run(Project.Project project)
		{
			Design design = project.Designs.Default;
			NearlineStorageEngine engine = new NearlineStorageEngine(project, design);
			engine.Run();
			// Unsimulated, the equipment has no data paths, so no path counts: 0 hours, not NaN.
			Analyzer.ReliabilityAnalyzer unsimulated = new Analyzer.ReliabilityAnalyzer();
			unsimulated.Execute(project.Equipment);
			// Without a simulation the equipment has no data paths, so its MTBF must come out as
			// 0, not NaN.
			Assert.AreEqual(0, unsimulated.SystemReliability.MTBF.Normalized, "no path");

			Assert.IsTrue(design.Solutions.Count > 0, "no solution");
			Assert.IsTrue(design.Solutions.Count <= 6, "more than six solutions kept");

			ArrayList names = new ArrayList();
			// Starting from the largest double lets the first solution pass; each later one must
			// be no more relevant than the one before, so the solutions must be ranked from most
			// to least relevant.
			double relevance = double.MaxValue;
			foreach (Solution solution in design.Solutions)
			{
				Trace.WriteLine(solution.Name + " : " + solution.Description + ", relevance " + solution.Summary.Relevance);
				Assert.IsTrue(solution.Summary.Relevance <= relevance, "solutions are not ranked");
				relevance = solution.Summary.Relevance;

				int tapes = 0;
				foreach (TapeDriveNode tapeDrive in solution.Query.Tapes.FindAll())
				{
					Assert.IsTrue(tapeDrive.IsActualDevice, "placeholder left in " + solution.Name);
					tapes++;
					names.Add(tapeDrive.DeviceDefinition.ProductType.Name);
				}
				Assert.IsTrue(tapes > 0, "no tape device in " + solution.Name);
				foreach (StorageControllerCard card in solution.Query.StorageControllerCardQuery.FindAll())
				{
					Assert.IsTrue(card.IsActualDevice, "placeholder HBA left in " + solution.Name);
					Assert.AreEqual("shipping", card.DeviceDefinition.ProductType.ProductLifeCycle);
				}

				Assert.IsTrue(solution.Summary.Price > 0, "price");
				Assert.IsTrue(solution.Summary.TapeDriveCount > 0, "tape drive count");
				// DriveCount must exceed TapeDriveCount because it also counts the two servers'
				// internal hard disks: with one tape drive, it is 3 against 1.
				Assert.IsTrue(solution.Summary.DriveCount > solution.Summary.TapeDriveCount, "drive count");
				Assert.IsTrue(solution.Summary.TapeMediaCount > 0, "tape media count");
				Assert.IsTrue(solution.Summary.BackupWindowMax > 0, "backup window");
				Assert.IsTrue(solution.Summary.NearlineMax.Normalized > 0, "nearline capacity");
				Assert.IsTrue(solution.Summary.NearlineMaxPerJob.Normalized > 0, "nearline per job");
				// Each solution's reliability is its own, whatever the engine analyzed before it.
				Analyzer.ReliabilityAnalyzer reliability = new Analyzer.ReliabilityAnalyzer();
				// A fresh analyzer over a new simulation of this solution must match the stored
				// figure, so the stored value cannot carry over from an earlier solution.
				reliability.Execute(engine.Simulate(solution));
				Assert.AreEqual(reliability.SystemReliability.MTBF.Normalized, solution.Summary.Reliability.MTBF.Normalized, "reliability");
			}
			return names;
		}

		[Test]
		public void RunT()
		{
			// 100 GB on LTO against 10 GB on DAT are inputs far enough apart that their proposed
			// tape drive products must be disjoint.
			ArrayList lto = Run(CreateProject(100, EnumTapeTechnology.LTO));
			ArrayList dat = Run(CreateProject(10, EnumTapeTechnology.DAT));

			foreach (string name in dat)
			{
				Assert.IsFalse(lto.Contains(name), name + " proposed for both inputs");
			}
		}

		[TearDown]
		public void TearDown()
		{
			Trace.WriteLine("..............................................");
		}
	}
}
