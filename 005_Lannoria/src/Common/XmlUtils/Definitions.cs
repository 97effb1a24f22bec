/*
 * Static helpers for reading XML: a recursive node search, attribute lookups by index or name,
 * node text reads, and conversions from strings to numbers or booleans. The lookups return null
 * for a null node. The converters return 0 or false for null, empty or unparseable input, and they
 * log parse failures as warnings through Trace. GetNode loads a file and passes the document to
 * searchNode.
 */
using System;
using Lannoria.Diagnostics;
using System.Xml;

namespace Lannoria.Common.XmlUtils
{
	/// <summary>
	/// This class covers the array of possible XML document 
	/// definition we need to handle 
	/// </summary>
	public class Definitions
	{
		public enum File_Path
		{
			Product = 0,
			Project,
			Archetype,
			Policy
		}

		public Definitions()
		{
		}

		/// <summary>
		/// Checks rootNode's direct children for the first element called name, and only if none
		/// matches recurses into each child in document order. For example, with root holding A,
		/// which holds B, a search for B misses at the root and then finds B inside A.
		/// </summary>
		public static XmlNode searchNode ( XmlNode rootNode, string name )
		{
			XmlNode newNode = null;
			if ( null == rootNode )
			{
				return null;
			}

			//Top level Search
			newNode = rootNode [ name ];

			if ( null == newNode ) //Sub level search
			{
				foreach ( XmlNode node in rootNode.ChildNodes )
				{
					newNode = searchNode ( node, name );
					if ( null != newNode )
					{
						break;
					}
				}
			}

			return newNode;
		}

		public static string getAttributeName ( XmlNode node, int nAttributeIndex )
		{
			if ( null == node )
			{
				return null;
			}
			if ( nAttributeIndex < node.Attributes.Count )
			{
				return node.Attributes [nAttributeIndex].Name;
			}
			return null;
		}//getAttributeName

		public static string getAttributeValue ( XmlNode node, int nAttributeIndex )
		{
			if ( null == node )
			{
				return null;
			}

			if ( nAttributeIndex < node.Attributes.Count )
			{
				return node.Attributes [nAttributeIndex].Value;
			}
			return null;
		}//getAttributeValue

		public static string getAttributeValue ( XmlNode node, string attributeName )
		{
			if ( null == node )
			{
				return null;
			}

			if ( null == node.Attributes [ attributeName ] )
			{
				return null;
			}

			return node.Attributes [ attributeName ].Value;
		}//getAttributeValue (string)

		public static string getNodeValue ( XmlNode node )
		{
			if ( null != node )
			{
				// Text is returned only when the node holds no markup. <v>5</v> gives "5", while
				// <v><x/></v> gives string.Empty, and so does a null node.
				if ( node.InnerText == node.InnerXml )
				{
					return node.InnerText;
				}
			}
			return string.Empty;
		}//getNodeValue

		public static string GetNodeName ( XmlNode xmlNode )
		{
			if ( null == xmlNode )
				return null;
			return xmlNode.Name;
		}

		public static string GetSubNodeValue ( XmlNode xmlNode, string subNodeName )
		{
			if ( null == xmlNode )
				return null;
			// Only a direct child is read, unlike searchNode. A missing child gives string.Empty
			// through getNodeValue, while a null parent gives null.
			return getNodeValue ( xmlNode [ subNodeName ] );
		}

		/// <summary>
		/// Search through a given file for a particular node
		/// </summary>
		/// <param name="fileName">Name of the file to search in</param>
		/// <param name="nodeName">Node to search for</param>
		/// <returns>The node of the search, null if it cannot be found</returns>
		public static XmlNode GetNode ( string fileName, string nodeName )
		{
			if ( string.Empty == fileName || string.Empty == nodeName )
				return null;
			XmlDocument doc = new XmlDocument ( );
			// Load throws if the file is missing or malformed, and nothing here catches it.
			doc.Load ( fileName );
			return searchNode ( doc, nodeName );
		}

		public static double ToDouble ( string inString )
		{
			if ( null == inString || string.Empty == inString )
			{
				return 0.0;
			}
			try
			{
				// XmlConvert uses culture-invariant XML rules, so "1.5" parses, while "1,5" fails
				// and falls to the catch, which returns 0.0.
				return System.Xml.XmlConvert.ToDouble ( inString );
			}
			catch ( Exception e )
			{
				Trace.WriteLine( e.Message + e.StackTrace, TraceLevel.Warning );
				return 0.0;
			}
		}//toDouble

		public static uint ToUInt ( string inString )
		{
			if ( null == inString || string.Empty == inString )
			{
				return (uint)0;
			}
			try
			{
				return System.Xml.XmlConvert.ToUInt32 ( inString );
			}
			catch ( Exception e )
			{
				Trace.WriteLine( e.Message + e.StackTrace, TraceLevel.Warning );
				return (uint)0;
			}
		}//toUInt

		public static int ToInt ( string inString )
		{
			if ( null == inString || string.Empty == inString )
			{
				return 0;
			}
			try
			{
				return System.Xml.XmlConvert.ToInt32 ( inString );
			}
			catch ( Exception e )
			{
				Trace.WriteLine( e.Message + e.StackTrace, TraceLevel.Warning );
				return 0;
			}
		}//toInt

		public static bool ToBoolean ( string inString )
		{
			if ( null == inString || string.Empty == inString )
			{
				return false;
			}
			try
			{
				// XmlConvert.ToBoolean accepts true, false, 1 and 0, so "yes" logs a warning and
				// returns false.
				return System.Xml.XmlConvert.ToBoolean ( inString );
			}
			catch ( Exception e )
			{
				Trace.WriteLine( e.Message + e.StackTrace, TraceLevel.Warning );
				return false;
			}
		}//toBoolean
	}//class
}
