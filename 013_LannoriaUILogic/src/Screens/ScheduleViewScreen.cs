/*
 * Shows the schedule view page. Bind gives the data object the current project and, as its
 * network, the result of SimulatedSolution(). LoadControls fills the schedule list, with its rule
 * from the default state, and fills the title from that data object. There is no SaveControls
 * here, so nothing posted on this page is copied back, and PageID is the request's NodeID.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ScheduleView;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ScheduleViewScreen page: its controls are filled from the project through ScheduleViewScreenData.
    /// </summary>
    [Serializable]
    public class ScheduleViewScreen : UIScreen
    {
        private static ScheduleViewScreen instance = null;

        private ScheduleViewScreenData data = new ScheduleViewScreenData();
        private ScheduleViewRootState state = new StateDefault();

        public UIControl ctrllstSchedule = new UIControl();

        private ScheduleViewScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ScheduleViewScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ScheduleViewScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ScheduleView.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // The network comes from SimulatedSolution() rather than from
            // Params.currentProject.Equipment, which the other pages in this folder use.
            data.Network = SimulatedSolution();
        }

        protected override void LoadControls()
        {
            ctrllstSchedule.Load(data.datactrSupportedScheduleSumamry, state.UiStateControlScheduleList);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }
    }
}
