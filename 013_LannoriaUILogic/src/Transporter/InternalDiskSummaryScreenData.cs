/*
 * Backs the internal-disk summary screen of one server: the list getter walks the server's
 * internal hard disks and emits one row per volume, and the parent ID and title getters read the
 * same server node. computer must be assigned before any getter runs. These getters have no try
 * block, so a missing server or motherboard controller surfaces as an exception, while the list
 * setter only copies the posted data and logs any failure.
 */
using System;
using System.Diagnostics;

using Lannoria.Common.Quantity;
using Lannoria.Network;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;

using Lannoria.Product.Definition;
using Lannoria.Product.Collection;
using Lannoria.Product.Manager;
using Lannoria.Product.Manager.Storage.RAID;
using Lannoria.Product.Query;

using Lannoria.UILogic.Comparators;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.Transporter
{
   [Serializable]
   public class InternalDiskSummaryScreenData : Transporter_
   {
      /// <summary>
      /// Server whose internal disks are listed; it stays null until the caller assigns it.
      /// </summary>
      public ServerNode computer = null;
      Network.Network network;
      public UIData internalDiskSummaryUiData = new UIData();
      public UIData internalDiskParentNodeID = new UIData();

      public string strParentNodeID;

      // Constructor
      public InternalDiskSummaryScreenData()
      {
      }

      // Logical disk information of this computer  
      // internal disks listbox data control		
      public UIData datactrListInternalDiskSummaryInfo
      {
         get
         {
            // List
            internalDiskSummaryUiData.format = EnumDataFormat.DF_INTERNALDISKINFO;
            // The list is cleared first so that each read rebuilds it from the current node state.
            internalDiskSummaryUiData.internalDiskInfoList.Clear();

            ManagerRAID mRAID = ManagerDevice.Instance().ManagerStorage.ManagerRAID;
            
            // Find available internal disks from Server Node
            foreach (HardDiskNode hardDisk in computer.HardDiskInternal)
            {
               // Rows are built per volume: a disk with three volumes yields three rows sharing
               // that disk's GUID, and a disk with no volumes yields none.
               foreach (VolumeNode volume in hardDisk.Volumes)
               {
                  // Create internal disk object
                  InternalDiskInfo newInternalDisk = new InternalDiskInfo();
                  newInternalDisk.NodeId = hardDisk.GUID.ToString();
                  newInternalDisk.Name = volume.Name;
                  // Every row gets the same type, taken from the configuration of the server
                  // motherboard's storage controller.
                  newInternalDisk.Type = computer.Motherboard.StorageController.Config.ToString();
                  newInternalDisk.DiskStorage = volume.MaxSize.ToString();

                  internalDiskSummaryUiData.internalDiskInfoList.Add(newInternalDisk);
               }
            }
            return internalDiskSummaryUiData;
         }
         set
         {
            try
            {
               // The posted list is only copied; the server's disks are not changed here.
               internalDiskSummaryUiData.Copy(value);
            }
            catch (Exception examp)
            {
               System.Diagnostics.Trace.WriteLine("Exception in class " + this.GetType().ToString());
               System.Diagnostics.Trace.WriteLine(examp.Message);
            }
         }
      }

      // DataControl for hiddenNodeID
      public UIData datactrParentNodeID
      {
         get
         {
            internalDiskParentNodeID.format = EnumDataFormat.DF_STRING;
            // Hidden control carrying the server's GUID.
            internalDiskParentNodeID.stringData = computer.GUID.ToString();
            return internalDiskParentNodeID;
         }
      }
      // ScreenTitle    
      public UIData datactrtxtScreenTitle
      {
         get
         {
             // StringData
             ScreenTitle.format = EnumDataFormat.DF_STRING;
             ScreenTitle.stringData = Project.Name + ": System: Servers: " + computer.Name + ": Internal Disks";
          return ScreenTitle;
         }
      }
   }
}
