/*
 * Lets the user link volumes to backup jobs as job paths and remove those links again. One shared
 * screen object takes each request's Parameters through getInstance. Bind points the screen data
 * at the current project, LoadControls copies that data into the controls, and SaveControls hands
 * the controls' data back. AssignVolume is the single step that adds a path, used by both
 * AutoAssignSchedule and the select operation. Each path runs from a volume to the first tape
 * volume found in the equipment.
 */
using System;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.Project;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Path = Lannoria.Network.Node.Application.ISV.Path;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.AssignSchedule;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The AssignScheduleScreen page: its controls are filled from the project through AssignScheduleScreenData.
    /// </summary>
    [Serializable]
    public class AssignScheduleScreen : UIScreen
    {
        /// <summary>
        /// Static, so every request shares the same controls, data and state; only Params changes
        /// between requests.
        /// </summary>
        private static AssignScheduleScreen instance = null;

        private AssignScheduleScreenData data = new AssignScheduleScreenData();
        private AssignScheduleRootState state = new StateDefault();

        public UIControl ctrlddlBackupJobs = new UIControl();
        public UIControl ctrlddlVolumes = new UIControl();
        public UIControl ctrllstJobAssignInfoList = new UIControl();

        private AssignScheduleScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static AssignScheduleScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new AssignScheduleScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// A job can be assigned only when one exists; false when the screen offers none.
        /// </summary>
        public bool ValidateScreen()
        {
            // With no jobs in the list there is nothing to assign, so the screen is not valid.
            return ctrlddlBackupJobs.UiData.drpdwnLstData.Items.Count > 0;
        }

        /// <summary>
        /// Gives every job that has no path one path for each volume of its own server.
        /// </summary>
        public void AutoAssignSchedule()
        {
            foreach (ServerNode server in Params.currentProject.Equipment.Node.Servers)
            {
                foreach (ISVNode isvNode in server.ISV)
                {
                    foreach (Job job in isvNode.Jobs)
                    {
                        // A job that already has any path gets no more here, so calling this again
                        // changes nothing for jobs it has already filled.
                        if (job.Paths.Count > 0)
                        {
                            continue;
                        }
                        // Only the server's internal disks count. For example, disks holding 2 and
                        // 1 volumes give an empty job 3 paths, in disk order.
                        foreach (HardDiskNode disk in server.HardDiskInternal)
                        {
                            foreach (VolumeNode volume in disk.Volumes)
                            {
                                AssignVolume(job, volume);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a path from the volume to the first tape volume of the equipment, unless the job
        /// already backs up that volume.
        /// </summary>
        private void AssignVolume(Job job, VolumeNode volume)
        {
            // Returning before the tape search means a volume the job already backs up adds no
            // second path.
            foreach (Path path in job.Paths)
            {
                if (path.FromVolume == volume)
                {
                    return;
                }
            }
            // Stays null when no tape drive has a volume; the path is then added with no tape end.
            VolumeNode tapeVolume = null;
            foreach (TapeDriveNode tapeDrive in Params.currentProject.GetNodes(EnumNetworkNodeNames.TapeDriveNode, Params.currentProject.Equipment.Node))
            {
                foreach (VolumeNode candidate in tapeDrive.Volumes)
                {
                    tapeVolume = candidate;
                    // Takes the drive's first volume; the outer break then stops at the first
                    // drive that had one, so drives without volumes are passed over.
                    break;
                }
                if (tapeVolume != null)
                {
                    break;
                }
            }
            job.Paths.Add(new Path(job, volume, tapeVolume));
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.AssignSchedule.ToString(); }
        }

        protected override void ApplyOperation()
        {
            // Nothing changes unless both a job and a volume are selected.
            if (Params.Operation == EnumOperations.OPR_SELECT)
            {
                // Backs up the chosen volume with the chosen job.
                if (data.SelectedJob != null && data.SelectedVolume != null)
                {
                    AssignVolume(data.SelectedJob, data.SelectedVolume);
                }
            }
            else if (Params.Operation == EnumOperations.OPR_DELETE)
            {
                // Removes the rows (job paths) the form marked selected.
                foreach (JobAssignInfo info in ctrllstJobAssignInfoList.UiData.jobAssignInfoList)
                {
                    // Rows that are not marked, or that have no job, are left alone.
                    if (!info.IsSelected || info.Job == null)
                    {
                        continue;
                    }
                    foreach (Path path in info.Job.Paths)
                    {
                        // Rows name their volume by GUID text, so the path's volume GUID is turned
                        // into a string to match. The break right after Remove stops the loop over
                        // the changed collection, so one row removes at most one path.
                        if (path.FromVolume.GUID.ToString().Equals(info.VolumeNodeID))
                        {
                            info.Job.Paths.Remove(path);
                            break;
                        }
                    }
                }
            }
        }

        protected override void Bind()
        {
            // Set on every bind because the shared instance may have served another project
            // before.
            data.Project = Params.currentProject;
            data.Network = Params.currentProject.Equipment;
        }

        protected override void LoadControls()
        {
            ctrlddlBackupJobs.Load(data.datactrddlBackupJobs, state.UiStateControlBackupJob);
            ctrlddlVolumes.Load(data.datactrddlVolumes, state.UiStateControlVolume);
            ctrllstJobAssignInfoList.Load(data.datactrListJobAssignInfo, state.UiStateControlJobAssignInfo);
            // A null state keeps the title control's current display state, as UIControl.Load
            // leaves it untouched.
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // The reverse of LoadControls: what the user changed in the controls goes back into
            // the screen data.
            data.datactrddlBackupJobs = ctrlddlBackupJobs.UiData;
            data.datactrddlVolumes = ctrlddlVolumes.UiData;
            data.datactrListJobAssignInfo = ctrllstJobAssignInfoList.UiData;
        }
    }
}
