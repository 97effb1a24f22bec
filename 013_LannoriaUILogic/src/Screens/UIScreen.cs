using System;
using Lannoria.Common.Observer;
using Lannoria.Project.Interviewer;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// Base of all screens. A screen moves data between the project and its controls through
    /// its transporter (XxxScreenData) and takes the controls' states from its state object:
    /// EnterScreen loads the controls, ExitScreen writes what the form put in them back to the
    /// project, RefreshScreen acts on the current operation and loads the controls again.
    /// A screen is also an interviewer page, named NodeType$NodeID like its tree node.
    /// </summary>
    [Serializable]
    public abstract class UIScreen : IUIPage
    {
        /// <summary>
        /// Navigation tree, rebuilt by UpdateScreenInfo after every request.
        /// </summary>
        public static UIControl ctrltrTreeData = new UIControl();

        /// <summary>
        /// Receives the progress of a calculation; set by the form that starts it.
        /// </summary>
        public static ProgressObserver ProgressObserver = null;

        public UIControl ctrltxtScreenTitle = new UIControl();
        public UIControl ctrlstrErrorMessage = new UIControl();

        protected Parameters Params;

        private bool entered = false;

        public virtual void EnterScreen()
        {
            Bind();
            LoadControls();
            entered = true;
        }

        /// <summary>
        /// Writes what the form left in the controls back through the transporter, to the nodes
        /// bound by the last EnterScreen. Nothing is written before the screen was entered.
        /// </summary>
        public virtual void ExitScreen()
        {
            if (!entered)
            {
                return;
            }
            SaveControls();
        }

        public virtual void RefreshScreen()
        {
            if (!entered)
            {
                EnterScreen();
                return;
            }
            SaveControls();
            ApplyOperation();
            LoadControls();
        }

        /// <summary>
        /// Points the transporter at the project nodes this page shows.
        /// </summary>
        protected virtual void Bind()
        {
        }

        /// <summary>
        /// Fills the controls from the transporter and the state.
        /// </summary>
        protected virtual void LoadControls()
        {
        }

        /// <summary>
        /// Hands what the form left in the controls to the transporter.
        /// </summary>
        protected virtual void SaveControls()
        {
        }

        /// <summary>
        /// What RefreshScreen does between saving the controls and loading them again: a page
        /// with list operations acts on Params.Operation here; by default the page binds again.
        /// </summary>
        protected virtual void ApplyOperation()
        {
            Bind();
        }

        /// <summary>
        /// Name of the form that shows this screen (a LannoriaForm.WindowForms member name): the
        /// screen's class name.
        /// </summary>
        public string getName()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Tree node type of this screen's page (an EnumCommData.NodeType name).
        /// </summary>
        protected abstract string PageType
        {
            get;
        }

        /// <summary>
        /// Tree node ID of this screen's page; empty for pages that stand once in the tree.
        /// </summary>
        protected virtual string PageID
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Page name as the navigation tree keys it, e.g. "Server$" followed by the server GUID.
        /// </summary>
        public string Name
        {
            get { return PageType + "$" + PageID; }
        }

        public virtual void SetErrorMessage(string message)
        {
            ctrlstrErrorMessage.UiData.format = EnumDataFormat.DF_STRING;
            ctrlstrErrorMessage.UiData.stringData = message;
        }

        /// <summary>
        /// Marks this page visited and active in the project and rebuilds the navigation tree.
        /// </summary>
        public virtual void UpdateScreenInfo()
        {
            Lannoria.Project.Project project = Params.currentProject;
            if (project == null)
            {
                return;
            }
            project.Interviewer.VisitedUIPages[this] = true;
            project.Interviewer.ActiveUIPage = Name;

            LeftNavigationScreenData leftNavigation = new LeftNavigationScreenData();
            leftNavigation.Project = project;
            leftNavigation.Params = Params;
            StateMachine.States.LeftNavigation.StateDefault leftNavigationState = new StateMachine.States.LeftNavigation.StateDefault();
            ctrltrTreeData.Load(leftNavigation.datactrtrLeftNavUiData, leftNavigationState.UiStateControlTreeNode);
        }

        /// <summary>
        /// Keeps in the project whether it is worked on in the interviewer, so it reopens there.
        /// </summary>
        public virtual void UpdateProjectInfo()
        {
            if (Params != null && Params.currentProject != null)
            {
                Params.currentProject.Interviewer.InterviewerMode = (Params.Mode == EnumAppMode.Interviewer);
            }
        }

        /// <summary>
        /// The chosen solution (NodeID, in the design ParentNodeid) as the engine simulates it: a
        /// working copy whose jobs hold the sessions that ran.
        /// </summary>
        protected Lannoria.Network.Network SimulatedSolution()
        {
            Lannoria.Project.Design design = Params.currentProject.Designs[Params.ParentNodeid];
            return new Lannoria.Engine.DefaultEngine(Params.currentProject, design).Simulate(design.Solutions[new Guid(Params.NodeID)]);
        }
    }
}
