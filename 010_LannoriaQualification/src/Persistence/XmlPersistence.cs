using System.IO;
using System.Xml;

using Lannoria.Diagnostics;

using Lannoria.Qualification;
using Lannoria.Qualification.Builder.Xml;

namespace Lannoria.Qualification.Persistence
{
	/// <summary>
	/// XmlPersistence is the file based mechanism for loading the qualification xml.
	/// </summary>
	public class XmlPersistence : Persistence
	{
		// The file the xml is loaded from.
		private FileInfo file = null;

		// This builder is the builder for the Xml File Input Persistence based on the system xml.
		private BuilderManager builder = null;

		/// <summary>
		/// Held for the object's lifetime; each Load reads into this same document.
		/// </summary>
		private XmlDocument xmlDocument = new XmlDocument();

		public XmlPersistence(string url,ManagerQualification manager):base(url,manager)
		{
		}
		
		public override void ReLoad()
		{
			//not needed, so do nothing
		}
		
		public override void Save()
		{
			//not needed, so do nothing
		}
		
		/// <summary>
		/// Reads the file at URL, then builds the qualification data into the manager from the root
		/// and qualification nodes. A missing file makes XmlDocument.Load throw. A missing root
		/// element throws on the second indexer.
		/// </summary>
		public override void Load()
		{
			this.file = new FileInfo(base.URL);
			if(this.file == null)
			{
				return;
			}
			// load registry
			this.xmlDocument.XmlResolver = null;
			this.xmlDocument.Load(this.file.FullName);

			//Navigate to probe node
			XmlNode manager = xmlDocument[Definitions.XML_ROOT_NODE_NAME][Definitions.XML_QUAL_NODE_NAME];
			// Without a qualification node the manager is left unchanged.
			if(manager == null)
			{
				Trace.WriteLine("No Node found under /Root/Qualification. Cannot Load() Qualification.");
				return;
			}
			Diagnostics.Trace.WriteLine(manager.ToString());
			this.builder = new BuilderManager(manager, base.Manager);
			this.builder.buildObject();
		}
	}
}
