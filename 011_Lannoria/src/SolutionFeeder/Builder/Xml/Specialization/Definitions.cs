using System;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization
{
	/// <summary>
	/// static class to read key reusable xml values 
	/// </summary>
	public class Definitions
	{
		public enum File_Path{Product,Project,Archetype,Policy}
		public Definitions()
		{}
		/// <summary>
		/// Seacrh for the node in the root node and subnode and there subnodes
		/// </summary>
		/// <param name="rootNode">root node given to search with</param>
		/// <param name="name">name of the node to search</param>
		public static XmlNode searchNode(XmlNode  rootNode,string name)
		{
			//if name is not found
			//search the sub nodes recursively
			XmlNode node = null;
			// The search is depth first. A direct child with the name wins; otherwise children are
			// searched in document order and the first match at any depth is returned. A null root
			// gives null.
			if(	rootNode != null )
			{
				node =  rootNode[name];
				if(node == null)
				{
					foreach(XmlNode subNode in rootNode.ChildNodes)
					{
						node=searchNode(subNode,name);
						if( node != null)
						{
							break;
						}
					}
				}
			}
			return node;
		}
		/// <summary>
		/// Retreive  attribute name
		/// </summary>
		/// <param name="node">node from where to retreive attribute name of the specified index</param>
		/// <param name="nAttributeIndex"> index of the attribute</param>
		/// <returns>attribute name according to index</returns>
		public static string getAttributeName(XmlNode node,int nAttributeIndex)
		{
			if(node==null)
			{
				return null;
			}
			XmlAttributeCollection attributes	= node.Attributes;


			// An index at or past the attribute count returns null instead of throwing.
			if(attributes != null && nAttributeIndex < node.Attributes.Count)
			{
				XmlNode attributeNode = attributes[nAttributeIndex];
				return attributeNode.Name;
			}
			return null;
		}

		/// <summary>
		/// Retreive attribute value
		/// </summary>
		/// <param name="node">node from where to retreive attribute value of the specified index</param>
		/// <param name="nAttributeIndex"> index of the attribute</param>
		/// <returns>attribute value according to index</returns>
		public static string getAttributeValue(XmlNode node,int nAttributeIndex)
		{
			if(node==null)
			{
				return null;
			}
			XmlAttributeCollection attributes	= node.Attributes;


			if(attributes != null && nAttributeIndex < node.Attributes.Count)
			{
				XmlNode attributeNode = attributes[nAttributeIndex];
				return attributeNode.Value;
			}
			return null;
		}

		/// <summary>
		/// Retreive the value of the attribute
		/// </summary>
		/// <param name="node">node in which attribute exist</param>
		/// <param name="attributeName">name of the attribute whose value is being asked</param>
		public static string getAttributeValue(XmlNode node, string attributeName)
		{
			if(attributeName == null || node == null)
			{
				return null;
			}
			XmlElement element	= (XmlElement) node;
			string strValue		= element.GetAttribute(attributeName);
			// GetAttribute returns an empty string for a missing attribute, so a missing attribute
			// and an empty one both come back as null.
			if( strValue == string.Empty)
			{
				return null;
			}
			return strValue;
		}	
		/// <summary>
		/// Retreive attribute count of the node
		/// </summary>
		/// <param name="node">node from where attribute count needs to be retreived</param>
		/// <returns>no of the attribute against node</returns>
		public static int getAttributeCount(XmlNode node)
		{
			if(node==null)
			{
				return 0;
			}
			XmlAttributeCollection attributes	= node.Attributes;

			return node.Attributes.Count;
		}
		/// <summary>
		/// Retreive the value of the node
		/// </summary>
		/// <param name="node">node from where the value need to be retreived</param>

		public static string getNodeValue(XmlNode node)
		{
			if ( node != null)
			{
				// Only plain text is returned. If the node holds child elements, the result is
				// empty. Escaped characters come back unescaped, so "a&amp;b" gives "a&b".
				if(node.SelectSingleNode("*") == null)
				{
					return node.InnerText;
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// Convert from string to boolean
		/// </summary>
		/// <param name="inString">String value to be converted</param>
		public static bool ToBoolean(string inString)
		{
			if(inString == null )
			{
				return false;
			}
			else if(inString != string.Empty)
			{
				// Only the exact string "False" reads as false. "false", "0" or any other
				// non-empty text reads as true, while null and empty read as false.
				if(inString.Equals("False"))
				{
					return System.Convert.ToBoolean(bool.FalseString);
				}
				else
				{
					return System.Convert.ToBoolean(bool.TrueString);
				}
			}
			return false;
		}

		/// <summary>
		/// Retreive the name of the node
		/// </summary>
		/// <param name="xmlNode">node from where the node name need to be retreived</param>
		public static string GetNodeName(XmlNode xmlNode)
		{
			string strNodeName	= string.Empty;

			if(xmlNode !=null)
			{
				strNodeName	= xmlNode.Name;
			}
			return strNodeName;
		}

		/// <summary>
		/// Retreive value of the sub node of a node
		/// </summary>
		/// <param name="xmlNode">node from which sub node are being searched</param>
		/// <param name="subNodeName">name of the sub node whose value is being searched</param>
		public static string GetSubNodeValue(XmlNode xmlNode,string subNodeName)
		{
			string strSubNodeValue	= string.Empty;
			// subNodeName is an XPath expression evaluated relative to xmlNode. A missing sub node
			// gives an empty string, not null.
			if(subNodeName != string.Empty && xmlNode != null)
			{
				XmlNode subNode		= xmlNode.SelectSingleNode(subNodeName);
				if(subNode != null)
				{
					strSubNodeValue		= getNodeValue(subNode);
				}
			}
			return strSubNodeValue;
		}

		/// <summary>
		/// Retreive the requested node from a specified file
		/// </summary>
		/// <param name="fileName">file name which contains the requested node</param>
		/// <param name="nodeName">node name which is being searched in a specified file</param>
		public static XmlNode GetNode(string fileName,string nodeName)
		{
			// Null names pass this check, because only empty strings are rejected here.
			if(string.Empty == fileName || string.Empty==nodeName)
			{
				return null;
			}
			XmlDocument doc	= new XmlDocument();
			// A null resolver stops the loader from fetching external DTDs or entities referenced
			// by the file.
			doc.XmlResolver	= null;
			doc.Load(fileName);
			return searchNode(doc,nodeName);
		}

		/// <summary>
		/// Convert from string to double value
		/// </summary>
		/// <param name="inString">string value needs to be converted</param>
		public static double ToDouble(string inString)
		{
			double dVal	= 0;
			if(inString == null)
			{
				return dVal;
			}
			else
			{
				if(inString != string.Empty)
				{
					// XmlConvert uses the culture-independent XML Schema format, so "1.5" parses
					// and "1,5" throws a FormatException. Null and empty input give 0.
					dVal	= (double)System.Xml.XmlConvert.ToDouble(inString);
				}
			}
			return dVal;
		}
		
		/// <summary>
		/// Convert from string to Unisigned integer
		/// </summary>
		/// <param name="inString">string value needs to be converted</param>
		public static uint ToUInt(string inString)
		{
			uint nVal	= 0;
			if(inString == null)
			{
				return 0;
			}
			else
			{
				if(inString != string.Empty)
				{
					// A negative value, or text outside the XML Schema integer format, makes
					// XmlConvert throw. Null and empty input give 0.
					nVal	= (uint)System.Xml.XmlConvert.ToUInt32(inString);
				}
			}
			return nVal;
		}
        
		/// <summary>
		/// Convert from string to interger
		/// </summary>
		public static int ToInt(string inString)
		{
			int nVal		= 0;
			if(inString		== null)
			{
				return 0;
			}
			else
			{
				if(inString != string.Empty)
				{
					// Values outside the Int32 range throw an OverflowException rather than
					// wrapping around.
					nVal	= (int)System.Xml.XmlConvert.ToInt32(inString);
				}
			}
			return nVal;
		}
        /// <summary>
		/// Retreive attribute value
		/// </summary>
		/// <param name="node">node from where to retreive attribute value of the specified index</param>
		/// <param name="attribute"> index of the attribute</param>
		/// <returns>attribute value according to index</returns>
		public static string GetAttributeValue(XmlNode node,int attribute)
		{
			if(node==null)
			{
				return null;
			}
			
			// Unlike getAttributeValue by index, an out-of-range index here returns an empty
			// string rather than null.
			if(attribute < node.Attributes.Count)
			{
				XmlAttributeCollection attributeCollection			= node.Attributes;
				return attributeCollection[attribute].Value;
			}
			return string.Empty;
		}
	}
}
