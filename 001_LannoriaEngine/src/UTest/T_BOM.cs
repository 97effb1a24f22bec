using System;
using System.Collections;

using NUnit.Framework;

using Lannoria.BillOfMaterial;
using Lannoria.Common.Geography;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Project;

namespace Lannoria.Engine.UTest
{
	/// <summary> 
	/// Lannoria.BillOfMaterial (tested here, where the engine is at hand)
	/// Description: the bill of material of an engine solution bills what the solution adds
	/// </summary>
	[TestFixture()]
	public class T_BOM
	{
		/// <summary>
		/// 40 GB of DAT data gives an internal drive, an external drive and an autoloader solution.
		/// Each new tape device and HBA is billed with its part number, once per node, and the
		/// data cartridges with the solution's media count.
		/// </summary>
		[Test]
		public void GenerateBOMT()
		{
			Project.Project project = new T_NearlineStorageEngine().CreateProject(40, EnumTapeTechnology.DAT);
			Design design = project.Designs.Default;
			new NearlineStorageEngine(project, design).Run();

			// A drive that an autoloader lists and the catalogue does not define bills no media.
			foreach (AutoLoader definition in Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader)
				definition.Drive.arrtapeAutomation.Add("TapeDrive_NotInTheCatalogue");
			bool autoloader = false;
			foreach (Solution solution in design.Solutions)
			{
				// As ScreenFactory.GenerateBOM does it.
				string country = string.Empty;
				foreach (Country geography in design.PreferencesParameters.Regions)
				{
					country = geography.Name;
					break;
				}
				BOM bom = solution.BillOfMaterial;
				bom.TapeMediaCount = (uint)solution.Summary.TapeMediaCount;
				bom.Geography = country;
				Assert.IsTrue(bom.GenerateBOM(solution, design.Project.Equipment));

				Hashtable expected = new Hashtable();
				NodeMap nodes = new NodeMap();
				bom.FillNodeMap(solution.Node, nodes);
				foreach (Node node in nodes)
				{
					IDeviceNode device = node as IDeviceNode;
					bool added = node is AutoLoaderNode || (node is TapeDriveNode && !(node.Parent is AutoLoaderNode)) || node is StorageControllerCard;
					if (added && device.DeviceDefinition != null)
					{
						autoloader |= node is AutoLoaderNode;
						string partNumber = device.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value;
						expected[partNumber] = (expected.Contains(partNumber) ? (uint)expected[partNumber] : 0) + 1;
					}
				}
				Assert.IsTrue(expected.Count > 0, "no tape device in " + solution.Description);
				foreach (DictionaryEntry entry in expected)
				{
					Assert.IsTrue(bom.BOMList.Contains((string)entry.Key), entry.Key + " not billed for " + solution.Description);
					Assert.AreEqual((uint)entry.Value, bom.BOMList[(string)entry.Key].Quantity, (string)entry.Key);
				}

				// SX-1330: the DDS-4 20GB data cartridge, the DDS-4 drives' own medium.
				Assert.IsTrue(solution.Summary.TapeMediaCount > 0);
				Assert.AreEqual(solution.Summary.TapeMediaCount, bom.BOMList["SX-1330"].Quantity, "media for " + solution.Description);
			}
			foreach (AutoLoader definition in Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader)
				definition.Drive.arrtapeAutomation.Remove("TapeDrive_NotInTheCatalogue");
			Assert.IsTrue(autoloader, "no autoloader solution");
		}
	}
}
