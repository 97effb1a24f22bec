using System;
using Lannoria.Project.Persistence;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.StateMachine.States.ManageProject;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ManageProjectScreen page: its controls are filled from the project through ManageProjectScreenData.
    /// </summary>
    [Serializable]
    public class ManageProjectScreen : UIScreen
    {
        private static ManageProjectScreen instance = null;

        private ManageProjectScreenData data = new ManageProjectScreenData();
        private ManageProjectRootState state = new StateDefault();
        private bool entered = false;

        public UIControl ctrllstProjectSummaryInfo = new UIControl();

        private ManageProjectScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ManageProjectScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ManageProjectScreen();
            }
            instance.Params = Params;
            return instance;
        }

        public override string getName()
        {
            return "ManageProjectScreen";
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ManageProject.ToString(); }
        }

        protected override string PageID
        {
            get { return ""; }
        }

        public override void EnterScreen()
        {
            Bind();
            state.Load();
            LoadControls();
            entered = true;
        }

        /// <summary>
        /// Writes what the form left in the controls back through the transporter, to the nodes
        /// bound by the last EnterScreen. Nothing is written before the screen was entered.
        /// </summary>
        public override void ExitScreen()
        {
            if (!entered)
            {
                return;
            }
            SaveControls();
            state.Save();
        }

        public override void RefreshScreen()
        {
            if (!entered)
            {
                EnterScreen();
                return;
            }
            SaveControls();
            // Delete acts on the projects the form marked selected: the default user's project
            // files, or a signed-in user's projects in the database.
            foreach (ProjectSummaryInfo info in ctrllstProjectSummaryInfo.UiData.projectSummaryInfoList)
            {
                if (info.IsSelected && Params.Operation == EnumOperations.OPR_DELETE)
                {
                    if (Params.UserID.Equals("DefaultUser"))
                    {
                        new LoadProject().DeleteProject(info.Name);
                    }
                    else
                    {
                        new ETFDatabasePersistence().DeleteProject(Params.UserID, info.NodeId);
                    }
                }
            }
            Bind();
            LoadControls();
        }

        private void Bind()
        {
            data.Project = Params.currentProject;
            data.strUserID = Params.UserID;
        }

        private void LoadControls()
        {
            ctrllstProjectSummaryInfo.Load(data.datactrListProjectSummaryInfo, state.UiStateControlProjectSummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        private void SaveControls()
        {
            data.datactrListProjectSummaryInfo = ctrllstProjectSummaryInfo.UiData;
        }
    }
}
