/*
 * Fills a DiskArray from its XML node in two passes. First every EVA element becomes a
 * SharedStorage added to EVASharedStorages, then every XP element becomes one added to
 * XPSharedStorages. Both passes fill a fresh SharedStorage per element with BuilderSharedStorage,
 * so each list keeps document order, and all EVA entries are handled before any XP entry. The
 * DiskArray is changed in place and returned, or null comes back when the node or array is
 * missing.
 */
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage
{
	/// <summary>
	/// Summary description for BuilderCompositeDiskArray.
	/// </summary>
	public class BuilderCompositeDiskArray
	{
		private XmlNode diskArrayNode;
		private Lannoria.SolutionFeeder.Definition.Nodes.Storage.DiskArray diskArray;
		public BuilderCompositeDiskArray(XmlNode diskArrayNode,Lannoria.SolutionFeeder.Definition.Nodes.Storage.DiskArray diskArray)
		{
			this.diskArrayNode = diskArrayNode;
			this.diskArray = diskArray;
		}

		public Lannoria.SolutionFeeder.Definition.Nodes.Storage.DiskArray buildObject()
		{
			// Check for invalid arguments
			if(this.diskArrayNode == null)
				return null;
			if(diskArray == null)
				return null;

			// Do the main core of the logic
			SharedStorage sharedStorage;
			XmlNodeList nodeList;
			
			// EVA
			nodeList = this.diskArrayNode.SelectNodes(XmlDefinition.EVA_NODE);
			if (nodeList.Count > 0)
			{
				for(int i=0;i<nodeList.Count;i++)
				{
					XmlNode node = nodeList.Item(i);
					sharedStorage = new SharedStorage();
					if (sharedStorage != null)
					{
						BuilderSharedStorage builderCompositeSharedStorage = new BuilderSharedStorage(node,sharedStorage);
						builderCompositeSharedStorage.buildObject();

						if (sharedStorage != null)
						{
							// add this sharedStorage to this diskArray's EVASharedStorage collection
							diskArray.EVASharedStorages.Add(sharedStorage);
						}
					}
				}
			}

			// XP
			nodeList = diskArrayNode.SelectNodes(XmlDefinition.XP_NODE);
			// These are the same steps as the EVA pass; only the XPath and the target list differ,
			// so changes to one pass usually belong in both.
			if (nodeList.Count > 0)
			{
				for (int i=0;i<nodeList.Count;i++)
				{
					XmlNode node = nodeList.Item(i);
					sharedStorage = new SharedStorage();
					if (sharedStorage != null)
					{
						BuilderSharedStorage builderCompositeSharedStorage = new BuilderSharedStorage(node,sharedStorage);
						builderCompositeSharedStorage.buildObject();

						if (sharedStorage != null)
						{
							// add this sharedStorage to this diskArray's XPSharedStorage collection
							this.diskArray.XPSharedStorages.Add(sharedStorage);
						}
					}
				}
			}			
			// return the composite type
			return diskArray;
		}
	}
}
