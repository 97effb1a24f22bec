/*
 * Holds the XML element and attribute names the qualification code reads, and static helpers for
 * walking an XmlNode tree: finding a named element or a named rule Definition, and reading
 * attribute values and leaf text. Device lookups by name go to the ManagerDevice singleton, and
 * the product XML path is read from ConfigManager on each access. getRuleType maps a rule object
 * to enumRuleType by comparing its runtime class name with the enum member names, so the two must
 * stay spelled alike.
 */
using System;
using System.Xml;
using Lannoria.Product;
using Lannoria.Product.Manager;
using Lannoria.Qualification.Collection;
using Lannoria.Qualification.Matrix;
using Lannoria.Qualification.Persistence;
using Lannoria.Qualification.Rule;
using Lannoria.Common.Configuration;

namespace Lannoria.Qualification
{
	public class Definitions
	{
		// Node names
		public static readonly string XML_ROOT_NODE_NAME				= "Root" ;
		public static readonly string XML_QUAL_NODE_NAME				= "Qualifications" ;
		public static readonly string PRINCIPLE_NODE_NAME				= "Principle" ;
		public static readonly string QUALIFIED_NODE_NAME				= "Qualified" ;
		public static readonly string BINARYOP_OR_NODE_NAME				= "OR" ;
		public static readonly string BINARYOP_AND_NODE_NAME			= "AND" ;
		public static readonly string PRODUCTID_NODE_NAME				= "ProductId";
		public static readonly string UNARYOP_NODE_NAME					= "NOT";
		public static readonly string RULES_NODE_NAME					= "Rules" ;
		public static readonly string RULES_DEFINITION_NODE_NAME		= "Definition" ;
		public static readonly string ANOMALIES_NODE_NAME				= "Anomalies" ;
		public static readonly string EBS_QUAL_NAME						= "EBS Only";
		public static readonly string DAS_QUAL_NAME						= "DAS Only";
		public static readonly string DAS_EBS_QUAL_NAME					= "EBS And DAS";
		
		public static readonly string MATRIX_GROUP_NODE_NAME			= "Group";
		public static readonly string MATRIX_NODE_NAME					= "Matrix";

		// composite element names     
		public static readonly string CABLE_DEVICE_NAME					= "Cable" ;
		public static readonly string EXT_KITS_DEVICE_NAME				= "ExtensionKits" ;
		public static readonly string MEDIA_GROUP_DEVICE_NAME			= "MediaGroup" ;

		// concrete element names
		public static readonly string DATABASE_DEVICE_NAME				= "Database" ;
		public static readonly string ISV_DRIVE_DEVICE_NAME				= "ISV";
		public static readonly string OBDR_DEVICE_NAME					= "OBDR";
		public static readonly string TAPE_OBDR_DEVICE_NAME				= "TapeDriveOBDR";
		public static readonly string SOFTWARE_DEVICE_NAME				= "Software" ;
		public static readonly string BLADE_DEVICE_NAME					= "Blade";
		public static readonly string DISK_DRIVE_CTRL_DEVICE_NAME		= "DiskDriveController";
		public static readonly string SERVER_DEVICE_NAME				= "Servers" ;
		public static readonly string NAS_SERVER_DEVICE_NAME			= "NAS";
		public static readonly string WorkStation_DEVICE_NAME			= "WorkStation";

		public static readonly string HBA_DEVICE_NAME					= "HBA" ;
		public static readonly string BRIDGE_DEVICE_NAME				= "Bridge" ;
		public static readonly string ROUTER_DEVICE_NAME				= "Router" ;
		public static readonly string SWITCH_DEVICE_NAME				= "Switch" ;

		public static readonly string SERVERLESSBACKUP_DEVICE_NAME		= "ServerlessBackup" ;
		public static readonly string OS_DEVICE_NAME					= "OS" ;

		public static readonly string TAPE_DRIVE_DEVICE_NAME			= "TapeDrive" ;
		public static readonly string AUTOLOADER_DEVICE_NAME			= "Autoloader" ;
		public static readonly string AUTOMATION_DEVICE_NAME			= "Library" ;
		public static readonly string HARDDISK_DEVICE_NAME				= "Harddisk" ;
		public static readonly string OPTICAL_DEVICE_NAME				= "Optical" ;
		public static readonly string RAID_DEVICE_NAME					= "RAIDArray" ;
		public static readonly string SUBSYSTEM_DEVICE_NAME				= "TapeEnclosure" ;
		public static readonly string MODEL_DEVICE_NAME					= "Model" ;
		public static readonly string COOLING_DEVICE_NAME				= "Cooling" ;
		public static readonly string GATEWAY_DEVICE_NAME				= "Gateway" ;
		public static readonly string POWER_SUPPLY_DEVICE_NAME			= "PowerSupply" ;

		public static readonly string FEATURE_NODE_NAME					= "Feature" ;

		// attribute names
		public static readonly string PRINCIPLE_GROUP_ATTR_NAME			= "PrincipleGroup" ;
		public static readonly string QUALIFICATION_GROUP_ATTR_NAME		= "QualifiedGroup" ;
		public static readonly string QUAL_SOURCE_ATTR_NAME				= "QualSource" ;
		public static readonly string NAME_ATTR_NAME					= "Name" ;
		public static readonly string RULES_ID_ATTR_NAME				= "RulesID" ;


		// common element names
		public static readonly string TYPE_NODE_NAME					= "Type" ;

		public static readonly string TOPOLOGY_NODE_NAME				= "Topology" ;

		public static readonly string ID_ATTR_NAME						= "ID" ;
		public static XmlNode nodeRootQualification						= null ;
	
		/// <summary>
		/// Member names double as class names: getRuleType compares each with a rule's runtime
		/// Type.Name, so renaming a member or a rule class without the other makes that class map
		/// to None, the zero default.
		/// </summary>
		internal enum enumRuleType
		{
			None = 0,
			Expression,
			Term,
			CompoundTerm,
			Feature
		};
	
		/// <summary>
		/// Delegates to the ManagerDevice singleton; the result for an unknown name is whatever
		/// FindByName returns.
		/// </summary>
		public static Product.Definition.Device getDeviceByName(string name)
		{
			return ManagerDevice.Instance().FindByName(name);
		}

		/// <summary>
		/// Checks the direct children first: the indexer returns the first child element called
		/// name, and only when there is none does it recurse into each child in document order,
		/// returning the first hit. Example: with Root holding A, which contains X, followed by X,
		/// the direct X under Root wins over the nested one. Null means no match anywhere below
		/// rootNode.
		/// </summary>
		public static XmlNode searchNode(XmlNode rootNode, string name)
		{
			XmlNode nodeSearch = null;
			System.Xml.XmlNode node = rootNode[name];
			if(null == node)
			{
				foreach(XmlNode nodeChild in rootNode.ChildNodes)
				{
					nodeSearch = searchNode(nodeChild,name);
					if (nodeSearch!=null) break;
				}
			}else{
				nodeSearch = node;
			}
			return nodeSearch ;
		}

		/// <summary>
		/// Pre-order depth-first walk for a Definition element whose Name attribute equals name,
		/// and nodeRoot itself is not tested. A Definition that does not match is still searched
		/// inside, and the first match in document order wins. A Definition without a Name
		/// attribute reads as an empty string through getAttributeValue. Returns null for a null
		/// root or when nothing matches.
		/// </summary>
		public static XmlNode searchRuleNode(XmlNode nodeRoot, string name)
		{
			XmlNode nodeSearch = null;

			if (nodeRoot == null)
			{
				return null;
			}

			foreach (XmlNode nodeChild in nodeRoot.ChildNodes)
			{
				if(RULES_DEFINITION_NODE_NAME == nodeChild.Name)
				{
					string nameRule = getAttributeValue(nodeChild, NAME_ATTR_NAME );
					if (name == nameRule)
					{
						nodeSearch = nodeChild;
						break;
					}
				}

				nodeSearch = searchRuleNode(nodeChild, name);
				if (nodeSearch!=null) 
				{
					break;
				}
			}

			return nodeSearch;
		}

		/// <summary>
		/// Returns string.Empty, not null, for a null node or name, an absent attribute, a node
		/// with no attribute collection, or any exception, so callers cannot tell a missing
		/// attribute from an empty one.
		/// </summary>
		public static string getAttributeValue(XmlNode node, string nameAttribute)
		{
			if((node == null) || (nameAttribute == null))
			{
				return string.Empty;
			}

			try
			{
				if(node.Attributes != null && node.Attributes[nameAttribute] != null)
				{
					return node.Attributes[nameAttribute].Value;      
				}	
			}
			catch(Exception)
			{
			}

			return string.Empty;
		}

		/// <summary>
		/// Unlike getAttributeValue this does no null checks, so node must be non-null and expose
		/// an attribute collection, as elements do.
		/// </summary>
		public static int getAttributeCount(XmlNode node)
		{
			XmlNamedNodeMap attributes = node.Attributes;
			return attributes.Count;
		}
	
		/// <summary>
		/// Returns text only for a node whose content is plain text needing no escaping, by
		/// requiring InnerText to equal InnerXml. Example: a ProductId element holding only 42
		/// gives "42"; a node with a child element, or with text containing &amp; (written as
		/// &amp;amp; in InnerXml), gives null, as does a null node.
		/// </summary>
		public static string getNodeValue(XmlNode node)
		{		
			if((node != null) && (node.InnerText == node.InnerXml))
			{
				return node.InnerText;
			}

			return null;
		}

		/// <summary>
		/// Read from ConfigManager on every access, so it follows whatever product XML file is
		/// configured at that moment.
		/// </summary>
		public static string FilePath
		{
			get
			{
				return ConfigManager.Instance().ProductXML.FullName;
			}

		}
		/// <summary>
		/// Compares only Type.Name, without namespace, in the order Term, Feature, CompoundTerm,
		/// Expression; a class whose name matches none of these, including a subclass with its own
		/// name, yields None.
		/// </summary>
		internal static enumRuleType getRuleType(IRule rule)
		{
			Type t = rule.GetType();
			if(t.Name == enumRuleType.Term.ToString())
			{
				return enumRuleType.Term;
			}
			if(t.Name == enumRuleType.Feature.ToString())
			{
				return enumRuleType.Feature;
			}
			if(t.Name == enumRuleType.CompoundTerm.ToString())
			{
				return enumRuleType.CompoundTerm;
			}
			if(t.Name == enumRuleType.Expression.ToString())
			{
				return enumRuleType.Expression;
			}
			return enumRuleType.None;
		}
	}
}
