/*
 * Fills a ManagerModelName with ModelDevice entries. Each direct child of the node goes to
 * BuilderModelName, which populates a fresh ModelDevice. The device is then added to the manager
 * under its product type name, and the manager is returned.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Definition.Models;
using Lannoria.Product.Manager.Models;
using Lannoria.Product.Builder.Xml.Specialization.Models;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.Models
{
	internal class BuilderCompositeModelName : IXmlBuilder
	{
		private XmlNode					node	= null;
		private ManagerModelName	manager	= null;

		internal BuilderCompositeModelName(XmlNode node, ManagerModelName manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

		#region IXmlBuilder Members
		
		public object buildObject()
		{
			if (this.node == null)
				return null;

			// There is no name filter here. Every child node, of any name or node type, becomes a
			// ModelDevice attempt.
			foreach(XmlNode child in node.ChildNodes)
			{
				ModelDevice	hardware_type	= new ModelDevice();
				
				// Errors are isolated per child: the exception is traced and the loop carries on,
				// so one malformed model does not stop the rest from loading.
				try
				{
					BuilderModelName	composite	= new BuilderModelName(child, hardware_type);

					composite.buildObject();

					this.manager.Add(hardware_type.ProductType.Name, hardware_type);				
				}
				catch(System.Exception ex)
				{
					string	error	= string.Format(ExceptionMessages.EXCEPTION_ERROR, this.GetType().Name);

					Trace.Write(error, ex.Message);
				}
			}

			return this.manager;
		}


		/// <summary>
		/// Always returns null.
		/// </summary>
		public XmlNode buildXml()
		{
			return null;
		}
		#endregion
	}
}
