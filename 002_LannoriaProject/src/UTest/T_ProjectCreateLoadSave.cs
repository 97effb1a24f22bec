/*
 * Runs a full persistence round trip: create a project through ManagerProject's persistence
 * object, attach a SAN with servers, a workstation, a switch, a disk and a tape drive, add a
 * design with solutions, save, load and list the reloaded devices. The last step rewrites the
 * saved file's Data payload with a serialized non-project object and expects Load to fail with
 * SerializationException. Every call uses the same directory and file names, so Save, Load and the
 * final rewrite all address the same file.
 */
using System;
using System.IO;

using NUnit.Framework;

using Lannoria.Diagnostics;

using Lannoria.Network.Node.NetworkTopology;

using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.Device.Storage;

using Lannoria.Network.Collection.Composite;

namespace Lannoria.Project.UTest
{
	/// <summary> 
	/// Lannoria.Project
	/// Description: Project create, load and save
	/// </summary>
	[TestFixture()]
	public class T_ProjectCreateLoadSave
	{
		[SetUp]
		public void SetUp()
		{
			// Trace output goes only to the console, replacing any listeners left over from
			// earlier tests.
			Trace.Listeners.Clear();
			Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));

			Trace.WriteLine("............ Project Create, Load, Save ................");
		}

        [Test]
        public void ProjectT()
        {
            // STEP 1. Create Project
            Trace.WriteLine("............ Create Project ..................");

            // Only the Name of these two objects is used: testuser as the url and
            // ProjectUnitTest.project.xml as the project name.
            DirectoryInfo directory = new DirectoryInfo("testuser");
            FileInfo fileInfo = new FileInfo("ProjectUnitTest.project.xml");

            // Create our Project
            ManagerProject managerProject = new ManagerProject();
            
            Project project = managerProject.Persistance.Create(directory.Name, fileInfo.Name);

            // STEP 2. Project - Add Network
            SAN san = new SAN("SAN at Site A");
            // The SAN becomes the project's root equipment node; after loading, this node is cast
            // back to SAN.
            project.Equipment.Node = san;

            // STEP 3. Network - Add Devices
            ServerNode server1 = new ServerNode("puma1", san);
            ServerNode server2 = new ServerNode("puma2", san);

            WorkStationNode workStation1 = new WorkStationNode("dragonfly1", san);

            ((TopologyNode) san).Devices.Add(server1);
            ((TopologyNode) san).Devices.Add(server2);
            ((TopologyNode) san).Devices.Add(workStation1);

            SwitchNode switchNode = new SwitchNode("switchMain", san);
            ((TopologyNode) san).Devices.Add(switchNode);

            // Direct Attached Storage
            HardDiskNode hardDiskPersonalData = new HardDiskNode("Personal Data", san);
            ((TopologyNode) san).Devices.Add(hardDiskPersonalData);

            TapeDriveNode tapeBackupNode = new TapeDriveNode("Backup", san);
            ((TopologyNode) san).Devices.Add(tapeBackupNode);

            // STEP 4. Design Project Collection
            project.Designs.Create("First Design");
            project.Designs.Default.Solutions.Create("Best Solution");
            project.Designs[0].Solutions.Create("Quick Solution");

            // STEP 5. Save Project
            Trace.WriteLine("............ Save Project ..................");

            // Saving again under the same url and name replaces whatever Create may already have
            // written there.
            managerProject.Persistance.Save(directory.Name, project);
            
            // STEP 6. Load Project
            Trace.WriteLine("............ Load Project ..................");

            Project projectLoaded = managerProject.Persistance.Load(directory.Name, fileInfo.Name);

            // STEP 7. Rehydrate the Network - Inspect Network
            SAN sanLoaded = (SAN) projectLoaded.Equipment.Node;
         
            // The devices collection is cast to NodeCompositeDictionary to enumerate it, and each
            // reloaded device logs its type and GUID.
            foreach(IDeviceNode deviceNode in (NodeCompositeDictionary) ((TopologyNode) sanLoaded).Devices )
            {
                Trace.WriteLine(deviceNode.GetType().ToString() + " : " + deviceNode.GUID);
            }

            // STEP 8. A file whose data holds a type that is not the program's is refused.
            string path = directory.Name + @"\" + fileInfo.Name + ".xml";
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(path);
            MemoryStream stream = new MemoryStream();
            // A StringBuilder is a framework type unrelated to Project, serialized in the same
            // binary format the Data element normally holds.
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new System.Text.StringBuilder("not a project"));
            document["Lannoria"]["Data"].InnerText = Convert.ToBase64String(stream.ToArray());
            document.Save(path);
            // Load has to throw SerializationException for this payload; a different exception or
            // a normal return fails the test.
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => managerProject.Persistance.Load(directory.Name, fileInfo.Name));
        }

		[TearDown]
		public void TearDown()
		{
			Trace.WriteLine("..............................................");
		}
	}
}
