/*
 * Picks the next screen of a multi-page wizard for each user request. The caller passes a
 * Parameters object that names the current screen and the operation performed. CreateObject sends
 * it to a handler for that screen, which exits the current screen, adjusts Params.NodeID and
 * Params.ParentNodeid, and then enters, refreshes or re-enters the next screen. One factory per
 * user ID is kept in a shared table, and getInstance swaps in the latest Parameters on every call,
 * so getInstance must run before CreateObject. A per-request flag chooses between walking every
 * server, disk, adapter, array and design page in turn and a shorter path through summary screens
 * driven by the project's system options. Helper methods save and load the project, run the
 * calculation engine on a worker thread, build bills of material, export to Visio and Excel, and
 * find the previous or next item in ordered node lists.
 */
using System;
using System.Collections;
using System.Threading;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Lannoria.Common.Configuration;
using Lannoria.Common.Geography;
using Lannoria.Common.Profile;
using Lannoria.Diagnostics;
using Lannoria.Collection;
using Lannoria.Common.Collection;
using Lannoria.Engine;
using Lannoria.Project;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Product.Definition.HostBusAdapter;
using Lannoria.Report.UnderConstruction;

namespace Lannoria.UILogic.StateMachine.Factories
{
    #region ScreenFactory class

    //
    // ScreeenFactory class
    //
    public partial class ScreenFactory
    {
        #region Member variables

        //
        // Ordered by pages visitation
        //
        private enum SystemOptions : int
        {
            /// <summary>
            /// MoveToNextScreen and MoveToPreviousScreen compare these values with &lt; and &gt;,
            /// so the numeric order (Pre 0 through None 6) decides which sections count as ahead of
            /// or behind the current one; inserting or reordering members changes the routing.
            /// </summary>
            Pre = 0,
            ExternalArray,
            InternalTapeDevice,
            ExternalTape,
            Network,
            AutoSchedule,
            None,
        };

        //
        // Hashtable to maintain the state objects mapped
        // to the user id of the requesting client.
        //
        private static Hashtable ObjectMap       = new Hashtable();
        /// <summary>
        /// The current request's parameters, replaced by getInstance on every call; the handlers
        /// read and write NodeID, ParentNodeid and currentProject through it, and the same object
        /// is passed to each screen's getInstance.
        /// </summary>
        private Parameters       Params;
        /// <summary>
        /// The message shown after a failed save, engine run or validation; CreateObject clears it
        /// at the start of every request, and SaveProject, ExecuteEngine and the network and
        /// connection handlers set it.
        /// </summary>
        private string           strErrorMessage;
        /// <summary>
        /// True when each item page is to be visited in turn instead of going through summaries;
        /// CreateObject recomputes it on every request, so a value holds only for the request that
        /// set it.
        /// </summary>
        private bool             bVisitAllPages  = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so instances come only from getInstance, which keeps one per user ID.
        /// </summary>
        private ScreenFactory()
        {
            // NOP
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Returns the factory kept for Params.UserID, creating it on first use, and binds it to
        /// this request's Params. It also makes sure the project has an equipment topology node,
        /// because the server, array and disk lookups below dereference Equipment.Node directly.
        /// Two requests with the same user ID share one instance, so the later call's Params
        /// replaces the earlier one.
        /// </summary>
        public static ScreenFactory getInstance(Parameters Params)
        {
            //
            // Check if the instance supporting the client already exists
            //
            if( ObjectMap.Contains(Params.UserID) == false)
            {
                // Keyed by user ID; the first request with a new ID adds the entry.
                ObjectMap.Add(Params.UserID, new ScreenFactory());
            }

            //
            // Add Equipment Node if it doesn't already exists
            //
            if( Params.currentProject.Equipment.Node == null)
            {
                // Created with the name "Equipment" when missing, so later code can walk
                // Equipment.Node.Servers and RAIDs without meeting a null node.
                Params.currentProject.Equipment.Node = new TopologyNode("Equipment");
            }

            // Params is assigned on every call, not only at creation, so the shared instance
            // always works on the project and navigation state of the latest request.
            ScreenFactory sf = ((ScreenFactory)ObjectMap[Params.UserID]);
            sf.Params = Params;

            return sf;
        }

        /// <summary>
        /// Works out the next screen from Params.CurrentScreen and Params.Operation and returns the
        /// screen object the handler chose, usually after entering or refreshing it. A screen
        /// missing from the switch, or an operation that its handler does not list, yields null.
        /// </summary>
        public Screens.UIScreen CreateObject()
        {
            Screens.UIScreen      NextScreen = null;

            // Assume no errors  at 1st
            strErrorMessage = string.Empty;

            // Every item page is walked in Advanced mode or once any design holds solutions;
            // otherwise the shorter summary path is used. Example: a non-advanced project with one
            // design and zero solutions gets false, so Next on the system page can open a blank
            // server page when there are no servers yet.
            if(EnumAppMode.Advanced == Params.Mode || IsSolutionsPresent() == true)
            {
                bVisitAllPages = true;
            }
            else
            {
                bVisitAllPages = false;
            }

            // Dispatches on the screen the request came from; each handler then switches on
            // Params.Operation.
            switch(Params.CurrentScreen)
            {
                case EnumScreens.SplashScreen:
                    NextScreen = GetNextScreenFromSplashScreen();
                    break;

                case EnumScreens.ManageProjectScreen:
                    NextScreen = GetNextScreenFromManageProjectScreen();
                    break;

                case EnumScreens.ProjectSummaryScreen:
                    NextScreen = GetNextScreenFromProjectSummaryScreen();
                    break;

                case EnumScreens.ProjectScreen :
                    NextScreen = GetNextScreenFromProjectScreen();
                    break;

                case EnumScreens.SystemScreen :
                    NextScreen = GetNextScreenFromSystemScreen();
                    break;

                case EnumScreens.ServerSummaryScreen :
                    NextScreen = GetNextScreenFromServerSummaryScreen();
                    break;
                
                case EnumScreens.ServerScreen:
                    NextScreen = GetNextScreenFromServerScreen();
                    break;

                case EnumScreens.InternalDiskSummaryScreen:
                    NextScreen = GetNextScreenFromInternalDiskSummaryScreen();
                    break;

                case EnumScreens.InternalDiskDetailScreen:
                    NextScreen = GetNextScreenFromInternalDiskDetailsScreen();
                    break;

                case EnumScreens.HBAScreen:
                    NextScreen = GetNextScreenFromHBAScreen();
                    break;

                case EnumScreens.InternalTapeScreen:
                    NextScreen = GetNextScreenFromInternalTapeScreen();
                    break;

                case EnumScreens.ExternalArraySummaryScreen:
                    NextScreen = GetNextScreenFromExternalArraySummaryScreen();
                    break;

                case EnumScreens.ExternalArrayScreen:
                    NextScreen = GetNextScreenFromExternalArrayScreen();
                    break;

                case EnumScreens.ExternalTapeSummaryScreen:
                    NextScreen = GetNextScreenFromExternalTapeSummaryScreen();
                    break;

                case EnumScreens.ExternalTapeScreen:
                    NextScreen = GetNextScreenFromExternalTapeScreen();
                    break;

                case EnumScreens.NetworkScreen :
                    NextScreen = GetNextScreenFromNetworkScreen();
                    break;

                case EnumScreens.ConnectionScreen :
                    NextScreen = GetNextScreenFromConnectionScreen();
                    break;

                case EnumScreens.ScheduleSummaryScreen :
                    NextScreen = GetNextScreenFromScheduleSummaryScreen();
                    break;

                case EnumScreens.ScheduleScreen :
                    NextScreen = GetNextScreenFromScheduleScreen();
                    break;

                case EnumScreens.AssignScheduleScreen :
                    NextScreen = GetNextScreenFromAssignScheduleScreen();
                    break;

                case EnumScreens.DesignScreen :
                    NextScreen = GetNextScreenFromDesignScreen();
                    break;

                case EnumScreens.ParameterScreen :
                    NextScreen = GetNextScreenFromParameterScreen();
                    break;

                case EnumScreens.PreferenceScreen :
                    NextScreen = GetNextScreenFromPreferenceScreen();
                    break;

                case EnumScreens.SolutionSummaryScreen :
                    NextScreen = GetNextScreenFromSolutionSummaryScreen();
                    break;

                case EnumScreens.SolutionScreen :
                    NextScreen = GetNextScreenFromSolutionScreen();
                    break;

                case EnumScreens.SummaryScreen :
                    NextScreen = GetNextScreenFromSummaryScreen();
                    break;

                case EnumScreens.BomScreen :
                    NextScreen = GetNextScreenFromBOMScreen();
                    break;

                case EnumScreens.VisioScreen :
                    NextScreen = GetNextScreenFromVisioScreen();
                    break;

                case EnumScreens.ExcelScreen :
                    NextScreen = GetNextScreenFromExcelScreen();
                    break;

                case EnumScreens.ScheduleViewScreen :
                    NextScreen = GetNextScreenFromScheduleViewScreen();
                    break;

                case EnumScreens.AuditScreen :
                    NextScreen = GetNextScreenFromAuditScreen();
                    break;

                case EnumScreens.BottleneckScreen :
                    NextScreen = GetNextScreenFromBottleneckScreen();
                    break;

                case EnumScreens.CustomizeScreen :
                    NextScreen = GetNextScreenFromCustomizeScreen();
                    break;

                case EnumScreens.ProposalScreen :
                    NextScreen = GetNextScreenFromProposalScreen();
                    break;
            }
            return NextScreen;
        }
        #endregion

        #region Private functions
        /// <summary>
        /// From the splash screen, Next or Start Sizing opens the project summary; any other
        /// operation returns null.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromSplashScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT :		// go to next screen
                case EnumOperations.OPR_STARTSIZING:	// start screen sizing mode
                {
                    NextScreen = Screens.ProjectSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
                }
            }
            return NextScreen;
        }

        /// <summary>
        /// Each listed operation on the project management page exits that page and refreshes it,
        /// except New, which goes to the project page.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromManageProjectScreen()
        {
            Screens.UIScreen NextScreen = null;

            switch(Params.Operation)
            {
                case EnumOperations.OPR_MANAGEPROJECT:
                    Screens.ManageProjectScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ManageProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_NEW:
                    Screens.ManageProjectScreen.getInstance(Params).ExitScreen();
                    // As with the other New operations in this class, an empty NodeID makes the
                    // next page open with no item selected.
                    Params.NodeID = string.Empty;
                    NextScreen = Screens.ProjectScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_EDIT:
                    Screens.ManageProjectScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ManageProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_COPY:
                    Screens.ManageProjectScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ManageProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_DELETE:
                    Screens.ManageProjectScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ManageProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.ManageProjectScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ManageProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Interviewer goes to the system page, Advanced straight to the server summary, Manage
        /// Project to project management, and Clicked or Refresh re-enter the summary; anything
        /// else returns null.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromProjectSummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_INTERVIEWER :	// go to system Screen
                    Screens.ProjectSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SystemScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_ADVANCED :	// go to server Screen
                    Screens.ProjectSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_MANAGEPROJECT :	// go to Manage Project Screen
                    Screens.ProjectSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ManageProjectScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                // Exiting a screen and then entering the same screen reloads it with the current
                // Params; most Clicked cases in this class use the same pairing.
                case EnumOperations.OPR_CLICKED :
                case EnumOperations.OPR_REFRESH:
                    Screens.ProjectSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ProjectSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                default:
                    break;
            }

            return NextScreen;
        }

        /// <summary>
        /// New, Copy and Delete only refresh the project page. Next goes to the system page, Select
        /// to project management, Clicked loads the project named by NodeID and re-enters the page,
        /// and Save persists the project. Back, Edit and Refresh are listed but return null.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromProjectScreen()
        {
            Screens.UIScreen NextScreen = null;

            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEW :	// Refresh the screen
                    NextScreen = Screens.ProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
			
                case EnumOperations.OPR_NEXT :	// go to next screen
                    Screens.ProjectScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SystemScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_COPY :	// refresh screen with new Project Name
                    NextScreen = Screens.ProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_DELETE :	// refresh screen
                    NextScreen = Screens.ProjectScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED :	// refresh screen
                    Screens.ProjectScreen.getInstance(Params).ExitScreen();
                    // A "DefaultUser" ID loads through the LoadProject type; any other ID goes
                    // through the LoadProject method below, which reads from database persistence.
                    // In both paths a null result leaves currentProject unchanged.
                    if(Params.UserID.Equals("DefaultUser") == true)
                    {
                        // This names the LoadProject type, not the method of the same name in this
                        // class; the project is looked up by NodeID.
                        LoadProject lp = new LoadProject();
                        Project.Project pj = lp.GetProject(Params.NodeID);
                        if(pj != null)
                        {
                            Params.currentProject = pj;
                        }
                    }
                    else
                    {
                        LoadProject();
                    }
                    NextScreen = Screens.ProjectScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SELECT : // go to ManageProject Screen
                    Screens.ProjectScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ManageProjectScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                // The error is shown when SaveProject fails.
                case EnumOperations.OPR_SAVE :	// save Project info
                    {
                        // bErrorFlag holds SaveProject's success result, so false means the save
                        // failed. A "DefaultUser" user name always gives false with
                        // strErrorMessage still empty from CreateObject, so an empty message is
                        // set.
                        bool bErrorFlag = SaveProject();
                        NextScreen = Screens.ProjectScreen.getInstance(Params);
                        NextScreen.RefreshScreen();
                        if(bErrorFlag == false)
                        {
                            NextScreen.SetErrorMessage(strErrorMessage);
                        }
                        break;
                    }
                 case EnumOperations.OPR_BACK :
                     break;

                case EnumOperations.OPR_EDIT :
                     break;

                case EnumOperations.OPR_REFRESH :
                     break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the system options page: Next enters the server section, Back returns to the
        /// project page, and Clicked reloads this page.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromSystemScreen()
        {
            Screens.UIScreen NextScreen = null;
            NodeMap netNodeMap;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT: // go to next screen
                    Screens.SystemScreen.getInstance(Params).ExitScreen();
                    // In the full walk the server summary always follows; otherwise it follows
                    // only if the project already has servers, and without any servers a blank
                    // server page opens so the first one can be entered.
                    if (true == bVisitAllPages)
                    {
                        NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // GetNodes collects the ServerNode entries found under the equipment node;
                        // only their count is used here.
                        netNodeMap = Params.currentProject.GetNodes(EnumNetworkNodeNames.ServerNode, Params.currentProject.Equipment.Node);
                        if (netNodeMap.Count > 0)
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            Params.NodeID = string.Empty;
                            NextScreen = Screens.ServerScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;

                case EnumOperations.OPR_BACK:// back to ProjectScreen
                    Screens.SystemScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ProjectScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.SystemScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SystemScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the server summary page, which starts the per-server pages in the full walk and
        /// hands over to the optional sections in the summary path.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromServerSummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:		// go to next screen
                    Screens.ServerSummaryScreen.getInstance(Params).ExitScreen();
                    if (true == bVisitAllPages)
                    {
                        // Selects the first server in Equipment.Node.Servers; the loop breaks
                        // after one item, and with no servers NodeID keeps its previous value.
                        foreach (ServerNode node in Params.currentProject.Equipment.Node.Servers)
                        {
                            Params.NodeID = node.GUID.ToString();
                            break;
                        }
                        NextScreen = Screens.ServerScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Pre is the lowest SystemOptions value, so MoveToNextScreen may pick any
                        // later section: external arrays, network, connection, schedules or
                        // parameters, depending on the project's system options.
                        NextScreen = MoveToNextScreen(SystemOptions.Pre);
                    }
                    break;

                case EnumOperations.OPR_BACK:		// back to SystemScreen
                    Screens.ServerSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SystemScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_NEW:		// go to ServerScreen
                    Screens.ServerSummaryScreen.getInstance(Params).ExitScreen();
                    // Clearing NodeID opens the server page for a new server.
                    Params.NodeID = string.Empty;
                    NextScreen = Screens.ServerScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_COPY:
                    NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_DELETE:
                    NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED:	// clicked on SAVEAS or IMPORT options ,
                    Screens.ServerSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SAVE:		// save
                    // Save only sets the error on failure and returns the summary without entering
                    // or refreshing it; all the summary pages here do the same, except the
                    // external tape summary, which also refreshes.
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                    if(SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;

		        case EnumOperations.OPR_EDIT:
                    break;

            }
            return NextScreen;
        }

        /// <summary>
        /// Handles one server's page; Next moves into that server's internal disks, and Back
        /// returns to the previous server or to the summary.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromServerScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:		// go to next screen
                    
                    Screens.UIScreen currentScreen = Screens.ServerScreen.getInstance(Params);
                    currentScreen.ExitScreen();
                    // Records the server just edited as the parent, so the disk and adapter pages
                    // that follow work on that server; they read ParentNodeid to find it.
                    Params.ParentNodeid = Params.NodeID;

                    if (true == bVisitAllPages)
                    {
                        NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // The disk summary's Count chooses between its list and a blank disk page
                        // with NodeID cleared.
                        if (Screens.InternalDiskSummaryScreen.getInstance(Params).Count > 0)
                        {
                            NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            Params.NodeID = string.Empty;
                            NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;
                case EnumOperations.OPR_BACK:		// back to ServerSummaryScreen
                    if (true == bVisitAllPages)
                    {
                        Screens.ServerScreen.getInstance(Params).ExitScreen();
                        // GetPreviousServer reads NodeID, so it runs before NodeID is cleared. The
                        // full walk goes back to the adapter page of the previous server, or to
                        // the server summary from the first server. Example: on B's page, with
                        // servers A, B and C, ParentNodeid becomes A and the HBA page opens.
                        Params.ParentNodeid = GetPreviousServer(Params.NodeID);
                        Params.NodeID = string.Empty;
                        if (Params.ParentNodeid.Equals(string.Empty))
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            NextScreen = Screens.HBAScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Back returns to the server summary if servers
                        // exist, or to the system page when the project has none.
                        Params.NodeID = string.Empty;
                        Screens.ServerScreen.getInstance(Params).ExitScreen();
                        NodeMap nodMap = Params.currentProject.GetNodes(EnumNetworkNodeNames.ServerNode, Params.currentProject.Equipment.Node);
                        if (nodMap.Count > 0)
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            NextScreen = Screens.SystemScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.ServerScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ServerScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_REFRESH:
                    NextScreen = Screens.ServerScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the internal disk list of the server in ParentNodeid.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromInternalDiskSummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:	// go to next screen
                    Screens.InternalDiskSummaryScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        // In the full walk NodeID ends as the parent server's first internal disk.
                        // With disks D1 and D2, GetNextVolume with an empty volume ID gives D2,
                        // and the loop then overwrites it with D1. With no disks both give empty,
                        // so a blank disk page opens.
                        Params.NodeID = GetNextVolume(Params.ParentNodeid, string.Empty);
                        // Requires ParentNodeid to hold GUID text, as the server page's Next sets
                        // it; otherwise the Guid constructor throws.
                        ServerNode node = Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)];
                        foreach (HardDiskNode hdd in node.HardDiskInternal)
                        {
                            Params.NodeID = hdd.GUID.ToString();
                            break;
                        }
                        NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk the adapter page follows the disk summary
                        // directly.
                        NextScreen = Screens.HBAScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    break;

                // Both branches return to the parent server's page, with NodeID set back to
                // ParentNodeid so that server is shown.
                case EnumOperations.OPR_BACK:		// back to ServerScreen
                    Screens.InternalDiskSummaryScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        Params.NodeID = Params.ParentNodeid;
                        NextScreen = Screens.ServerScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        Params.NodeID = Params.ParentNodeid;
                        NextScreen = Screens.ServerScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_NEW:		// go to InternalDiskDetailsScreen
                    Screens.InternalDiskSummaryScreen.getInstance(Params).ExitScreen();
                    Params.NodeID = string.Empty;
                    NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_COPY:
                    NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_DELETE:
                    NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED:	// Clicked on SAVEAS/IMPORT options,
                    Screens.InternalDiskSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SAVE:		// save project infor
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                    if(SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;
		
                case EnumOperations.OPR_EDIT:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles one internal disk's page; in the full walk Next and Back step through the parent
        /// server's disks one at a time.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromInternalDiskDetailsScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:		// go to next screen
                    Screens.InternalDiskDetailsScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        // Steps to the parent server's next internal disk, and after the last disk
                        // the adapter page follows. Example: with disks D1, D2 and D3, NodeID D2
                        // gives D3; D3 gives empty, so the HBA page opens with NodeID still naming
                        // D3.
                        string hdd = GetNextVolume(Params.ParentNodeid, Params.NodeID);
                        if(string.Empty == hdd)
                        {
                            NextScreen = Screens.HBAScreen.getInstance(Params);
                        }
                        else
                        {
                            Params.NodeID = hdd;
                            NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                        }
                    }
                    else
                    {
                        // Outside the full walk each disk page returns to the disk summary on
                        // Next.
                        NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                    }
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:		// back to InternalDiskSummaryScreen
                    if(true == bVisitAllPages)
                    {
                        // The previous disk is found before NodeID is cleared, because
                        // GetPreviousVolume needs the current disk ID; the first disk has no
                        // previous one, so Back then returns to the disk summary.
                        string hdd = GetPreviousVolume(Params.ParentNodeid, Params.NodeID);
                        Params.NodeID = string.Empty;
                        Screens.InternalDiskDetailsScreen.getInstance(Params).ExitScreen();
                        if(string.Empty == hdd)
                        {
                            NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            Params.NodeID = hdd;
                            NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Back goes to the disk summary if it lists disks;
                        // otherwise it goes to the parent server's page, with NodeID set from
                        // ParentNodeid.
                        Params.NodeID = string.Empty;
                        Screens.InternalDiskDetailsScreen.getInstance(Params).ExitScreen();
                        if (Screens.InternalDiskSummaryScreen.getInstance(Params).Count > 0)
                        {
                            NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            Params.NodeID = Params.ParentNodeid;
                            NextScreen = Screens.ServerScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;

                case EnumOperations.OPR_CLICKED:
                    NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_REFRESH:
                    NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the host bus adapter page, which in the full walk is the last page for each
        /// server.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromHBAScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:		// go to next screen
                    Screens.HBAScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        // In the full walk the next server in list order starts its own pages, and
                        // after the last server the walk moves on to the external array summary.
                        // Example: with servers A and B, ParentNodeid A gives B, and B gives
                        // empty.
                        string srv = GetNextServer(Params.ParentNodeid);
                        if(srv == string.Empty)
                        {
                            NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            Params.NodeID = srv;
                            NextScreen = Screens.ServerScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk an enabled internal tape device adds the tape
                        // page, opened blank (NodeID cleared) when that page has no entries;
                        // otherwise the server summary follows.
                        if (Params.currentProject.System.InternalTapeDevice == true)
                        {
                            if (Screens.InternalTapeScreen.getInstance(Params).Count <= 0)
                            {
                                Params.NodeID = string.Empty;
                            }
                            NextScreen = Screens.InternalTapeScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;

                case EnumOperations.OPR_BACK:		// back to InternalDiskSummaryScreen
                    Screens.HBAScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        // In the full walk Back returns to the parent server's last internal disk,
                        // mirroring the forward order. The inner loop does not break, so NodeID
                        // ends as the last disk; with no disks NodeID stays empty and the disk
                        // summary opens.
                        Params.NodeID = string.Empty;
                        ServerNode node;
                        foreach (ServerNode srv in Params.currentProject.Equipment.Node.Servers)
                        {
                            Guid guid = srv.GUID;
                            if(guid.ToString().Equals(Params.ParentNodeid))
                            {
                                node = srv;
                                foreach (HardDiskNode hdd in node.HardDiskInternal)
                                {
                                    Params.NodeID = hdd.GUID.ToString();
                                }
                            }
                        }
                        if (Params.NodeID.Equals(string.Empty))
                        {
                            NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            NextScreen = Screens.InternalDiskDetailsScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Back goes to the disk summary when it lists disks,
                        // else to the server summary.
                        if (Screens.InternalDiskSummaryScreen.getInstance(Params).Count > 0)
                        {
                            NextScreen = Screens.InternalDiskSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;

                case EnumOperations.OPR_NEW:
                    // New clears the selection and refreshes this page instead of leaving it.
                    Params.NodeID = string.Empty;
                    NextScreen = Screens.HBAScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_COPY:
                case EnumOperations.OPR_DELETE:
                case EnumOperations.OPR_REFRESH:
                    NextScreen = Screens.HBAScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED:// Clicked on SAVEAS/IMPORT Options
                    Screens.HBAScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.HBAScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SAVE:		// save project infor
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.HBAScreen.getInstance(Params);
                    if(SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;
		
                case EnumOperations.OPR_EDIT:
                    break;

                case EnumOperations.OPR_SELECT:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the internal tape page, reached from the adapter page outside the full walk.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromInternalTapeScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                // Next always returns to the server summary, where the server section ends outside
                // the full walk.
                case EnumOperations.OPR_NEXT:// go to next screen
                    Screens.InternalTapeScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:// back to HBAScreen
                    // NodeID is cleared before ExitScreen, and the adapter page opens with no
                    // selection.
                    Params.NodeID = string.Empty;
                    Screens.InternalTapeScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.HBAScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.InternalTapeScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.InternalTapeScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_REFRESH:
                    NextScreen = Screens.InternalTapeScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
            }
            return NextScreen;
        }
        /// <summary>
        /// Handles the external array summary, the entry to the array section.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromExternalArraySummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    Screens.ExternalArraySummaryScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        // In the full walk an empty array list skips to the network page;
                        // otherwise the first array in Equipment.Node.RAIDs opens.
                        if(Params.currentProject.Equipment.Node.RAIDs.Count <= 0)
                        {
                            NextScreen = Screens.NetworkScreen.getInstance(Params);
                        }
                        else
                        {
                            foreach (RAIDNode rNode in Params.currentProject.Equipment.Node.RAIDs)
                            {
                                Params.NodeID = rNode.GUID.ToString();
                                break;
                            }
                            NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen(); 
                    }
                    else
                    {
                        // With ExternalArray as the current option, MoveToNextScreen can only
                        // reach its network or connection branch: the network page when the
                        // project has a network component, else the connection page.
                        NextScreen = MoveToNextScreen(SystemOptions.ExternalArray);
                    }
                    break;

                case EnumOperations.OPR_BACK:
                    Screens.ExternalArraySummaryScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        // In the full walk Back returns to the adapter page of the last server,
                        // because the loop keeps overwriting ParentNodeid; with no servers it
                        // stays empty and the server summary opens.
                        Params.ParentNodeid = string.Empty;
                        Params.NodeID = string.Empty;
                        foreach (ServerNode srv in Params.currentProject.Equipment.Node.Servers)
                        {
                            Params.ParentNodeid = srv.GUID.ToString();
                        }
                        if(Params.ParentNodeid.Equals(string.Empty))
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            NextScreen = Screens.HBAScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_NEW:
                    Screens.ExternalArraySummaryScreen.getInstance(Params).ExitScreen();
                    Params.NodeID = string.Empty;
                    NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_COPY:
                    NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_DELETE:
                    NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED: // Clicked on SAVAS/IMPORT Options
                    Screens.ExternalArraySummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SAVE: // save project infor
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                    if(SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                        // On a failed save the message is set and NodeID cleared; a successful
                        // save changes neither.
                        Params.NodeID = string.Empty;
                    }
                    break;
		
                case EnumOperations.OPR_EDIT:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles one external array's page; in the full walk Next and Back step through
        /// Equipment.Node.RAIDs.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromExternalArrayScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:		// go to next screen
                    Screens.ExternalArrayScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        // The full walk opens the next array in list order, and after the last
                        // array the network page. GetNextExternalArray treats an ID it cannot find
                        // as position 0, so with arrays R1, R2 and R3 an unknown NodeID yields R2.
                        Params.NodeID = GetNextExternalArray(Params.NodeID);
                        if(Params.NodeID.Equals(string.Empty))
                        {
                            NextScreen = Screens.NetworkScreen.getInstance(Params);
                        }
                        else
                        {
                            NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_BACK:		//  back to ExternalArraySummaryScreen
                    // Computed before NodeID is cleared, because the lookup needs the current
                    // array ID; the first array, or an unknown ID, gives empty.
                    string prevArray = GetPreviousExternalArray(Params.NodeID);
                    Params.NodeID = string.Empty;
                    Screens.ExternalArrayScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        Params.NodeID = prevArray;
                        if(Params.NodeID.Equals(string.Empty))
                        {
                            NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Back goes to the array summary when it has
                        // entries, else to the server summary, with NodeID left empty.
                        if (Screens.ExternalArraySummaryScreen.getInstance(Params).Count > 0)
                        {
                            NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.ExternalArrayScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_REFRESH:
                    NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the external tape summary, reached only through the summary path.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromExternalTapeSummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:	//	go to next screen
                    Screens.ExternalTapeSummaryScreen.getInstance(Params).ExitScreen();
                    // ExternalTape (3) is below Network (4), so with a network component the
                    // network page follows; otherwise the schedule branches of MoveToNextScreen
                    // decide.
                    NextScreen = MoveToNextScreen(SystemOptions.ExternalTape);
                    break;

                case EnumOperations.OPR_BACK:
                    Screens.ExternalTapeSummaryScreen.getInstance(Params).ExitScreen();
                    // With external arrays enabled, Back goes to the array summary only when it
                    // lists arrays; if it lists none, no screen is chosen and null is returned.
                    // Without external arrays Back goes to the server summary.
                    if (Params.currentProject.System.ExternalDiskArray == true)
                    {
                        if (Screens.ExternalArraySummaryScreen.getInstance(Params).Count > 0)
                        {
                            NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    else
                    {
                        NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_NEW:
                    Screens.ExternalTapeSummaryScreen.getInstance(Params).ExitScreen();
                    Params.NodeID = string.Empty;
                    NextScreen = Screens.ExternalTapeScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_COPY:
                    NextScreen = Screens.ExternalTapeSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_DELETE:
                    NextScreen = Screens.ExternalTapeSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.ExternalTapeSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ExternalTapeSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SAVE:
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.ExternalTapeSummaryScreen.getInstance(Params);
                    // Here Save refreshes the page before any error message is set.
                    NextScreen.RefreshScreen();
                    if (SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;

                case EnumOperations.OPR_EDIT:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles one external tape device's page.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromExternalTapeScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:		// go to next screen
                    Screens.ExternalTapeScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ExternalTapeSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    // Back clears NodeID, then goes to the tape summary when it has entries or to
                    // the server summary when it has none.
                    Params.NodeID = string.Empty;
                    Screens.ExternalTapeScreen.getInstance(Params).ExitScreen();

                    if (Screens.ExternalTapeSummaryScreen.getInstance(Params).Count > 0)
                    {
                        NextScreen = Screens.ExternalTapeSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.ExternalTapeScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ExternalTapeScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_REFRESH:
                    NextScreen = Screens.ExternalTapeScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the network page, which leads to the connection page.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromNetworkScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT :		// go to next screen
                    Screens.NetworkScreen.getInstance(Params).ExitScreen();
                
                    // The connection page is entered first and then validated; a failed check
                    // stores the message in strErrorMessage and shows it, and a passing one clears
                    // the page's message.
                    NextScreen = Screens.ConnectionScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    // Check the screen whether displayed or not. If there is no data, display error message
                    if(Screens.ConnectionScreen.getInstance(Params).ValidateNetworkData() == false)
                    {
                        strErrorMessage = "Network doesn’t have valid infrastructure/devices.";
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    else
                    {
                        NextScreen.SetErrorMessage(string.Empty);
                    }
                    break;

                case EnumOperations.OPR_BACK :			// back to config screen
                    Screens.NetworkScreen.getInstance(Params).ExitScreen();
                    
                    if(true == bVisitAllPages)
                    {
                        // In the full walk Back returns to the last external array, because the
                        // loop keeps overwriting NodeID, or to the array summary when there are
                        // none.
                        Params.NodeID = string.Empty;
                        foreach (RAIDNode rNode in Params.currentProject.Equipment.Node.RAIDs)
                        {
                            Params.NodeID = rNode.GUID.ToString();
                        }
                        if (Params.NodeID.Equals(string.Empty))
                        {
                            NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Back checks the options in reverse page order:
                        // external tape summary first, then external array summary, then the
                        // server summary.
                        if(Params.currentProject.System.ExternalTapeDevice == true)
                        {
                            NextScreen = Screens.ExternalTapeSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else if (Params.currentProject.System.ExternalDiskArray == true)
                        {
                            NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                    }
                    break;

                case EnumOperations.OPR_NEW :
                {
                    NextScreen = Screens.NetworkScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
                }

                case EnumOperations.OPR_COPY :
                {
                    NextScreen = Screens.NetworkScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
                }

                case EnumOperations.OPR_DELETE :
                {
                    NextScreen = Screens.NetworkScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;
                }

                case EnumOperations.OPR_CLICKED :// Clicked on SAVEAS/IMPORT Options
                    // Clicked clears NodeID before re-entering, so the page opens with nothing
                    // selected.
                    Params.NodeID = string.Empty;
                    Screens.NetworkScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.NetworkScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_REFRESH :
                    NextScreen = Screens.NetworkScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_SAVE:		// save project info
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.NetworkScreen.getInstance(Params);
                    if(SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;

                case EnumOperations.OPR_EDIT:
                    break;

                case EnumOperations.OPR_SELECT:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the connection page, which checks device connections before letting Next
        /// continue to the schedule section.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromConnectionScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:		// go to next screen
                    // check each device is connected to at least one infrastructure
                    if (false == Screens.ConnectionScreen.getInstance(Params).ValidateConnections())
                    {
                        strErrorMessage = "Each Device should be connected to at least one Infrastructure, check the connections";
                        // A failed check keeps this page without calling ExitScreen, sets the
                        // message and refreshes.
                        NextScreen = Screens.ConnectionScreen.getInstance(Params);
                        NextScreen.SetErrorMessage(strErrorMessage);
                        NextScreen.RefreshScreen();
                    }
                    else
                    {
                        Screens.ConnectionScreen.getInstance(Params).ExitScreen();
                        if(true == bVisitAllPages)
                        {
                            NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            // From AutoSchedule, MoveToNextScreen skips its array and network
                            // branches and always ends in a schedule branch. That is the schedule
                            // summary when it has entries; otherwise the schedule page, or, with
                            // automatic scheduling and no Fibre Channel adapter, the parameter
                            // page after a schedule is created and assigned.
                            NextScreen = MoveToNextScreen(SystemOptions.AutoSchedule);
                        }
                    }
                    break;

                case EnumOperations.OPR_BACK : // back to  network screen
                    Screens.ConnectionScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.NetworkScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // MoveToPreviousScreen with Network gives the network page when the
                        // project has a network component, else the external array summary.
                        NextScreen = MoveToPreviousScreen(SystemOptions.Network);
                    }
                    break;

                case EnumOperations.OPR_NEW:
                case EnumOperations.OPR_DELETE:
                case EnumOperations.OPR_REFRESH :
                    NextScreen = Screens.ConnectionScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED :// Clicked on SAVEAS/IMPORT Options
                    Screens.ConnectionScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ConnectionScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    // Check the screen whether displayed or not. If there is no data, display error message
                    if(Screens.ConnectionScreen.getInstance(Params).ValidateNetworkData() == false)
                    {
                        strErrorMessage = "Network doesn’t have infrastructure/devices.";
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    else
                    {
                        NextScreen.SetErrorMessage(string.Empty);
                    }
                    break;

                case EnumOperations.OPR_EDIT:
                    break;

                case EnumOperations.OPR_COPY:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the schedule summary, the hub between the connection page, the schedule pages
        /// and the parameter page.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromScheduleSummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT :
                    Screens.ScheduleSummaryScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.ScheduleScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk the scan looks for any application node with at
                        // least one job on any server; one such job is enough to skip the schedule
                        // pages and go to the parameter page. The check at the top of the outer
                        // loop ends it once a job is found.
                        bool bFlag = false;
                        foreach (ServerNode serverNode in this.Params.currentProject.Equipment.Node.Servers)
                        {
                            if (bFlag == true)
                            {
                                break;
                            }
                            foreach (ISVNode isvNode in serverNode.ISV)
                            {
                                if (isvNode.Jobs.Count > 0)
                                {
                                    bFlag = true;
                                    break;
                                }
                            }
                        }
                        if (bFlag == true)
                        {
                            NextScreen = Screens.ParameterScreen.getInstance(Params);
                        }
                        else
                        {
                            NextScreen = Screens.ScheduleScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_BACK : // back to Network Screen
                    Screens.ScheduleSummaryScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.ConnectionScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // With AutoSchedule as the current option, MoveToPreviousScreen gives the
                        // connection page when there is a network component or external arrays are
                        // enabled, and otherwise the server summary.
                        NextScreen = MoveToPreviousScreen(SystemOptions.AutoSchedule);
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_NEW :  // go to ScheduleScreen with blank schedule
                    NextScreen = Screens.ScheduleScreen.getInstance(Params);
                    // NodeID is cleared before EnterScreen, so the schedule page opens blank; if
                    // ValidateScreen fails, the backup-server message is shown.
                    Params.NodeID = string.Empty;
                    NextScreen.EnterScreen();
                    if(Screens.ScheduleScreen.getInstance(Params).ValidateScreen() == false)
                    {
                        NextScreen.SetErrorMessage("Please configure a backup server first");
                    }
                    else
                    {
                        NextScreen.SetErrorMessage(string.Empty);
                    }
                    break;

                case EnumOperations.OPR_COPY :
                    NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_DELETE :
                    NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED :// Clicked on SAVEAS/IMPORT Options
                    Screens.ScheduleSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SAVE:		// save project infor
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                    if(SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;

                case EnumOperations.OPR_EDIT:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the schedule definition page, which leads to the assignment page.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromScheduleScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT : // go to assign schedule screen
                    Screens.ScheduleScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.AssignScheduleScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    // The assignment page is entered and then validated; when validation fails,
                    // the message asks for a backup server.
                    if(Screens.AssignScheduleScreen.getInstance(Params).ValidateScreen() == false)
                    {
                        NextScreen.SetErrorMessage("Please configure a backup server first");
                    }
                    else
                    {
                        NextScreen.SetErrorMessage(string.Empty);
                    }
                    break;

                case EnumOperations.OPR_BACK: // back to Network Screen
                    Screens.ScheduleScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Back depends on automatic scheduling and on the
                        // job count from GetScheduleCount. Example: with automatic scheduling off,
                        // zero jobs and a network component, Back opens the connection page; with
                        // one job or more it opens the schedule summary instead.
                        bool bAutoSchdeuleCalculation = Params.currentProject.System.AutoscheduleCalculation;

                        int iScheduleCount = GetScheduleCount();
                        if(bAutoSchdeuleCalculation == true) // auto schedule required
                        {
                            if (iScheduleCount == 0)
                            {
                                NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                                NextScreen.EnterScreen();
                            }
                            else
                            {
                                NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                                NextScreen.EnterScreen();
                            }
                        }
                        else // Schedule definition page visited
                        {
                            if(iScheduleCount > 0)
                            {
                                NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                                NextScreen.EnterScreen();

                            }
                            else if(Params.currentProject.System.NetworkComponent == true)
                            {
                                NextScreen = Screens.ConnectionScreen.getInstance(Params);
                                NextScreen.EnterScreen();
                            }
                            else
                            {
                                NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                                NextScreen.EnterScreen();
                            }
                        }
                    }
                    break;

                case EnumOperations.OPR_CLICKED: // Clicked on SAVEAS/IMPORT Options
                    Screens.ScheduleScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ScheduleScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    // Check the screen whether displayed or not. If there is no data, display error message
                    if(Screens.ScheduleScreen.getInstance(Params).ValidateScreen() == false)
                    {
                        NextScreen.SetErrorMessage("Please configure a backup server first");
                    }
                    else
                    {
                        NextScreen.SetErrorMessage(string.Empty);
                    }
                    break;

            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the schedule assignment page, where Submit runs the engine.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromAssignScheduleScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT : // go to designscreen ,
                    Screens.AssignScheduleScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.DesignScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Next returns to the schedule summary instead of
                        // the design page.
                        NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_BACK : // back to ScheduleScreen
                    Screens.AssignScheduleScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.ScheduleScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        if(Params.currentProject.System.AutoscheduleCalculation == true)
                        {
                            // With None as the current option and automatic scheduling on,
                            // MoveToPreviousScreen takes its first branch: the schedule summary
                            // when the schedule page has entries, else the connection page.
                            NextScreen = MoveToPreviousScreen(SystemOptions.None);
                        }
                        else
                        {
                            if (Screens.ScheduleScreen.getInstance(Params).Count > 0)
                            {
                                NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                                NextScreen.EnterScreen();
                            }
                            else
                            {
                                NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                                NextScreen.EnterScreen();
                            }
                        }
                    }
                    break;

                case EnumOperations.OPR_SUBMIT : // go to Design Screen
                    Screens.AssignScheduleScreen.getInstance(Params).ExitScreen();
                    // Runs the engine for the design named by ParentNodeid. On success the design
                    // page opens; on failure this page is re-entered, with the engine's message
                    // set before EnterScreen.
                    bool engineStatus = ExecuteEngine();
                    if(true == engineStatus)
                    {
                        NextScreen = Screens.DesignScreen.getInstance(Params);
                    }
                    else
                    {
                        NextScreen = Screens.AssignScheduleScreen.getInstance(Params);
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_DELETE :
                case EnumOperations.OPR_SELECT :
                    NextScreen = Screens.AssignScheduleScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CLICKED :// Clicked on SAVEAS/IMPORT Options
                    Screens.AssignScheduleScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.AssignScheduleScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    // Check the screen whether displayed or not. If there is no data, display error message
                    if(Screens.AssignScheduleScreen.getInstance(Params).ValidateScreen() == false)
                    {
                        NextScreen.SetErrorMessage("Please configure a backup server first");
                    }
                    else
                    {
                        NextScreen.SetErrorMessage(string.Empty);
                    }
                    break;

                case EnumOperations.OPR_CALCULATE:
                    break;

                case EnumOperations.OPR_REFRESH:
                    break;

            }
            return NextScreen;
        }

        /// <summary>
        /// Handles a design's page, the start of that design's parameter, preference and solution
        /// pages.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromDesignScreen()
        {
            Screens.UIScreen NextScreen = null;

            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT :
                    Screens.DesignScreen.getInstance(Params).ExitScreen();
                    // The design named by NodeID becomes the parent for the pages that follow;
                    // ExecuteEngine and the solution lookups read it from ParentNodeid.
                    Params.ParentNodeid = Params.NodeID;
                    NextScreen = Screens.ParameterScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK :
                    Screens.DesignScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.AssignScheduleScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // Outside the full walk Back goes to the previous design's last proposal
                        // page, or to the schedule summary from the first design. Example: with
                        // designs A and B and NodeID B, ParentNodeid becomes A and NodeID becomes
                        // the GUID of A's last solution.
                        string strDesign = GetPreviousDesign(true);
                        if(string.Empty == strDesign)
                        {
                            Params.NodeID = string.Empty;
                            NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            Params.ParentNodeid = strDesign;
                            Params.NodeID = this.GetPreviousProposalScreen(strDesign);
                            NextScreen = Screens.ProposalScreen.getInstance(Params);
                        }
                        NextScreen.EnterScreen();
                    }
                    break;

                case EnumOperations.OPR_CLICKED :
                    Screens.DesignScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.DesignScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the parameter page, where Calculate runs the engine or Next continues to
        /// preferences.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromParameterScreen()
        {
            Screens.UIScreen NextScreen = null;

            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT :
                    Screens.ParameterScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.PreferenceScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK :	// go to DesignScreen
                    Screens.ParameterScreen.getInstance(Params).ExitScreen();
                    if(true == bVisitAllPages)
                    {
                        NextScreen = Screens.DesignScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        // With designs present, Back reopens the design page.
                        // GetPreviousDesign(false) returns the current ParentNodeid when a design
                        // precedes the one named by NodeID. It returns empty when none does, or
                        // when NodeID names no design, and then the design page opens with NodeID
                        // cleared.
                        if(Params.currentProject.Designs.Count > 0)
                        {
                            string strDesign = GetPreviousDesign(false);
                            if(string.Empty == strDesign)
                            {
                                Params.NodeID = string.Empty;
                                NextScreen = Screens.DesignScreen.getInstance(Params);
                            }
                            else
                            {
                                Params.NodeID = strDesign;
                                NextScreen = Screens.DesignScreen.getInstance(Params);
                            }
                            NextScreen.EnterScreen();
                        }
                        else
                        {
                            // Without designs, Back depends on automatic scheduling: when it is
                            // on, Back goes to the connection page; when it is off, Back goes to
                            // the schedule summary if jobs exist, else to the server summary.
                            bool bAutoSchdeuleCalculation = Params.currentProject.System.AutoscheduleCalculation;
                            int iScheduleCount            = GetScheduleCount();
                            if(bAutoSchdeuleCalculation == true) // auto schedule required
                            {
                                NextScreen = Screens.ConnectionScreen.getInstance(Params);
                                NextScreen.EnterScreen();
                            }
                            else // Schedule definition page visited
                            {
                                if(iScheduleCount > 0)
                                {
                                    NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                                    NextScreen.EnterScreen();

                                }
                                else
                                {
                                    NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                                    NextScreen.EnterScreen();
                                }
                            }
                        }
                    }
                    break;

                case EnumOperations.OPR_CLICKED :
                    Screens.ParameterScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ParameterScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CALCULATE :
                    Screens.ParameterScreen.getInstance(Params).ExitScreen();
                    // Success opens the solution summary with NodeID set to the design name in
                    // ParentNodeid; failure re-enters this page and then shows the engine's
                    // message.
                    bool engineStatus = ExecuteEngine();
                    if(true == engineStatus)
                    {
                        Params.NodeID = Params.ParentNodeid;
                        NextScreen = Screens.SolutionSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        NextScreen = Screens.ParameterScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;

            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the preference page, the last input page before calculation.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromPreferenceScreen()
        {
            Screens.UIScreen NextScreen = null;

            switch(Params.Operation)
            {
                case EnumOperations.OPR_CALCULATE :
                    Screens.PreferenceScreen.getInstance(Params).ExitScreen();
                    // Same engine run and routing as Calculate on the parameter page.
                    bool engineStatus = ExecuteEngine();
                    if(true == engineStatus)
                    {
                        Params.NodeID = Params.ParentNodeid;
                        NextScreen = Screens.SolutionSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        NextScreen = Screens.PreferenceScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;

                case EnumOperations.OPR_BACK :	// go to Parameter Screen
                    Screens.PreferenceScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ParameterScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED :
                    Screens.PreferenceScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.PreferenceScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the list of solutions for the design named by ParentNodeid.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromSolutionSummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    // Next opens the current design's first solution; the loop breaks after one
                    // item, and with no solutions NodeID keeps the design name.
                    foreach (Solution solution in Params.currentProject.Designs[Params.ParentNodeid].Solutions)
                    {
                        Params.NodeID = solution.GUID.ToString();
                        break;
                    }
                    NextScreen = Screens.SolutionScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    NextScreen = Screens.PreferenceScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.SolutionSummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SolutionSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SAVE :
                    bool SavedOK = SaveProject();
                    NextScreen = Screens.SolutionSummaryScreen.getInstance(Params);
                    if(SavedOK == false)
                    {
                        NextScreen.SetErrorMessage(strErrorMessage);
                    }
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles a solution's page, the first page in each solution's sequence: solution,
        /// summary, bill of materials, Visio, Excel, customize, proposal.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromSolutionScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    NextScreen = Screens.SummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    // Back goes to the previous solution's proposal page, the last page of that
                    // solution's sequence. From the first solution it goes to the solution
                    // summary, with NodeID set back to the design name.
                    string strSolutionNodeID = GetPreviousSolution();
                    if(string.Empty == strSolutionNodeID)
                    {
                        Params.NodeID = Params.ParentNodeid;
                        NextScreen = Screens.SolutionSummaryScreen.getInstance(Params);
                    }
                    else
                    {
                        Params.NodeID = strSolutionNodeID;
                        NextScreen = Screens.ProposalScreen.getInstance(Params);
                    }
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.SolutionScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SolutionScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// The summary page sits between the solution page and the bill of materials in each
        /// solution's sequence.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromSummaryScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    NextScreen = Screens.BOMScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    NextScreen = Screens.SolutionScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.SummaryScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles the bill of materials page; Copy and Delete refresh it, and New and Edit return
        /// null.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromBOMScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    Screens.BOMScreen.getInstance(Params).ExitScreen();
                    // DisplayVisio exports the selected solution before the Visio page is entered;
                    // it exports only for the "DefaultUser" user ID, and its result is not checked
                    // here.
                    DisplayVisio();
                    NextScreen = Screens.VisioScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    Screens.BOMScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.SummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    NextScreen = Screens.BOMScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_COPY:
                case EnumOperations.OPR_DELETE:
                    NextScreen = Screens.BOMScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_NEW:
                    break;

                case EnumOperations.OPR_EDIT:
                    break;
            }
            return NextScreen;
        }
        /// <summary>
        /// Handles the Visio page between the bill of materials and Excel.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromVisioScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    // The Excel export runs before the Excel page opens, while Clicked repeats the
                    // Visio export instead.
                    DisplayExcel();
                    NextScreen = Screens.ExcelScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    NextScreen = Screens.BOMScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    DisplayVisio();
                    NextScreen = Screens.VisioScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Next goes straight to customization, passing the schedule view, audit and bottleneck
        /// pages; Back repeats the Visio export before reopening that page.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromExcelScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    DisplayVisio();
                    NextScreen = Screens.VisioScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    DisplayExcel();
                    NextScreen = Screens.ExcelScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Schedule view, audit and bottleneck form their own chain: schedule view leads to audit,
        /// audit to bottleneck, and bottleneck to customization, while schedule view's Back returns
        /// to Excel.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromScheduleViewScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    NextScreen = Screens.AuditScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    NextScreen = Screens.ExcelScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.ScheduleViewScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ScheduleViewScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        private Screens.UIScreen GetNextScreenFromAuditScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    NextScreen = Screens.BottleneckScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    NextScreen = Screens.ScheduleViewScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.AuditScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.AuditScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        private Screens.UIScreen GetNextScreenFromBottleneckScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch (Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    // Bottleneck's Next joins the main sequence at customization.
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    NextScreen = Screens.AuditScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.BottleneckScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.BottleneckScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles customization of the selected solution's bill of materials.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromCustomizeScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    Screens.CustomizeScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ProposalScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    Screens.CustomizeScreen.getInstance(Params).ExitScreen();
                    // Back repeats the Excel export before reopening that page.
                    DisplayExcel();
                    NextScreen = Screens.ExcelScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.CustomizeScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_NEW:
                    // Each editing operation refreshes the page and then rebuilds the bill of
                    // materials for the solution named by NodeID in the design named by
                    // ParentNodeid.
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    GenerateCurrSolutionBOM();
                    break;

                case EnumOperations.OPR_COPY:
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    GenerateCurrSolutionBOM();
                    break;

                case EnumOperations.OPR_DELETE:
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    GenerateCurrSolutionBOM();
                    break;

                case EnumOperations.OPR_REFRESH:
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    GenerateCurrSolutionBOM();
                    break;

                case EnumOperations.OPR_EDIT:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Handles a solution's proposal page, which ends that solution's sequence and moves on to
        /// the next solution or design.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromProposalScreen()
        {
            Screens.UIScreen NextScreen = null;
            switch(Params.Operation)
            {
                case EnumOperations.OPR_NEXT:
                    Screens.ProposalScreen.getInstance(Params).ExitScreen();
                    // Next goes to the current design's next solution. After its last solution
                    // Next goes to the next design's page, with ParentNodeid cleared because the
                    // design page's Next sets it again; after the last design it returns to the
                    // solution summary. Example: with designs A and B, Next on S2, the last of A's
                    // solutions S1 and S2, opens B's design page.
                    string strSolutionNodeID = GetNextSolution();
                    if(string.Empty == strSolutionNodeID)
                    {
                        strSolutionNodeID = GetNextDesignFromProposalScreen();
                        if(string.Empty == strSolutionNodeID)
                        {
                            Params.NodeID = Params.ParentNodeid;
                            NextScreen = Screens.SolutionSummaryScreen.getInstance(Params);
                        }
                        else
                        {
                            Params.ParentNodeid = string.Empty;
                            Params.NodeID = strSolutionNodeID;
                            NextScreen = Screens.DesignScreen.getInstance(Params);
                        }
                    }
                    else
                    {
                        Params.NodeID = strSolutionNodeID;
                        NextScreen = Screens.SolutionScreen.getInstance(Params);
                    }
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_BACK:
                    Screens.ProposalScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.CustomizeScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_CLICKED:
                    Screens.ProposalScreen.getInstance(Params).ExitScreen();
                    NextScreen = Screens.ProposalScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                    break;

                case EnumOperations.OPR_SUBMIT:
                    // The details the form holds reach the project's recipient and issuer first.
                    Screens.ProposalScreen.getInstance(Params).ExitScreen();
                    // The selected solution is looked up for every user, so NodeID must hold GUID
                    // text here.
                    Solution solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
                    Person receiver = this.Params.currentProject.Receiver;
                    Person sender   = this.Params.currentProject.Sender;
                    // Only the "DefaultUser" user ID builds the proposal, from the project's
                    // receiver and sender, the solution's bill of materials, its topology and its
                    // tape media count.
                    if(Params.UserID.Equals("DefaultUser") == true)
                    {
                        uint uiTapeMediaCount = (uint)solution.Summary.TapeMediaCount;
                        ExportData proposal = new ExportData();
                        proposal.GenerateProposal(receiver, 
                                                sender, 
                                                solution.BillOfMaterial, 
                                                solution.Node,
                                                uiTapeMediaCount);
                    }
                    NextScreen = Screens.ProposalScreen.getInstance(Params);
                    NextScreen.RefreshScreen();
                    break;

                case EnumOperations.OPR_CALCULATE:
                    break;
            }
            return NextScreen;
        }

        /// <summary>
        /// Creates a new external screen over the current Params on every call, without entering
        /// it.
        /// </summary>
        private Screens.UIScreen GetNextScreenFromExternalScreen()
        {
            Screens.UIScreen NextScreen = null;

            NextScreen = new Screens.ExternalScreen(this.Params);

            return NextScreen;
        }

        /// <summary>
        /// Returns a fresh GUID in the 36-character hyphenated form of Guid.ToString(), the same
        /// text form the lookups here compare against.
        /// </summary>
        internal string GenerateGUID()
        {
            string guidString = Guid.NewGuid().ToString();
            return guidString;
        }

        /// <summary>
        /// Picks the first optional section after optionCurrent that the project's system settings
        /// enable, checked in page order: external arrays, network, connection when there is no
        /// network component, then the schedule pages; None falls through to the parameter page.
        /// Example: from Pre, with external arrays off and a network component on, the network page
        /// opens.
        /// </summary>
        private Screens.UIScreen MoveToNextScreen(SystemOptions optionCurrent)
        {
            Screens.UIScreen NextScreen = null;

            // Only Pre is below ExternalArray. The array summary opens when it lists arrays,
            // otherwise a blank array page.
            if(Params.currentProject.System.ExternalDiskArray == true && optionCurrent < SystemOptions.ExternalArray)
            {
                if (Screens.ExternalArraySummaryScreen.getInstance(Params).Count > 0)
                {
                    NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                }
                else
                {
                    Params.NodeID = string.Empty;
                    NextScreen = Screens.ExternalArrayScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                }

            }
            else if(Params.currentProject.System.NetworkComponent == true && optionCurrent < SystemOptions.Network)
            {
                NextScreen = Screens.NetworkScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }
            else if(Params.currentProject.System.NetworkComponent == false && optionCurrent == SystemOptions.ExternalArray)
            {
                // The connection page is reached directly only from ExternalArray when the project
                // has no network component.
                NextScreen = Screens.ConnectionScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }
            else if(Params.currentProject.System.AutoscheduleCalculation == false && optionCurrent <= SystemOptions.AutoSchedule)
            {
                // Applies to every option up to AutoSchedule when automatic scheduling is off: the
                // schedule summary opens when it has entries, else a blank schedule page checked
                // by ValidateScreen.
                if(Params.currentProject.System.AutoscheduleCalculation == false)
                {
                    if (Screens.ScheduleSummaryScreen.getInstance(Params).Count > 0)
                    {
                        NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        NextScreen = Screens.ScheduleScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                        if(Screens.ScheduleScreen.getInstance(Params).ValidateScreen() == false)
                        {
                            NextScreen.SetErrorMessage("Please configure a backup server first");
                        }
                        else
                        {
                            NextScreen.SetErrorMessage(string.Empty);
                        }
                    }
                }
            }
            else if(Params.currentProject.System.AutoscheduleCalculation == true && optionCurrent <= SystemOptions.AutoSchedule)
            {
                // With automatic scheduling and no entries, a project with no Fibre Channel
                // adapter gets a schedule created and assigned automatically and goes to the
                // parameter page; a project with one opens the schedule page for manual entry.
                if (Screens.ScheduleSummaryScreen.getInstance(Params).Count > 0)
                {
                    NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                    NextScreen.EnterScreen();
                }
                else
                {
                    if(this.IsSANConfiguration() == false)
                    {
                        Screens.ScheduleScreen.getInstance(Params).CreateSchedule();
                        Screens.AssignScheduleScreen.getInstance(Params).AutoAssignSchedule();
                        NextScreen = Screens.ParameterScreen.getInstance(Params);
                    }
                    else
                    {
                        NextScreen = Screens.ScheduleScreen.getInstance(Params);
                    }
                    NextScreen.EnterScreen();
                }
            }
            else
            {
                // Reached only with None, because one of the two schedule branches above takes
                // every value up to AutoSchedule.
                NextScreen = Screens.ParameterScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }

            return NextScreen;
        }

        private Screens.UIScreen MoveToPreviousScreen(SystemOptions optionCurrent)
        {
            Screens.UIScreen NextScreen = null;

            // Moves backward from optionCurrent to the nearest earlier section the system settings
            // enable, falling back to the server summary. Only None is above AutoSchedule; this
            // branch uses the schedule page's Count to choose between the schedule summary and the
            // connection page.
            if(Params.currentProject.System.AutoscheduleCalculation == true && optionCurrent > SystemOptions.AutoSchedule)
            {
                if(Params.currentProject.System.AutoscheduleCalculation == true)
                {
                    if (Screens.ScheduleScreen.getInstance(Params).Count > 0)
                    {
                        NextScreen = Screens.ScheduleSummaryScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                    else
                    {
                        NextScreen = Screens.ConnectionScreen.getInstance(Params);
                        NextScreen.EnterScreen();
                    }
                }
            }
            else if(Params.currentProject.System.NetworkComponent == true && optionCurrent > SystemOptions.Network)
            {
                NextScreen = Screens.ConnectionScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }
            else if(Params.currentProject.System.NetworkComponent == false && optionCurrent == SystemOptions.Network)
            {
                // From Network without a network component, Back lands on the external array
                // summary whether or not external arrays are enabled.
                NextScreen = Screens.ExternalArraySummaryScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }
            else if(Params.currentProject.System.NetworkComponent == true && optionCurrent == SystemOptions.Network)
            {
                NextScreen = Screens.NetworkScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }
            else if(Params.currentProject.System.ExternalDiskArray == true && optionCurrent > SystemOptions.ExternalArray)
            {
                NextScreen = Screens.ConnectionScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }
            else
            {
                // Example: ExternalArray as the current option, with a network component on,
                // matches no branch above and returns the server summary.
                NextScreen = Screens.ServerSummaryScreen.getInstance(Params);
                NextScreen.EnterScreen();
            }
            return NextScreen;
        }


        /// <summary>
        /// Adds up the jobs of every application (ISV) node found under the equipment node.
        /// Example: two application nodes with 3 and 2 jobs give 5, and no such nodes give 0.
        /// </summary>
        internal int GetScheduleCount()
        {
            int iCount = 0;
            NodeMap netNodeMap = Params.currentProject.GetNodes(EnumNetworkNodeNames.ISVNode, Params.currentProject.Equipment.Node);
            if (netNodeMap.Count > 0)
            {
                foreach (ISVNode isvNode in netNodeMap)
                {
                    iCount += isvNode.Jobs.Count;
                }
            }
            return iCount;
        }
    
        /// <summary>
        /// Makes a deep copy of a node graph by serializing it with BinaryFormatter into memory and
        /// reading it back; every object reachable from node must be serializable, or Serialize
        /// throws.
        /// </summary>
        internal Node CloneNetwork(Node node)
        {
            BinaryFormatter bF = new BinaryFormatter();
            MemoryStream    mS = new MemoryStream();

            bF.Serialize(mS, node);
            // Rewinding is needed because Serialize leaves the position at the end of the stream,
            // and Deserialize reads from the current position.
            mS.Seek(0, SeekOrigin.Begin);

            Node newCopy = (Node)bF.Deserialize(mS);
            
            return newCopy;
        }

        /// <summary>
        /// Runs the calculation engine for the design named by ParentNodeid and returns true once
        /// it has finished and the bills of material and OBDR flags are updated; an exception on
        /// this thread sets strErrorMessage and returns false.
        /// </summary>
        internal bool ExecuteEngine()
        {
            try
            {
                // ParentNodeid must name a design; the engine is built over the whole project and
                // that design.
                Project.Design designObj        = Params.currentProject.Designs[Params.ParentNodeid];
                NearlineStorageEngine engineObj = new NearlineStorageEngine(Params.currentProject,designObj);

                // The progress observer is attached only when one has been registered; without one
                // the engine still runs and a warning is traced.
                if(Lannoria.UILogic.Screens.UIScreen.ProgressObserver != null)
                {
                    engineObj.Subject.Add(Lannoria.UILogic.Screens.UIScreen.ProgressObserver);
                }
                else
                {
                    Trace.WriteLine("UILogic.Screens.UIScreen.ProgressObserver is null", TraceLevel.Warning);
                }

                // The engine runs on its own thread while this thread polls it until the thread
                // ends. Meanwhile the program's windows, the progress window among them, handle
                // their messages.
                Thread engineThread = new Thread(new ThreadStart(engineObj.Run));
                engineThread.Priority = ThreadPriority.Highest;
                engineThread.Start();

                // Polls every 100 ms. DoEvents is called only when this thread runs a Windows
                // Forms message loop, so a caller without one just sleeps until the engine thread
                // ends.
                while(engineThread.IsAlive)
                {
                    // Wait for the engine to finish
                    if(System.Windows.Forms.Application.MessageLoop)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    Thread.Sleep(100);
                }

                // Runs after the engine thread has ended, so the bills of material are built from
                // its results; GenerateBOM rebuilds them for every design, and its result does not
                // change the return value.
                GenerateBOM();

                // Save OBDR Status
                UpdateOBDRStatus(designObj);

                return true;
            }
            catch(Exception err)
            {
                // This handler covers the design lookup, engine setup, thread start and the BOM
                // and OBDR steps; code inside engineObj.Run runs on the other thread and is
                // outside it.
                Trace.WriteLine("From: " + this.GetType().Name, TraceLevel.Error);
                Trace.WriteLine(err.Source, TraceLevel.Error);
                Trace.WriteLine(err.Message, TraceLevel.Error);
                Trace.WriteLine(err.StackTrace, TraceLevel.Error);
                // The message and the source are joined with a space; the calling handler shows
                // the result on the page it re-enters.
                strErrorMessage = err.Message + " " + err.Source;
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the bill of materials only for the solution whose GUID text equals NodeID, in
        /// the design named by ParentNodeid, and returns false when none matches. Unlike
        /// GenerateBOM, it does not set the tape media count or geography.
        /// </summary>
        internal bool GenerateCurrSolutionBOM()
        {
            foreach (Solution solution in Params.currentProject.Designs[Params.ParentNodeid].Solutions)
            {
                if(solution.GUID.ToString().Equals(Params.NodeID))
                {
                    // Generate BOMs for the solution
                    (solution.BillOfMaterial).GenerateBOM(solution, Params.currentProject.Designs[Params.ParentNodeid].Project.Equipment);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Rebuilds the bill of materials of every solution in every design, first setting each
        /// one's tape media count and the country taken from its design's preferences.
        /// </summary>
        internal bool GenerateBOM()
        {
            try
            {
                TopologyNode equipNode = Params.currentProject.Equipment.Node;

                // Without an equipment node there is nothing to build against, so the method stops
                // with false.
                if(equipNode == null)
                {
                    return false;
                }
                foreach(Project.Design designObj in Params.currentProject.Designs)
                {
                    // The country is the name of the first region in the design's preferences;
                    // with no regions it stays empty.
                    string country  = string.Empty;
                    foreach (Country geography in designObj.PreferencesParameters.Regions)
                    {
                        country = geography.Name;
                        break;
                    }

                    foreach (Solution solutionObj in designObj.Solutions)
                    {
                        TopologyNode solnNode = solutionObj.Node;
                        // A solution without a topology node ends the whole method with false,
                        // leaving the later solutions and designs without rebuilt bills.
                        if(solnNode == null)
                        {
                            return false;
                        }
                        solutionObj.BillOfMaterial.TapeMediaCount = (uint)solutionObj.Summary.TapeMediaCount;
                        solutionObj.BillOfMaterial.Geography      = country;
                        solutionObj.BillOfMaterial.GenerateBOM(solutionObj, designObj.Project.Equipment);
                    }
                }
            }
            catch(Exception exp)
            {
                // Any exception is traced and reported as false; the bills built before it remain.
                System.Diagnostics.Trace.WriteLine("Exception in Generating BOM" + exp.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records in each solution's summary of the design whether it supports OBDR: a solution
        /// does when one of its servers runs an OBDR application.
        /// </summary>
        internal void UpdateOBDRStatus(Project.Design designObj)
        {
            foreach (Solution solutionObj in designObj.Solutions)
            {
                // Reset for each solution so one solution's result does not carry over to the
                // next; a solution without a node stays false.
                bool bOBDRSupport = false;
                if (solutionObj.Node != null)
                {
                    foreach (ServerNode serverNode in solutionObj.Node.Servers)
                    {
                        if (serverNode.OBDR.Count > 0)
                        {
                            bOBDRSupport = true;
                            break;
                        }
                    }
                }
                solutionObj.Summary.OBDRSupport = bOBDRSupport;
            }
        }

        /// <summary>
        /// Saves the project to the database under Params.UserName and returns true on success. The
        /// "DefaultUser" user name skips saving and returns false without setting a message; this
        /// test uses UserName, while the export and proposal paths test UserID.
        /// </summary>
        internal bool SaveProject()
        {
            bool bRetVal = false;
            if(Params.UserName.Equals("DefaultUser") == false)
            {
                try
                {
                    Lannoria.Project.Persistence.ETFDatabasePersistence etf = 
                        new Lannoria.Project.Persistence.ETFDatabasePersistence();
                    string errEvents = string.Empty;
                    if(etf.SaveSWBSTProject(Params.UserName, Params.currentProject, ref errEvents) == true)
                    {
                        bRetVal = true;
                        strErrorMessage = string.Empty;
                    }
                    else
                    {
                        // On a reported failure the persistence layer's error text becomes the
                        // message the calling handler shows.
                        strErrorMessage = errEvents;
                    }
                }
                catch(Exception exc)
                {
                    // An exception is traced and false returned, leaving strErrorMessage as it
                    // was, so the handler shows an earlier or empty message.
                    System.Diagnostics.Trace.WriteLine("Error " 
                                                     + exc.Message 
                                                     + "in saving Project: " 
                                                     + Params.currentProject.Name);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// For user names other than "DefaultUser", replaces currentProject with the project stored
        /// under NodeID; a null load or an exception keeps the current project.
        /// </summary>
        internal void LoadProject()
        {
            if(Params.UserName.Equals("DefaultUser") == false)
            {
                try
                {
                    Lannoria.Project.Persistence.ETFDatabasePersistence etf = 
                        new Lannoria.Project.Persistence.ETFDatabasePersistence();
		
                    Project.Project project = null;
                    // The three sample project GUIDs taken from configuration are loaded from a
                    // fixed sample account instead of the user's own.
                    if(Params.NodeID.Equals(ConfigManager.Instance().GuidProjectLANClientSingleServer) || 
                        Params.NodeID.Equals(ConfigManager.Instance().GuidProjectSanClientTapeAutomation)||
                        Params.NodeID.Equals(ConfigManager.Instance().GuidProjectSingleServer))
                    {
                        project = etf.Load("SWBST5SampleUser", Params.NodeID);
                    }
                    else
                    {
                        project = etf.Load(Params.UserName, Params.NodeID);
                    }
                    if(project != null)
                    {
                        Params.currentProject = project;
                    }
                }
                catch(Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine("Error " 
                                                     + exc.Message 
                                                     + " in loading Project: " 
                                                     + Params.currentProject.Name);
                }
            }
        }
        
        /// <summary>
        /// Returns the GUID text of the solution after the one named by NodeID, in the design named
        /// by ParentNodeid, or empty after the last. Example: with S1, S2 and S3, NodeID S2 gives
        /// S3 and S3 gives empty; an unmatched NodeID counts as position 0 and gives S2.
        /// </summary>
        internal string GetNextSolution()
        {
            ArrayList slnGUIDList = new ArrayList();
            string    nextSlnGUID = string.Empty;

            try
            {
                int iCurrentSlnPos = 0;
                int iCounter       = 0;
                foreach(Solution sln in Params.currentProject.Designs[Params.ParentNodeid].Solutions)
                {
                    slnGUIDList.Add(sln.GUID);
                    if(sln.GUID.ToString().Equals(Params.NodeID))
                    {
                        iCurrentSlnPos = iCounter;
                    }
                    iCounter++;
                }

                int iNextSlnPos = 0;

                if (iCurrentSlnPos < Params.currentProject.Designs[Params.ParentNodeid].Solutions.Count - 1)
                {
                    iNextSlnPos = iCurrentSlnPos + 1;
                    nextSlnGUID = slnGUIDList[iNextSlnPos].ToString();
                }
            }
            catch(Exception)
            {
                // Any exception is traced and gives an empty result.
                System.Diagnostics.Trace.WriteLine("Error in getting the next solution");
            }
            return nextSlnGUID;
        }
        /// <summary>
        /// Returns the GUID text of the solution before the one named by NodeID, or empty for the
        /// first solution or an unmatched ID. The position test holds whenever the design has
        /// solutions, as it does when the solution page's Back calls this. Example: with S1, S2 and
        /// S3, NodeID S3 gives S2.
        /// </summary>
        internal string GetPreviousSolution()
        {
            ArrayList slnGUIDList   = new ArrayList();

            int iCurrentSlnPos = 0;
            int iCounter       = 0;
            foreach(Solution sln in Params.currentProject.Designs[Params.ParentNodeid].Solutions)
            {
                slnGUIDList.Add(sln.GUID);
                if(sln.GUID.ToString().Equals(Params.NodeID))
                {
                    iCurrentSlnPos = iCounter;
                }
                iCounter++;
            }

            int iPrevSlnPos = 0;
            if (iCurrentSlnPos <= Params.currentProject.Designs[Params.ParentNodeid].Solutions.Count - 1)
            {
                iPrevSlnPos = iCurrentSlnPos - 1;
            }
            else
            {
                iPrevSlnPos = iCurrentSlnPos;
            }
            if(iPrevSlnPos == -1)
            {
                return string.Empty;
            }
            return slnGUIDList[iPrevSlnPos].ToString();
        }
        /// <summary>
        /// Same scheme as GetNextSolution over design names, matching NodeID: with designs A, B and
        /// C, NodeID B gives C and C gives empty.
        /// </summary>
        internal string GetNextDesign()
        {
            ArrayList designList       = new ArrayList();
            string nextDesignName      = string.Empty;

            try
            {
                int iCurrentDesignPos     = 0;
                int iCounter              = 0;
                foreach(Project.Design designObj in Params.currentProject.Designs)
                {
                    designList.Add(designObj.Name);
                    if(designObj.Name.Equals(Params.NodeID))
                    {
                        iCurrentDesignPos = iCounter;
                    }
                    iCounter++;
                }

                int iNextDesignPos = 0;
                if (iCurrentDesignPos < Params.currentProject.Designs.Count - 1)
                {
                    iNextDesignPos = iCurrentDesignPos + 1;
                    nextDesignName = designList[iNextDesignPos].ToString();
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next Design");
            }
            return nextDesignName;
        }
        /// <summary>
        /// Finds the design named by NodeID, at position 0 when none matches, and checks whether a
        /// design precedes it. With bDesign true it returns that previous design's name; with false
        /// it returns ParentNodeid, so the result then only signals whether a previous design
        /// exists. Example: with designs A, B and C, NodeID C gives B, or ParentNodeid when bDesign
        /// is false; NodeID A gives empty.
        /// </summary>
        internal string GetPreviousDesign(bool bDesign)
        {
            ArrayList designList       = new ArrayList();

            int iCurrentDesignPos     = 0;
            int iCounter              = 0;
            foreach(Project.Design designObj in Params.currentProject.Designs)
            {
                designList.Add(designObj.Name);
                if(designObj.Name.Equals(Params.NodeID))
                {
                    iCurrentDesignPos = iCounter;
                }
                iCounter++;
            }

            int iPrevDesignPos = 0;
            if (iCurrentDesignPos <= Params.currentProject.Designs.Count - 1)
            {
                iPrevDesignPos = iCurrentDesignPos - 1;
            }
            else
            {
                iPrevDesignPos = iCurrentDesignPos;
            }
            if(iPrevDesignPos == -1)
            {
                return string.Empty;
            }
            if(bDesign == true)
            {
                return designList[iPrevDesignPos].ToString();
            }
            return Params.ParentNodeid.ToString();
        }
        /// <summary>
        /// Returns the GUID text of the named design's last solution, whose proposal page ends that
        /// design's sequence, or empty when the design has no solutions.
        /// </summary>
        internal string GetPreviousProposalScreen(string parentNodeID)
        {
            Project.Design designObj = Params.currentProject.Designs[parentNodeID];
            int iCount               = designObj.Solutions.Count;
            if(iCount > 0)
            {
                Solution sln = designObj.Solutions[iCount - 1];
                return sln.GUID.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Like GetNextDesign, but matches ParentNodeid, which holds the current design's name
        /// while solution pages are shown.
        /// </summary>
        internal string GetNextDesignFromProposalScreen()
        {
            ArrayList designList       = new ArrayList();
            string nextDesignName      = string.Empty;

            try
            {
                int iCurrentDesignPos     = 0;
                int iCounter              = 0;
                foreach(Project.Design designObj in Params.currentProject.Designs)
                {
                    designList.Add(designObj.Name);
                    if(designObj.Name.Equals(Params.ParentNodeid))
                    {
                        iCurrentDesignPos = iCounter;
                    }
                    iCounter++;
                }

                int iNextDesignPos = 0;
                if (iCurrentDesignPos < Params.currentProject.Designs.Count - 1)
                {
                    iNextDesignPos = iCurrentDesignPos + 1;
                    nextDesignName = designList[iNextDesignPos].ToString();
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next Design");
            }
            return nextDesignName;
        }
        /// <summary>
        /// Returns the GUID text of the server before serverNodeID in Equipment.Node.Servers, or
        /// empty for the first server or an unknown ID, since both leave the position at 0.
        /// </summary>
        internal string GetPreviousServer(string serverNodeID)
        {
            ArrayList nodeList       = new ArrayList();
            string nextNodeName      = string.Empty;

            try
            {
                int iCurrentNodePos     = 0;
                int iCounter              = 0;
                foreach(ServerNode serverNode in Params.currentProject.Equipment.Node.Servers)
                {
                    nodeList.Add(serverNode.GUID);
                    if(serverNode.GUID.ToString().Equals(serverNodeID))
                    {
                        iCurrentNodePos = iCounter;
                    }
                    iCounter++;
                }

                int iNextNodePos = 0;
                if (iCurrentNodePos > 0)
                {
                    iNextNodePos = iCurrentNodePos - 1;
                    nextNodeName = nodeList[iNextNodePos].ToString();
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next server");
            }
            return nextNodeName;
        }
        /// <summary>
        /// Returns the GUID text of the server after serverNodeID, or empty after the last; an
        /// unknown ID counts as position 0, so with servers A and B it gives B.
        /// </summary>
        internal string GetNextServer(string serverNodeID)
        {
            ArrayList nodeList       = new ArrayList();
            string nextNodeName      = string.Empty;

            try
            {
                int iCurrentNodePos     = 0;
                int iCounter              = 0;
                foreach(ServerNode serverNode in Params.currentProject.Equipment.Node.Servers)
                {
                    nodeList.Add(serverNode.GUID);
                    if(serverNode.GUID.ToString().Equals(serverNodeID))
                    {
                        iCurrentNodePos = iCounter;
                    }
                    iCounter++;
                }

                int iNextNodePos = 0;
                if (iCurrentNodePos < Params.currentProject.Equipment.Node.Servers.Count - 1)
                {
                    iNextNodePos = iCurrentNodePos + 1;
                    nextNodeName = nodeList[iNextNodePos].ToString();
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next server");
            }
            return nextNodeName;
        }

        /// <summary>
        /// Same lookup as GetPreviousServer over the external arrays in Equipment.Node.RAIDs.
        /// </summary>
        internal string GetPreviousExternalArray(string externalArrayNodeID)
        {
            ArrayList nodeList       = new ArrayList();
            string nextNodeName      = string.Empty;

            try
            {
                int iCurrentNodePos     = 0;
                int iCounter              = 0;
                foreach(RAIDNode rNode in Params.currentProject.Equipment.Node.RAIDs)
                {
                    nodeList.Add(rNode.GUID);
                    if(rNode.GUID.ToString().Equals(externalArrayNodeID))
                    {
                        iCurrentNodePos = iCounter;
                    }
                    iCounter++;
                }

                int iNextNodePos = 0;
                if (iCurrentNodePos > 0)
                {
                    iNextNodePos = iCurrentNodePos - 1;
                    nextNodeName = nodeList[iNextNodePos].ToString();
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next server");
            }
            return nextNodeName;
        }
        /// <summary>
        /// Same as GetNextServer over the external arrays: with R1 and R2, R1 gives R2 and R2 gives
        /// empty.
        /// </summary>
        internal string GetNextExternalArray(string externalArrayNodeID)
        {
            ArrayList nodeList       = new ArrayList();
            string nextNodeName      = string.Empty;

            try
            {
                int iCurrentNodePos     = 0;
                int iCounter              = 0;
                foreach(RAIDNode rNode in Params.currentProject.Equipment.Node.RAIDs)
                {
                    nodeList.Add(rNode.GUID);
                    if(rNode.GUID.ToString().Equals(externalArrayNodeID))
                    {
                        iCurrentNodePos = iCounter;
                    }
                    iCounter++;
                }

                int iNextNodePos = 0;
                if (iCurrentNodePos < Params.currentProject.Equipment.Node.RAIDs.Count - 1)
                {
                    iNextNodePos = iCurrentNodePos + 1;
                    nextNodeName = nodeList[iNextNodePos].ToString();
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next server");
            }
            return nextNodeName;
        }

        /// <summary>
        /// Finds the server whose GUID text equals serverNodeID and returns the internal disk
        /// before volumeNodeID in its list. It returns empty for the first disk, an unknown disk or
        /// an unknown server, and the search stops after the matching server.
        /// </summary>
        internal string GetPreviousVolume(string serverNodeID, string volumeNodeID)
        {
            ArrayList volList       = new ArrayList();
            string nextVolName      = string.Empty;

            try
            {
                int iCurrentNodePos      = 0;
                int iCounter             = 0;
                foreach(ServerNode serverNode in Params.currentProject.Equipment.Node.Servers)
                {
                    Guid guid = serverNode.GUID;
                    if(guid.ToString().Equals(serverNodeID))
                    {
                        foreach(HardDiskNode hNode in serverNode.HardDiskInternal)
                        {
                            volList.Add(hNode.GUID);
                            guid = hNode.GUID;
                            if(guid.ToString().Equals(volumeNodeID))
                            {
                                iCurrentNodePos = iCounter;
                            }
                            iCounter++;
                        }
                        int iNextNodePos = 0;
                        if (iCurrentNodePos > 0)
                        {
                            iNextNodePos = iCurrentNodePos - 1;
                            nextVolName  = volList[iNextNodePos].ToString();
                        }
                        break;
                    }
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next volume");
            }
            return nextVolName;
        }
        /// <summary>
        /// Returns the internal disk after volumeNodeID on the matching server, or empty after the
        /// last disk or for an unknown server; an empty or unknown volumeNodeID counts as position
        /// 0, so disks D1 and D2 give D2.
        /// </summary>
        internal string GetNextVolume(string serverNodeID, string volumeNodeID)
        {
            ArrayList volList       = new ArrayList();
            string nextVolName      = string.Empty;

            try
            {
                int iCurrentNodePos      = 0;
                int iCounter             = 0;
                foreach(ServerNode serverNode in Params.currentProject.Equipment.Node.Servers)
                {
                    Guid guid = serverNode.GUID;
                    if(guid.ToString().Equals(serverNodeID))
                    {
                        foreach(HardDiskNode hNode in serverNode.HardDiskInternal)
                        {
                            volList.Add(hNode.GUID);
                            guid = hNode.GUID;
                            if(guid.ToString().Equals(volumeNodeID))
                            {
                                iCurrentNodePos = iCounter;
                            }
                            iCounter++;
                        }
                        int iNextNodePos = 0;
                        if (iCurrentNodePos < serverNode.HardDiskInternal.Count - 1)
                        {
                            iNextNodePos = iCurrentNodePos + 1;
                            nextVolName  = volList[iNextNodePos].ToString();
                        }
                        break;
                    }
                }
            }
            catch(Exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in getting the next volume");
            }
            return nextVolName;
        }

        /// <summary>
        /// For the "DefaultUser" user ID, exports the solution named by NodeID in the design named
        /// by ParentNodeid to Visio, together with the project equipment, and returns the export
        /// result; other users get true without an export. NodeID must hold GUID text in the export
        /// case.
        /// </summary>
        internal bool DisplayVisio()
        {
            bool bRetVal = false;

            if(Params.UserID.Equals("DefaultUser") == true)
            {
                ExportData ed = new ExportData();
                bRetVal = ed.ExportToVisio(Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)],
                                        Params.currentProject.Equipment);
            }
            else
            {
                bRetVal = true;
            }
            return bRetVal;
        }
        /// <summary>
        /// For the "DefaultUser" user ID, exports the selected solution's bill of materials to
        /// Excel and returns the export result; other users get true without an export.
        /// </summary>
        internal bool DisplayExcel()
        {
            bool bRetVal = false;

            if(Params.UserID.Equals("DefaultUser") == true)
            {
                ExportData ed = new ExportData();
                bRetVal = ed.ExportExcel(Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)].BillOfMaterial);
            }
            else
            {
                bRetVal = true;
            }
            return bRetVal;
        }
        /// <summary>
        /// True as soon as any design has a solution; CreateObject uses it to switch to walking
        /// every page.
        /// </summary>
        internal bool IsSolutionsPresent()
        {
            foreach (Project.Design design in Params.currentProject.Designs)
            {
                if (design.Solutions.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any server has a storage controller card whose product definition reports the
        /// Fibre Channel HBA type, compared by the enum member's name; cards without a definition
        /// are skipped. MoveToNextScreen uses it to decide against creating a schedule
        /// automatically.
        /// </summary>
        internal bool IsSANConfiguration()
        {
            foreach (ServerNode node in Params.currentProject.Equipment.Node.Servers)
            {
                foreach (StorageControllerCard hdNode in node.StorageControllerCards)
                {
                    if (hdNode.DeviceDefinition != null)
                    {
                        if (hdNode.DeviceDefinition.HbaType.Equals(Lannoria.Product.Definition.HostBusAdapter.HBA.enumHBAType.FibreChannel.ToString()))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
     }
    #endregion
}
