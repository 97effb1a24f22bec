/*
 * Builds one matrix for a qualification. A fresh Matrix is filled by BuilderMatrix from the same
 * XML node, then given three attribute values of that node and added to the qualification's
 * matrices, keyed by itself. BuilderManager calls it once per child of each qualification group,
 * so a qualification gains one matrix per call.
 */
using System;
using System.Xml;
using Lannoria.Qualification;
using Lannoria.Qualification.Rule;
using Lannoria.Qualification.Matrix;

using Lannoria.Qualification.Collection;
using Builder = Lannoria.Qualification.Builder;
using Lannoria.Common.XmlUtils;
using Lannoria.Diagnostics;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using OperatingSystem = Lannoria.Product.Definition.OperatingSystem.OS;

namespace Lannoria.Qualification.Builder.Xml
{
	/// <summary>
	/// Summary description for BuilderQualification.
	/// </summary>
	 
	internal class BuilderQualification:IXmlBuilder
	{

		private XmlNode xmlNode;
		private Qualification qualification;

		internal BuilderQualification(XmlNode xmlNode, Qualification qualification)
		{
			this.xmlNode = xmlNode;
			this.qualification = qualification;
		}

		#region implemented inherited members

		public override object buildObject()
		{
			//check matrix node, this nodes must exist
			Lannoria.Qualification.Matrix.Matrix matrix = new Lannoria.Qualification.Matrix.Matrix();
			BuilderMatrix builderMatrix = new BuilderMatrix(xmlNode, matrix);
			// BuilderMatrix.buildObject returns the matrix it was given, so the reassignment keeps
			// the same object.
			matrix = (Lannoria.Qualification.Matrix.Matrix)builderMatrix.buildObject();
			matrix.QualSource = Definitions.getAttributeValue(xmlNode,Definitions.MATRIX_GROUP_NODE_NAME);
			matrix.PrincipleGroup = Definitions.getAttributeValue(xmlNode, Definitions.PRINCIPLE_GROUP_ATTR_NAME);
			matrix.QualifiedGroup = Definitions.getAttributeValue(xmlNode, Definitions.QUALIFICATION_GROUP_ATTR_NAME);

			// The matrix serves as both key and value, and each call adds a newly built Matrix.
			qualification.Matrices.Add(matrix,matrix);

			return qualification;
		}

		public override XmlNode buildXml()
		{
			return null;
		}

		#endregion

		#region properties
		public Qualification Qualification
		{
			get
			{ 
				return qualification;
			}
		}

		#endregion
	}
}
