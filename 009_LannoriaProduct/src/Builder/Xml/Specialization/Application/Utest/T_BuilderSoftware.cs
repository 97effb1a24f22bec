/*
 * Runs BuilderSoftware over the entries of the software list of the configured product XML file.
 * It then runs it once on the result of looking up a path expected to match nothing, which passes
 * a null node. There are no assertions, so the test passes unless a call throws.
 */
using NUnit.Framework;
using System.Xml;

using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Application.Utest
{
	[TestFixture]
	public class T_BuilderSoftware
	{
		public T_BuilderSoftware()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load (ConfigManager.Instance ().ProductXML.FullName);
						
			System.Xml.XmlNode softwareNodes = xmldoc.SelectSingleNode ("/Root/Products/Application/SotwareList");

			// If the list path is not found, the test returns early and counts as passed.
			if( softwareNodes == null ) return;


			if( softwareNodes.HasChildNodes )
			{				
				int iLen = softwareNodes.ChildNodes.Count;
				XmlNodeList nodeList = softwareNodes.SelectNodes ("Database");
				
				for( int i=0; i<iLen; i++ )
				{
					Lannoria.Product.Definition.Application.Software software = new Lannoria.Product.Definition.Application.Software();

					// iLen is the count of all child nodes, so i can pass the end of nodeList.
					// Item then returns null, and the builder's null guard leads to a null result.
					XmlNode n = nodeList.Item (i);
					BuilderSoftware softwareBuilder  = new BuilderSoftware( n, software );
					softwareBuilder.buildObject ();
				}				
			}

			//creating a dummy node which has no child nodes...to check the functionality of 
			//the class methods fail-safe mechanism
			Lannoria.Product.Definition.Application.Software software1 = new Lannoria.Product.Definition.Application.Software();
			XmlNode n1 = xmldoc.SelectSingleNode ("/Root/Products/XYZ");
			BuilderSoftware softwareBuilder1  = new BuilderSoftware( n1, software1 );
			softwareBuilder1.buildObject ();
		}
	}
}
