using System;
using System.Xml;

using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Application;

namespace Lannoria.Product.Builder.Xml.Specialization.Application
{
	internal class BuilderDatabase : BuilderApplication
	{
		private System.Xml.XmlNode nodeDatabase;
		private Database         database;

		internal BuilderDatabase ( System.Xml.XmlNode nodeDatabase, Database database ) : base ( nodeDatabase, database )
		{
			this.nodeDatabase = nodeDatabase;
			this.database     = database;
		}

		/// <summary>
		/// Adds nothing of its own; a database gets only the shared application and device fields,
		/// and a null node is left to the base, which returns null.
		/// </summary>
		public override Object buildObject()
		{
			return base.buildObject ();
		}

		public override XmlNode buildXml ()
		{
			return base.buildXml ();
		}
	}
}
