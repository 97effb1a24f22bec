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

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ManageProject.ToString(); }
        }

        protected override void ApplyOperation()
        {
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
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.strUserID = Params.UserID;
        }

        protected override void LoadControls()
        {
            ctrllstProjectSummaryInfo.Load(data.datactrListProjectSummaryInfo, state.UiStateControlProjectSummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrListProjectSummaryInfo = ctrllstProjectSummaryInfo.UiData;
        }
    }
}
