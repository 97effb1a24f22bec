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
			// Reads the matrix node from the configured product XML file, so this test depends on
			// that file being present.
			XmlNode nodeMatrix = 
				Lannoria.Common.XmlUtils.Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, Definitions.MATRIX_NODE_NAME);

			Matrix.Matrix matrix = null;
			matrix = new Matrix.Matrix();
			// The builder fills the matrix passed in and returns that same instance.
			BuilderMatrix builderMatrix = new BuilderMatrix(nodeMatrix, matrix);
			builderMatrix.buildObject();

			//Iterate through matrix
			foreach (DictionaryEntry entry in matrix.CellMap.DictionaryEntries)
			{
				// Cells are keyed by the neutralized principle/qualified key built by the matrix.
				Lannoria.Qualification.Matrix.Cell tempCell = (Lannoria.Qualification.Matrix.Cell)entry.Value;
				string cellKey = (string)entry.Key;

				// Only cells with anomaly rules are traced; the test asserts nothing.
				if(tempCell.Rule != null)
					Trace.WriteLine("\nNew Rule");
			}
		}

		[Test]
		public void buildXmlT()
		{
		}

	}
}
