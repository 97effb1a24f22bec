/*
 * Loads serverless backup definitions into a ManagerServerLessBackup. It accepts only a node named
 * SERVERLESS_BKP_NODE. Every child is turned into a new ServerlessBackup through
 * BuilderServerLessBackup, and each one is added to the manager by its product type name.
 */
using Lannoria.Common.Exceptions;
using Lannoria.Product.Manager.Network;
using Lannoria.Product.Definition.Network;
using Lannoria.Product.Builder.Xml.Specialization.Network;
using System.Diagnostics;
using System.Xml;


namespace Lannoria.Product.Builder.Xml.Composite.Network
{
	/// <summary>
	/// Summary description for BuilderCompositeServerlessBackup.
	/// </summary>
	internal class BuilderCompositeServerlessBackup : IXmlBuilder
	{
		private XmlNode					node	= null;
		private ManagerServerLessBackup	manager	= null;

		internal BuilderCompositeServerlessBackup(XmlNode node, ManagerServerLessBackup manager)
		{
			this.node		= node;
			this.manager	= manager;
		}

		#region IXmlBuilder Members
		
		/// <summary>
		/// A null node or one with a different name returns null and leaves the manager as it was.
		/// Otherwise the manager passed in is returned with the new entries.
		/// </summary>
		public object buildObject()
		{
			if (this.node == null)
				return null;

			if (XmlDefinition.SERVERLESS_BKP_NODE != node.Name)
				return null;


			// Every child node is tried, not only elements of a particular name.
			foreach(XmlNode child in node.ChildNodes)
			{
				ServerlessBackup	serverless_backup	= new ServerlessBackup();

				// Building and adding happen inside the try, so a failure in either is traced and
				// the loop continues with the next child.
				try
				{
					BuilderServerLessBackup	composite	= new BuilderServerLessBackup(child, serverless_backup);

					composite.buildObject();

					this.manager.Add(serverless_backup.ProductType.Name, serverless_backup);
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
		/// Produces no XML and always returns null.
		/// </summary>
		public XmlNode buildXml()
		{
			return null;
		}

		#endregion
	}
}
