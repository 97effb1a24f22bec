/*
 * Fills an Enclosure from its XML node: the BuilderTapeDevice base fills the shared fields first,
 * then the maximum drive count is read from a child element.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
	public class BuilderEnclosure : BuilderTapeDevice  
	{
		#region Constructor
		private XmlNode node;
		private Enclosure enclosure;

		public BuilderEnclosure(XmlNode node, Enclosure enclosure)
			: base(node, enclosure)
		{
			this.enclosure = enclosure;
			this.node = node;
			enclosure.TapeDeviceType = XmlDefinition.ENCLOSURE_NODE;

		}
		#endregion
		public Enclosure buildObject()
		{
			if(node==null)
			{
				return null;
			}
			if(enclosure==null)
			{
				return null;
			}

			base.buildObject();

			// A missing or empty max drives element yields 0.
			enclosure.MaxDrives =
						Definitions.ToInt(Definitions.GetSubNodeValue(node,XmlDefinition.MAX_DRIVES_NODE));
			return enclosure;
		}
	}
}
