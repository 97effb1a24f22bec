/*
 * Backs the internal-disk detail screen: it exposes one hard disk node and one of its volumes as
 * UIData for the volume name, capacity in GB, annual growth, workload dropdown, shared flag,
 * bandwidth, hidden IDs and title. Each setter writes the posted value back into the volume or the
 * disk. The caller must assign volume, internaldisk, strParentNodeID and strParentNodeName before
 * use. The name, growth, workload, shared, bandwidth and ID getters log and swallow exceptions and
 * return the UIData as it stood, while the capacity and title getters and all setters let
 * exceptions through. The title reuses the name UIData, so it shows whatever the name getter or
 * setter last put there.
 */
using System;
using System.Diagnostics;

using Lannoria.Common.Quantity;
using Lannoria.Network;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Workload;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Storage;

using Lannoria.Product.Definition;
using Lannoria.Product.Collection;
using Lannoria.Product.Manager;
using Lannoria.Product.Query;

using Lannoria.UILogic.Comparators;
using Lannoria.UILogic.Screens.Control.UIData;

using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Transporter
{
   [Serializable]
   public class InternalDiskDetailsScreenData : Transporter_
   {
      /// <summary>
      /// Parent server GUID string supplied by the caller and echoed unchanged by the hidden parent
      /// ID control.
      /// </summary>
      public string strParentNodeID;
      /// <summary>
      /// Parent server name, used only in the screen title.
      /// </summary>
      public string strParentNodeName;
      /// <summary>
      /// Disk node whose volumes carry the shared flag, and whose usage and GUID feed the bandwidth
      /// and node ID controls.
      /// </summary>
      public HardDiskNode internaldisk = null;
      /// <summary>
      /// Volume edited through the name, capacity, growth and workload controls.
      /// </summary>
      public VolumeNode volume = null;
      public UIData internalDiskPageUiData = new UIData();
      public UIData internalDiskNamePageUiData = new UIData();
      public UIData internalDiskCapacityPageUiData = new UIData();
      public UIData internalDiskAnnualGrowthPageUiData = new UIData();
      public UIData internalDiskWorkloadPageUiData = new UIData();
      public UIData internalDiskDiskSharedByCompPageUiData = new UIData();
      public UIData internalDiskBandwidthPageUiData = new UIData();
      public UIData internalNodeIDPageUiData = new UIData();
      public UIData internalParentNodeIDPageUiData = new UIData();

      // Constructor
      public InternalDiskDetailsScreenData()
      {
      }

      public UIData datactrtxtVolumeName
      {
         get
         {
            try
            {
               // StringData
               internalDiskNamePageUiData.format = EnumDataFormat.DF_STRING;
               // Only an exactly empty name is replaced by "CDrive"; a null name passes through as
               // null.
               internalDiskNamePageUiData.stringData = volume.Name;

               // Set name, if sting empty set default ones
               if (string.Empty == volume.Name)
                  internalDiskNamePageUiData.stringData = "CDrive";
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine("Class : " + this.GetType().Name);
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);
            }
            return internalDiskNamePageUiData;
         }
         set
         {
            internalDiskNamePageUiData.Copy(value);
            // The posted name goes straight to the volume, so a default "CDrive" becomes the real
            // name once posted.
            volume.Name = internalDiskNamePageUiData.stringData;
         }
      }

      // Volume size in GB
      public UIData datactrtxtDriveCapacity
      {
         get
         {
            // IntData
            internalDiskCapacityPageUiData.format = EnumDataFormat.DF_INT;

            // A volume with no size yet is shown with the default of 100 GB.
            if (0 == volume.MaxSize.Normalized)
            {
               internalDiskCapacityPageUiData.intData = 100;
            }
            else
            {
               // The value is read in giga units by switching both size multipliers to Giga and
               // then back. Both are restored to MaxSize's original multiplier, so UsedSize ends
               // up with that multiplier too. Convert.ToInt32 rounds to the nearest whole number
               // with ties to even, e.g. 250.5 becomes 250 and 251.5 becomes 252.
               Multiplier origMaxSizeMultiplier = volume.MaxSize.Multiplier;

               volume.MaxSize.Multiplier = Multiplier.Giga;
               volume.UsedSize.Multiplier = Multiplier.Giga;

               internalDiskCapacityPageUiData.intData = Convert.ToInt32(volume.MaxSize.Value);

               volume.MaxSize.Multiplier = origMaxSizeMultiplier;
               volume.UsedSize.Multiplier = origMaxSizeMultiplier;
            }

            return internalDiskCapacityPageUiData;
         }
         set
         {
            internalDiskCapacityPageUiData.Copy(value);
            // The posted whole number is taken as gigabytes. MaxSize and UsedSize both receive the
            // same normalized value and multiplier, so after a post the used size equals the
            // capacity.
            Common.Quantity.Data capacity = new Common.Quantity.Data((double)internalDiskCapacityPageUiData.intData, Multiplier.Giga.ToString());
 
            volume.MaxSize.Normalized = capacity.Normalized;
            volume.MaxSize.Multiplier = capacity.Multiplier;

            volume.UsedSize.Normalized = capacity.Normalized;
            volume.UsedSize.Multiplier = capacity.Multiplier;

         }
      }

      // Logical disk Annual Growth Rate of this computer
      public UIData datactrtxtGblAnnGrowth
      {
         get
         {
            try
            {
               // FloatData
               internalDiskAnnualGrowthPageUiData.format = EnumDataFormat.DF_FLOAT;
               // The normalized growth rate is narrowed to float for the control.
               internalDiskAnnualGrowthPageUiData.floatData = (float)volume.GrowthRateAnnual.Normalized;
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine("Class : " + this.GetType().Name);
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);
            }
            return internalDiskAnnualGrowthPageUiData;
         }
         set
         {
            internalDiskAnnualGrowthPageUiData.Copy(value);
            // A new quantity is built from the posted float alone, with no multiplier argument.
            volume.GrowthRateAnnual = new Common.Quantity.Data((double)internalDiskAnnualGrowthPageUiData.floatData);
         }
      }
      // workload context for each logical drive to generate IO operations
      public UIData datactrddlWorkload
      {
         get
         {
            try
            {
               // DropdownList
               internalDiskWorkloadPageUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
               internalDiskWorkloadPageUiData.drpdwnLstData.Items.Clear();
               internalDiskWorkloadPageUiData.drpdwnLstData.DataArray.Clear();

               // Items hold the display labels and DataArray the matching EnumWorkload names at
               // the same index; for example, index 1 pairs the File/Print label with
               // FileAndPrint.
               internalDiskWorkloadPageUiData.drpdwnLstData.Items.Add("Database (2:1 compression)");
               internalDiskWorkloadPageUiData.drpdwnLstData.Items.Add("File/Print (1.5:1 compression)");
               internalDiskWorkloadPageUiData.drpdwnLstData.Items.Add("Images (1:1 compression)");
               internalDiskWorkloadPageUiData.drpdwnLstData.Items.Add("Others (1.5:1 compression)");
               internalDiskWorkloadPageUiData.drpdwnLstData.DataArray.Add(EnumWorkload.Database.ToString());
               internalDiskWorkloadPageUiData.drpdwnLstData.DataArray.Add(EnumWorkload.FileAndPrint.ToString());
               internalDiskWorkloadPageUiData.drpdwnLstData.DataArray.Add(EnumWorkload.Image.ToString());
               internalDiskWorkloadPageUiData.drpdwnLstData.DataArray.Add(EnumWorkload.Other.ToString());

               // The volume's workload is matched by enum name against DataArray, not against the
               // labels. No match leaves -1, meaning nothing is selected.
               string str = (volume.WorkLoad.Type).ToString();
               int selectedIdx = -1;

               int idx = 0;
               foreach (string item in internalDiskWorkloadPageUiData.drpdwnLstData.DataArray)
               {
                  if (str.Equals(item))
                  {
                     selectedIdx = idx;
                     break;
                  }
                  idx++;
               }

               internalDiskWorkloadPageUiData.drpdwnLstData.SelectedIndex = selectedIdx;
               internalDiskWorkloadPageUiData.drpdwnLstData.Sort();

            }
            catch (Exception e)
            {
               Diagnostics.Trace.WriteLine("Class : " + this.GetType().Name);
               Diagnostics.Trace.WriteLine(e.Message);
            }
            return internalDiskWorkloadPageUiData;
         }
         set
         {
            internalDiskWorkloadPageUiData.Copy(value);
            // Nothing changes unless an index is selected and its item text is non-empty. In that
            // case the DataArray entry at that index is parsed case-insensitively into
            // EnumWorkload.
            if (internalDiskWorkloadPageUiData.drpdwnLstData.SelectedIndex != -1
                && internalDiskWorkloadPageUiData.drpdwnLstData.SelectedItem != string.Empty)
            {
               string str = internalDiskWorkloadPageUiData.drpdwnLstData.DataArray[internalDiskWorkloadPageUiData.drpdwnLstData.SelectedIndex].ToString();
               EnumWorkload et = (EnumWorkload)Enum.Parse(typeof(EnumWorkload), str, true);
               volume.WorkLoad.Type = et;
            }
         }
      }
      // Flag to identity logical disks belongs to multiple computers
      public UIData datactrchkDiskSharedByComp
      {
         get
         {
            try
            {
               // BoolData
               internalDiskDiskSharedByCompPageUiData.format = EnumDataFormat.DF_BOOL;
               // Only the first volume's Shared flag is read; a disk with no volumes leaves
               // boolData as it was.
               foreach (VolumeNode v in internaldisk.Volumes)
               {
                  internalDiskDiskSharedByCompPageUiData.boolData = v.Shared;
                  break; // take only one to get the first value of shared flag
               }
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine("Class : " + this.GetType().Name);
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);

            }
            return internalDiskDiskSharedByCompPageUiData;
         }
         set
         {
            internalDiskDiskSharedByCompPageUiData.Copy(value);
            // The posted flag is applied to the first volume only; any other volumes on the disk
            // keep their own flags.
            foreach (VolumeNode v in internaldisk.Volumes)
            {
               v.Shared = internalDiskDiskSharedByCompPageUiData.boolData;
               break; // apply to the first volume only
            }
         }
      }

      // Logical disk Bandwidth request for remote site backup or Replication
      // BandWidth for replicating the datastore from local to remote storage 
      public UIData datactrtxtRmtUsrPercentBnadWidth
      {
         get
         {
            try
            {
               // FloatData
               internalDiskBandwidthPageUiData.format = EnumDataFormat.DF_FLOAT;
               // The disk's average usage is normalized and narrowed to float for the control.
               internalDiskBandwidthPageUiData.floatData = (float)internaldisk.AverageUsage.Normalized;
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine("Class : " + this.GetType().Name);
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);

            }
            return internalDiskBandwidthPageUiData;
         }
         set
         {
            internalDiskBandwidthPageUiData.Copy(value);
            // The disk's average usage is replaced by a new Bandwidth built from the posted float.
            internaldisk.AverageUsage = new Bandwidth((double)internalDiskBandwidthPageUiData.floatData);
         }
      }

      // Internal Disk Nodeid
      public UIData datactrhidNodeID
      {
         get
         {
            try
            {
               // StringData
               internalNodeIDPageUiData.format = EnumDataFormat.DF_STRING;
               // Hidden control carrying the disk node's GUID. If internaldisk is null, the
               // exception is logged and the previous string is returned.
               internalNodeIDPageUiData.stringData = internaldisk.GUID.ToString();
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine("Class : " + this.GetType().Name);
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);
            }
            return internalNodeIDPageUiData;
         }
      }
        
        // computer parent (server) id
      public UIData datactrhidParentNodeID
      {
         get
         {
                try
            {
               // StringData
               internalParentNodeIDPageUiData.format = EnumDataFormat.DF_STRING;
               // Echoes the caller-supplied parent ID string as it is.
               internalParentNodeIDPageUiData.stringData = strParentNodeID;
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine("Class : " + this.GetType().Name);
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);
            }
            return internalParentNodeIDPageUiData;
         }
      }
      // ScreenTitle    
      public UIData datactrtxtScreenTitle
      {
         get
         {
             // StringData
             ScreenTitle.format = EnumDataFormat.DF_STRING;
             // Gives e.g. "P: System: Servers: S1: Internal Disks: CDrive" once the name getter
             // has supplied the default.
             ScreenTitle.stringData = Project.Name + ": System: Servers: " + strParentNodeName + ": Internal Disks: " + internalDiskNamePageUiData.stringData;
          return ScreenTitle;
         }
      }
   }
}
