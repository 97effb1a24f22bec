/*
 * Builds the summary list of all external arrays in the project under the current network node,
 * one row per RAIDNode with its identifier, name, type, model and total used storage. The caller
 * must set network and the base Project before reading the list. The setter only copies data back
 * into the cached UIData and changes no array.
 */
using System;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Common.Quantity;
using Lannoria.Network.Node.Volume;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Network;
using Lannoria.Project;
using Lannoria.Diagnostics;

namespace Lannoria.UILogic.Transporter
{
	[Serializable]
	public class ExternalArraySummaryScreenData : Transporter_
    {
        /// <summary>
        /// Network whose node is the root for collecting RAIDNodes; it must be set before the list
        /// property is read.
        /// </summary>
        public Lannoria.Network.Network network = null;

		/// <summary>
		/// Reused on every read, so the list is cleared and rebuilt each time.
		/// </summary>
		public UIData externalArrayUiData = new UIData();
		public ExternalArraySummaryScreenData() : base ()
		{
			
		}
		#region Property datactrListExternalArrayInfo
		/// <summary>
		///  Provide information of the available External Array in the Project
		/// </summary>
		public UIData datactrListExternalArrayInfo
		{
			get
			{
                try
                {
                    // Collects the RAIDNodes found under this network's node through the project.
                    NodeMap pArrays = (NodeMap)this.Project.GetNodes(EnumNetworkNodeNames.RAIDNode,
                        this.network.Node);
                    externalArrayUiData.format = EnumDataFormat.DF_EXTERNALARRAYINFO;
                    externalArrayUiData.extArrayInfoList.Clear();
                    // Any exception stops the loop and is traced, so the returned list may hold
                    // only the arrays processed before the failure.
                    foreach (RAIDNode item in pArrays)
                    {
                        RAID pArray = item.DeviceDefinition;
                        ExternalArrayInfo pInfo = new ExternalArrayInfo();
                        pInfo.NodeId = item.GUID.ToString();
                        pInfo.Name = item.Name;
                        pInfo.Type = pArray.ProductType.DisplayName;
                        pInfo.Model = pArray.Model.ModelName;
                        float gBytesStogeUsed = 0.0f;
                        string typeStr = string.Empty;
                        // Sums the used size of every volume of the array in gigabytes; for
                        // volumes of 100 and 50 GB the total is 150.
                        foreach (VolumeNode volItem in ((Network.Node.Device.Storage.StorageNode)item).Volumes)
                        {
                            // The unit is switched to Giga only for reading, and the original
                            // multiplier is put back after each volume.
                            Multiplier multi = volItem.UsedSize.Multiplier;
                            volItem.UsedSize.Multiplier = Multiplier.Giga;
                            gBytesStogeUsed += (float)volItem.UsedSize.Value;
                            // The unit text is built from each volume in turn while it is set to
                            // Giga, so it ends as the Giga symbol plus the last volume's unit
                            // symbol; with no volumes it stays empty.
                            typeStr = volItem.UsedSize.Multiplier.Symbol + volItem.UsedSize.UnitSymbol + "";
                            volItem.UsedSize.Multiplier = multi;
                        }
                        // Stored as text: the total followed by the unit text, so an array with no
                        // volumes shows just "0".
                        pInfo.DiskStorage = gBytesStogeUsed.ToString() + typeStr;
                        externalArrayUiData.extArrayInfoList.Add(pInfo);
                    }
                }
                catch (Exception err)
                {
                    Diagnostics.Trace.WriteLine("Exception in Class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(err.Message);
                }
				return externalArrayUiData;
			}
			set
			{
				externalArrayUiData.Copy(value);
			}
		}
		#endregion

		#region Property datactrtxtScreenTitle
		/// <summary>
		/// Handle ScreenTitle
		/// </summary>
		public new UIData datactrtxtScreenTitle
		{
			get
			{
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				// Fixed title: the project name followed by ": System: External Arrays".
				ScreenTitle.stringData = this.Project.Name
					+ ": System: " + "External Arrays";
				return ScreenTitle;
			}
		}
		#endregion
	}
}
