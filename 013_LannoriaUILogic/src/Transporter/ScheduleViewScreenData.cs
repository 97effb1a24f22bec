/*
 * Feeds the schedule summary screen. Each read of the summary property rebuilds a list of schedule
 * rows from the project and the simulated network. The title property builds the screen caption
 * from the project name. AddSessions does the row building; it is static and takes the list,
 * project and network as arguments, so it uses no state of this class.
 */
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Manager;
using Lannoria.Project;
using Lannoria.Qualification;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Comparators;
using Lannoria.Network.Collection;
using EnumDataFormat = Lannoria.UILogic.EnumDataFormat;
using Lannoria.Product.Collection;
using Lannoria.Project.Collection;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.UILogic.Transporter
{
    public class ScheduleViewScreenData : Transporter_
    {
        /// <summary>The chosen solution as the engine simulated it.</summary>
        public Network.Network Network = null;

        public UIData summaryUiData = new UIData();

        public ScheduleViewScreenData()
        {
        }

        /// <summary>
        /// Clears the shared list on every read before refilling it, so repeated reads never
        /// duplicate rows. The same UIData instance is returned each time.
        /// </summary>
        public UIData datactrSupportedScheduleSumamry
        {
            get
            {
                summaryUiData.format = EnumDataFormat.DF_SERVERINFO;
                summaryUiData.summaryInfo.scheduleViewInfoList.Clear();
                AddSessions(summaryUiData.summaryInfo.scheduleViewInfoList, Project, Network);
                return summaryUiData;
            }
        }

        /// <summary>
        /// One row for each backup session the simulation ran on the servers of the network: when
        /// it started, how long it took and how much it read.
        /// </summary>
        internal static void AddSessions(ScheduleViewInfoList list, Project.Project project, Network.Network network)
        {
            // Walks the server nodes under the network root, then each server's ISV nodes, their
            // jobs and each job's sessions, adding one row per session. A server with no jobs or
            // sessions adds no rows.
            foreach (ComputerNode server in project.GetNodes(EnumNetworkNodeNames.ServerNode, network.Node))
            {
                foreach (ISVNode isv in server.ISV)
                {
                    foreach (Job job in isv.Jobs)
                    {
                        foreach (Session session in job.Sessions)
                        {
                            ScheduleViewInfo info = new ScheduleViewInfo();
                            info.VolumeName = session.Path.FromVolume.Name;
                            // As on the schedule summary, the rotation shows the job type.
                            info.TapeRotation = job.Type.ToString();
                            // Day and time are formatted with the current culture, so the day
                            // shows as abbreviated weekday, day number and abbreviated month name
                            // in that culture's words.
                            info.Day = session.StartTime.ToString("ddd d MMM");
                            info.StartTime = session.StartTime.ToShortTimeString();
                            info.EstimatedElapsedTime = session.BackupWindow.ToString();
                            info.Type = session.BackupType.ToString();
                            info.VolumeSize = session.SizeTotal.ToString();
                            list.Add(info);
                        }
                    }
                }
            }
        }

        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // The caption is rebuilt from the project name on each read and written into the
                // shared ScreenTitle object.
                ScreenTitle.stringData = Project.Name + ": System: Schedule Summary ";
                return ScreenTitle;
            }

        }
        

    }
}
