/*
 * Runs BuilderOBDR over the entries under the OBDR list of the configured product XML file. It
 * then runs it once on the result of looking up a path expected to match nothing, passing a null
 * node. With no assertions, the test passes as long as no call throws.
 */
using NUnit.Framework;
using System.Xml;

using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Application.Utest
{
	[TestFixture]
	public class T_BuilderOBDR	
	{
		public T_BuilderOBDR()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load (ConfigManager.Instance ().ProductXML.FullName);
						
			System.Xml.XmlNode obdrNodes = xmldoc.SelectSingleNode ("/Root/Products/Application/OBDRList");

			// A product file without an OBDR list ends the test as passed.
			if( obdrNodes == null ) return;


			if( obdrNodes.HasChildNodes )
			{				
				int iLen = obdrNodes.ChildNodes.Count;
				XmlNodeList nodeList = obdrNodes.SelectNodes ("Database");
				
				for( int i=0; i<iLen; i++ )
				{
					Lannoria.Product.Definition.Application.OBDR obdr = new Lannoria.Product.Definition.Application.OBDR();

					// When i passes the end of nodeList, Item returns null, and buildObject
					// returns null through the base check.
					XmlNode n = nodeList.Item (i);
					BuilderOBDR obdrBuilder  = new BuilderOBDR( n, obdr );
					obdrBuilder.buildObject ();
				}				
			}

			//creating a dummy node which has no child nodes...to check the functionality of 
			//the class methods fail-safe mechanism
			Lannoria.Product.Definition.Application.OBDR obdr1 = new Lannoria.Product.Definition.Application.OBDR();
			XmlNode n1 = xmldoc.SelectSingleNode ("/Root/Products/XYZ");
			BuilderOBDR obdrBuilder1  = new BuilderOBDR( n1, obdr1 );
			obdrBuilder1.buildObject ();
		}
	}
}
