/*
 * Copies seven text fields from the child elements of an info XML node onto a caller-supplied
 * SolutionInfo and returns that same instance, or null if either the node or the target is
 * missing.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization
{
	class BuilderInfo
	{
		#region Constructor
		private XmlNode infoNode;
		private SolutionInfo solutionInfo;

		public BuilderInfo(XmlNode infoNode,SolutionInfo solutionInfo)
		{
			this.infoNode	= infoNode;
			this.solutionInfo=solutionInfo;
		}
		#endregion
		/// <summary>
		/// Build the object 
		/// </summary>
		public SolutionInfo buildObject()
		{
			if(infoNode ==null)
			{
				return null;
			}

			if(solutionInfo == null)
			{
				return null;
			}

			// A missing child, or one holding nested elements, leaves its field as an empty string
			// rather than null, so all seven fields are always set.
			solutionInfo.User				= Definitions.GetSubNodeValue(infoNode,XmlDefinition.USER_NODE);
			solutionInfo.Site				= Definitions.GetSubNodeValue(infoNode,XmlDefinition.SITE_NODE);
			solutionInfo.SolutionTitle		= Definitions.GetSubNodeValue(infoNode,XmlDefinition.SOLUTIONTITLE_NODE);
			solutionInfo.Date				= Definitions.GetSubNodeValue(infoNode,XmlDefinition.DATE_NODE);
			solutionInfo.HPTitle			= Definitions.GetSubNodeValue(infoNode,XmlDefinition.HPTITLE_NODE);
			solutionInfo.Disclaimer			= Definitions.GetSubNodeValue(infoNode,XmlDefinition.DISCLAIMER_NODE);
			solutionInfo.SolutionType		= Definitions.GetSubNodeValue(infoNode,XmlDefinition.SOLUTION_TYPE_NODE);

			return solutionInfo;
		}
	}
}
