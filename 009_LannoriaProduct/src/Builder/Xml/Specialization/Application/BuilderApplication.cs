/*
 * Fills the fields shared by every application product from an application XML node: the generic
 * flag, the company name and the model. It then hands the node to BuilderDevice for the
 * device-level fields. Subclasses such as the ISV, OBDR and software builders pass the same node
 * and object to this constructor. They fill their own fields first and end by calling this
 * buildObject, so the shared fields here are written after theirs.
 */
using System;
using System.Xml;

using Lannoria.Common.Configuration;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Application;

namespace Lannoria.Product.Builder.Xml.Specialization.Application
{
	/// <summary>
	/// Summary description for BuilderApplication.
	/// </summary>
	internal abstract class BuilderApplication : BuilderDevice
	{
		/// <summary>
		/// The base class's fields are private, so this class keeps its own copies to read the node
		/// and fill the object.
		/// </summary>
		private System.Xml.XmlNode nodeApplication;
		private ApplicationDevice applicationDevice;

		internal BuilderApplication( System.Xml.XmlNode nodeApplication, ApplicationDevice applicationDevice ) : base( nodeApplication, applicationDevice )
		{
			this.nodeApplication = nodeApplication;
			this.applicationDevice = applicationDevice;
		}

		#region Public Member Functions
		/// <summary>
		/// A null node gives null, as in BuilderDevice, so the subclasses may call this unchecked.
		/// </summary>
		public override Object buildObject()
		{
			if (null == nodeApplication) return null;
			// GENERIC_ATTRIBUTE is read as an attribute of the application node itself, not as a
			// child element, and is converted to a flag.
			applicationDevice.GenericProduct = Lannoria.Common.XmlUtils.Definitions.ToBoolean ( Lannoria.Common.XmlUtils.Definitions.getAttributeValue ( nodeApplication, XmlDefinition.GENERIC_ATTRIBUTE ) );
			applicationDevice.CompanyName = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeApplication, XmlDefinition.COMPANY_NAME_NODE);

			// The indexer returns the first child element with that name or null, so the model is
			// optional and any further model elements are ignored.
			XmlNode nodeModel = nodeApplication[XmlDefinition.MODEL_NODE] ; 
			if( nodeModel != null)
			{
				GetModelNodeInfo ( nodeModel, applicationDevice.Model );
			}
			return base.buildObject ();
		}
		#endregion // Public Member Functions

		#region Overridden Member Functions
		public override XmlNode buildXml()
		{
			return base.buildXml ();
		}
		#endregion // Overridden Member Functions
	}
}
