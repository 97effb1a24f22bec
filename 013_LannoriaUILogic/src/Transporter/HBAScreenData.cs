/*
 * Backs the server HBA screen: it turns one host bus adapter node and its host server into UIData
 * for the name box, the type and model dropdowns, the list of configured HBAs, the hidden IDs and
 * the title, and its setters write edited values back. The type setter stores the chosen type in
 * strSelectedType. The model getter uses that value to filter the HBA catalogue, and it also reads
 * the type dropdown's selected item to pick the qualification source, so the type control should
 * be filled or posted before the model list is built. The model setter assigns the chosen
 * definition to hbaNode. The name, type, model and list getters log and swallow exceptions and
 * return the UIData as it stands, while the ID and title getters let exceptions through.
 */
using System;
using System.Diagnostics;

using Lannoria.Common.Quantity;
using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Definition.HostBusAdapter;
using Lannoria.Product.Collection;

using Lannoria.Product.Manager;
using Lannoria.Product.Manager.HostBusAdapter;

using Lannoria.UILogic.Comparators;
using Lannoria.UILogic.Screens.Control.UIData;

using Lannoria.Qualification;
using Lannoria.UILogic.Transporter;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.Transporter
{
   [Serializable]
   public class HBAScreenData : Transporter_
   {
      /// <summary>
      /// HBA node edited on this screen. It must be assigned before the name, model or node ID
      /// members are used, since they dereference it.
      /// </summary>
      public StorageControllerCard hbaNode;
      /// <summary>
      /// Host server that owns the HBA. It supplies the server definition for qualification, the
      /// configured cards, the parent ID and the title.
      /// </summary>
      public ServerNode computer;
      public UIData HBAUiData;
      public UIData HBANameUiData;
      public UIData HBATypeUiData;
      public UIData HBAModelUiData;
      public UIData HBANodeIDUiData;
      public UIData HBAParentNodeIDUiData;
      /// <summary>
      /// Chosen HBA type as an enum name string. It is set by the type setter and used both to
      /// preselect the type dropdown and to filter the model list.
      /// </summary>
      private string strSelectedType;

      // Constructor
      public HBAScreenData()
      {
         hbaNode = null;

         // Starts as the enum name "NONE", which matches the NONE entry of the type list, so a new
         // screen preselects NONE.
         strSelectedType = Network.Connector.EnumProtocol.NONE.ToString();

         // Each control gets its own UIData instance, which getters refill in place and setters
         // overwrite with Copy.
         HBAUiData = new UIData();
         HBANameUiData = new UIData();
         HBATypeUiData = new UIData();
         HBAModelUiData = new UIData();
         HBANodeIDUiData = new UIData();
         HBAParentNodeIDUiData = new UIData();
      }

      // Nodename data control interface
      public UIData datactrtxtHBAName
      {
         get
         {
            try
            {
               // A null or empty node name is shown as the default "HBA". If hbaNode is null, the
               // exception is logged and the UIData comes back with its format set but its
               // previous string.
               HBANameUiData.format = EnumDataFormat.DF_STRING;

               // Set name, if sting empty set default ones
               if (hbaNode.Name == null || string.Empty == hbaNode.Name)
                  HBANameUiData.stringData = "HBA";
               else
                  HBANameUiData.stringData = hbaNode.Name;
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);
            }

            return HBANameUiData;
         }
         set
         {
            // The posted state is copied first and its string is then written to the node, so a
            // default "HBA" shown on screen becomes the real name once posted.
            HBANameUiData.Copy(value);
            hbaNode.Name = HBANameUiData.stringData;
         }
      }

      // HBA type tree control
      public UIData datactrddlHBA
      {
         get
         {
            HBATypeUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
            // Both the display Items and the parallel DataArray are cleared, so repeated reads do
            // not add duplicate entries.
            HBATypeUiData.drpdwnLstData.Items.Clear();
            HBATypeUiData.drpdwnLstData.DataArray.Clear();
            try
            {
               string str = strSelectedType;
               int selIdx = 0;
               // Items and DataArray get the same five enum names in the same order: SCSI,
               // FibreChannel, NONE, ARRAY, ESCON.
               HBATypeUiData.drpdwnLstData.Items.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.SCSI.ToString());
               HBATypeUiData.drpdwnLstData.Items.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.FibreChannel.ToString());
               HBATypeUiData.drpdwnLstData.Items.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.NONE.ToString());
               HBATypeUiData.drpdwnLstData.Items.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.ARRAY.ToString());
               HBATypeUiData.drpdwnLstData.Items.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.ESCON.ToString());
               HBATypeUiData.drpdwnLstData.DataArray.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.SCSI.ToString());
               HBATypeUiData.drpdwnLstData.DataArray.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.FibreChannel.ToString());
               HBATypeUiData.drpdwnLstData.DataArray.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.NONE.ToString());
               HBATypeUiData.drpdwnLstData.DataArray.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.ARRAY.ToString());
               HBATypeUiData.drpdwnLstData.DataArray.Add(Product.Definition.HostBusAdapter.HBA.enumHBAType.ESCON.ToString());

               // The stored type is matched by name against Items in that order. For example,
               // "ARRAY" gives index 3, while null, empty or an unknown name leaves index 0
               // (SCSI).
               if (str != null && string.Empty != str)
               {
                  int idx = 0;
                  foreach (string hbaType in HBATypeUiData.drpdwnLstData.Items)
                  {
                     if (str.Equals(hbaType))
                     {
                        selIdx = idx;
                        break;
                     }
                     idx++;
                  }
               }
               HBATypeUiData.drpdwnLstData.SelectedIndex = selIdx;
               HBATypeUiData.drpdwnLstData.Sort();
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);
            }
            return HBATypeUiData;
         }
         set
         {
            HBATypeUiData.Copy(value);
            // Only the selected item's text is kept; it drives the next type preselection and the
            // model filter.
            strSelectedType = HBATypeUiData.drpdwnLstData.SelectedItem;
         }
      }

      public UIData datactrddlHBAModel
      {
         get
         {
            try
            {
               // DropdownList
               HBAModelUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
               HBAModelUiData.drpdwnLstData.Items.Clear();
               HBAModelUiData.drpdwnLstData.DataArray.Clear();

               // The current definition's product name, if it has one, is remembered so that the
               // matching model can be reselected in the rebuilt list.
               HBA dev = hbaNode.DeviceDefinition;
               string nameSelected = string.Empty;
               int selectedIdx = 0;
               if (dev != null)
               {
                  if (dev.ProductType.Name != null && string.Empty != dev.ProductType.Name)
                  {
                     nameSelected = dev.ProductType.Name;
                  }
               }
               // Retrieve filtered HBA list
               DeviceMap hbaDeviceMap = ManagerDevice.Instance().ManagerHostBusAdapter.ManagerHBA.Query.FindAll(new HBATypeComparator(strSelectedType));

               // Check Qualification
               Qualification.Qualification iq = Qualification.ManagerQualification.Instance().GetQualification(Qualification.EnumQualificationType.ISS);

               // getting host server definition
               Server hostServerDefinition = (Server)ManagerDevice.Instance().ManagerComputer.ManagerServer.Query.FindByName(computer.DeviceDefinition.ProductType.Name);
               // Without a catalogue server definition matching the host's product name, no model
               // can be qualified, so the list is returned already cleared.
               if (hostServerDefinition == null)
               {
                  return HBAModelUiData;
               }

               // i counts only models that passed qualification, so it matches each model's
               // position in Items. For example, if the third catalogue entry is the first valid
               // one and carries the current name, selectedIdx becomes 0.
               int i = 0;
               // Detail
               foreach (Device item in hbaDeviceMap)
               {
                  Qualification.Query query = new Qualification.Query();
                  // An ARRAY type is checked against the EBS qualification source and any other
                  // type against the DAS source. Each query pairs the host server definition with
                  // one candidate HBA.
                  if (HBATypeUiData.drpdwnLstData.SelectedItem.Equals(Product.Definition.HostBusAdapter.HBA.enumHBAType.ARRAY.ToString()))
                  {
                     query.QualSource = Qualification.Definitions.EBS_QUAL_NAME;
                  }
                  else
                  {
                     query.QualSource = Qualification.Definitions.DAS_QUAL_NAME;
                  }
                  query.Add(hostServerDefinition);
                  query.Add(item);

                  bool isValid = iq.IsValid(query);

                  if (isValid)
                  {
                     HBAModelUiData.drpdwnLstData.Items.Add(item.ProductType.DisplayName);
                     // DataArray holds the HBA definition object at the same index as its display
                     // name, and the setter relies on this pairing.
                     HBAModelUiData.drpdwnLstData.DataArray.Add(item);

                     if (nameSelected.Equals(item.ProductType.Name))
                     {
                        selectedIdx = i;
                     }
                     i++;
                  }
               }
               // An empty list yields -1; a non-empty list with no name match keeps index 0.
               if (HBAModelUiData.drpdwnLstData.Items.Count == 0)
               {
                  selectedIdx = -1;
               }
               HBAModelUiData.drpdwnLstData.SelectedIndex = selectedIdx;
               HBAModelUiData.drpdwnLstData.Sort();
            }
            catch (Exception ex)
            {
               Lannoria.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return HBAModelUiData;
         }
         set
         {
            HBAModelUiData.Copy(value);
            // An index of -1 leaves the node's current definition in place. Otherwise the
            // DataArray entry at that index is cast to HBA and becomes the node's definition.
            if (HBAModelUiData.drpdwnLstData.SelectedIndex != -1)
            {
               HBA hba = (HBA)HBAModelUiData.drpdwnLstData.DataArray[HBAModelUiData.drpdwnLstData.SelectedIndex];
               hbaNode.DeviceDefinition = hba;
            }
         }
      }

      // Display configured HBAs
      public UIData datactrListHBAInfo
      {
         get
         {
            try
            {
               // List
               HBAUiData.format = EnumDataFormat.DF_HBAINFO;
               HBAUiData.hbaInfoList.Clear();

               ManagerHBA hbaManager = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerHostBusAdapter.ManagerHBA;
               // One row is built per storage controller card of the host; cards without a
               // definition are skipped.
               foreach (StorageControllerCard hba in computer.StorageControllerCards)
               {
                  HBA hbaDef = hba.DeviceDefinition;

                  if (hbaDef != null)
                  {
                     HBAInfo newHBA = new HBAInfo();
                     newHBA.NodeId = hba.GUID.ToString();
                     newHBA.ParentNodeId = computer.GUID.ToString();
                     newHBA.Name = hba.Name;
                     // The break leaves only the inner loop, so Type ends up as the first
                     // connector definition of the last connection type that has any. With types
                     // A(a1, a2) and B(b1) it is b1, and with no connectors Type keeps its HBAInfo
                     // default.
                     foreach (ConnectionType ct in hbaDef.ExternalConnectors)
                     {
                        foreach (ConnectorDefinition cd in ct.Defs)
                        {   
                           newHBA.Type = cd.Type;
                           break;
                        }
                     }
                     
                     newHBA.Description = hba.DeviceDefinition.ProductType.DisplayName;

                     HBAUiData.hbaInfoList.Add(newHBA);
                  }
               }
            }
            catch (Exception e)
            {
               Lannoria.Diagnostics.Trace.WriteLine(e.Message);
            }
            return HBAUiData;
         }
         set
         {
            // The posted list is only copied into the UIData; nothing is written back to the
            // computer's cards.
            HBAUiData.Copy(value);
         }
      }

      // HBA Parent Node ID
      public UIData datactrhidParentNodeID
      {
         get
         {
            // StringData
            HBAParentNodeIDUiData.format = EnumDataFormat.DF_STRING;
            // Unlike the list getters, the ID getters have no try block, so an unset computer or
            // hbaNode lets the exception reach the caller.
            HBAParentNodeIDUiData.stringData = computer.GUID.ToString();
            return HBAParentNodeIDUiData;
         }
      }

      // HBA Node ID
      public UIData datactrhidNodeID
      {
         get
         {
            // StringData
            HBANodeIDUiData.format = EnumDataFormat.DF_STRING;
            HBANodeIDUiData.stringData = hbaNode.GUID.ToString();
            return HBANodeIDUiData;
         }
      }
      // ScreenTitle    
      public UIData datactrtxtScreenTitle
      {
         get
         {
            // StringData
            ScreenTitle.format = EnumDataFormat.DF_STRING;
            // The title path is built from the project and host names, e.g. "P: System: Servers:
            // S1: HBA (SCSI, FC, Array)".
            ScreenTitle.stringData = Project.Name + ": System: Servers: " + computer.Name + ": HBA (SCSI, FC, Array)";
            return ScreenTitle;
         }
      }

   }
}
