/*
 * Populates a ServerlessBackup definition from its XML node. The serverless backup info child,
 * when present, supplies the connection type. The generic flag, performance and device fields then
 * come from BuilderNetwork and BuilderDevice through base.buildObject.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Network
{
	internal class BuilderServerLessBackup:BuilderNetwork
	{
		private XmlNode nodeServerLessBackup;
		private Product.Definition.Network.ServerlessBackup serverLessBackup;


		internal BuilderServerLessBackup(XmlNode nodeServerLessBackup,Product.Definition.Network.ServerlessBackup serverLessBackup):base(nodeServerLessBackup,serverLessBackup)
		{
			this.nodeServerLessBackup	=	nodeServerLessBackup;
			this.serverLessBackup		=	serverLessBackup;
		}

        #region IBuilderGeneric Members

        public override object buildObject()
        {
            // This guard matters because base.buildObject would dereference the node. With either
            // reference null, the result is null and the object stays untouched.
            if (this.nodeServerLessBackup == null || this.serverLessBackup == null)
                return null;

            XmlNode nodeServerLessBackupInfo = nodeServerLessBackup.SelectSingleNode(XmlDefinition.SERVERLESS_BACKUP_INFO_NODE);
            if (nodeServerLessBackupInfo != null)
            {
                this.GetConnectionType(nodeServerLessBackupInfo, this.serverLessBackup.ConnectionType);
            }
            return base.buildObject();
        }

		public override XmlNode buildXml()
		{
			return base.buildXml();
		}
		#endregion
	}
}
