/*
 * Fills a TapeDrive from its XML node solely through the BuilderTapeDevice base, tagging it with
 * the drive node name as its device type.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
	public class BuilderTapeDrive : BuilderTapeDevice 
	{
		#region Constructor
		private XmlNode node;
		private TapeDrive tapeDrive;

		public BuilderTapeDrive(XmlNode node, TapeDrive tapeDrive)
			: base(node, tapeDrive)
		{
			this.tapeDrive = tapeDrive;
			this.node = node;
			// Set at construction, so it holds before any build.
			tapeDrive.TapeDeviceType = XmlDefinition.DRIVE_NODE;

		}
		#endregion
		public TapeDrive buildObject()
		{
			if(node==null)
			{
				return null;
			}
			if(tapeDrive==null)
			{
				return null;
			}

			base.buildObject();
			return tapeDrive;
		}
	}
}
