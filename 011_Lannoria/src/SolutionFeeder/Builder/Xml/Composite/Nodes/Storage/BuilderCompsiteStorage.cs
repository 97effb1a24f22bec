/*
 * Fills a Storage object from its XML node. A single disk-array element is handed to
 * BuilderCompositeDiskArray to fill storage.diskarrays, and a single tape element to
 * BuilderCompositeTape to fill storage.TapeDevices. Every NAS element is built with BuilderNAS and
 * added to storage.Nasmap keyed by NodeID. The sub-builders fill the storage's own collections in
 * place, so their return values are not used.
 */
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage
{
	/// <summary>
	/// Summary description for BuilderCompsiteStorage.
	/// </summary>
	public class BuilderCompsiteStorage
	{
		public BuilderCompsiteStorage(XmlNode storageNode,Lannoria.SolutionFeeder.Definition.Nodes.Storage.Storage storage)
		{
			this.storageNode = storageNode;
			this.storage = storage;
		}

		// member fields
		private XmlNode storageNode;
		private Lannoria.SolutionFeeder.Definition.Nodes.Storage.Storage storage;

		public Lannoria.SolutionFeeder.Definition.Nodes.Storage.Storage buildObject()
		{
			if (this.storageNode == null)
				return null;
			if (storage == null)
				return null;

			XmlNode childNode;

			// DiskArray
			childNode = storageNode.SelectSingleNode(XmlDefinition.DISK_ARRAY_NODE);
			if (childNode != null)
			{
				BuilderCompositeDiskArray builderCompositeDiskArray = new BuilderCompositeDiskArray(childNode,storage.diskarrays);
				if (builderCompositeDiskArray != null)
					builderCompositeDiskArray.buildObject();
			}

			// Tape
			childNode = storageNode.SelectSingleNode(XmlDefinition.TAPE_NODE);
			if (childNode != null)
			{
				BuilderCompositeTape builderCompositeTape = new BuilderCompositeTape(childNode,storage.TapeDevices);
				if (builderCompositeTape != null)
					builderCompositeTape.buildObject();
			}

			// NAS
			XmlNodeList nodeList = storageNode.SelectNodes(XmlDefinition.NAS_NODE);
			int count = nodeList.Count;
			if (count > 0)
			{	
				for (int i=0;i<count;i++)
				{
					XmlNode node = nodeList.Item(i);
					NAS nas = new NAS();
					BuilderNAS builderCompositeNAS = new BuilderNAS(node,nas);
					if (builderCompositeNAS != null)
					{
						builderCompositeNAS.buildObject();
						// The NAS is added keyed by whatever NodeID BuilderNAS wrote into it
						// during buildObject.
						storage.Nasmap.Add(nas.NodeID,nas);
					}
				}
			}

			return storage;
		}
	}
}
