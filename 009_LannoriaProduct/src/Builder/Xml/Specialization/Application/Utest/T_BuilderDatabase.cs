/*
 * Runs BuilderDatabase over each entry of the database list in the configured product XML file. It
 * then runs it once on the result of looking up a path expected to match nothing, which hands the
 * builder a null node. There are no assertions, so the test fails only if loading the file or
 * building throws.
 */
using NUnit.Framework;
using System.Xml;

using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.Application.Utest
{
	[TestFixture]
	public class T_BuilderDatabase	
	{
		public T_BuilderDatabase()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load (ConfigManager.Instance ().ProductXML.FullName);
						
			System.Xml.XmlNode databaseNodes = xmldoc.SelectSingleNode ("/Root/Products/Application/DatabaseList");

			// A product file without a database list ends the test as passed.
			if( databaseNodes == null ) return;


			if( databaseNodes.HasChildNodes )
			{				
				int iLen = databaseNodes.ChildNodes.Count;
				XmlNodeList nodeList = databaseNodes.SelectNodes ("Database");
				
				// iLen counts every child node of the list, while nodeList holds only Database
				// elements. For positions past the end of nodeList, Item returns null and the
				// builder's null check returns null.
				for( int i=0; i<iLen; i++ )
				{
					Lannoria.Product.Definition.Application.Database database = new Lannoria.Product.Definition.Application.Database();

					XmlNode n = nodeList.Item (i);
					BuilderDatabase databaseBuilder  = new BuilderDatabase( n, database );
					databaseBuilder.buildObject ();
				}				
			}

			//creating a dummy node which has no child nodes...to check the functionality of 
			//the class methods fail-safe mechanism
			Lannoria.Product.Definition.Application.Database database1 = new Lannoria.Product.Definition.Application.Database();
			XmlNode n1 = xmldoc.SelectSingleNode ("/Root/Products/XYZ");
			BuilderDatabase databaseBuilder1  = new BuilderDatabase( n1, database1 );
			databaseBuilder1.buildObject ();
		}
	}
}
