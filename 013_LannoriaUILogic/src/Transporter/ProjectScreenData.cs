/*
 * Supplies the project screen with read-only UIData values computed from the current project and
 * its network. Most of them are node counts found through `Project.GetNodes` under `network.Node`.
 * Each getter resets its reused UIData field to zero and counts only when `network.Node` is
 * non-null, so `network` itself must be assigned before any count is read. A list property builds
 * one summary row per design. That property's setter stores an incoming list and traces any
 * exception instead of throwing it.
 */
using System;
using System.Diagnostics;
using Lannoria.Network;
using Lannoria.Project;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;


namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// Serializable transporter whose UIData fields are reused on every read.
    /// </summary>
    [Serializable]
	public class ProjectScreenData: Transporter_
    {
        /// <summary>
        /// Network whose root node scopes all node counts; must be non-null when a count property
        /// is read.
        /// </summary>
        public Lannoria.Network.Network network;
        
        

        #region Public Methods

        public UIData projectPageUiData = new UIData();
        public UIData projectPageCreationUiData = new UIData();
        public UIData projectPageModifyUiData = new UIData();
        public UIData projectPageCompCntUiData = new UIData();
        public UIData projectPageExtDiskCntUiData = new UIData();
        public UIData projectPageExtAutoCntUiData = new UIData();
        public UIData projectPageSanInfrUiData = new UIData();
        public UIData projectPageLANInfrUiData = new UIData();
        public UIData projectPageSanHBAUiData = new UIData();
        public UIData projectExtTapeCntUiData = new UIData();
        public UIData projectNodeIDUiData = new UIData();
        /// <summary>
        /// Not used by any property shown here; the project info list lives inside
        /// `projectPageUiData`.
        /// </summary>
        public ProjectInfoList projectInfoList = new ProjectInfoList();

        public UIData datactrlblCreationDate
        {
            get
            {
                projectPageCreationUiData.format = EnumDataFormat.DF_DATETIME;
                // Converts the project's creation date with Convert.ToDateTime for display.
                projectPageCreationUiData.dtDateTimeData = System.Convert.ToDateTime(Project.DateCreate);
                return projectPageCreationUiData;
            }
           
        }

        public UIData datactrlblModifiedDate
        {
            get
            {
                projectPageModifyUiData.format = EnumDataFormat.DF_DATETIME;
                projectPageModifyUiData.dtDateTimeData = System.Convert.ToDateTime(Project.DateModified);
                return projectPageModifyUiData;
            }

        }

        public UIData datactrlblComputerCnt
        {
            


            get
            {
                projectPageCompCntUiData.format = EnumDataFormat.DF_INT;
                // Zero is set first so a missing root node yields 0 rather than a stale count.
                projectPageCompCntUiData.intData = 0;
                if (network.Node != null)
                {
                    // Counts server nodes under the network root.
                    Lannoria.Network.Collection.NodeMap nodeMap = Project.GetNodes(EnumNetworkNodeNames.ServerNode, network.Node);
                    projectPageCompCntUiData.intData = nodeMap.Count;
                }
                return projectPageCompCntUiData;
            }
        }

        public UIData datactrlblExtDisk
        {
          

            get
            {
                projectPageExtDiskCntUiData.format = EnumDataFormat.DF_INT;
                projectPageExtDiskCntUiData.intData = 0;
                if (network.Node != null)
                {
                    // Counts RAID nodes as external disk.
                    Lannoria.Network.Collection.NodeMap nodeMap = Project.GetNodes(EnumNetworkNodeNames.RAIDNode, network.Node);
                    projectPageExtDiskCntUiData.intData = nodeMap.Count;
                }
                return projectPageExtDiskCntUiData;
            }
        }

        public UIData datactrlblExtAutomation
        {
            

            get
            {
                
                
               projectPageExtAutoCntUiData.format = EnumDataFormat.DF_INT;
               projectPageExtAutoCntUiData.intData = 0;
               if (network.Node != null)
               {
                   // Counts automation nodes; these are also included in the external tape total
                   // below.
                   Lannoria.Network.Collection.NodeMap nodeMap = Project.GetNodes(EnumNetworkNodeNames.AutomationNode, network.Node);
                   projectPageExtAutoCntUiData.intData = nodeMap.Count;
               }
               return projectPageExtAutoCntUiData;
            }

        }
        public UIData datactrlblSANInfrastructure
        {
            
            

         
            get
            {

                projectPageSanInfrUiData.format = EnumDataFormat.DF_INT;
                projectPageSanInfrUiData.intData = 0;
                if (network.Node != null)
                {
                    Lannoria.Network.Collection.NodeMap nodeMap1 = Project.GetNodes(EnumNetworkNodeNames.BridgeNode, network.Node);
                    Lannoria.Network.Collection.NodeMap nodeMap2 = Project.GetNodes(EnumNetworkNodeNames.SwitchNode, network.Node);
                    Lannoria.Network.Collection.NodeMap nodeMap3 = Project.GetNodes(EnumNetworkNodeNames.SubSystemNode, network.Node);
                    // The SAN total is the sum of three node kinds, for example 1 bridge, 2
                    // switches and 0 subsystems give 3.
                    projectPageSanInfrUiData.intData = nodeMap1.Count + nodeMap2.Count+nodeMap3.Count;
                }
                return projectPageSanInfrUiData;
            }

            // Empty setter: assigned values are discarded and the count is always recomputed on
            // read.
            set
            {
            }
        }

        public UIData datactrlblSANHBA
        {

            get
            {


                projectPageSanHBAUiData.format = EnumDataFormat.DF_INT;
                projectPageSanHBAUiData.intData = 0;
                if (network.Node != null)
                {
                    Lannoria.Network.Collection.NodeMap nodeMap = Project.GetNodes(EnumNetworkNodeNames.ServerNode, network.Node);
                    // Each server node is cast to ServerNode, and its storage controller card
                    // counts are summed, for example servers with 2 and 1 cards give 3.
                    foreach (Lannoria.Network.Node.Device.Computer.ServerNode server in nodeMap)
                    {
                        projectPageSanHBAUiData.intData += server.StorageControllerCards.Count;
                    }
                }
                return projectPageSanHBAUiData;
            }
        }

        public UIData datactrlblExtTape
        {



            get
            {
                projectExtTapeCntUiData.format = EnumDataFormat.DF_INT;
                projectExtTapeCntUiData.intData = 0;
                if (network.Node != null)
                {
                    Lannoria.Network.Collection.NodeMap nodeMap1 = Project.GetNodes(EnumNetworkNodeNames.TapeDriveNode, network.Node);
                    Lannoria.Network.Collection.NodeMap nodeMap2 = Project.GetNodes(EnumNetworkNodeNames.AutomationNode, network.Node);
                    Lannoria.Network.Collection.NodeMap nodeMap3 = Project.GetNodes(EnumNetworkNodeNames.AutoLoaderNode, network.Node);
                    // External tape is tape drives plus automation plus autoloaders, so one
                    // automation node counts on both this label and the automation label.
                    projectExtTapeCntUiData.intData = nodeMap1.Count + nodeMap2.Count + nodeMap3.Count;
                }
                return projectExtTapeCntUiData;
            }
        }

	

        public UIData datactrhidNodeID
        {
            get
            {
                
                projectNodeIDUiData.format = EnumDataFormat.DF_STRING;
                // Exposes the project Guid as a string for a hidden field.
                projectNodeIDUiData.stringData = Project.Guid.ToString();

                return projectNodeIDUiData;
            }
        }

        public UIData datactrlblLANInfrastructure
        {
            get
            {
                projectPageLANInfrUiData.format = EnumDataFormat.DF_INT;
                // Always 0; no LAN nodes are counted.
                projectPageLANInfrUiData.intData = 0;


                return projectPageLANInfrUiData;
            }
        }

        public UIData datactrListProjectInfo
        {
            get
           {
                projectPageUiData.format = EnumDataFormat.DF_PROJECTINFO;
                // Cleared first so each read yields exactly one row per design.
                projectPageUiData.projectInfoList.Clear();
               ProjectInfo projectInformation;
               double currentRelevance;
                foreach (Lannoria.Project.Design designInfo in Project.Designs)
                {



                    projectInformation = new ProjectInfo();
                    projectInformation.NodeId = designInfo.Name;
                    // A design with an empty or null description gets "Design N", where N is the
                    // total number of designs, not its position; with three designs any unnamed
                    // one becomes "Design 3". The name is written back onto the design itself.
                    if (string.Empty == designInfo.Description || designInfo.Description == null) {
						designInfo.Description = "Design " + ((Project.Designs).Count).ToString();
                    }
                    projectInformation.DesignName = designInfo.Description;

                    // Relevance is the highest RelevancyPercentage among the design's solutions,
                    // starting from 0, so a design with no solutions reports 0.
                    currentRelevance = 0;
                    foreach (Lannoria.Project.Solution s in designInfo.Solutions)
                    {
                        if (currentRelevance < s.Summary.RelevancyPercentage)
                        {
                            currentRelevance = s.Summary.RelevancyPercentage;
                        }
                    }
                    // The maximum is formatted with the custom pattern "###.#", for example 87.5
                    // becomes "87.5".
                    projectInformation.Relevance = currentRelevance.ToString("###.#");

                    projectInformation.CreationDate = designInfo.DateCreate;
                    projectInformation.ModifiedDate = designInfo.DateModified;
                    projectInformation.Solutions = designInfo.Solutions.Count; ;


                    projectPageUiData.projectInfoList.Add(projectInformation);
                }
               
                
                return projectPageUiData;
            }

            set
            {
                try
                {
                    // An exception while copying the incoming value is written to the trace and
                    // swallowed, leaving `projectPageUiData` as Copy left it.
                    projectPageUiData.Copy(value);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().ToString());
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // The project screen title is just the project name.
                ScreenTitle.stringData = Project.Name;
                return ScreenTitle;
            }


        }

		#endregion Public Methods
    }
}
