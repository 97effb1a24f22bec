/*
 * Reads workstation definitions into a ManagerWorkstation. Only direct children named
 * WORKSTATION_NODE are used. Each one is turned into a WorkStation by BuilderWorkstation and then
 * registered under its product type name. The manager passed to the constructor is both the target
 * of these additions and the return value.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Builder.Xml.Specialization.Computer;
using Lannoria.Product.Manager.Computer;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.Computer
{
	internal class BuilderCompositeWorkstation : IXmlBuilder
	{
		private XmlNode				node	= null;
		private ManagerWorkstation	manager	= null;

		internal BuilderCompositeWorkstation(XmlNode node, ManagerWorkstation manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

		#region IXmlBuilder Members
		
		/// <summary>
		/// Works on one level of children only, so matching elements nested deeper are not visited.
		/// The return value is null for a null node and the manager otherwise.
		/// </summary>
		public object buildObject()
		{
			if (this.node == null)
				return null;

			foreach(XmlNode child in node.ChildNodes)
			{
				if (XmlDefinition.WORKSTATION_NODE != child.Name)
					continue;

				WorkStation	computer_type	= new WorkStation();
				try
				{
					BuilderWorkstation	composite	= new BuilderWorkstation(child, computer_type);

					composite.buildObject();

					this.manager.Add(computer_type.ProductType.Name, computer_type);				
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
		/// No XML is produced. The method returns null for every input.
		/// </summary>
		public XmlNode buildXml()
		{
			return null;
		}
		#endregion
	}
}
