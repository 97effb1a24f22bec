/*
 * Runs the schedule summary page, which lists the backup jobs in the project. Bind gives the data
 * object the project and its equipment, LoadControls fills the list from it, and SaveControls
 * stores the posted list back. When the request's operation is a delete, ApplyOperation removes
 * the jobs that the posted list marks as selected. Count totals the jobs across all servers' ISV
 * nodes.
 */
using System;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ScheduleSummary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ScheduleSummaryScreen page: its controls are filled from the project through ScheduleSummaryScreenData.
    /// </summary>
    [Serializable]
    public class ScheduleSummaryScreen : UIScreen
    {
        private static ScheduleSummaryScreen instance = null;

        private ScheduleSummaryScreenData data = new ScheduleSummaryScreenData();
        private ScheduleSummaryRootState state = new StateDefault();

        public UIControl ctrllstScheduleInfoList = new UIControl();

        private ScheduleSummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ScheduleSummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ScheduleSummaryScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// Number of backup jobs in the project.
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                foreach (ServerNode server in Params.currentProject.Equipment.Node.Servers)
                {
                    foreach (ISVNode isvNode in server.ISV)
                    {
                        count += isvNode.Jobs.Count;
                    }
                }
                return count;
            }
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ScheduleSummary.ToString(); }
        }

        protected override void ApplyOperation()
        {
            // Delete acts on the jobs the form marked selected.
            foreach (ScheduleInfo info in ctrllstScheduleInfoList.UiData.scheduleInfoList)
            {
                // Params.Operation is the same for the whole loop, so for any operation other than
                // OPR_DELETE no job is touched; for a delete, only entries with IsSelected set go
                // on.
                if (!info.IsSelected || Params.Operation != EnumOperations.OPR_DELETE)
                {
                    continue;
                }
                // Every ISV node on every server is searched, and the job is removed from each
                // node holding that NodeId, so a job listed under two nodes is removed from both.
                foreach (ServerNode server in Params.currentProject.Equipment.Node.Servers)
                {
                    foreach (ISVNode isvNode in server.ISV)
                    {
                        // The lookup is tested before Remove, so nodes without that job are
                        // skipped. Example: with jobs j1 and j2 listed and only j2 selected, a
                        // delete removes j2 and leaves j1.
                        if (isvNode.Jobs[info.NodeId] != null)
                        {
                            isvNode.Jobs.Remove(info.NodeId);
                        }
                    }
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.Network = Params.currentProject.Equipment;
        }

        protected override void LoadControls()
        {
            ctrllstScheduleInfoList.Load(data.datactrListScheduleInfo, state.UiStateControlScheduleSummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrListScheduleInfo = ctrllstScheduleInfoList.UiData;
        }
    }
}
