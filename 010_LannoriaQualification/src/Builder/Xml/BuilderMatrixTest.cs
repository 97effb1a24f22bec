/*
 * Exercises BuilderMatrix. buildObjectT builds a matrix from the configured product XML and only
 * walks its cells. AnomalyRulesOfACellMustAllHold builds one cell from an inline document and
 * checks that its Anomalies rules combine with AND. buildXmlT is empty.
 */
using System.Xml;
using System.Collections;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Common.XmlUtils;
using Lannoria.Qualification.Matrix;
using Lannoria.Qualification.Builder.Xml;
using Lannoria.Diagnostics;

namespace Lannoria.Qualification.Builder.Xml
{
	/// <summary>
	/// Summary description for BuilderMatrixTest.
	/// </summary>
	/// 

	[TestFixture]
	public class BuilderMatrixTest
	{
		public BuilderMatrixTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlNode nodeMatrix = 
				Lannoria.Common.XmlUtils.Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, Definitions.MATRIX_NODE_NAME);

			Matrix.Matrix matrix = null;
			matrix = new Matrix.Matrix();
			BuilderMatrix builderMatrix = new BuilderMatrix(nodeMatrix, matrix);
			builderMatrix.buildObject();

			//Iterate through matrix
			foreach (DictionaryEntry entry in matrix.CellMap.DictionaryEntries)
			{
				Lannoria.Qualification.Matrix.Cell tempCell = (Lannoria.Qualification.Matrix.Cell)entry.Value;
				string cellKey = (string)entry.Key;

				if(tempCell.Rule != null)
					Trace.WriteLine("\nNew Rule");
			}
		}

		[Test]
		public void AnomalyRulesOfACellMustAllHold()
		{
			// The cell holds only where the OS is HP-UX 11.0 or 11.11, where it is not 11.22, and,
			// by a rule of a single product id, where it is not 11.11.
			XmlDocument document = new XmlDocument();
			document.LoadXml("<Matrix><Principle ID=\"ISV_TapeWare\"><Qualified ID=\"TapeDrive_LTO2External\">"
				+ "<Anomalies RulesID=\"OldUnix\" /><Anomalies RulesID=\"NotNewUnix\" /><Anomalies RulesID=\"Not1111\" /></Qualified></Principle><Rules>"
				+ "<Definition Name=\"OldUnix\"><ProductId>OS_HP-UX_11.0</ProductId><OR /><ProductId>OS_HP-UX_11.11</ProductId></Definition>"
				+ "<Definition Name=\"NotNewUnix\"><NOT /><ProductId>OS_HP-UX_11.22</ProductId><AND /><NOT /><ProductId>OS_WinServer_2003_64</ProductId></Definition>"
				+ "<Definition Name=\"Not1111\"><NOT /><ProductId>OS_HP-UX_11.11</ProductId></Definition>"
				+ "</Rules></Matrix>");
			XmlNode root = Definitions.nodeRootQualification;
			// BuilderMatrix resolves RulesID names from the shared
			// Definitions.nodeRootQualification, so the test points it at this document and
			// restores the saved root in finally, even when building throws.
			Definitions.nodeRootQualification = document.DocumentElement;
			Matrix.Matrix matrix = new Matrix.Matrix();
			try
			{
				new BuilderMatrix(document.DocumentElement, matrix).buildObject();
			}
			finally
			{
				Definitions.nodeRootQualification = root;
			}
			// The cell is fetched with the same key function the builder used.
			Cell cell = matrix.CellMap[matrix.GenerateNeutralizedKey("ISV_TapeWare", "TapeDrive_LTO2External")];

			Query query = new Query();
			// The OS objects come from ManagerDevice by name, so its data must hold these names.
			query.Add((Lannoria.Product.Definition.OperatingSystem.OS)Lannoria.Product.Manager.ManagerDevice.Instance().FindByName("OS_HP-UX_11.11"));
			// With only 11.11 in the query, OldUnix holds but Not1111 fails, so the conjunction
			// must be false.
			Assert.IsFalse(cell.Rule.Evaluate(query));
			query = new Query();
			query.Add((Lannoria.Product.Definition.OperatingSystem.OS)Lannoria.Product.Manager.ManagerDevice.Instance().FindByName("OS_HP-UX_11.0"));
			// With only 11.0, all three rules are expected to hold.
			Assert.IsTrue(cell.Rule.Evaluate(query));
			query.Add((Lannoria.Product.Definition.OperatingSystem.OS)Lannoria.Product.Manager.ManagerDevice.Instance().FindByName("OS_HP-UX_11.22"));
			// Adding 11.22 makes NotNewUnix fail, so the whole rule fails although OldUnix still
			// holds.
			Assert.IsFalse(cell.Rule.Evaluate(query));
		}

		[Test]
		public void buildXmlT()
		{
		}

	}
}
