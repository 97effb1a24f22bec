/*
 * Builds a NAS object for each NasServer element under the Computer node of the configured product
 * XML file. It then builds once more from a lookup of a path expected to match nothing, which
 * passes a null node. There are no assertions, so only an exception from loading or building fails
 * the test.
 */
using NUnit.Framework;
using System.Xml;

using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Computer.UTest
{
	[TestFixture]
	public class T_BuilderNasServer	
	{
		public T_BuilderNasServer()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load (ConfigManager.Instance ().ProductXML.FullName);
						
			System.Xml.XmlNode nasServerNodes = xmldoc.SelectSingleNode ("/Root/Products/Computer");

			// A product file without a Computer node ends the test as passed.
			if( nasServerNodes == null ) { return; }


			if( nasServerNodes.HasChildNodes )
			{				
				XmlNodeList nodeList = nasServerNodes.SelectNodes ("NasServer");
				// Counting the selected NasServer elements, not all children of Computer, keeps
				// every index within nodeList.
				int iLen = nodeList.Count;

				for( int i=0; i<iLen; i++ )
				{
					Lannoria.Product.Definition.Computer.NAS nasServer = new Lannoria.Product.Definition.Computer.NAS();

					XmlNode n = nodeList.Item (i);
					BuilderNasServer nasServerBuilder  = new BuilderNasServer( n, nasServer );
					nasServerBuilder.buildObject ();
				}				
			}

			//creating a dummy node which has no child nodes...to check the functionality of 
			//the class methods fail-safe mechanism
			Lannoria.Product.Definition.Computer.NAS nasServer1 = new Lannoria.Product.Definition.Computer.NAS();
			XmlNode n1 = xmldoc.SelectSingleNode ("/Root/Products/XYZ");
			BuilderNasServer nasServerBuilder1  = new BuilderNasServer( n1, nasServer1 );
			nasServerBuilder1.buildObject ();
		}
	}
}
