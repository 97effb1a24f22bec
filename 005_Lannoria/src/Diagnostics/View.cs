/*
 * Writes trace items into an XML file named after the view in the configured temp folder. Process
 * builds a Trace root preceded by an xml-stylesheet instruction, then adds one Item element for
 * each pair of trace item and ViewItem that matches, so an item that matches two view items
 * appears twice. Each call rebuilds the document and saves it over the previous file.
 */
using System;
using System.Xml;
using Lannoria.Common.Configuration;

namespace Lannoria.Diagnostics
{
	/// <summary>
	/// Summary description for View.
	/// </summary>
	public class View
	{
		#region class members
		private string name = string.Empty;
		#endregion

		#region constructors
		public View(string name) {
			this.Name = name;
		}
		#endregion
				
		internal void Process(ArrayTraceItem traceItems) {			

			XmlDocument xmlDoc = new XmlDocument();

			// generate Xslt include
			XmlProcessingInstruction xmlPI = 
				xmlDoc.CreateProcessingInstruction(
					   "xml-stylesheet", 
					   "type='text/xsl' href='" + ConfigManager.Instance().LannoriaHome.FullName + "\\Common\\Diagnostics\\Trace.xslt'");                      
			// The processing instruction comes first so that a browser can apply the stylesheet
			// from the Lannoria home folder when opening the file.
			xmlDoc.AppendChild(xmlPI);

			XmlElement xmlTrace = xmlDoc.CreateElement("Trace");
			xmlDoc.AppendChild(xmlTrace);			
			foreach (TraceItem traceItem in traceItems) {
				foreach (ViewItem viewItem in this.Items) {
					// A failure while building one item, such as a null Namespace, is written to
					// the console and the loop goes on. The Item element is already appended, so
					// it keeps only the attributes set before the failure.
					try {
						// create an item
						if (viewItem.IsMatch(traceItem)) {
							
							XmlElement xmlItem = xmlDoc.CreateElement("Item");
							xmlTrace.AppendChild(xmlItem);
					
							// Level
							XmlAttribute xmlItemLevel = xmlDoc.CreateAttribute("Level");
							xmlItem.Attributes.Append(xmlItemLevel);
							xmlItemLevel.Value = traceItem.Level.ToString();

							// Message
							XmlAttribute xmlItemMessage = xmlDoc.CreateAttribute("Message");
							xmlItem.Attributes.Append(xmlItemMessage);
							xmlItemMessage.Value = traceItem.Message.ToString();

							// Namespace
							XmlAttribute xmlItemNamespace = xmlDoc.CreateAttribute("Namespace");
							xmlItem.Attributes.Append(xmlItemNamespace);
							xmlItemNamespace.Value = traceItem.Namespace.ToString();

							// Type
							XmlAttribute xmlItemType = xmlDoc.CreateAttribute("Type");
							xmlItem.Attributes.Append(xmlItemType);
							xmlItemType.Value = traceItem.Type.ToString();

							// Method
							XmlAttribute xmlItemMethod = xmlDoc.CreateAttribute("Method");
							xmlItem.Attributes.Append(xmlItemMethod);
							xmlItemMethod.Value = traceItem.Method.ToString();
							
							xmlTrace.AppendChild(xmlItem);
						}
					} catch (Exception e) {
						Console.WriteLine(e.Message);
						Console.Write(e.StackTrace);
					}
				}
			}			
			xmlTrace.OwnerDocument.Save(this.FileName);
		}

		internal string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}

		/// <summary>
		/// Starts empty; with no items, Process writes a Trace root that has no children.
		/// </summary>
		public ArrayViewItem Items {
			get {
				return items;
			}
		}

		/// <summary>
		/// Built with backslash separators, so a view named Errors is saved as Errors.xml under
		/// ConfigManager's TempPath.
		/// </summary>
		private string FileName {
			get {
				return ConfigManager.Instance().TempPath.FullName + "\\" + this.Name + ".xml";
			}
		}

		#region private members
		private ArrayViewItem items = new ArrayViewItem();
		#endregion

	}
}
