using System;
using System.IO;
using System.Xml;

namespace Lannoria.Common.Util
{
	/// <summary>
	/// Formats a XML file in a readable form and then prints it on
	/// the console.
	/// </summary>
	public class XmlFormatter
	{
		/// <summary>
		/// Writes to the console unless a writer is passed to the constructor.
		/// </summary>
		private TextWriter w	 = Console.Out;	
		
		public XmlFormatter()
		{}

		public XmlFormatter( TextWriter writer )
		{
			w = writer;
		}

		public void Print( XmlDocument doc )
		{
			// Only document-level children are visited; the declaration and comments land in the
			// unexpected branch.
			foreach( XmlNode node in doc.ChildNodes )
			{
				if ( node is XmlElement )
				{
					XmlElement root = (XmlElement)node;
					Print( root ); //Assumes that a single node is the root
				}
				else if ( node is XmlAttribute )
				{
					XmlAttribute root = (XmlAttribute)node;
					w.WriteLine ( "Not expecting any attributes of root, but they exist" );
					w.WriteLine ( root.Name + "=" + root.Value );
				}
				else
				{
					w.WriteLine ( "Un-Expected child of root" );
				}
			}
		}

		/// <summary>
		/// Starts the recursive print with no indent.
		/// </summary>
		public void Print ( XmlElement element )
		{
			Print ( element, "" );
		}

		/// <summary>
		/// Recusively go through all elements, printing them along 
		/// with their attributes
		/// </summary>
		private void Print ( XmlElement e, string tab )
		{
			//Process Current Element
			w.Write ( tab + e.Name );
			
			//Deal with attributes
			if ( e.Attributes.Count > 0 ) 
			{
				// Attributes print on the same line as the name, as in Root [Name=SampleName].
				w.Write ( " [" );
				for ( int i=0; i < e.Attributes.Count; i++ )
				{
					XmlAttribute a = e.Attributes [ i ];
					w.Write( a.Name + "=" + a.Value );
					if ( i < e.Attributes.Count - 1 ) 
						w.Write( ", " );
				}
				w.Write ( "]" );
			}
			w.WriteLine ( );
			// Each nesting level adds one tab to the indent of its children.
			tab = tab + "\t";

			//Deal with Children
			foreach ( XmlNode node in e.ChildNodes )
			{
				// Text, comment and CDATA children are skipped, so element values are never
				// printed.
				if ( node is XmlElement )
				{
					XmlElement child = (XmlElement)node;
					Print ( child, tab );
				}
			}
		}

		private TextWriter W
		{
			get 
			{
				return this.w;
			}
		}

		/// <summary>
		/// Prints a fixed sample: Root with its attribute, then Node, Edge and SubNode indented by
		/// one tab.
		/// </summary>
		public void Test ( )
		{
			XmlDocument doc = new XmlDocument ( );
			XmlElement root = doc.CreateElement ( "Root" );
			XmlAttribute a = doc.CreateAttribute ( "Name" );
			a.Value = "SampleName";
			root.Attributes.Append ( a );
			root.AppendChild ( doc.CreateElement ( "Node" ) );
			root.AppendChild ( doc.CreateElement ( "Edge" ) );
			root.AppendChild ( doc.CreateElement ( "SubNode" ) );
			Print ( root );
		}
	}
}
