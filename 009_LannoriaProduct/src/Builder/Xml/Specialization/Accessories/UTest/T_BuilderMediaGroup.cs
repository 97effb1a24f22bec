/*
 * Loads the configured product XML file and runs BuilderMediaGroup with a fresh MediaGroup on each
 * MediaGroup element directly under /Root/Products/Accessories. It finally runs the builder on the
 * /Root/Products/XYZ lookup.
 */
using System;
using NUnit.Framework;
using System.Xml;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;
using Lannoria.Common.Configuration ;

using Lannoria.Product.Manager ;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Definition.Accessories;

namespace Lannoria.Product.Builder.Xml.Specialization.Accessories.UTest
{
	/// <summary>
	/// Summary description for T_BuilderMediaGroup.
	/// </summary>
	[TestFixture]
	public class T_BuilderMediaGroup
	{
		public T_BuilderMediaGroup()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument doc = new XmlDocument() ;
			doc.Load(  ConfigManager.Instance().ProductXML.FullName ) ;

			XmlNode root = doc.SelectSingleNode( "/Root/Products/Accessories") ;
			if ( root == null )
				return;

			// HasChildNodes is also true when the only children are comments, but SelectNodes
			// below still keeps only MediaGroup elements.
			if ( root.HasChildNodes )
			{
                XmlNodeList partsStorage = root.SelectNodes("MediaGroup");

				// Count is taken once; the loop does not change the document.
				int j = partsStorage.Count ;
				for( int i = 0 ; i < j ; i++ )
				{

                    MediaGroup product = new MediaGroup();
					XmlNode partsStorageOneNode = partsStorage.Item (i) ;

                    BuilderMediaGroup builderProduct = new BuilderMediaGroup(partsStorageOneNode, product);
					builderProduct.buildObject() ;
				}
			}

			//----------------------------------------
			// Create file with bad format
			// Management of Exception
			// 
            MediaGroup product2 = new MediaGroup();
			// A missing XYZ element gives null here, so the builder is handed a null node and any
			// exception escapes the test.
			XmlNode partsStorageXYZNode = doc.SelectSingleNode("/Root/Products/XYZ");
            BuilderMediaGroup builderProduct2 = new BuilderMediaGroup(partsStorageXYZNode, product2);
			builderProduct2.buildObject() ;						// Here create exception

		}
	}
}
