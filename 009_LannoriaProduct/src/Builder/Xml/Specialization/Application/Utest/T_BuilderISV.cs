using NUnit.Framework;
using System.Xml;

using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Application.Utest
{
	[TestFixture]
	public class T_BuilderISV
	{
		public T_BuilderISV()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load (ConfigManager.Instance ().ProductXML.FullName);
						
			System.Xml.XmlNode iSVNodes = xmldoc.SelectSingleNode ("/Root/Products/Application/ISVList");

			// Passes without checks when the catalogue has no ISV list.
			if( iSVNodes == null ) return;


			if( iSVNodes.HasChildNodes )
			{				
				// The loop bound counts only the ISV elements held in nodeList,
				// so the loop reaches only real entries.
				XmlNodeList nodeList = iSVNodes.SelectNodes ("ISV");
				int iLen = nodeList.Count;
				
				for( int i=0; i<iLen; i++ )
				{
					Lannoria.Product.Definition.Application.ISV iSV = new Lannoria.Product.Definition.Application.ISV();

					XmlNode n = nodeList.Item (i);
					XmlNode tempNode = n.SelectSingleNode ("CompanyName");
					// The company name is read for inspection only; nothing is asserted on it.
					string tempname = Lannoria.Common.XmlUtils.Definitions.getNodeValue( tempNode );
					BuilderISV iSVBuilder  = new BuilderISV( n, iSV );
					iSVBuilder.buildObject ();
				}				
			}

			//creating a dummy node which has no child nodes...to check the functionality of 
			//the class methods fail-safe mechanism
			Lannoria.Product.Definition.Application.ISV iSV1 = new Lannoria.Product.Definition.Application.ISV();
			XmlNode n1 = xmldoc.SelectSingleNode ("/Root/Products/XYZ");
			BuilderISV iSVBuilder1  = new BuilderISV( n1, iSV1 );
			iSVBuilder1.buildObject ();
		}
	}
}
