using System;
using System.Xml;
using Lannoria.Qualification;
using Builder = Lannoria.Qualification.Builder;
using Lannoria.Common.XmlUtils;
using System.Diagnostics;


namespace Lannoria.Qualification.Builder.Xml
{
	/// <summary>
	/// Summary description for BuilderManager.
	/// </summary>
	public class BuilderManager:IXmlBuilder
	{
		private XmlNode xmlNode;
		private ManagerQualification manager;

		public BuilderManager(XmlNode xmlNode,ManagerQualification manager)
		{
			this.xmlNode = xmlNode;
			this.manager = manager;

			// Stored globally because rule lookups in BuilderMatrix search from this root; it must
			// be set before buildObject runs.
			Definitions.nodeRootQualification = xmlNode;
		}

		#region Inherited IXmlBuilder Members

		#region buildObject()
		/// <summary>
		/// This method is responsible for constructing the internal objects of the matrices 
		/// known to Lannoria.
		/// </summary>
		/// <returns>object</returns>
		public override object buildObject()
		{
			Qualification qualification = null;
			// With no children the manager is returned unchanged.
			if(xmlNode.HasChildNodes)
			{
				foreach(XmlNode nodeQualificationGroup in xmlNode.ChildNodes)
				{
					foreach(XmlNode nodeQualification in nodeQualificationGroup.ChildNodes)
					{

						//Create a new qualification device object
						if(!manager.QualificationMap.Contains(nodeQualificationGroup.Name)) //if not there...create one
						{					
							qualification = 
								new Qualification(nodeQualificationGroup.Name);
							manager.QualificationMap.Add(nodeQualificationGroup.Name, qualification);
						}
							//else retrieve existing and add it to the group
						else
						{
							qualification = manager.QualificationMap[nodeQualificationGroup.Name];
						}


						//Get the matrix associated with the exact child
						Builder.Xml.BuilderQualification builderQual =
							new BuilderQualification(nodeQualification, qualification);
						// Each child node becomes one matrix added to the group's qualification.
						builderQual.buildObject();
					}
				}
			}
			// Returns the manager passed in, not a copy.
			return manager;
		}
		#endregion

		#region buildXml()
		/// <summary>
		/// Persisting to XML is not supported; always returns null.
		/// </summary>
		/// <returns>XmlNode</returns>
		public override XmlNode buildXml()
		{
			return null;
		}
		#endregion

		#endregion
		
		#region Properties
		public ManagerQualification Manager
		{
			get
			{
				return manager;
			}
		}
		#endregion

		#region Methods
		public void Print()
		{
			// Enumerates map values; null entries are skipped.
			foreach(Qualification qualification in manager.QualificationMap)
			{
				if(qualification != null)
				{
					Trace.Write("Qualification : " , qualification.Name);
					qualification.Matrices.Print();
				}
			}
		}
		#endregion
	}
}
