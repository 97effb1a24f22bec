/*
 * Fills a HardDisk definition: the hard disk info child goes to the shared storage-type parser,
 * then the base storage build runs and its result is returned.
 */
using System.Xml;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	internal class BuilderHardDisk: BuilderStorage
	{
		private XmlNode nodeHardDisk;
		private HardDisk hardDisk;

		internal BuilderHardDisk( XmlNode nodeHardDisk , HardDisk hardDisk) : base(nodeHardDisk, hardDisk)
		{
			this.nodeHardDisk = nodeHardDisk;
			this.hardDisk = hardDisk;
		}

		/// <summary>
		/// Builds the object
		/// </summary>
		public override object buildObject()
		{
			// A missing element returns null and skips the base build.
			if (nodeHardDisk == null)
				return null;

			buildStorageType(nodeHardDisk[XmlDefinition.HARD_DISK_INFO_NODE],hardDisk);

			return base.buildObject ();
		}
		/// <summary>
		/// Builds XMl Node
		/// </summary>
		public override XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
