/*
 * Builds a Blade for each BladeServer element under the Computer node of the configured product
 * XML file. It then builds once more from a lookup of a path expected to match nothing, which
 * hands the builder a null node. With no assertions, the test passes as long as no call throws.
 */
using NUnit.Framework;
using System.Xml;

using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Computer.UTest
{
	[TestFixture]
	public class T_BuilderBlade	
	{
		public T_BuilderBlade()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load (ConfigManager.Instance ().ProductXML.FullName);
						
			System.Xml.XmlNode bladeNodes = xmldoc.SelectSingleNode ("/Root/Products/Computer");

			// A product file without a Computer node ends the test as passed.
			if( bladeNodes == null ) { return; }


			if( bladeNodes.HasChildNodes )
			{				
				XmlNodeList nodeList = bladeNodes.SelectNodes ("BladeServer");
				// The bound is the count of BladeServer elements themselves, so each Item call
				// returns a real node.
				int iLen = nodeList.Count;

				for( int i=0; i<iLen; i++ )
				{
					Lannoria.Product.Definition.Computer.Blade bladeServer = new Lannoria.Product.Definition.Computer.Blade();
					XmlNode n = nodeList.Item (i);
					BuilderBlade bladeBuilder  = new BuilderBlade( n, bladeServer );
					bladeBuilder.buildObject ();
				}				
			}

			//creating a dummy node which has no child nodes...to check the functionality of 
			//the class methods fail-safe mechanism
			Lannoria.Product.Definition.Computer.Blade bladeServer1 = new Lannoria.Product.Definition.Computer.Blade();
			XmlNode n1 = xmldoc.SelectSingleNode ("/Root/Products/XYZ");
			BuilderBlade bladeBuilder1  = new BuilderBlade( n1, bladeServer1 );
			bladeBuilder1.buildObject ();
		}
	}
}
