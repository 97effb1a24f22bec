/*
 * Loads the configured product XML file and builds a Cable from each Cables element under
 * /Root/Products/Accessories. It then runs BuilderCable once more on the result of looking up
 * /Root/Products/XYZ.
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
	/// Summary description for T_BuilderCable.
	/// </summary>
	[TestFixture]
	public class T_BuilderCable
	{
		public T_BuilderCable()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument doc = new XmlDocument() ;
			doc.Load(  ConfigManager.Instance().ProductXML.FullName ) ;

			XmlNode root = doc.SelectSingleNode( "/Root/Products/Accessories") ;
			// A file without an Accessories element ends the test early, and it passes.
			if ( root == null )
				return;

			if ( root.HasChildNodes )
			{
				// 
				// Cables
				//
				XmlNodeList partsStorage = root.SelectNodes("Cables");

				// SelectNodes("Cables") is relative to root, so only direct children named Cables
				// are counted; Count is read once before the loop.
				int j = partsStorage.Count ;
				for( int i = 0 ; i < j ; i++ )
				{

					Cable product = new Cable() ;
					XmlNode partsStorageOneNode = partsStorage.Item (i) ;

					BuilderCable builderBundle = new BuilderCable(partsStorageOneNode, product );
					builderBundle.buildObject() ;
				}
			}

			//----------------------------------------
			// Create file with bad format
			// Management of Exception
			// 
			Cable product2 = new Cable() ;
			// SelectSingleNode returns null when the path has no match, and BuilderCable then gets
			// a null node. Nothing here catches an exception from the next call.
			XmlNode partsStorageXYZNode = doc.SelectSingleNode("/Root/Products/XYZ");
			BuilderCable builderBundle2 = new BuilderCable(partsStorageXYZNode, product2 );
			builderBundle2.buildObject() ;						// Here create exception

		}
	}
}
