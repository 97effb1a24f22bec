using System;
using System.IO;
using System.Xml;
using NUnit.Framework;
using Lannoria.BillOfMaterial;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Storage;
using Lannoria.Project;

namespace Lannoria.Report.UnderConstruction.UTest
{
	/// <summary>
	/// The exports of a solution that the engine sized: 40 GB of DAT data on the first of two
	/// servers, backed up to a DDS-4 autoloader. The Office stand-ins write their documents to
	/// TEMP_PATH, where each test reads them back.
	/// </summary>
	[TestFixture]
	public class T_ExportSolution
	{
		private Project.Project project;

		/// <summary>
		/// The engine's autoloader solution, with its bill of material made as ScreenFactory makes
		/// it.
		/// </summary>
		private Solution AutoloaderSolution()
		{
			project = new Lannoria.Engine.UTest.T_NearlineStorageEngine().CreateProject(40, EnumTapeTechnology.DAT);
			Design design = project.Designs.Default;
			new Lannoria.Engine.NearlineStorageEngine(project, design).Run();
			foreach (Solution solution in design.Solutions)
			{
				solution.BillOfMaterial.TapeMediaCount = (uint)solution.Summary.TapeMediaCount;
				solution.BillOfMaterial.GenerateBOM(solution, project.Equipment);
				// SX-1160: the DDS-4 6-cartridge external autoloader.
				if (solution.BillOfMaterial.BOMList.Contains("SX-1160"))
				{
					return solution;
				}
			}
			Assert.Fail("no autoloader solution");
			return null;
		}

		/// <summary>
		/// Deletes a stand-in's old output before the export (so that a stale file fails), or
		/// reads back the new one.
		/// </summary>
		private string Output(string name, bool delete)
		{
			string file = ConfigManager.Instance().TempPath.FullName + name;
			if (delete)
			{
				File.Delete(file);
				return null;
			}
			Assert.IsTrue(File.Exists(file), name + " not written");
			return File.ReadAllText(file).Replace("\r", "");
		}

		/// <summary>
		/// Every line of both lists lands in the sheet as quantity, part number and description.
		/// </summary>
		[Test] public void ExportExcelT()
		{
			BOM bom = AutoloaderSolution().BillOfMaterial;
			Output("Book1.txt", true);
			ExportData ed = new ExportData();
			ed.testProgram();
			Assert.IsTrue(ed.ExportExcel(bom));

			string sheet = Output("Book1.txt", false);
			foreach (BOM._BOMType item in bom.BOMList)
			{
				StringAssert.Contains("\t" + item.Quantity + "\t" + item.PartNumber + "\t" + item.Description + "\n", sheet);
			}
			foreach (BOM._BOMType item in bom.AccessoriesList)
			{
				StringAssert.Contains("\t" + item.Quantity + "\t" + item.PartNumber + "\t" + item.Description + "\n", sheet);
			}
		}

		/// <summary>
		/// The BOM template's two tables get the solution's lines and the accessories.
		/// </summary>
		[Test] public void ExportWordT()
		{
			BOM bom = AutoloaderSolution().BillOfMaterial;
			Output("bom.doc.txt", true);
			ExportData ed = new ExportData();
			ed.testProgram();
			Assert.IsTrue(ed.ExportWord(bom));

			// The template's two tables: the solution's lines in the first, the accessories in the
			// second.
			string document = Output("bom.doc.txt", false);
			int accessories = document.IndexOf("| Accessories |");
			Assert.IsTrue(accessories > 0);
			foreach (BOM._BOMType item in bom.BOMList)
			{
				int row = document.IndexOf("| " + item.Quantity + " | " + item.PartNumber + " | " + item.Description + " |");
				Assert.IsTrue(row > 0 && row < accessories, item.PartNumber);
			}
			foreach (BOM._BOMType item in bom.AccessoriesList)
			{
				Assert.IsTrue(document.IndexOf("| " + item.Quantity + " | " + item.PartNumber + " | " + item.Description + " |") > accessories, item.PartNumber);
			}
		}

		/// <summary>
		/// Every marker of the proposal template is replaced: the customer's and the issuer's
		/// details, and the solution's tape device, data size and bill of material.
		/// </summary>
		[Test] public void GenerateProposalT()
		{
			Solution solution = AutoloaderSolution();
			project.Receiver.Company = "Seldavo";
			project.Receiver.Name.First = "Rhea";
			project.Receiver.Address.City = "Sampleton";
			project.Sender.Company = "IXVEVO";
			project.Sender.Title = "Engineer";
			Output("proposal.doc.txt", true);
			uint media = (uint)solution.Summary.TapeMediaCount;
			Assert.IsTrue(new ExportData().GenerateProposal(project.Receiver, project.Sender, solution.BillOfMaterial, solution.Node, media));

			string proposal = Output("proposal.doc.txt", false);
			Assert.AreEqual(-1, proposal.IndexOf("<%DAS_"), "marker left");
			StringAssert.Contains("Backup Solution Proposal for Seldavo", proposal);
			StringAssert.Contains("Rhea\nSeldavo\n", proposal);
			StringAssert.Contains("Sampleton", proposal);
			StringAssert.Contains(", Engineer\nIXVEVO", proposal);
			StringAssert.Contains("A DDS-4 6-cartridge external autoloader, which supports up to 20GB native capacity", proposal);
			// DDS-4 cartridges hold 20 GB each.
			StringAssert.Contains("Total data configured: " + (20 * media) + "GB", proposal);
			StringAssert.Contains("| 1 | SX-1160 | DDS-4 6-cartridge external autoloader |", proposal);
			StringAssert.Contains("| " + media + " | SX-1330 | DDS-4 20GB data cartridge |", proposal);
		}

		/// <summary>
		/// The drawing XML shows the servers, the autoloader and the cable between them.
		/// </summary>
		[Test] public void ExportToVisioT()
		{
			Solution solution = AutoloaderSolution();

			// The drawing XML that ExportToVisio makes and hands to the drawing component: the
			// backup server puma1 cabled by SCSI to the new autoloader, and puma2 as a LAN client.
			XmlNode solutionXml = new SolutionXMLGenerator.Definition.SolutionXMLGenerator().GenerateSolutionXML(solution, project.Equipment);
			XmlNode drawing = new SolutionFeeder.Definition.SolutionFeeder().GenerateVisioData(solutionXml);
			XmlNode objects = drawing.OwnerDocument.SelectSingleNode("//Objects");
			XmlNode puma1 = objects.SelectSingleNode("*[ObjectType='BackupServer' and Description='puma1']");
			Assert.IsNotNull(objects.SelectSingleNode("*[ObjectType='LANServer' and Description='puma2']"));
			XmlNode autoloader = objects.SelectSingleNode("*[ObjectType='TapeDevice' and State='AutoloaderState']");
			Assert.AreEqual("SX-1160", autoloader.SelectSingleNode("Properties/*[Name='Part Number']/Value").InnerText);
			Assert.AreEqual(autoloader.Name, puma1.SelectSingleNode("Connections/Connection/DestObject").InnerText);
			Assert.AreEqual("SCSI", puma1.SelectSingleNode("Connections/Connection/Description").InnerText);

			// Part 004's component is COM, which Mono cannot create: the export reports it through
			// its own error path and returns false.
			StringWriter log = new StringWriter();
			System.Diagnostics.TextWriterTraceListener listener = new System.Diagnostics.TextWriterTraceListener(log);
			System.Diagnostics.Trace.Listeners.Add(listener);
			Lannoria.Diagnostics.Trace.Enabled = true;
			try
			{
				ExportData ed = new ExportData();
				ed.testProgram();
				Assert.IsFalse(ed.ExportToVisio(solution, project.Equipment));
			}
			finally
			{
				Lannoria.Diagnostics.Trace.Enabled = false;
				System.Diagnostics.Trace.Listeners.Remove(listener);
			}
			listener.Flush();
			StringAssert.Contains("NetVisioManager failed", log.ToString());
		}

		[Test] public void DrawingReadsTheNASClusterFlag()
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml("<NAS Name=\"Filer\"><OS>Windows Storage Server</OS><Cluster>False</Cluster></NAS>");
			SolutionFeeder.Definition.Nodes.Storage.NAS nas = new SolutionFeeder.Definition.Nodes.Storage.NAS();
			new SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage.BuilderNAS(document.DocumentElement, nas).buildObject();
			Assert.IsFalse(nas.Cluster);
		}
	}
}
