/*
 * Shows and edits project-wide system choices. Bind points SystemScreenData at the current
 * project, and LoadControls fills the two checkboxes, the schedule-calculation radio button, the
 * Back button and the title. SaveControls hands the three edited choices back to the transporter,
 * either on ExitScreen or before RefreshScreen binds and loads again. One instance serves all
 * requests, keeping its transporter and state while Params is replaced.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.System;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The SystemScreen page: its controls are filled from the project through SystemScreenData.
    /// </summary>
    [Serializable]
    public class SystemScreen : UIScreen
    {
        private static SystemScreen instance = null;

        private SystemScreenData data = new SystemScreenData();
        private SystemRootState state = new StateDefault();

        public UIControl ctrlchkExternalDiskArray = new UIControl();
        public UIControl ctrlchkNetworkComponent = new UIControl();
        public UIControl ctrlrbtnAutoScheduleCalc = new UIControl();
        public UIControl ctrlBtnBack = new UIControl();

        private SystemScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static SystemScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new SystemScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.System.ToString(); }
        }

        protected override string PageID
        {
            // Keyed by the project's GUID, so Name reads "System$" followed by that GUID.
            get { return Params.currentProject.Guid.ToString(); }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
        }

        protected override void LoadControls()
        {
            ctrlchkExternalDiskArray.Load(data.datactrChkExternalDiskAray, state.UiStateControlExternalDiskArray);
            ctrlchkNetworkComponent.Load(data.datactrChkNetworkComponents, state.UiStateControlNetworkComonent);
            // The radio button is loaded with no state, unlike the two checkboxes and the Back
            // button.
            ctrlrbtnAutoScheduleCalc.Load(data.datactrChkAutoScheduleCalc, null);
            ctrlBtnBack.Load(data.datactrbtnBack, state.UiStateControlBack);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        /// <summary>
        /// Only the three choices flow back; the Back button and title are loaded but never saved.
        /// RefreshScreen calls this before Bind, so edits go to the data.Project of the previous
        /// Bind, even if Params now names another project.
        /// </summary>
        protected override void SaveControls()
        {
            data.datactrChkExternalDiskAray = ctrlchkExternalDiskArray.UiData;
            data.datactrChkNetworkComponents = ctrlchkNetworkComponent.UiData;
            data.datactrChkAutoScheduleCalc = ctrlrbtnAutoScheduleCalc.UiData;
        }
    }
}
