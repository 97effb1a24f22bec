/*
 * Builds a DiskDriveController object for each DiskDriveController element under the Computer node
 * of the configured product XML file. It then calls the builder once more with the null node
 * returned by looking up a path expected to match nothing. Nothing is asserted, so the test passes
 * as long as loading and every buildObject call complete without throwing.
 */
using NUnit.Framework;
using System.Xml;

using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Computer.UTest
{
	[TestFixture]
	public class T_BuilderDiskDriveController	
	{
		public T_BuilderDiskDriveController()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load (ConfigManager.Instance ().ProductXML.FullName);
						
			System.Xml.XmlNode diskdrivecontrollerNodes = xmldoc.SelectSingleNode ("/Root/Products/Computer");

			// Without a Computer node, the test returns here and passes.
			if( diskdrivecontrollerNodes == null ) return;


			if( diskdrivecontrollerNodes.HasChildNodes )
			{				
				XmlNodeList nodeList = diskdrivecontrollerNodes.SelectNodes ("DiskDriveController");
				// The loop bound comes from the selected DiskDriveController elements, not from
				// all children of Computer, so each index maps to a real node.
				int iLen = nodeList.Count;


				for( int i=0; i<iLen; i++ )
				{
					Lannoria.Product.Definition.Computer.DiskDriveController diskdrivecontroller = new Lannoria.Product.Definition.Computer.DiskDriveController();

					XmlNode n = nodeList.Item (i);
					BuilderDiskDriveController diskdrivecontrollerBuilder  = new BuilderDiskDriveController( n, diskdrivecontroller );
					diskdrivecontrollerBuilder.buildObject ();
				}				
			}

			//creating a dummy node which has no child nodes...to check the functionality of 
			//the class methods fail-safe mechanism
			Lannoria.Product.Definition.Computer.DiskDriveController diskdrivecontroller1 = new Lannoria.Product.Definition.Computer.DiskDriveController();
			// SelectSingleNode returns null when nothing matches, so the builder receives a null
			// node here.
			XmlNode n1 = xmldoc.SelectSingleNode ("/Root/Products/XYZ");
			BuilderDiskDriveController diskdrivecontrollerBuilder1  = new BuilderDiskDriveController( n1, diskdrivecontroller1 );
			diskdrivecontrollerBuilder1.buildObject ();
		}
	}
}
