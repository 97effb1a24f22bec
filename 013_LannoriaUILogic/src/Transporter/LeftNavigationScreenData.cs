/*
 * Builds the navigation tree shown on the left of the screen as nested TreeData nodes and decides
 * which nodes the user may open. Reading datactrtrLeftNavUiData drives everything. It clears the
 * shared OverriddenEnableFlag and fills a fresh root, either with the list of stored projects in
 * Project mode or with the current project's system, equipment, design and solution pages. It then
 * walks the finished tree with SetTreeState. The Create methods set labels, IDs and provisional
 * Enabled values, while SetTreeState replaces Enabled using the visited-page keys held by
 * Project.Interviewer, the carried-over flag and the Advanced mode.
 */
#region using
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Security.Principal;

using Lannoria.Common.Configuration;
using Lannoria.Diagnostics;


using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device;

using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Project;
using Lannoria.UILogic;
using Lannoria.Project.Persistence;

#endregion using


namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// Serializable transporter holding the left navigation tree. Every builder reads the project
    /// through the Project member from the base class, and SetTreeState reads Project.Interviewer
    /// in every mode, so Project and Params must both be set before the getter is read.
    /// </summary>
    [Serializable]
    public class LeftNavigationScreenData : Lannoria.UILogic.Transporter.Transporter_
    {
        /// <summary>
        /// Supplies the application mode and the user ID and name used to choose project lists, and
        /// receives currentProject when a first project is created. It must be assigned before the
        /// getter is read, because LoadTreeData and SetTreeState both read Params.Mode.
        /// </summary>
        public Parameters Params;

        /// <summary>
        /// One UIData instance is handed back by every read of the getter, and only its treeData is
        /// replaced each time. Callers holding an earlier reference therefore see the newest tree.
        /// </summary>
        public UIData leftNavScreenUiData = new UIData();

        public UIData datactrtrLeftNavUiData
        {
            get
            {
                // A new root is built on every read, so the tree reflects the project as it stands
                // at that moment and nothing is cached between reads.
                TreeData rootNode = new TreeData();
                // The flag must be cleared before loading. CreateParametersNode writes it during
                // LoadTreeData, and SetTreeState then starts from whatever value the last design
                // left.
                OverriddenEnableFlag = false;
                LoadTreeData(rootNode);
                // State is set only after the whole tree exists, because SetTreeState recurses
                // through the children and replaces every Enabled value the builders assigned.
                SetTreeState(rootNode);
                leftNavScreenUiData.treeData = rootNode;
                return leftNavScreenUiData;
            }
            set
            {
                // The assigned value is ignored; writing the property only clears currentDevice.
                currentDevice = null;
            }
        }

        // Need to set the enable flag of a node manually.
        // since we want to enable the solution when one of it's descendents has been enabled.
        private bool OverriddenEnableFlag = false;

        #region Constructor

        /// <summary>
        /// Nothing is initialised here besides the field initialisers; the caller assigns Params
        /// and Project afterwards.
        /// </summary>
        public LeftNavigationScreenData()
        {
        }

        #endregion Constructor

        private void LoadTreeData(TreeData rootNode)
        {
            try
            {
                // Clearing the children keeps a reused root from gaining duplicates; the getter
                // passes a new root, so the list is already empty on that path.
                rootNode.TreeDataList.Clear();
                // Project mode lists the stored projects as children of the root; any other mode
                // shows the tree of the single current project.
                if (Params.Mode == EnumAppMode.Project)
                {
                    LoadProjectInfo(rootNode);
                }
                else
                {
                    LoadTreeInformation(rootNode);
                }
            }
            catch (Exception ex)
            {
                // An exception from either loader is caught and discarded, so the getter goes on
                // to SetTreeState with whatever nodes were added before the failure.
                ex.ToString();
            }
        }

        /// <summary>
        /// Fills the root with one child per stored project. For a non-default user it merges the
        /// projects stored under a fixed sample name with the user's own, sample ones first; the
        /// default user gets its list through LoadProject instead. If the merged list is empty, a
        /// project named Project1 is created, saved under the user name and the list is read again.
        /// </summary>
        private void LoadProjectInfo(TreeData rootNode)
        {
            ArrayList metaData = null;
            int loadedData = 0;

            // The default user has its count forced to 1 so no project is created. An empty UserID
            // also takes this database branch, because it differs from DefaultUser.
            if (Params.UserID != "DefaultUser")
            {
                Lannoria.Project.Persistence.ETFDatabasePersistence temp = new Lannoria.Project.Persistence.ETFDatabasePersistence();
                // metaData starts as the list returned for the fixed sample name, and the user's
                // own projects are appended to that same list.
                metaData = temp.FindAllProjects("SWBST5SampleUser");
                ArrayList userProjects = temp.FindAllProjects(Params.UserName);
                for (int index = 0; index < userProjects.Count; index++)
                {
                    metaData.Add(userProjects[index]);
                }
                loadedData = metaData.Count;
            }
            else
            {
                // Forcing the count to 1 skips the create-first-project block below. metaData
                // stays null on this path, and the default-user branch further down does not read
                // it.
                loadedData = 1;
            }

            // no project found, create and save a first one
            if (loadedData == 0)
            {
                Lannoria.Project.Persistence.ETFDatabasePersistence persistence = new Lannoria.Project.Persistence.ETFDatabasePersistence();
                // The new project is kept in Params.currentProject, so the caller sees it as the
                // current one once the tree is built.
                Params.currentProject = persistence.Create("", "Project1");
                persistence.Save(Params.UserName, Params.currentProject);
                // The list is re-read after saving so the child nodes come from storage and carry
                // the stored NodeIDs.
                metaData = persistence.FindAllProjects(Params.UserName);
                loadedData = metaData.Count;
            }

            rootNode.Name = "Projects";
            // The root has an empty NodeID, so its visited key in SetTreeState is just the Project
            // node type followed by $.
            rootNode.NodeID = string.Empty;
            rootNode.NodeType = EnumCommData.NodeType.Project.ToString();
            rootNode.Enabled = true;

            // An empty UserID leaves the root with no children.
            if (Params.UserID != string.Empty)
            {
                int counter = 0;

                if (!Params.UserID.Equals("DefaultUser"))
                {
                    for (; counter < metaData.Count; counter++)
                    {
                        Lannoria.Project.Persistence.MetaData metaDataObj;
                        // Each entry is cast to MetaData, and a null entry is skipped instead of
                        // adding a blank node.
                        metaDataObj = (Lannoria.Project.Persistence.MetaData)metaData[counter];

                        if (null != metaDataObj)
                        {
                            TreeData treeData = new TreeData();
                            // A project stored without a name is labelled Project 1. The
                            // default-user branch below copies the name unchanged.
                            if (string.Empty != metaDataObj.Name)
                                treeData.Name = metaDataObj.Name;
                            else
                                treeData.Name = "Project 1";
                            
                            treeData.NodeID = metaDataObj.NodeID;
                            treeData.NodeType = EnumCommData.NodeType.Project.ToString();
                            treeData.Enabled = true;
                            
                            rootNode.TreeDataList.Add(treeData);
                        }
                    }
                }
                else //default user mode, Hack to dolocation invariant loading, if there is a new persistence mechanism
                {
                    // For the default user, LoadProject supplies the project list instead of the
                    // database persistence.
                    LoadProject projectLoader = new LoadProject();
                    ArrayList allProjects = projectLoader.GetAllProjectInfo();

                    for (int count = 0; count < allProjects.Count; count++)
                    {
                        Lannoria.Project.Persistence.MetaData metaDataObj;
                        metaDataObj = (Lannoria.Project.Persistence.MetaData)allProjects[count];

                        if (null != metaDataObj)
                        {
                            TreeData treeData = new TreeData();
                            treeData.Name = metaDataObj.Name;
                            treeData.NodeID = metaDataObj.NodeID;
                            treeData.NodeType = EnumCommData.NodeType.Project.ToString();
                            treeData.Enabled = true;

                            rootNode.TreeDataList.Add(treeData);
                        }
                    }
                }
            }
        }

        #region New Presenter

        /// <summary>
        /// Fills the root from the current Project: the project name becomes the label, or Project
        /// 1 when the name is empty, and the project GUID becomes the NodeID. The root gets a
        /// single System child that holds the rest of the tree, and a null Project leaves the root
        /// empty.
        /// </summary>
        internal void LoadTreeInformation(TreeData rootNode)
        {
            /*
             Project.Name can be empty for projects which are new. 
             Initial projects are visited.And they have empty name.
            */
            if (null == Project)
            {
                return;
            }
            if (string.Empty != Project.Name)
                rootNode.Name = Project.Name;
            else
                rootNode.Name = "Project 1";
            // The project GUID string is the NodeID both here and on the System node, so the two
            // visited keys end the same way and differ only by node type.
            rootNode.NodeID = Project.Guid.ToString();
            rootNode.NodeType = EnumCommData.NodeType.Project.ToString();
            rootNode.Enabled = true;

            TreeData trdata = CreateSystemNode();
            rootNode.TreeDataList.Add(trdata);
        }

        #region below are specifically for left tree

        /// <summary>
        /// Builds the System node with children in a fixed order: Servers, External Arrays,
        /// Network, Connection, Schedule, then one node per design in the order Project.Designs
        /// yields them. A project with two designs therefore gives System seven children.
        /// </summary>
        internal TreeData CreateSystemNode()
        {
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.System.ToString();
            trdata.NodeID = Project.Guid.ToString();
            trdata.NodeType = EnumCommData.NodeType.System.ToString();
            trdata.Enabled = true;

            // Server
            TreeData serverNode = CreateServerNode();
            trdata.TreeDataList.Add(serverNode);

            // External Arrays Node
            TreeData extDiskNode = CreateExternalArrayNode();
            trdata.TreeDataList.Add(extDiskNode);

            // Network Node
            TreeData networkNode = CreateNetworkNode();
            trdata.TreeDataList.Add(networkNode);

            // Connection Node
            TreeData connectionNode = this.CreateConnectionNode();
            trdata.TreeDataList.Add(connectionNode);

            // Schedule Summary Node
            TreeData scheduleNode = CreateScheduleSummaryNode();
            trdata.TreeDataList.Add(scheduleNode);

            TreeData designNode;
            // for each design of the project
            foreach (Design design in Project.Designs)
            {
                designNode = CreateDesignNode(design);
                trdata.TreeDataList.Add(designNode);
            }

            return trdata;
        }

        // Server Node
        internal TreeData CreateServerNode()
        {
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Servers.ToString();
            trdata.NodeID = string.Empty;
            trdata.NodeType = EnumCommData.NodeType.Servers.ToString();
            // Servers are collected from the equipment network root. The group is enabled only
            // when at least one exists, although SetTreeState later replaces this value.
            NodeMap servers = Project.GetNodes(EnumNetworkNodeNames.ServerNode, Project.Equipment.Node);

            if (servers.Count > 0)
            {
                // Tree Node
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            // foreach casts each map entry to ServerNode, and each server becomes a computer node
            // with its own disk and HBA children.
            foreach (ServerNode serverNode in servers)
            {
                TreeData c = CreateComputerNode(serverNode);
                trdata.TreeDataList.Add(c);
            }

            return trdata;
        }

        /// <summary>
        /// Builds one server entry keyed by its GUID, with exactly two children: Internal Disks
        /// first, then HBA.
        /// </summary>
        internal TreeData CreateComputerNode(ServerNode comp)
        {
            TreeData trdata = new TreeData();
            trdata.Name = comp.Name;
            trdata.NodeID = comp.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Server.ToString();
            trdata.Enabled = true;

            TreeData internalDiskNode = CreateInternalDiskNode(comp);
            trdata.TreeDataList.Add(internalDiskNode);

            TreeData hbaNode = CreateHBANode(comp);
            trdata.TreeDataList.Add(hbaNode);

            return trdata;
        }

        // InternalDisk Node
        internal TreeData CreateInternalDiskNode(ServerNode comp)
        {
            // The group node uses the server GUID as both NodeID and NodeParentID. Its key is
            // InternalDisks$ plus the server GUID, which stays distinct from the server's own
            // Server$ key.
            TreeData trdata = new TreeData();
            trdata.Name = "Internal Disks";
            trdata.NodeID = comp.GUID.ToString();
            trdata.NodeParentID = comp.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.InternalDisks.ToString();
            trdata.Enabled = false;

            // The group starts disabled and turns on only when the server has at least one
            // internal hard disk.
            if (comp.HardDiskInternal.Count > 0)
            {
                trdata.Enabled = true;
            }

            foreach (HardDiskNode hardDiskNode in comp.HardDiskInternal)
            {
                TreeData c = new TreeData();
                
                c.Name = hardDiskNode.Name;
                
                // As part of side by side storage growth enhancement, display of list of volumes if instead of logical disk, internal storage 

                foreach (VolumeNode volume in hardDiskNode.Volumes)
                {
                    // The label becomes the first volume's name and the loop stops there; a disk
                    // without volumes keeps its own name. For a disk holding volumes C and D, the
                    // entry reads C.
                    c.Name = volume.Name;
                    break;
                }
                // The child keeps the disk GUID as NodeID even when its label shows a volume, so
                // its visited key is InternalDisk$ plus the disk GUID.
                c.NodeID = hardDiskNode.GUID.ToString();
                c.NodeParentID = comp.GUID.ToString();
                c.NodeType = EnumCommData.NodeType.InternalDisk.ToString();
                c.Enabled = true;
                trdata.TreeDataList.Add(c);


            }

            return trdata;
        }

        // HBA Node
        internal TreeData CreateHBANode(ServerNode comp)
        {
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.HBA.ToString();
            trdata.NodeID = comp.GUID.ToString();
            trdata.NodeParentID = comp.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.HBA.ToString();
            // HBA nodes are searched under this server only. The node gets no children and is
            // enabled when the server has one or more.
            NodeMap hbaNodes = Project.GetNodes(EnumNetworkNodeNames.HBANode, comp);

            trdata.Enabled = hbaNodes.Count > 0 ? true : false;

            return trdata;
        }

        // InternalTape Node
        internal TreeData CreateInternalTapeNode(ServerNode comp)
        {
            TreeData trdata = new TreeData();
            trdata.Name = "Internal Tape";
            trdata.NodeID = string.Empty;
            trdata.NodeParentID = comp.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.InternalTape.ToString();
            // Enabled only when the project's system allows internal tape devices and this server
            // has at least one internal tape drive. NodeID is empty, so the visited key is
            // InternalTape$ for every server.
            bool hasNodes = comp.TapeDriveInternal.Count > 0 ? true : false;

            if (Project.System.InternalTapeDevice)
            {
                trdata.Enabled = hasNodes;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        //ExternalArrayNode
        internal TreeData CreateExternalArrayNode()
        {
            // RAID nodes are gathered from the equipment root. The group is enabled only when the
            // system allows external disk arrays and at least one array exists, but the child
            // entries are added in either case.
            NodeMap diskArrayMap = Project.GetNodes(EnumNetworkNodeNames.RAIDNode, this.Project.Equipment.Node);

            TreeData trdata = new TreeData();
            trdata.Name = "External Arrays";
            trdata.NodeID = string.Empty;
            trdata.NodeType = EnumCommData.NodeType.ExternalArrays.ToString();

            bool hasNodes = diskArrayMap.Count > 0 ? true : false;
            if (this.Project.System.ExternalDiskArray)
            {
                trdata.Enabled = hasNodes;
            }
            else
            {
                trdata.Enabled = false;
            }

            foreach (Node node in diskArrayMap)
            {
                // Null map entries are skipped, so each child that is added has a name and a GUID
                // to read.
                if (null != node)
                {
                    TreeData c = new TreeData();
                    c.Name = node.Name;
                    
                    c.NodeID = node.GUID.ToString();
                    
                    c.NodeType = EnumCommData.NodeType.ExternalArray.ToString();
                    if (string.Empty != node.Name || node.Name != null)
                        c.Enabled = true;
                    else
                        c.Enabled = false;

                    trdata.TreeDataList.Add(c);
                }
            }

            return trdata;
        }

        //ExternalTapeNode
        internal TreeData CreateExternalTapesNode()
        {
            // Tape drives, tape libraries and autoloaders all feed one External Tapes group. The
            // group is enabled when the ExternalTapeDevice system flag is set and at least one of
            // the three maps is non-empty.
            NodeMap tapeDevices = Project.GetNodes(EnumNetworkNodeNames.TapeDriveNode, this.Project.Equipment.Node);
            NodeMap tapeLibraries = Project.GetNodes(EnumNetworkNodeNames.AutomationNode, this.Project.Equipment.Node);
            NodeMap tapeRobots = Project.GetNodes(EnumNetworkNodeNames.AutoLoaderNode, this.Project.Equipment.Node);

            TreeData trdata = new TreeData();
            trdata.Name = "External Tapes";
            trdata.NodeID = string.Empty;
            trdata.NodeType = EnumCommData.NodeType.ExternalTapes.ToString();
            bool hasNodes = false;
            if (tapeDevices.Count > 0 || tapeLibraries.Count > 0 || tapeRobots.Count > 0)
            {
                hasNodes = true;
            }
            if (this.Project.System.ExternalTapeDevice)
            {
                trdata.Enabled = hasNodes;
            }
            else
            {
                trdata.Enabled = false;
            }

            // Children are added drives first, then libraries, then autoloaders. Every one is
            // typed ExternalTape, so their keys differ only by GUID.
            foreach (Node node in tapeDevices)
            {
                TreeData c = new TreeData();
                c.Name = node.Name;
                c.NodeID = node.GUID.ToString();
                c.NodeType = EnumCommData.NodeType.ExternalTape.ToString();
                if (string.Empty != node.Name || node.Name != null)
                    c.Enabled = true;
                else
                    c.Enabled = false;

                trdata.TreeDataList.Add(c);
            }

            foreach (Node node in tapeLibraries)
            {
                TreeData c = new TreeData();
                c.Name = node.Name;
                c.NodeID = node.GUID.ToString();
                c.NodeType = EnumCommData.NodeType.ExternalTape.ToString();
                if (string.Empty != node.Name || node.Name != null)
                    c.Enabled = true;
                else
                    c.Enabled = false;

                trdata.TreeDataList.Add(c);
            }

            foreach (Node node in tapeRobots)
            {
                TreeData c = new TreeData();
                c.Name = node.Name;
                c.NodeID = node.GUID.ToString();
                c.NodeType = EnumCommData.NodeType.ExternalTape.ToString();
                if (string.Empty != node.Name || node.Name != null)
                    c.Enabled = true;
                else
                    c.Enabled = false;

                trdata.TreeDataList.Add(c);
            }

            return trdata;
        }

        // Network Node
        internal TreeData CreateNetworkNode()
        {
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Network.ToString();
            trdata.NodeID = string.Empty;
            trdata.NodeType = EnumCommData.NodeType.Network.ToString();

            bool hasNodes = false;

            // Only the counts matter here and no children are added. The group is enabled when the
            // NetworkComponent flag is set and a switch or network node exists.
            NodeMap switchGigE = this.Project.GetNodes(EnumNetworkNodeNames.SwitchNode, this.Project.Equipment.Node);
            NodeMap switchNonBlock = this.Project.GetNodes(EnumNetworkNodeNames.SwitchNode, this.Project.Equipment.Node);
            NodeMap switch10Base = this.Project.GetNodes(EnumNetworkNodeNames.SwitchNode, this.Project.Equipment.Node);
            NodeMap shared = this.Project.GetNodes(EnumNetworkNodeNames.NetworkNode, this.Project.Equipment.Node);
            if (switchGigE.Count > 0 || switchNonBlock.Count > 0 || switch10Base.Count > 0 || shared.Count > 0)
            {
                hasNodes = true;
            }
            if (this.Project.System.NetworkComponent)
            {
                trdata.Enabled = hasNodes;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        internal TreeData CreateConnectionNode()
        {
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Connection.ToString();
            trdata.NodeID = string.Empty;
            trdata.NodeType = EnumCommData.NodeType.Connection.ToString();

            // The Connection node depends only on the ManualTapeConnection system flag and not on
            // any equipment.
            if (this.Project.System.ManualTapeConnection)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // Schedule Summary Node
        internal TreeData CreateScheduleSummaryNode()
        {
            TreeData trdata = new TreeData();
            trdata.Name = "Schedule";
            trdata.NodeID = string.Empty;
            trdata.NodeType = EnumCommData.NodeType.ScheduleSummary.ToString();

            //R3.0: show schedule nodes based on host jobs being present
            bool hasNodes = false;
            // Counts the jobs of every ISV entry across all servers. For two servers whose ISV
            // entries hold 3 and 0 jobs, the total is 3, so the node is enabled when
            // AutoscheduleCalculation is on.
            int totalHostJobs = 0;
            Lannoria.Network.Network eqpNetwork = this.Project.Equipment;
            NodeMap servers = this.Project.GetNodes(EnumNetworkNodeNames.ServerNode,
                                                              eqpNetwork.Node);
            foreach (ServerNode server in servers)
            {
                // The cast to ComputerNode gives access to the server's ISV list.
                ComputerNode comp = (ComputerNode)server;
                foreach (ISVNode isvNode in comp.ISV)
                {
                    totalHostJobs += isvNode.Jobs.Count;
                }
            }

            hasNodes = (totalHostJobs > 0) ? true : false;
            trdata.Enabled = this.Project.System.AutoscheduleCalculation ? hasNodes : false;

            { // scope to allow duplicate variables

                // create a child node
                TreeData child1 = new TreeData();
                // Create and Assign are always added, in that order, with empty NodeIDs, so their
                // visited keys are CreateSchedule$ and AssignSchedule$.
                child1.Name = "Create";
                child1.NodeID = string.Empty;
                child1.NodeType = EnumCommData.NodeType.CreateSchedule.ToString();
                child1.Enabled = true;
                trdata.TreeDataList.Add(child1);
                { // scope to allow for duplicate variables

                    // create a child node
                    TreeData child2 = new TreeData();
                    child2.Name = "Assign";
                    child2.NodeID = string.Empty;
                    child2.NodeType = EnumCommData.NodeType.AssignSchedule.ToString();
                    child2.Enabled = true;
                    trdata.TreeDataList.Add(child2);

                    // This return inside the inner scope is the method's only exit.
                    return trdata;
                }
            }
        }

        internal TreeData CreateDesignNode(Design design)
        {
            TreeData trdata = new TreeData();
            // An empty or null description is replaced on the Design object itself with Design
            // plus the current design count. With three designs, any unnamed one is labelled
            // Design 3, and the new description stays on the design after the tree is built.
            if (string.Empty == design.Description || design.Description == null)
                design.Description = "Design " + Project.Designs.Count.ToString();
            trdata.Name = design.Description;
            // The NodeID is design.Name while the label shows the description, so changing the
            // description does not change any visited key of the design or its children.
            trdata.NodeID = design.Name;
            trdata.NodeType = EnumCommData.NodeType.Design.ToString();

            // The design's children follow in a fixed order: Parameters, Preferences, then
            // Solution Sets.
            trdata.Enabled = true;

            // Parameter node
            TreeData paramsNode = CreateParametersNode(design);
            trdata.TreeDataList.Add(paramsNode);

            // Preferences node
            TreeData prefNode = CretaePreferenceNode(design);
            trdata.TreeDataList.Add(prefNode);

            // Solutions node
            TreeData sSetNode = CreateSolutionSetsNode(design);
            trdata.TreeDataList.Add(sSetNode);

            return trdata;
        }

        internal TreeData CreateParametersNode(Design dsgn)
        {
            TreeData trdata = new TreeData();

            // Besides building the node, this writes the shared OverriddenEnableFlag. The flag is
            // true when this design's Parameters page is in the visited list or the design has
            // solutions, and each design overwrites it, so the last design built decides the value
            // SetTreeState starts with.
            trdata.Name = EnumCommData.NodeType.Parameters.ToString();
            trdata.NodeParentID = dsgn.Name;
            trdata.NodeID = dsgn.Name;
            trdata.NodeType = EnumCommData.NodeType.Parameters.ToString();
            trdata.Enabled = true;

            string str = "$";
            // The key matches the one SetTreeState builds, for example Parameters$ followed by the
            // design name.
            string activePage = trdata.NodeType + str + trdata.NodeID;

            OverriddenEnableFlag = Project.Interviewer.VisitedUIPages.Contains(activePage);

            if (dsgn.Solutions.Count > 0)
                OverriddenEnableFlag = true;
            
            return trdata;
        }

        /// <summary>
        /// Builds the Preferences entry of a design. NodeID and NodeParentID are both the design
        /// name, so its key is Preferences$ plus that name.
        /// </summary>
        internal TreeData CretaePreferenceNode(Design dsgn)
        {
            TreeData trdata = new TreeData();

            trdata.Name = EnumCommData.NodeType.Preferences.ToString();
            trdata.NodeParentID = dsgn.Name;
            trdata.NodeID = dsgn.Name;
            trdata.NodeType = EnumCommData.NodeType.Preferences.ToString();
            trdata.Enabled = true;

            return trdata;
        }

        /// <summary>
        /// Builds the Solution Sets group, enabled when the design has any solutions, and one
        /// subtree per solution. The same solutionsEnabled value goes to every solution and page,
        /// so when any solution exists they all start enabled.
        /// </summary>
        internal TreeData CreateSolutionSetsNode(Design dsgn)
        {
            TreeData trdata = new TreeData();
            trdata.Name = "Solution Sets";
            trdata.NodeParentID = dsgn.Name;
            trdata.NodeID = dsgn.Name;
            trdata.NodeType = EnumCommData.NodeType.SolutionSets.ToString();

            bool solutionsEnabled = false;
            if (dsgn.Solutions.Count > 0)
            {
                trdata.Enabled = true;
                solutionsEnabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            // for each Solution of the Design
            foreach (Solution solution in dsgn.Solutions)
            {
                // Each solution gets its pages in a fixed order: Summary, BOM, Visio, Excel,
                // Schedule, Audit, Bottleneck, Customize, Proposal. All of them share the solution
                // GUID as NodeID, so they differ only by NodeType in the visited key.
                TreeData treeData = CreateSolutionNode(solutionsEnabled, solution, dsgn);
                trdata.TreeDataList.Add(treeData);

                TreeData summaryTree = CreateSummaryNode(solutionsEnabled, solution, dsgn);
                treeData.TreeDataList.Add(summaryTree);

                TreeData bomTree = CreateBOMNode(solutionsEnabled, solution, dsgn);
                treeData.TreeDataList.Add(bomTree);

                TreeData visioTree = CreateVisioNode(solutionsEnabled, solution, dsgn);
                treeData.TreeDataList.Add(visioTree);

                TreeData excelTree = CreateExcelNode(solutionsEnabled, solution, dsgn);
                treeData.TreeDataList.Add(excelTree);

                treeData.TreeDataList.Add(CreateScheduleViewNode(solutionsEnabled, solution, dsgn));
                treeData.TreeDataList.Add(CreateScheduleAuditNode(solutionsEnabled, solution, dsgn));
                treeData.TreeDataList.Add(CreateBottleneckNode(solutionsEnabled, solution, dsgn));


                TreeData customizeTree = CreateCustomizeNode(solutionsEnabled, solution, dsgn);
                treeData.TreeDataList.Add(customizeTree);

                TreeData proposalTree = CreateProposalNode(solutionsEnabled, solution, dsgn);
                treeData.TreeDataList.Add(proposalTree);
            }

            return trdata;
        }

        // Solution Node
        internal TreeData CreateSolutionNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Solution entry keyed by the solution GUID with the design name as parent; Enabled
            // copies the passed flag.
            TreeData trdata = new TreeData();
            trdata.Name = solution.Name;
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Solution.ToString();


            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // Summary
        internal TreeData CreateSummaryNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Summary page of a solution with the design name as parent, so its key is Summary$
            // plus the solution GUID.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Summary.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Summary.ToString();

            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // Bill Of Materials Node
        internal TreeData CreateBOMNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Bill of materials page with the label and NodeType both BOM; its Enabled copies the
            // passed flag.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.BOM.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.BOM.ToString();
            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // Visio Diagram Node
        internal TreeData CreateVisioNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Visio page with the label and NodeType both Visio; its key is Visio$ plus the
            // solution GUID.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Visio.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Visio.ToString();

            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // Excel Summary Node
        internal TreeData CreateExcelNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Excel page built like its siblings; its key is Excel$ plus the solution GUID.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Excel.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Excel.ToString();

            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // ScheduleView Node
        internal TreeData CreateScheduleViewNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // The label is Schedule but the NodeType is ScheduleView, so the visited key is
            // ScheduleView$ plus the GUID; the label plays no part in the key.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Schedule.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.ScheduleView.ToString();

            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // ScheduleAudit Node
        internal TreeData CreateScheduleAuditNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Label and NodeType are both Audit, so this page's key is Audit$ plus the solution
            // GUID.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Audit.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Audit.ToString();

            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // BottleNeck Node
        internal TreeData CreateBottleneckNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Bottleneck page; like the others, it has no children and its Enabled copies the
            // passed flag.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Bottleneck.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Bottleneck.ToString();

            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // Customize Node
        internal TreeData CreateCustomizeNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Customize page whose key is Customize$ plus the solution GUID.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Customize.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Customize.ToString();
            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        // Proposal Node
        internal TreeData CreateProposalNode(bool bSolutionEnabled, Solution solution, Design design)
        {
            // Proposal page, the last child added to each solution node.
            TreeData trdata = new TreeData();
            trdata.Name = EnumCommData.NodeType.Proposal.ToString();
            trdata.NodeParentID = design.Name;
            trdata.NodeID = solution.GUID.ToString();
            trdata.NodeType = EnumCommData.NodeType.Proposal.ToString();

            if (bSolutionEnabled)
            {
                trdata.Enabled = true;
            }
            else
            {
                trdata.Enabled = false;
            }

            return trdata;
        }

        #endregion below are specifically for left tree

        #endregion New Presenter

        /// <summary>
        /// Traverse the tree and set a Node to the state
        ///  "active node" or "visited node" or "unvisited node"
        /// </summary>
        /// <param name="Tree">Reference to the Root Tree Node</param>
        public void SetTreeState(TreeData Tree)
        {
            //TSK-2..1: Add a new type of node InternalDiskNode which is identifed by parentNodeType ($)
            //
            // We want the visited flag for the screen can be in the form of
            // InternalDisk$(a-b-c) and in the same time don't forget the plain
            // (a-b-c).
            string str = "$";
            // The key is NodeType, then $, then NodeID. A BOM page of a solution gives BOM$
            // followed by that solution's GUID, and a node with an empty NodeID, such as Schedule,
            // gives ScheduleSummary$.
            string activePage = Tree.NodeType + str + Tree.NodeID;
            Trace.WriteLine(" Screen ID from Tree : " + activePage);
            // The Enabled value set by the builders is discarded here and replaced by whether this
            // key is in the visited pages list.
            Tree.Enabled = Project.Interviewer.VisitedUIPages.Contains(activePage);
            // TSK 302
            // Instead of using NodeID of NodeType Solution, we are going to use the Visited UI Pages
            if (Tree.NodeType.Equals(EnumCommData.NodeType.Solution.ToString()))
            {
                // Reaching any Solution node sets the flag, and nothing in the walk clears it. The
                // Solution node and every node visited after it in this parent-first walk are
                // therefore enabled.
                OverriddenEnableFlag = true;
            }

            // The OR keeps a visited node enabled; the flag can only add enablement and never
            // takes it away.
            Tree.Enabled |= OverriddenEnableFlag;

            // When the key matches the active page, the static TreeData.ActiveNodeName and
            // ActiveNodeID record this node. If no node matches, they keep the values they already
            // held.
            if (activePage.Equals(Project.Interviewer.ActiveUIPage))
            {
                TreeData.ActiveNodeName = Tree.NodeType;
                TreeData.ActiveNodeID = Tree.NodeID;
            }
            // Advanced mode enables every node regardless of visits or the flag. It is applied
            // last, so it overrides both.
            if (Params.Mode == EnumAppMode.Advanced)
            {
                // user is in the advanced mode
                Tree.Enabled = true;
            }
            
            // Children are handled after their parent in list order, which is what carries the
            // flag set at a Solution node down to its pages.
            foreach (TreeData trData in Tree.TreeDataList)
            {
                SetTreeState(trData);
            }
        }

        /// <summary>
        /// Returns the .xml files directly inside the SWBST Project Files folder under the Personal
        /// special folder of the running process; the search does not go into subfolders.
        /// </summary>
        private FileInfo[] getProjectData()
        {
            // Create a a directory info object
            // reason for this is that we can't get the available
            // xml files within folder that have a different user name
            // then the user currently logged in to the application.
            // i.e. user may now login and our project is located within their 
            // profile 

            string UserName = WindowsIdentity.GetCurrent().Name;
            // Keeps only the part after the last backslash, so DOMAIN\name becomes name. With no
            // backslash, LastIndexOf returns -1 and the whole name is kept.
            UserName = UserName.Substring(UserName.LastIndexOf('\\') + 1);
            
            // set the directory to the COMMON ALL LOCATION            
            UserName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SWBST Project Files") + System.IO.Path.DirectorySeparatorChar;
            
            // Create new directory info object
            DirectoryInfo projectPath = new DirectoryInfo(UserName);

            // DirectoryInfo.GetFiles throws when the folder does not exist, so callers must handle
            // a missing project folder.
            FileInfo[] fiArray = projectPath.GetFiles(@"*.xml");

            return fiArray;
        }

    }
}
