/*
 * Builds one matrix from the first child of the Qualifications node in the file at
 * Definitions.FilePath, into a qualification with an empty name. There are no assertions, so only
 * an exception fails it.
 */
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Qualification;
using Lannoria.Qualification.Builder.Xml;
using Builder = Lannoria.Qualification.Builder;

namespace Lannoria.Qualification.Builder.Xml
{
	/// <summary>
	/// Summary description for BuilderQualificationTest.
	/// </summary>
	/// 

	[TestFixture]
	public class BuilderQualificationTest
	{
		public BuilderQualificationTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			Qualification qualificationDevice = 
				new Qualification(string.Empty);
			XmlNode nodeQualification = null;
			XmlDocument xmlDocument 
				= new XmlDocument();

			XmlTextReader xmlTextReader = new XmlTextReader(Definitions.FilePath);
			// Dropping whitespace keeps ChildNodes[0] from being a whitespace node, and the null
			// resolver leaves external resources unresolved.
			xmlTextReader.WhitespaceHandling = WhitespaceHandling.None;
			xmlTextReader.XmlResolver = null;

			xmlDocument.Load(xmlTextReader);

			nodeQualification = 
				Definitions.searchNode(xmlDocument, "Qualifications");

			//Get the matrix associated with the exact child
			Builder.Xml.BuilderQualification builderQual =
				new BuilderQualification(nodeQualification.ChildNodes[0], qualificationDevice);
			builderQual.buildObject();

		}

		[Test]
		public void buildXmlT()
		{
		}
	}
}
