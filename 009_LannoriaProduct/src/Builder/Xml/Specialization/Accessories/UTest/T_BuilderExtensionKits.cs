/*
 * Reads the configured product XML file and builds an ExtensionKits object from each ExtensionKits
 * element directly under /Root/Products/Accessories. It then calls BuilderExtensionKits again on
 * whatever /Root/Products/XYZ resolves to.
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
	/// Summary description for T_BuilderExtensionKits.
	/// </summary>
	[TestFixture]
	public class T_BuilderExtensionKits
	{
		public T_BuilderExtensionKits()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument doc = new XmlDocument() ;
			doc.Load(  ConfigManager.Instance().ProductXML.FullName ) ;

			XmlNode root = doc.SelectSingleNode( "/Root/Products/Accessories") ;
			// With no Accessories element, the test returns early and passes.
			if ( root == null )
				return;

			if ( root.HasChildNodes )
			{
                XmlNodeList partsStorage = root.SelectNodes("ExtensionKits");

				// Count comes from the SelectNodes result, which holds only direct ExtensionKits
				// children; each one gets its own product and builder.
				int j = partsStorage.Count ;
				for( int i = 0 ; i < j ; i++ )
				{

                    ExtensionKits product = new ExtensionKits();
					XmlNode partsStorageOneNode = partsStorage.Item (i) ;

                    BuilderExtensionKits builderProduct = new BuilderExtensionKits(partsStorageOneNode, product);
					builderProduct.buildObject() ;
				}
			}

			//----------------------------------------
			// Create file with bad format
			// Management of Exception
			// 
            ExtensionKits product2 = new ExtensionKits();
			// If no XYZ element exists, this is null and the builder receives a null node; any
			// exception from it is not caught here.
			XmlNode partsStorageXYZNode = doc.SelectSingleNode("/Root/Products/XYZ");
            BuilderExtensionKits builderProduct2 = new BuilderExtensionKits(partsStorageXYZNode, product2);
			builderProduct2.buildObject() ;						// Here create exception

		}
	}
}
