/*
 * Builds a Drive from each child of a drives XML node with BuilderDrive. It adds each Drive to the
 * caller's DriveMap keyed by the drive's NodeID and returns that map, or null when the node or map
 * is missing.
 */
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage
{
	/// <summary>
	/// Summary description for BuilderCompositeDrives.
	/// </summary>
	public class BuilderCompositeDrives
	{
		public BuilderCompositeDrives(XmlNode node,DriveMap driveMap)
		{
			this.node = node;
			this.driveMap = driveMap;
		}

		// fields

		private XmlNode node;
		private DriveMap driveMap;

		public DriveMap buildObject()
		{
			if(this.node == null)
				return null;
			if(this.driveMap == null)
				return null;

			Drive drive;
			XmlNode childNode;
			int count = this.node.ChildNodes.Count;

			for(int i=0;i<count;i++)
			{
				childNode = node.ChildNodes.Item(i);
				drive = new Drive();
				BuilderDrive builderDrive = new BuilderDrive(childNode,drive);
				builderDrive.buildObject();
				// The key is read after buildObject, so it is whatever BuilderDrive wrote into
				// NodeID for that child.
				if (drive != null)
					driveMap.Add(drive.NodeID, drive);
			}
			return this.driveMap;
		}
	}
}
