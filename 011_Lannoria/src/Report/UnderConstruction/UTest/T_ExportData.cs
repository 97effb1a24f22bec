/*
 * NUnit fixture that runs ExportData on small hand-built inputs. Two tests fill a BOM with four
 * part entries and export it to Word and to Excel. A third builds a topology with one server and
 * one tape drive and exports it to Visio. None of the tests asserts anything, so each passes under
 * NUnit as long as the export call returns without throwing. The Word and Excel tests build
 * identical BOMs, and both call testProgram on the exporter before exporting.
 */
using System;
using NUnit.Framework;
using Lannoria.BillOfMaterial;
using Lannoria.Network.Connector;
using Lannoria.Network.Edge;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.NetworkTopology;

namespace Lannoria.Report.UnderConstruction.UTest
{
	/// <summary>
	/// Summary description for T_ExportData.
	/// </summary>
	[TestFixture]
	public class T_ExportData
	{
		public T_ExportData()
		{
		}

		[Test] 	public void ExportWordT()
		{
			// Each entry is added under its own part number. The two BOMList entries use distinct
			// numbers. The first accessory reuses 00100B001, but it goes into AccessoriesList, a
			// separate collection from BOMList.
			BOM bom = new BOM();
			BOM._BOMType tmp = new BOM._BOMType();
			tmp.Type = true;
			tmp.Description = "Drive Description";
			tmp.PartNumber = "00100B001";
			tmp.Price = 10;
			tmp.Quantity = 4;
			bom.BOMList.Add(tmp.PartNumber,tmp);

			BOM._BOMType tmp1 = new BOM._BOMType();
			tmp1.Type = true;
			tmp1.Description = "Drive Description2";
			tmp1.PartNumber = "00100B002";
			tmp1.Price = 20;
			tmp1.Quantity = 1;
			bom.BOMList.Add(tmp1.PartNumber,tmp1);

			BOM._BOMType tmp2 = new BOM._BOMType();
			tmp2.Type = true;
			tmp2.Description = "Accessories Description";
			tmp2.PartNumber = "00100B001";
			tmp2.Price = 10;
			tmp2.Quantity = 4;
			bom.AccessoriesList.Add(tmp2.PartNumber,tmp2);

			BOM._BOMType tmp3 = new BOM._BOMType();
			tmp3.Type = true;
			tmp3.Description = "Accessories Description2";
			tmp3.PartNumber = "00100BS002";
			tmp3.Price = 20;
			tmp3.Quantity = 2;
			bom.AccessoriesList.Add(tmp3.PartNumber,tmp3);
			ExportData ed = new ExportData();
			ed.testProgram();
			ed.ExportWord(bom);

		}
		[Test] 	public void ExportExcelT()
		{
			BOM bom = new BOM();
			BOM._BOMType tmp = new BOM._BOMType();
			tmp.Type = true;
			tmp.Description = "Drive Description";
			tmp.PartNumber = "00100B001";
			tmp.Price = 10;
			tmp.Quantity = 4;
			bom.BOMList.Add(tmp.PartNumber,tmp);

			BOM._BOMType tmp1 = new BOM._BOMType();
			tmp1.Type = true;
			tmp1.Description = "Drive Description2";
			tmp1.PartNumber = "00100B002";
			tmp1.Price = 20;
			tmp1.Quantity = 1;
			bom.BOMList.Add(tmp1.PartNumber,tmp1);

			BOM._BOMType tmp2 = new BOM._BOMType();
			tmp2.Type = true;
			tmp2.Description = "Accessories Description";
			tmp2.PartNumber = "00100B001";
			tmp2.Price = 10;
			tmp2.Quantity = 4;
			bom.AccessoriesList.Add(tmp2.PartNumber,tmp2);

			BOM._BOMType tmp3 = new BOM._BOMType();
			tmp3.Type = true;
			tmp3.Description = "Accessories Description2";
			tmp3.PartNumber = "00100BS002";
			tmp3.Price = 20;
			tmp3.Quantity = 2;
			bom.AccessoriesList.Add(tmp3.PartNumber,tmp3);
			ExportData ed = new ExportData();
			ed.testProgram();
			ed.ExportExcel(bom);

		}

        [Test] public void ExportToVisioT()
        {
            // The topology node has no parent. Both devices and the edge joining them are
            // registered on it before the Network is built from it.
            TopologyNode tp = new TopologyNode("TopologyNode1", null);

            ServerNode server = new ServerNode("TestServer", tp);
            server.DeviceDefinition = null;
            server.OccupiedSlots = 3;
            tp.Devices.Add(server);

            ISVNode iSVNode = new ISVNode("ISV1", server);
            server.ISV.Add(iSVNode);

            // The server's USB_1 connector is male and the tape drive's is female, giving the two
            // ends of the one Edge built below.
            Connector connector = FactoryConnector.Instance().Create(server, EnumPhysicalConnector.USB_1, EnumGender.Male);

            Connector fconnector = null;
            TapeDriveNode tape = new TapeDriveNode("Test Internal tape", tp);
            tape.DeviceDefinition = null;
            tp.Devices.Add(tape);
            fconnector = FactoryConnector.Instance().Create(tape, EnumPhysicalConnector.USB_1, EnumGender.Female);

            Edge edge = new Edge(connector, fconnector, tp);
           // The edge is named after its own GUID, so each run gets a distinct name.
           edge.Name  = edge.GUID.ToString();
            tp.Edges.Add(edge);
            

            Lannoria.Network.Network n = new Lannoria.Network.Network(tp);



            ExportData ed = new ExportData();
            // The same Network instance is passed as both arguments.
            ed.ExportToVisio(n, n);
        }

	}
}
