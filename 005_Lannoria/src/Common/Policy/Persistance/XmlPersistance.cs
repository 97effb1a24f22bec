/*
 * Stores a Policy as XML in the file given by the configuration's PolicyXML entry, not the
 * constructor's url. Load deserializes that file into the inherited policy field, Save writes the
 * Policy property back out with XmlSerializer, and ReLoad simply repeats Load.
 */
namespace Lannoria.Common.Policy.Persistance
{
	using Lannoria.Common.Configuration;
	using Lannoria.Diagnostics;
	using System.IO;
	using System.Xml.Serialization;

	public class XmlPersistance : Persistance
	{
		public XmlPersistance(string url, Policy policy) : base(url, policy) 
		{	
		}

		public override void Load()
		{
			FileInfo xmlInfo = ConfigManager.Instance().PolicyXML;

			XmlSerializer serializer = new XmlSerializer( typeof(Policy) );
			// FileMode.Open needs the file to exist already; a missing file throws before anything
			// is deserialized.
			FileStream streamReader = new FileStream(xmlInfo.FullName, FileMode.Open);
			policy = (Policy)serializer.Deserialize(streamReader);
			streamReader.Close();

			Trace.WriteLine("Policy Xml successfully loaded", TraceLevel.Verbose);
		}

		public override void Save()
		{
			FileInfo xmlInfo = ConfigManager.Instance().PolicyXML;

			XmlSerializer serializer = new XmlSerializer( typeof(Policy) );
			
			// StreamWriter overwrites whatever is already at this path.
			StreamWriter streamWriter = new StreamWriter(xmlInfo.FullName);
			serializer.Serialize(streamWriter, this.Policy);
			streamWriter.Close();

			Trace.WriteLine("Policy Xml successfully saved", TraceLevel.Verbose);
		}

		public override void ReLoad()
		{
			Load();
		}
	}
}
