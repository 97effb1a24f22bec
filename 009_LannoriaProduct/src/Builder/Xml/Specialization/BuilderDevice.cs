/*
 * Turns a device's XML description into its object model. buildObject is the entry point: when the
 * device node has a product-info child, buildProductType fills the ProductType the device already
 * holds. Its helpers then walk part numbers, merger info, accessories, installation, BOM and
 * topology, appending to collections the objects already own. Most helpers return a bool that
 * reflects the last nested read rather than combining them, and an absent optional node leaves its
 * target field untouched. buildObject does not call the public readers for models, performance,
 * connections and support lists, and buildXml produces nothing.
 */
using System;
using System.Xml;
using System.Collections.Specialized;

using Lannoria.Common.XmlUtils;
using Lannoria.Common.Quantity;
using Lannoria.Common.Quantity.Complex;

using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

namespace Lannoria.Product.Builder.Xml.Specialization
{
	internal abstract class BuilderDevice:IXmlBuilder
	{
		/// <summary>
		/// The node and device given at construction; buildObject reads the first and returns the
		/// second, filled in place.
		/// </summary>
		private XmlNode xmlNode;
		private Device device;

		internal BuilderDevice(XmlNode xmlNode, Device device)
		{
			this.xmlNode = xmlNode;
			this.device  = device;
		}

		#region IXmlBuilder Members

		public virtual object buildObject()
		{
			// A missing node gives null; a node without the product-info child still returns the
			// device unchanged.
			if (null == xmlNode) return null;
			// The indexer takes the first child element with that name, so any later product-info
			// elements are ignored.
			XmlNode nodeProductInfo = xmlNode[XmlDefinition.PRODUCTINFO_NODE];
			if (null != nodeProductInfo)
			{
				buildProductType(nodeProductInfo,device.ProductType);
			}			
			return device;
		}

		public virtual XmlNode buildXml()
		{
			// No XML is produced at this level, and the accessory subclasses only delegate here,
			// so they also return null.
			return null;
		}
		#endregion
		#region ProductInfo
		public void buildProductType(XmlNode xmlNode,ProductType productType)
		{
			// Fields are written onto the passed ProductType in place; with no node, nothing is
			// changed.
			if(null == xmlNode) return;
			productType.Ptype=Definitions.getAttributeValue(xmlNode,XmlDefinition.TYPE); //Type
			productType.Name					=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PRODUCTNAME_NODE); //ProductName
			productType.Description				=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PRODUCTDESC_NODE); //ProductDescription
			productType.DisplayName				=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.DISPLAYNAME_NODE); //DisplayName
			productType.Family					=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.FAMILY_NODE); //ProductFamilyName
			productType.Manufacturer			=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.MANUFACTURER_NODE); //ProductManufacturer
			productType.MajorRelease			=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.MAJOR_RELEASE); //MajorRelease
			productType.MinorRelease			=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.MINOR_RELEASE); //MinorRelease
			// Part numbers are appended to the existing collection, so running this twice on the
			// same ProductType adds them twice.
			XmlNode nodePartNumberList			=xmlNode.SelectSingleNode(XmlDefinition.PART_NUMBER_LIST);
			if (null != nodePartNumberList)
			{ 
				GetPartNumberList(nodePartNumberList,productType.arrPartNumber);
			}
			productType.ProductLifeCycle		=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.LIFECYCLE_NODE);
			// The same variable is reused for the Make, BOM and Topology nodes; each lookup
			// replaces the previous one before its null check.
			nodePartNumberList					=xmlNode.SelectSingleNode(XmlDefinition.MAKE_NODE); //Make
			if (null != nodePartNumberList)
			{
				string _value=Definitions.getNodeValue(nodePartNumberList);
				// An empty Make value keeps the HpMake value already on the object instead of
				// converting an empty string.
				if (string.Empty != _value)
				{
					productType.HpMake			=Definitions.ToBoolean(_value);
				}
			}
			nodePartNumberList					=xmlNode.SelectSingleNode(XmlDefinition.BOM_NODE) ; // BOM
			if (null != nodePartNumberList)
			{
				GetBomType(nodePartNumberList,productType.billOfMaterial);
			}
			nodePartNumberList					=xmlNode.SelectSingleNode(XmlDefinition.TOPOLOGY_NODE) ;//Topology
			if (null != nodePartNumberList)
			{
				GetTopology(nodePartNumberList,productType.topology);
			}
		}
		public void GetTopology(XmlNode xmlNode,StringCollection topologyList)
		{
			if (null == xmlNode) return;
			// Only non-empty topology values are kept; each matching child adds one entry,
			// duplicates included.
			var topologyChildNodes=xmlNode.SelectNodes(XmlDefinition.TOPOLOGY_TYPE_NODE) ; 
			string str;
			foreach (XmlNode node in topologyChildNodes)
			{
				str=Definitions.getNodeValue(node);
				if (string.Empty != str)
				{
					topologyList.Add(str);
				}
			}
		}
		/// <summary>
		/// Each child node gets a fresh PartNumber, which is added when GetPartNumber reports true.
		/// Every helper it calls returns true for a present node, so in practice every child is
		/// added, and ChildNodes includes non-element nodes such as comments.
		/// </summary>
		public bool GetPartNumberList(XmlNode xmlNode, PartNumberCollection arrPartNumber)//for o/p PartNumberList,SalesDevice object
		{
			bool bStatus=true;
			if (null == xmlNode) return false;
			XmlNodeList childNodes=xmlNode.ChildNodes;
			PartNumber partNumber;
			foreach (XmlNode nodePartNumber in childNodes)
			{
				partNumber=new PartNumber();
				bStatus=this.GetPartNumber(nodePartNumber,partNumber);
				if (true==bStatus)
				{
					arrPartNumber.Add(partNumber);
				}
			}
			// The result reflects only the last child, and an empty list returns true.
			return bStatus;
		}
		public bool GetPartNumber(XmlNode partNumNode, PartNumber partNumber) //PartNumber
		{
			bool bStatus=true;
			if (null==partNumNode)return false;
			// Merger info is read from the same part-number node. Its status is later overwritten
			// by the accessory and installation reads when those nodes exist.
			bStatus=GetMergerPartNumberInfo(partNumNode,partNumber.MergerPartNumberInfo);
			partNumber.Description	= Definitions.GetSubNodeValue(partNumNode,XmlDefinition.DESCRIPTION_NODE) ; //Description
			
			//Marketting weight
			XmlNode node=partNumNode.SelectSingleNode(XmlDefinition.MARKETTING_WEIGHT_NODE);
			// The weight is read with the Definitions converters, like the other fields.
			if (null!=node)
				partNumber.MarkettingWeight=(float)Definitions.ToDouble(Definitions.getNodeValue(node));

			//Accessories
			node=partNumNode.SelectSingleNode(XmlDefinition.ACCESSORIES_NODE) ; //Accessories
			// Accessory values are appended to the collections of the part number's
			// AccessoriesType.
			if (null!=node)
				bStatus=GetAccessories(node,partNumber.AccessoriesType);

			node=partNumNode.SelectSingleNode(XmlDefinition.DRIVES_NODE);//NUMBER OF DRIVES
			if (null!=node)
				partNumber.Drives=Definitions.ToInt(Definitions.getNodeValue(node)); 
			
			node=partNumNode.SelectSingleNode(XmlDefinition.PARTNUMBER_EMBEDDED_ROUTER); //Embeded Router
			if (null!=node)
			{
				// Both router values come from attributes of the router node, not from child
				// elements.
				partNumber.EmbeddedRouter.Exists=Definitions.ToBoolean(Definitions.getAttributeValue(node,XmlDefinition.PARTNUMBER_EMBEDDED_ROUTER_EXISTS));
				partNumber.EmbeddedRouter.Count=Definitions.ToInt(Definitions.getAttributeValue(node,XmlDefinition.PARTNUMBER_EMBEDDED_ROUTER_COUNT));
			}

			// Every mounting location is added, empty values included, unlike the topology reader,
			// which skips them.
			XmlNodeList mountingLocationList=partNumNode.SelectNodes(XmlDefinition.MOUNTING_LOCATION);//Mounting Location
			string _value;
			foreach(XmlNode nodeMountingLocation in mountingLocationList)
			{
				_value=Definitions.getNodeValue(nodeMountingLocation);
				partNumber.arrMountingLocation.Add(_value); 
			}

			node=partNumNode.SelectSingleNode(XmlDefinition.MEDIA);//Media
			if (null!=node)
				partNumber.Media=Definitions.ToUInt(Definitions.getNodeValue(node)); //Media

			node=partNumNode.SelectSingleNode(XmlDefinition.BINS_NODE);//Bins
			if (null!=node)
				partNumber.Bins=Definitions.ToInt(Definitions.getNodeValue(node));

			node=partNumNode.SelectSingleNode(XmlDefinition.INSTALL_NODE);//Installation
			// The installation status replaces whatever the accessory read returned, so the result
			// reflects the last status-producing step.
			if (null!=node)
				bStatus=GetInstallation(node,partNumber.Installation);

			node=partNumNode.SelectSingleNode(XmlDefinition.BLADES_NODE);
			if (null!=node)
				partNumber.Blades=Definitions.ToInt(Definitions.getNodeValue(node)); //Blades

			node=partNumNode.SelectSingleNode(XmlDefinition.OS_NODE);
			if (null!=node)
				partNumber.OperatingSystem=Definitions.GetSubNodeValue(partNumNode,XmlDefinition.OS_NODE);//OS

			node=partNumNode.SelectSingleNode(XmlDefinition.PORTS_NODE);
			if (null!=node)
				partNumber.Ports=Definitions.ToUInt(Definitions.getNodeValue(node));//Ports
			return bStatus;
		}
	
		public bool GetAccessories(XmlNode node,AccessoriesType type)
		{
			var bStatus=true;
			// A missing node leaves the collections untouched and still returns true.
			if (null==node) return bStatus;
			XmlNodeList childNodes=null;
			// Media, cable and extension-kit values are all appended to arrMedia, in that order,
			// one entry per matching node.
			childNodes=node.SelectNodes(XmlDefinition.ACCESSORIES_MEDIA_NODE); //Media
			foreach(XmlNode xmlChildNode in childNodes)
				type.arrMedia.Add(Definitions.getNodeValue(xmlChildNode));
			childNodes=node.SelectNodes(XmlDefinition.ACCESSORIES_CABLE_NODE); //Cable
			foreach(XmlNode xmlChildNode in childNodes)
				type.arrMedia.Add(Definitions.getNodeValue(xmlChildNode));
			childNodes=node.SelectNodes(XmlDefinition.EXTENSIONKITS_NODE); //ExtensionKits
			foreach(XmlNode xmlChildNode in childNodes)
				type.arrMedia.Add(Definitions.getNodeValue(xmlChildNode));
			return bStatus;
		}

		public bool GetBomType(XmlNode xmlNode,BOMTypeCollection BomTypeList)
		{
			bool bStatus=true;
			// Each child yields exactly one BOMType, so duplicates are kept, and a name that
			// matches none of the enum names becomes NONE. For example, children named ISS and XYZ
			// give [ISS, NONE].
			if (null == xmlNode) return false;
			XmlNodeList childNodes=null;
			childNodes=xmlNode.ChildNodes;
			string _nodeName;
			BOMType bomType;
			foreach(XmlNode xmlChildNode in childNodes)
			{
				_nodeName=Definitions.GetNodeName(xmlChildNode);
				bomType=BOMType.NONE;
				if (BOMType.ALL.ToString() == _nodeName)
				{
					bomType=BOMType.ALL;
				}
				else if (BOMType.ISS.ToString() == _nodeName)
				{
					bomType=BOMType.ISS;
				}
				else if (BOMType.NONE.ToString() == _nodeName)
				{
					bomType=BOMType.NONE;
				}
				else if (BOMType.NSD.ToString() == _nodeName)
				{
					bomType=BOMType.NSD;
				}
				else if (BOMType.NSS.ToString() == _nodeName)
				{
					bomType=BOMType.NSS;
				}
				BomTypeList.Add(bomType);
			}
			return bStatus;
		}
		public bool GetInstallation(XmlNode xmlNode,PartNumber._Installation installation)
		{
			bool bStatus=true;
			if (null != xmlNode)
			{
				// UHeight is converted from the subnode text. The configuration comes from the
				// first attribute of its node, whatever that attribute is named.
				installation.UHeight = Definitions.ToUInt(Definitions.GetSubNodeValue(xmlNode, XmlDefinition.INSTALL_UHEIGHT_NODE));
				XmlNode nodeConfiguration = xmlNode.SelectSingleNode(XmlDefinition.CONFIGURATION);
                if (null != nodeConfiguration) { installation.Configuration = Definitions.getAttributeValue(nodeConfiguration, 0); }
			}
			return bStatus;
		}
		public bool GetMergerPartNumberInfo(XmlNode xmlNode,MergerPartNumberInfo mergerpartNumberInfo)
		{
			bool bStatus=true;
			// Each present sub-list overwrites the status, so the value returned is that of the
			// last list read.
			if (null == xmlNode) return false;
			XmlNode partmumberValueNode=xmlNode.SelectSingleNode(XmlDefinition.PREMERGER_CMPQ_PART_NUMBER_LIST);
			if (null != partmumberValueNode) //PreMergerSolvorixPartNumberValue
				bStatus=GetPremergerSolvorixPartNumber(partmumberValueNode,mergerpartNumberInfo.PreMergerSolvorixPartNumber);
			partmumberValueNode=xmlNode.SelectSingleNode(XmlDefinition.PREMERGER_HP_PART_NUMBER_LIST); //PreMergerHPPartNumberValue
			if (null != partmumberValueNode)
				bStatus=GetPremergerHpPartNumber(partmumberValueNode,mergerpartNumberInfo.PreMergerHPPartNumber);
			partmumberValueNode=xmlNode.SelectSingleNode(XmlDefinition.HP_PART_NUMBER_LIST);
			if (null != partmumberValueNode)//HPPartNumberValue
				bStatus=GetHPPartNumber(partmumberValueNode,mergerpartNumberInfo.HPPartNumber);
			
			return bStatus;
		}

		public bool GetHPPartNumber(XmlNode xmlNode,HPPartNumber hPPartNumber)
		{
			bool bStatus=true;
			if (null!=xmlNode)
			{
				hPPartNumber.Value=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_VALUE); //Value
				// Price goes through a double conversion, as in the pre-merger reader below.
				hPPartNumber.Price=(float)Definitions.ToDouble(Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_PRICE)); //Price
				hPPartNumber.Color=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_COLOR); //Color
			}
			return bStatus;
		}

		public bool GetPremergerSolvorixPartNumber(XmlNode xmlNode,PreMergerSolvorixPartNumber preMergerSolvorixPartNumber) //PreMergerSolvorixPartNumber
		{
			bool bStatus=true;
			if (null!=xmlNode)
			{
				preMergerSolvorixPartNumber.Value=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_VALUE); //Value
				preMergerSolvorixPartNumber.Price=(float)Definitions.ToDouble(Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_PRICE)); //Price
				preMergerSolvorixPartNumber.Color=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_COLOR); //Color
				preMergerSolvorixPartNumber.Geography=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_GEOGRAPHY); //Geography
			}
			return bStatus;
		}

		public bool GetPremergerHpPartNumber(XmlNode xmlNode,HPPartNumber preMergerHpPartNumber)//PreMergerHpPartNumber
		{
			bool bStatus=true;
			if (null!=xmlNode)
			{
				preMergerHpPartNumber.Value=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_VALUE); //Value
				preMergerHpPartNumber.Price=Definitions.ToInt(Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_PRICE)); //Price
				preMergerHpPartNumber.Color=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.PARTNUMBER_COLOR); //Color
			}
			return bStatus;
		}

	
		public bool GetModelNodeInfo(XmlNode xmlModelNode,Model model)
		{
			if ((null!=xmlModelNode) && (null!=model))
			{
				// The node-group flag is taken from the first attribute by position, and the model
				// name from the node's own text; the method returns true only when both arguments
				// are non-null.
				model.IsNodeGroup=Definitions.ToBoolean(Definitions.getAttributeValue(xmlModelNode,0)); 
				model.ModelName=Definitions.getNodeValue(xmlModelNode);
				return true;
			}
			return false;
		}
		public bool GetPerformanceInfo(XmlNode xmlNode,Performance performanceType)
		{
			bool bStatus=false;
			if (null==xmlNode) return false;
			//Utilization
			XmlNode utilNode=xmlNode.SelectSingleNode(XmlDefinition.APP_UTILIZATION);
			// The result starts as the utilization status and is replaced by each later kept
			// GetUnitInfo result. So a missing utilization node still returns true if a bandwidth
			// or access-time node exists.
			bStatus=GetUtilizationNodeInfo(utilNode,performanceType.Utilization_);

			//compression Ratio
			XmlNode compressionNode=xmlNode.SelectSingleNode(XmlDefinition.APP_COMPRESSION);
			performanceType.CompressionRatio=(float)Definitions.ToDouble(Definitions.getAttributeValue(compressionNode,0));
					
			//Device Bandwidth
			XmlNode transNode=xmlNode.SelectSingleNode(XmlDefinition.TRANSMISSION_RATE_NODE);
			// One Units object is shared by the three unit reads. Each GetUnitInfo call overwrites
			// both its value and its unit, so an earlier read does not leak into a later one.
			Units unit= new Units();
			if (null!=transNode)
			{
				bStatus=GetUnitInfo(transNode,unit);
				setQuantity(performanceType.DeviceBandwidthMax,unit.Value.ToString(),unit.Unit);
			}
			//Efficiency Ratio
			performanceType.EfficiencyRatio=(float)Definitions.ToDouble(Definitions.GetSubNodeValue(xmlNode,XmlDefinition.APP_EFFICIENCY));
					
			//Rotation Speed
			XmlNode rsNode=xmlNode[XmlDefinition.APP_ROTATION_SPEED];
			if (null!=rsNode)
			{
				// Rotation speed is copied as read, without UnitConverter, and the status of this
				// call is discarded.
				GetUnitInfo(rsNode,unit);
				performanceType.RotationSpeed.Value=unit.Value;
				performanceType.RotationSpeed.UnitString=unit.Unit;
			}
			
			//Mean Access Time
			XmlNode matNode=xmlNode[XmlDefinition.APP_ACCESS_TIME];
			if (null!=matNode)
			{
				bStatus=GetUnitInfo(matNode,unit);
				setQuantity(performanceType.MeanAccessTime,unit.Value.ToString(),unit.Unit);
			}
			
			//Swap Time 
			performanceType.SwapTime=Definitions.ToUInt(Definitions.GetSubNodeValue(xmlNode,XmlDefinition.APP_SWAP_TIME)); 
	
			//Inventory Time
			performanceType.InventoryTime=Definitions.ToUInt(Definitions.GetSubNodeValue(xmlNode,XmlDefinition.APP_INVENTORY_TIME)); 

			//Passthrough Time
			performanceType.PassthroughTime=Definitions.ToUInt(Definitions.GetSubNodeValue(xmlNode,XmlDefinition.APP_PASSTHROUGH_TIME)); 
					
			return bStatus;
		}
		public bool GetUnitInfo(XmlNode xmlNode,Units unit)
		{
			bool bStatus=true;
			if (null==xmlNode) return false;
			// Value and unit come from two child elements; both fields are always written once the
			// node exists.
			string _value=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.APP_VALUE);
			unit.Value=(float)Definitions.ToDouble(_value);
			unit.Unit=Definitions.GetSubNodeValue(xmlNode,XmlDefinition.CAP_UNIT);
			return bStatus;
		}
		private bool GetUtilizationNodeInfo(XmlNode utilNode,Common.Quantity.Complex.Utilization utilization)
		{
			bool bStatus=true;
			if (null==utilNode) return false;
			// The indexer finds the first child element of each name. The rate is taken from the
			// first attribute and the duration from the second, by position.
			XmlNode node=utilNode[XmlDefinition.APP_PEAK]; //Peak
			if (null!=node)
			{
				utilization.PeakRate=(float)Definitions.ToDouble(Definitions.getAttributeValue(node,0));
				utilization.PeakDuration=(float)Definitions.ToDouble(Definitions.getAttributeValue(node,1));
			}
			node=utilNode[XmlDefinition.APP_AVERAGE]; //Average
			if (null!=node)
			{
				utilization.AverageRate=(float)Definitions.ToDouble(Definitions.getAttributeValue(node,0));
				utilization.AverageDuration=(float)Definitions.ToDouble(Definitions.getAttributeValue(node,1));
			}
			// Returns true whenever the utilization node exists, even if neither a peak nor an
			// average child is present.
			return bStatus;
		}

		public void GetConnectionType(XmlNode node,ConnectionType type)
		{
			if (null == node) return;
			// Each Connectors child must carry every attribute read below. A missing one makes the
			// attribute indexer return null and the Value access throw, and a non-numeric Count
			// makes Int32.Parse throw.
			var hostConnectors=node.SelectNodes("Connectors");
			ConnectorDefinition connDef;
			foreach (XmlNode childNode in hostConnectors)
			{
				connDef			=new ConnectorDefinition();
				connDef.Name	=childNode.Attributes["Name"].Value;
				connDef.Type	=childNode.Attributes["PhysicalConnector"].Value;
				connDef.Physical=childNode.Attributes["PhysicalConnector"].Value;
				connDef.Protocol=childNode.Attributes["Protocol"].Value;
				connDef.Gender	=childNode.Attributes["Gender"].Value;
				connDef.Count	=Int32.Parse(childNode.Attributes["Count"].Value);
				type.Defs.Add(connDef);
			}

			// The model and the support list are read from the same node after all connector
			// definitions have been added.
			type.Model=Definitions.getNodeValue(node[XmlDefinition.MODEL_NODE]);
			GetSupportList(node,type.Support);
		}

		public bool GetSupportList(XmlNode nodeSupportList,SupportTypeCollection arrSupportList)
		{
			bool bStatus=true;
			if (null == nodeSupportList) return false;
			// Support entries are appended; the result is true when no support nodes match, and
			// false only for a null node.
			XmlNodeList supportList=nodeSupportList.SelectNodes(XmlDefinition.SUPPORT_NODE);
			SupportType supportType;
			foreach (XmlNode nodeSupport in supportList)
			{
				supportType=new SupportType();
				// GetSupportType can return false only through GetLimit, which always returns
				// true, so every support node is added.
				bStatus=GetSupportType(nodeSupport,supportType);
				if (true == bStatus)
				{
					arrSupportList.Add(supportType);
				}
			}
			return bStatus;
		}
		public bool GetSupportType(XmlNode xmlNode, SupportType supportType)
		{
			bool bStatus=true;
			if (null != xmlNode)
			{
				supportType.Name = Definitions.GetSubNodeValue(xmlNode,XmlDefinition.SUPPORT_NAME_NODE); //Name
				supportType.EstablishedBy = Definitions.GetSubNodeValue(xmlNode,XmlDefinition.SUPPORT_ESTD_NODE); //EstablishdBy
				supportType.Group = Definitions.GetSubNodeValue(xmlNode,XmlDefinition.SUPPORT_GROUP_NODE); //Group
				
				XmlNodeList limitList=null;
				// Each limit node gets a fresh Limit, which is added when GetLimit reports
				// success.
				limitList = xmlNode.SelectNodes(XmlDefinition.SUPPORT_LIMIT_NODE);
				if (null!=limitList)
				{
					for (int i=0;i<limitList.Count;i++)
					{
						XmlNode limitNode=limitList[i];
						if (limitNode!=null)
						{
							Limit limit=new Limit();
							bStatus=GetLimit(limitNode,limit);
							if (bStatus)
							{
								supportType.arrLimit.Add(limit);
							}
						}
					}
				}
			}
			return bStatus;
		}
		public bool GetLimit(XmlNode limitNode,Limit limit)
		{
			bool bStatus=true;
			if (null!=limitNode)
			{
				limit.Parameter = Definitions.GetSubNodeValue(limitNode,XmlDefinition.LIMIT_PARAMETER);
				// The limit value is parsed as a double and then narrowed to float; the other
				// three fields stay as text.
				limit.Val		= (float)Definitions.ToDouble(Definitions.GetSubNodeValue(limitNode,XmlDefinition.LIMIT_VALUE));
				limit.Units		= Definitions.GetSubNodeValue(limitNode,XmlDefinition.LIMIT_UNITS);
				limit.Comment	= Definitions.GetSubNodeValue(limitNode,XmlDefinition.LIMIT_COMMENTS);
			}
			return bStatus;
		}

		public void setQuantity(Derived quantity,string _value,string units)
		{
			// The parsed number and the unit text go to UnitConverter, whose Numerator and
			// Denominator select the slot of the derived quantity that receives the converted
			// value.
			UnitConverter converter=new UnitConverter(Definitions.ToDouble(_value),units);
			quantity[converter.Numerator,converter.Denominator]=converter.Value;
		}
		public void setQuantity(Base quantity,string _value,string units)
		{
			// A base quantity is keyed by the converter's numerator alone.
			UnitConverter converter=new UnitConverter(Definitions.ToDouble(_value),units);
			quantity[converter.Numerator]=converter.Value;  
		}
		#endregion
	}//public abstract class BuilderDevice:IXmlBuilder
}
