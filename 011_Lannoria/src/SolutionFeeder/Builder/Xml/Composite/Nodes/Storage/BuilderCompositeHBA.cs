/*
 * Builds an HBA from each node in a list with BuilderHba, adds it to the caller's HBAMap and
 * returns the filled map.
 */
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage;
using System;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage
{
	/// <summary>
	/// Summary description for BuilderCompositeHBA.
	/// </summary>
	public class BuilderCompositeHBA
	{
		public BuilderCompositeHBA(XmlNodeList nodeList,HBAMap hbaMap)
		{
			this.nodeList = nodeList;
			this.hbaMap = hbaMap;
		}

		// member fields

		private XmlNodeList nodeList;
		private HBAMap hbaMap;

		public Lannoria.SolutionFeeder.Collection.HBAMap buildObject()
		{
			// The list must be non-null because Count is read first. An empty list returns null
			// rather than the map.
			if(this.nodeList.Count <= 0)
				return null;
			if(this.hbaMap == null)
				return null;

			XmlNode childNode;
			HBA hba;

			int count = nodeList.Count;
			for(int i=0;i<count;i++)
			{
				childNode = nodeList.Item(i);
				hba = new HBA();
				BuilderHba builderHba = new BuilderHba(childNode,hba);
				builderHba.buildObject();
				// Here HBAMap.Add takes only the HBA, with no key, unlike the NodeID-keyed maps
				// elsewhere.
				if (hba != null)
					hbaMap.Add(hba);
			}
			return hbaMap;
		}
	}
}
