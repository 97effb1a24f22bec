/*
 * Load reads the XML file at URL and takes the product element under the root. It builds objects
 * from that element into the device manager through a composite builder, then compiles the
 * manager. Save reuses that builder to write XML, so Save needs Load to have run first.
 */
using System.Xml;
using System.IO;
using Lannoria.Product.Builder.Xml.Composite;
using Lannoria.Product.Manager;
using Lannoria.Product.Query;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Persistence
{
	public class XmlPersistence : Persistence 
	{
		private BuilderComposite builder;
		
		public XmlPersistence(string url, ManagerDevice manager): base(url, manager)
		{
		}
		
		public override void Load(){
			FileInfo file = new FileInfo(URL);
			XmlDocument document=new XmlDocument();
          	// If either element is missing, the indexer yields null, and that null is passed on to
          	// the builder.
          	document.Load(file.FullName);
          	XmlNode node = document[Builder.Xml.XmlDefinition.ROOT_NAME_NODE]
          						[Builder.Xml.XmlDefinition.PRODUCT_NAME_NODE];

			builder = new BuilderComposite(node, Manager);
			builder.buildObject();
			// Compiling runs after buildObject so the compiler sees the devices just built.
			new Compiler.Compiler().Compile(Manager);
		}
		
		public override void Save()
		{
			builder.buildXml();
		}
		
		public override void ReLoad()
		{
		}

		private ManagerDevice Manager{
			get{return (ManagerDevice)base.Manager;}
		}
	}
}
