/*
 * Fills an Expansion definition from its XML element, then hands off to the shared storage
 * builder. buildObject parses the automation expansion only when the element has the pass-through
 * expansion name. GetExpansion then calls GetExpansionType, which walks up to three optional
 * sections: automation references, pass-through references and associations. Each child in those
 * sections is read by its own static reader into a new object, and the results are appended to the
 * lists of the ExpansionType passed in. Callers get only a flag back.
 */
using System.Xml;
using Lannoria.Product.Definition.Storage;
using Lannoria.Common;
using Lannoria.Common.XmlUtils;
using XmlUtils = Lannoria.Common.XmlUtils;


namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// Summary description for BuilderExpansion.
	/// </summary>
	internal class BuilderExpansion : BuilderStorage
	{
		/// <summary>
		/// Held here so buildObject can test the element's name and pass it on to GetExpansion.
		/// </summary>
		private XmlNode nodeExpansion;
		private Expansion Expansion;
		internal BuilderExpansion( XmlNode nodeExpansion , Expansion Expansion): base(nodeExpansion, Expansion)
		{
			this.nodeExpansion= nodeExpansion;
			this.Expansion = Expansion;
		}

		public  override object buildObject()
		{
			// A null element returns null and skips the base build entirely.
			if( nodeExpansion == null)
				return null;
			
			// An element with any other name skips expansion parsing and goes straight to the base
			// build.
			if( nodeExpansion.Name == XmlDefinition.PASSTHRU_EXP_NODE)
			{
				if(nodeExpansion != null)
				{
					// The parsed references and associations are appended to the lists of
					// Expansion.AutomationExpansion.
					GetExpansion(this.nodeExpansion, Expansion.AutomationExpansion);
				}
			}
			
			return base.buildObject ();
		}

		/// <summary>
		/// Gets the expansion details
		/// </summary>
		public bool GetExpansion(XmlNode expNode, ExpansionType expType)
		{
			// The flag is never changed here; this instance overload only guards against a null
			// node before delegating.
			bool blnRtn = true;
			if(expNode != null)
			{
				GetExpansionType(expNode, expType);
			}

			return blnRtn;
		}
	
		/// <summary>
		/// Gets the Expansion Types
		/// </summary>
		public static bool GetExpansionType(XmlNode  expTypeNode, ExpansionType  expType)
		{
			bool blnRtn = true;
			// A null node returns true without parsing, and a missing section leaves its list
			// untouched.
			if(expTypeNode != null)
			{
				//Get Automation Refs
				XmlNode nodeMi = expTypeNode.SelectSingleNode( XmlDefinition.AUTOMATIONREF_NODE );
				if(nodeMi != null)
				{
					foreach( XmlNode  node in expTypeNode[XmlDefinition.AUTOMATIONREF_NODE].ChildNodes)
					{
						AutomationRef value = new AutomationRef();
						// This call resolves to the static AutomationRef overload of GetExpansion,
						// not the instance overload above.
						blnRtn = GetExpansion(node, value);
						// Automation and pass-through references are stored as their ToString
						// text, while associations below are stored as whole objects.
						if(blnRtn)
							expType.arrAutomationRef.Add(value.ToString());
					}
				}

				// Get Pass thru refs
				nodeMi = expTypeNode.SelectSingleNode( XmlDefinition.PASSTHRUREF_NODE );
				if(nodeMi != null)
				{
					foreach( XmlNode  node in expTypeNode[XmlDefinition.PASSTHRUREF_NODE].ChildNodes)
					{
						PassThroughRef value = new PassThroughRef();
						blnRtn = GetPassThru(node, value);
						if(blnRtn)
							expType.arrPassThroughRef.Add(value.ToString());
					}
				}

				// Get Associations
				nodeMi = expTypeNode.SelectSingleNode( XmlDefinition.ASSOCIATION_NODE );
				if(nodeMi != null)
				{
					foreach( XmlNode  node in expTypeNode[XmlDefinition.ASSOCIATION_NODE].ChildNodes)
					{
						Association value = new Association();
						blnRtn = GetAssociation(node, value);
						if(blnRtn)
							expType.arrAssociation.Add(value);
					}
				}
			}
			return blnRtn;
		}

		/// <summary>
		/// Gets the pass thru information
		/// </summary>
		public static bool GetPassThru(XmlNode passthruNode, PassThroughRef passthruRef)
		{
			bool blnRtn = true;
			if(passthruNode != null)
			{
				// Notes is assigned on every call from the sub node lookup. The other three fields
				// are set only when their element exists, so otherwise they keep the value the new
				// object started with.
				passthruRef.Notes = XmlUtils.Definitions.GetSubNodeValue(passthruNode, XmlDefinition.EXP_NOTES_NODE);

				XmlNode nodeMi = passthruNode.SelectSingleNode(XmlDefinition.INITIAL_NODE);
				if( nodeMi != null)
					passthruRef.Initial =XmlUtils.Definitions.ToBoolean(XmlUtils.Definitions.getNodeValue(nodeMi));

				nodeMi = passthruNode.SelectSingleNode(XmlDefinition.LOCATION_NODE);
				if( nodeMi != null)
					passthruRef.Location = XmlUtils.Definitions.getNodeValue(nodeMi);
				
				// Here the combination element feeds UnitsConnected as an integer, whereas the
				// automation reader keeps combination as text.
				nodeMi = passthruNode.SelectSingleNode(XmlDefinition.COMBINATION_NODE);
				if( nodeMi != null)
					passthruRef.UnitsConnected = XmlUtils.Definitions.ToInt(XmlUtils.Definitions.getNodeValue(nodeMi));		
			}
			return blnRtn;
		}

		/// <summary>
		/// Gets the automation information
		/// </summary>
		public static bool GetExpansion(XmlNode autoRefNode, AutomationRef autoRef)
		{
			bool blnRtn = true;
			if(autoRefNode != null)
			{
				autoRef.Notes = XmlUtils.Definitions.GetSubNodeValue(autoRefNode, XmlDefinition.EXP_NOTES_NODE);

				XmlNode nodeMi = autoRefNode.SelectSingleNode(XmlDefinition.INITIAL_NODE);
				if( nodeMi != null)
					autoRef.Initial = XmlUtils.Definitions.ToBoolean(XmlUtils.Definitions.getNodeValue(nodeMi));
				// The maximum expansion is parsed as an integer, and the combination value is kept
				// as plain text.
				nodeMi = autoRefNode.SelectSingleNode(XmlDefinition.MAX_EXP_NODE);
				if( nodeMi != null)
					autoRef.MaxExpansion = XmlUtils.Definitions.ToInt(XmlUtils.Definitions.getNodeValue(nodeMi));
				nodeMi = autoRefNode.SelectSingleNode(XmlDefinition.COMBINATION_NODE);
				if( nodeMi != null)
					autoRef.Combination = XmlUtils.Definitions.getNodeValue(nodeMi);
			}
			return blnRtn;
		}

		/// <summary>
		/// Gets the associations
		/// </summary>
		public static  bool GetAssociation(XmlNode  assNode , Association  association )
		{
			bool blnRtn = true;
			if( assNode != null)
			{
				association.Notes = XmlUtils.Definitions.GetSubNodeValue(assNode, XmlDefinition.EXP_NOTES_NODE);
				XmlNode nodeMi = assNode.SelectSingleNode( XmlDefinition.LIBRARY_NODE );
				if(nodeMi != null)
				{
					// Each child of the library section adds its value, and empty values are
					// skipped: three children with one empty give two entries.
					foreach( XmlNode  node in nodeMi.ChildNodes)
					{
						string strVal = string.Empty;
						strVal =XmlUtils.Definitions.getNodeValue(node);
						if(strVal != string.Empty )
							association.arrLibrary.Add(strVal);
					}
				}				

				// The pass-through section follows the same rule and fills arrPassThrough.
				nodeMi = assNode.SelectSingleNode( XmlDefinition.PASSTHRU_NODE );
				if(nodeMi != null)
				{
					foreach( XmlNode  node in nodeMi.ChildNodes)
					{
						string strVal = string.Empty;
						strVal = XmlUtils.Definitions.getNodeValue(node);
						if(strVal != string.Empty )
							association.arrPassThrough.Add(strVal);
					}				
				}
			}
			return blnRtn;
		}

		/// <summary>
		/// Adds nothing of its own to the base XML output.
		/// </summary>
		public override  XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
