/*
 * Handles the backup schedule page for a single job. Bind finds the job whose GUID matches
 * Params.NodeID by walking every server's ISV nodes, and LoadControls fills the job fields from
 * the data object. SaveControls copies the edits back and then calls createNewJob on the data
 * object once a backup server is selected. CreateSchedule is a separate path that sets the project
 * and network and calls autoCreateJob without going through load and save. Count and
 * ValidateScreen answer questions about the project's jobs and the server list.
 */
using System;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Schedule;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ScheduleScreen page: its controls are filled from the project through ScheduleScreenData.
    /// </summary>
    [Serializable]
    public class ScheduleScreen : UIScreen
    {
        private static ScheduleScreen instance = null;

        private ScheduleScreenData data = new ScheduleScreenData();
        private ScheduleRootState state = new StateDefault();

        public UIControl ctrltxtJobName = new UIControl();
        public UIControl ctrlddlBackupStrategy = new UIControl();
        public UIControl ctrlddlServers = new UIControl();
        public UIControl ctrlddlServerType = new UIControl();
        public UIControl ctrlScheduleInfo = new UIControl();
        public UIControl ctrltxtBackupSetsCount = new UIControl();
        public UIControl ctrltxtDifferentialBackupSetsCount = new UIControl();
        public UIControl ctrltxtTimeFrameCount = new UIControl();
        public UIControl ctrltxtMediaUsage = new UIControl();

        private ScheduleScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ScheduleScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ScheduleScreen();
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
                // Sums the jobs over every ISV node of every server; for example, two servers
                // whose ISV nodes hold 2, 0 and 3 jobs give 5.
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

        /// <summary>
        /// A schedule needs a backup server; false when the screen offers none.
        /// </summary>
        public bool ValidateScreen()
        {
            // Counts the items held in the servers drop-down control's UiData, not the servers in
            // the project.
            return ctrlddlServers.UiData.drpdwnLstData.Items.Count > 0;
        }

        /// <summary>
        /// Creates the default job (a weekly full backup) on a suitable server.
        /// </summary>
        public void CreateSchedule()
        {
            // Project and network are assigned here just as in Bind, before autoCreateJob runs on
            // the data object.
            data.Project = Params.currentProject;
            data.network = Params.currentProject.Equipment;
            data.autoCreateJob();
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.CreateSchedule.ToString(); }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.network = Params.currentProject.Equipment;
            // NodeID names the job to edit; an empty NodeID starts a new one.
            data.currentJob = null;
            // currentJob was cleared just above so that a job from an earlier request on this
            // shared screen is not kept when nothing matches. The search carries on past a match,
            // so if two jobs had the same GUID the last one found would win.
            foreach (ServerNode server in Params.currentProject.Equipment.Node.Servers)
            {
                foreach (ISVNode isvNode in server.ISV)
                {
                    foreach (Job job in isvNode.Jobs)
                    {
                        // This is an exact, case-sensitive string comparison with Guid.ToString(),
                        // which gives lowercase hyphenated digits, so NodeID must be in that form
                        // to find its job.
                        if (job.GUID.ToString().Equals(Params.NodeID))
                        {
                            data.currentJob = job;
                        }
                    }
                }
            }
        }

        protected override void LoadControls()
        {
            // Job name, backup strategy and backup sets count get rules from the default state;
            // the other controls get null.
            ctrltxtJobName.Load(data.BackupJobName, state.UiStateControlJobName);
            ctrlddlBackupStrategy.Load(data.BackupStrategy, state.UiStateControlBkupStrategy);
            ctrlddlServers.Load(data.BackupServer, null);
            ctrlddlServerType.Load(data.TopologyType, null);
            ctrlScheduleInfo.Load(data.uiDataScheduleInfo, null);
            ctrltxtBackupSetsCount.Load(data.BackupSetsCount, state.UiStateControlBackupSetsOnHand);
            ctrltxtDifferentialBackupSetsCount.Load(data.DifferentialBackupSetsCount, null);
            ctrltxtTimeFrameCount.Load(data.TimeFrame, null);
            ctrltxtMediaUsage.Load(data.MediaUsage, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // All posted values are stored before createNewJob runs, so anything it reads from the
            // data object comes from this post.
            data.BackupJobName = ctrltxtJobName.UiData;
            data.BackupStrategy = ctrlddlBackupStrategy.UiData;
            data.BackupServer = ctrlddlServers.UiData;
            data.TopologyType = ctrlddlServerType.UiData;
            data.uiDataScheduleInfo = ctrlScheduleInfo.UiData;
            data.BackupSetsCount = ctrltxtBackupSetsCount.UiData;
            data.DifferentialBackupSetsCount = ctrltxtDifferentialBackupSetsCount.UiData;
            data.TimeFrame = ctrltxtTimeFrameCount.UiData;
            data.MediaUsage = ctrltxtMediaUsage.UiData;
            // The job is made (or updated) on the chosen backup server.
            if (ctrlddlServers.UiData.drpdwnLstData.SelectedIndex != -1)
            {
                // When SelectedIndex is -1, no call is made and the project's jobs are left
                // unchanged.
                data.createNewJob();
            }
        }
    }
}
