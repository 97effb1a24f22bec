/*
 * Fills a software product from its XML node with performance data, model, heterogeneous flag and
 * software group. It then passes the node to the application and device builders. The performance
 * and model sections are optional. A null node or object skips this part, and the base then
 * returns null for a null node.
 */
using System;
using System.Xml;

using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Application;

namespace Lannoria.Product.Builder.Xml.Specialization.Application
{
	internal class BuilderSoftware : BuilderApplication
	{
		private System.Xml.XmlNode nodeSoftware;
		private Software           software;

		internal BuilderSoftware ( System.Xml.XmlNode nodeSoftware, Software software ) : base ( nodeSoftware, software )
		{
			this.nodeSoftware = nodeSoftware;
			this.software     = software;
		}

		public override Object buildObject()
		{
			if( ( nodeSoftware != null ) && ( software != null ) )
			{
				XmlNode nodePerformance = nodeSoftware.SelectSingleNode (XmlDefinition.PERFORMANCE_NODE);
				if ( nodePerformance != null )
				{
					// The result of GetPerformanceInfo is not checked; the model, flag and group
					// are read whatever it returns.
					GetPerformanceInfo ( nodePerformance, software.Performance );
				}


				XmlNode nodeModel = nodeSoftware.SelectSingleNode (XmlDefinition.MODEL_NODE);
				if ( nodeModel != null )
				{
					GetModelNodeInfo ( nodeModel, software.Model );
				}

				software.Heterogeneous = Lannoria.Common.XmlUtils.Definitions.ToBoolean ( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeSoftware, XmlDefinition.HETEROGENEOUS) );
				software.SoftwareGroup = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeSoftware, XmlDefinition.SOFTWARE_GROUP);
			}

			return base.buildObject ();
		}

		public override XmlNode buildXml ()
		{
			return base.buildXml ();
		}
	}
}
