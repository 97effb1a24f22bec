/*
 * Backs the backup-schedule screen: each getter builds a UIData (text, number, dropdown list or
 * schedule grid) from currentJob when one is set, or from fixed defaults otherwise, and each
 * setter stores the user's choice in a private field or in mediaRetention. createNewJob then
 * copies those stored choices onto a job under nodeServer's ISV, so the BackupServer, TopologyType
 * and uiDataScheduleInfo setters must have run before it. autoCreateJob takes no user input: it
 * picks a server itself, builds a Sunday 18:00 full-backup weekly schedule and sets fixed
 * retention values. Both job paths call AddDafaultTapeDrive, which adds and wires a placeholder
 * tape drive only when the project has none.
 */
using System;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Connection;
using Lannoria.Network.Edge;
using Lannoria.Schedule;
using Lannoria.Project;
using Lannoria.Network;
using Lannoria.Common.Enum;
using Lannoria.Common.Policy.Backup;
using Lannoria.Common.Quantity;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Diagnostics;

namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// collects data for ScheduleScreen
    /// </summary>
    [System.Serializable]

    public class ScheduleScreenData : Transporter.Transporter_
    {
        #region public data
        /// <summary>
        /// Length of the backup window, set by the uiDataScheduleInfo setter and copied onto the
        /// job by createNewJob; it is zero when no end time was given.
        /// </summary>
        private TimeSpan BackupWindowDesired;
        /// <summary>
        /// Its Node is searched for servers by the BackupServer getter, so it must be set before
        /// that getter is read.
        /// </summary>
        public Network.Network network = null;
        /// <summary>
        /// When non-null, the getters show this job's values; createNewJob and autoCreateJob
        /// replace it with the job they create or update.
        /// </summary>
        public Job currentJob = null;
        #endregion

        #region Variables 
        /// <summary>
        /// Weekly schedule built by the uiDataScheduleInfo setter or by autoCreateJob; createNewJob
        /// assigns it to the job as it stands, so it is still null if neither has run.
        /// </summary>
        private Lannoria.Schedule.Schedule schedule = null;
        private string jobName = string.Empty;
        private EnumBackupType backupType = EnumBackupType.Full;
        private string jobType = string.Empty;
        /// <summary>
        /// Server chosen by the BackupServer setter or by autoCreateJob; createNewJob and
        /// MakeAutoConnection use it without a null check, so a server must be chosen first.
        /// </summary>
        private ComputerNode nodeServer = null;
        /// <summary>
        /// Collects the values from the BackupSetsCount, DifferentialBackupSetsCount, TimeFrame and
        /// MediaUsage setters until createNewJob copies them onto the job.
        /// </summary>
        public MediaRetention mediaRetention = new MediaRetention();
        #endregion

        #region DropDownMenu Properties
        /// <summary>
        /// For an existing job shows its name; otherwise proposes "NewJob" followed by the first
        /// ISV's job count plus one, e.g. an ISV with 3 jobs gives "NewJob4", and plain "NewJob"
        /// when no server is chosen or it has no ISV. The setter keeps only the text, in jobName.
        /// </summary>
        public UIData BackupJobName
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_STRING;
                tempUIData.stringData = string.Empty;
  
                if (null != currentJob)
                {
                    tempUIData.stringData = currentJob.Name;
                }
                else
                {
                    tempUIData.stringData = "NewJob";

                    if (null != nodeServer)
                    {
                        // Only the first ISV is looked at; the break ends the loop after one pass.
                        foreach (ISVNode _isvNode in nodeServer.ISV)
                        {
                            int _index = _isvNode.Jobs.Count;
                            _index++;
                            tempUIData.stringData = "NewJob" + _index.ToString();
                            break;
                        }
                    }
                }
                

                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                jobName = tempUIData.stringData;
            }
        }


        /// <summary>
        /// Items and DataArray are filled in the same order, so an index selects both a label and
        /// its EnumBackupType; the setter relies on this pairing. Index 0 (Full) is selected unless
        /// the job is Incremental (1) or Differential (2).
        /// </summary>
        public UIData BackupStrategy
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_DROPDOWNLIST;
                tempUIData.drpdwnLstData.Items.Clear();
                tempUIData.drpdwnLstData.DataArray.Clear();
                tempUIData.drpdwnLstData.SelectedIndex = 0;
                tempUIData.drpdwnLstData.Items.Add(EnumCommData.BACKUP_STRATEGY_FULL.ToString());
                tempUIData.drpdwnLstData.Items.Add(EnumCommData.BACKUP_STRATEGY_INCREMENTAL.ToString());
                tempUIData.drpdwnLstData.Items.Add(EnumCommData.BACKUP_STRATEGY_DIFFERENTIOAL.ToString());

                tempUIData.drpdwnLstData.DataArray.Add(EnumBackupType.Full);
                tempUIData.drpdwnLstData.DataArray.Add(EnumBackupType.Incremental);
                tempUIData.drpdwnLstData.DataArray.Add(EnumBackupType.Differential);
                
                if( null != currentJob )
                {
                    if (EnumBackupType.Incremental == currentJob.Type)
                    {
                        tempUIData.drpdwnLstData.SelectedIndex = 1;
                    }
                    if (EnumBackupType.Differential == currentJob.Type)
                    {
                        tempUIData.drpdwnLstData.SelectedIndex = 2;
                    }
                }

                tempUIData.drpdwnLstData.Sort();

                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                // The selected index is used directly into DataArray, so it must lie between 0 and
                // 2.
                backupType = (EnumBackupType)(tempUIData.drpdwnLstData.DataArray[tempUIData.drpdwnLstData.SelectedIndex]);
            }
        }

        /// <summary>
        /// Lists servers under network.Node that IsValidServer accepts against the equipment node.
        /// For an existing job only the server that owns its ISV (currentJob.ISV.Parent) is listed,
        /// so the server cannot be changed there. The first entry is selected, or -1 when none
        /// qualify.
        /// </summary>
        public UIData BackupServer
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_DROPDOWNLIST;
                tempUIData.drpdwnLstData.Items.Clear();
                tempUIData.drpdwnLstData.DataArray.Clear();
                tempUIData.drpdwnLstData.SelectedIndex = -1;

                ScheduleValidations val = new ScheduleValidations();
                NodeMap serverNodeMap = Project.GetNodes(EnumNetworkNodeNames.ServerNode, network.Node);
                
                foreach (Node _node in serverNodeMap)
                {
                    if (val.IsValidServer(Project.Equipment.Node, _node.Name))
                    {
                        if (null != currentJob)
                        {
                            if( _node.Name.Equals( currentJob.ISV.Parent.Name))
                            {
                                tempUIData.drpdwnLstData.Items.Add(_node.Name);
                                tempUIData.drpdwnLstData.DataArray.Add(_node);
                            }
                        }
                        else
                        {
                            tempUIData.drpdwnLstData.Items.Add(_node.Name);
                            tempUIData.drpdwnLstData.DataArray.Add(_node);
                        }
                    }
                }

                if (tempUIData.drpdwnLstData.Items.Count > 0)
                {
                    tempUIData.drpdwnLstData.SelectedIndex = 0;
                }

                tempUIData.drpdwnLstData.Sort();

                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                if (tempUIData.drpdwnLstData.SelectedIndex != -1)
                {
                    // The stored object is cast to ServerNode; an index of -1 clears nodeServer
                    // instead.
                    nodeServer = (ServerNode)tempUIData.drpdwnLstData.DataArray[tempUIData.drpdwnLstData.SelectedIndex];
                }
                else
                {
                    nodeServer = null;
                }
            }
        }


        /// <summary>
        /// Offers LAN, LANnSAN and SAN in that order, each only when IsValidJobType accepts it for
        /// the equipment node; the first entry is selected when any exist, else -1.
        /// </summary>
        public UIData TopologyType
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_DROPDOWNLIST;
                tempUIData.drpdwnLstData.Items.Clear();

                ScheduleValidations val = new ScheduleValidations();

                // Each check sets the message of why a type is refused; the list only needs the
                // results.
                string tempWindowDuration = string.Empty;

                if (val.IsValidJobType(Project.Equipment.Node, EnumEnvironmentType.LAN, ref tempWindowDuration))
                {
                    tempUIData.drpdwnLstData.Items.Add(EnumEnvironmentType.LAN.ToString());
                    tempUIData.drpdwnLstData.SelectedIndex = 0;
                }

                if (val.IsValidJobType(Project.Equipment.Node, EnumEnvironmentType.LANnSAN, ref tempWindowDuration))
                {
                    tempUIData.drpdwnLstData.Items.Add(EnumEnvironmentType.LANnSAN.ToString());
                    tempUIData.drpdwnLstData.SelectedIndex = 0;
                }

                if (val.IsValidJobType(Project.Equipment.Node, EnumEnvironmentType.SAN, ref tempWindowDuration))
                {
                    tempUIData.drpdwnLstData.Items.Add(EnumEnvironmentType.SAN.ToString());
                    tempUIData.drpdwnLstData.SelectedIndex = 0;
                }

                if (tempUIData.drpdwnLstData.Items.Count <= 0)
                {
                    tempUIData.drpdwnLstData.SelectedIndex = -1;
                }

                tempUIData.drpdwnLstData.Sort();
                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                // The setter stores the displayed text, and createNewJob later parses it back into
                // EnumEnvironmentType, ignoring case; an index of -1 leaves it empty.
                if (tempUIData.drpdwnLstData.SelectedIndex != -1)
                {
                    jobType = tempUIData.drpdwnLstData.Items[tempUIData.drpdwnLstData.SelectedIndex];
                }
                else
                {
                    jobType = string.Empty;
                }
            }
        }


        #region uiDataScheduleInfo
        public UIData uiDataScheduleInfo
        {
            get
            {
                //
                // Create uiScheduleInfo
                //
                BackupScheduleInfo uiScheduleInfo = new BackupScheduleInfo();

                //
                // Init the data with the current job
                //
                if (null != currentJob)
                {
                    // All days are cleared first so that only the days found in the job's weekly
                    // schedule end up checked.
                    for (int i = 0; i < uiScheduleInfo.DayTimes.Length; i++)
                    {
                        uiScheduleInfo.DayTimes[i].Checked = false;
                    }

                    // The job's schedule is read as a WeeklySchedule; its start date gives the
                    // desired start time as HH:MM, e.g. 18:05 becomes "18:05".
                    WeeklySchedule weeklySchedule = currentJob.Schedule as WeeklySchedule;

                    uiScheduleInfo.desiredStartTime = weeklySchedule.StartDate.Hour.ToString("D2") + ":" + weeklySchedule.StartDate.Minute.ToString("D2");

                    foreach (DayItem _dayItem in weeklySchedule.DayItems)
                    {
                        // The grid row index is the DayOfWeek value (Sunday 0 to Saturday 6),
                        // matching the setter, which casts the row index back to DayOfWeek.
                        uiScheduleInfo.DayTimes[(int)_dayItem.Day].Checked = true;
                        uiScheduleInfo.DayTimes[(int)_dayItem.Day].StartTime = _dayItem.Hour.ToString("D2") + ":" + _dayItem.Minute.ToString("D2");

                        // Info holds the backup type the setter stored; every type other than Full
                        // is shown as Partial.
                        EnumBackupType _backupType = (EnumBackupType)_dayItem.Info;

                        if (_backupType == EnumBackupType.Full)
                        {
                            uiScheduleInfo.DayTimes[(int)_dayItem.Day].Type = (int)EnumBackupType.Full;
                        }
                        else
                        {
                            uiScheduleInfo.DayTimes[(int)_dayItem.Day].Type = (int)EnumBackupType.Partial;
                        }
                    }
                }


                if (null != currentJob)
                {
                    DateTime startDate = ((WeeklySchedule)currentJob.Schedule).StartDate;
                    // End time is start plus window, e.g. start 18:00 with an 8-hour window gives
                    // 02:00 of the next day, shown as "02:00"; a window with zero hours and zero
                    // minutes shows an empty end time.
                    DateTime endDate = startDate + currentJob.BackupWindowDesired;

                    if (0 == currentJob.BackupWindowDesired.Hours &&
                        0 == currentJob.BackupWindowDesired.Minutes)
                    {
                        uiScheduleInfo.desiredEndTime = string.Empty;
                    }
                    else
                    {
                        uiScheduleInfo.desiredEndTime = endDate.Hour.ToString("D2") + ":" + endDate.Minute.ToString("D2");
                    }

                    // Hours and Minutes are TimeSpan components, so Minutes is already below 60
                    // and whole days of a window are not shown; an 8h30 window displays "08:30".
                    int restminutes = currentJob.BackupWindowDesired.Minutes % 60;
                    uiScheduleInfo.WindowDuration = (currentJob.BackupWindowDesired.Hours).ToString("D2") + ":" + restminutes.ToString("D2");
                }
                else
                {
                    // New-job defaults: start 18:00, end 00:00 and an empty duration; only the
                    // hour and minute of these dates are used.
                    DateTime desiredStartDate = new DateTime(1, 1, 1, 18, 0, 0);
                    DateTime desiredEndDate = new DateTime(1, 1, 1, 0, 0, 0);

                    uiScheduleInfo.desiredStartTime = desiredStartDate.Hour.ToString("D2") + ":" + desiredStartDate.Minute.ToString("D2");
                    uiScheduleInfo.desiredEndTime = desiredEndDate.Hour.ToString("D2") + ":" + desiredEndDate.Minute.ToString("D2");
                    uiScheduleInfo.WindowDuration = string.Empty;
                }

                UIData tempUIData = new UIData();
                tempUIData.backupScheduleInfo = uiScheduleInfo;

                return tempUIData;
            }
            set
            {
                //
                // Collect values
                //
                UIData tempUidata = value;
                // The window is derived from the two times: when the end is earlier than the start
                // it is moved to the next day, so 22:00 to 06:00 gives 8 hours; an empty end time
                // gives a zero window.
                BackupScheduleInfo data = tempUidata.backupScheduleInfo;

                if (string.Empty != data.desiredEndTime)
                {
                    DateTime startTime = StringToDateTime(data.desiredStartTime);
                    DateTime endTime = StringToDateTime(data.desiredEndTime);

                    if (startTime > endTime)
                    {
                        endTime = endTime.AddDays(1);
                    }

                    BackupWindowDesired = endTime - startTime;
                }
                else
                {
                    DateTime startTime = StringToDateTime(data.desiredStartTime);
                    BackupWindowDesired = startTime - startTime;
                }

                //
                // Create the schedule
                //
                DateTime tempDate = System.DateTime.Now;
                // The schedule runs from today at the desired start time to the same time seven
                // days later.
                DateTime periodStart = StringToDateTime(data.desiredStartTime);
                DateTime startDateTime = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, periodStart.Hour, periodStart.Minute, 0);
                DateTime endDateTime = startDateTime + new TimeSpan(7, 0, 0, 0, 0);

                Lannoria.Schedule.WeeklySchedule createSchedule = new Lannoria.Schedule.WeeklySchedule(startDateTime, endDateTime);

                for (int i = 0; i < data.DayTimes.Length; i++)
                {
                    // Every row's StartTime is parsed, checked or not, so each row needs a
                    // parsable HH:MM; only checked rows add an entry, with Full or Partial as
                    // chosen.
                    DateTime _v = StringToDateTime(data.DayTimes[i].StartTime);
                    EnumBackupType _backupType = EnumBackupType.Full;

                    if (data.DayTimes[i].Checked)
                    {
                        _backupType = data.DayTimes[i].Type == (int)EnumBackupType.Full ? EnumBackupType.Full : EnumBackupType.Partial;
                        createSchedule.Add((System.DayOfWeek)i, _v.Hour, _v.Minute, 0, _backupType);
                    }
                }

                // Replaces any earlier schedule; it reaches a job only when createNewJob runs.
                schedule = createSchedule;
               
            }
        }
        #endregion

        #region General Parameters (Media Retention Information)
        // Backup Set count
        public UIData BackupSetsCount
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_INT;
                tempUIData.intData = 2;

                if (null != currentJob)
                {
                    // Defaults to 2 sets; an existing job's full-set count is shown unless it
                    // exceeds 1000, in which case 2 is shown instead.
                    if (currentJob.MediaRetentionManager.Policy.Rotation.Full.Count > 1000)
                    {
                        tempUIData.intData = 2;
                    }
                    else
                    {
                        tempUIData.intData = currentJob.MediaRetentionManager.Policy.Rotation.Full.Count;
                    }
                }

                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                // The setter always switches the rotation to count mode along with the count.
                mediaRetention.Rotation.Full.RotationMode = EnumBackupSetRotation.Count;
                mediaRetention.Rotation.Full.Count = tempUIData.intData;
            }
        }

        // Differential Backup Set count
        public UIData DifferentialBackupSetsCount
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_INT;
                tempUIData.intData = 2;

                if (null != currentJob)
                {
                    // Same rule as for full sets: default 2, and a stored count above 1000 is
                    // shown as 2.
                    if (currentJob.MediaRetentionManager.Policy.Rotation.Differential.Count > 1000)
                    {
                        tempUIData.intData = 2;
                    }
                    else
                    {
                        tempUIData.intData = currentJob.MediaRetentionManager.Policy.Rotation.Differential.Count;
                    }
                }

                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                mediaRetention.Rotation.Differential.RotationMode = EnumMediaSetRotation.Count;
                mediaRetention.Rotation.Differential.Count = tempUIData.intData;
            }
        }

        // TimeFrame
        public UIData TimeFrame
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_INT;
                // Defaults to 1 for a new job; an existing job's time frame is shown unchanged.
                tempUIData.intData = 1;

                if (null != currentJob)
                {
                    tempUIData.intData = currentJob.MediaRetentionManager.Policy.TimeFrame;
                }


                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                mediaRetention.TimeFrame = tempUIData.intData;
            }
        }

        // MediaUsage
        public UIData MediaUsage
        {
            get
            {
                UIData tempUIData = new UIData();
                tempUIData.format = EnumDataFormat.DF_DROPDOWNLIST;
                tempUIData.drpdwnLstData.Items.Clear();
                tempUIData.drpdwnLstData.DataArray.Clear();
                // Append is index 0 and New is index 1. For an existing job, a Full job reads the
                // full-backup placement and any other type reads the partial-backup placement,
                // selecting New when that placement is New.
                tempUIData.drpdwnLstData.SelectedIndex = 0;

                tempUIData.drpdwnLstData.Items.Add(EnumModePlacement.Append.ToString());
                tempUIData.drpdwnLstData.Items.Add(EnumModePlacement.New.ToString());

                tempUIData.drpdwnLstData.DataArray.Add(EnumModePlacement.Append);
                tempUIData.drpdwnLstData.DataArray.Add(EnumModePlacement.New);

                if (null != currentJob)
                {
                    if (EnumBackupType.Full == currentJob.Type)
                    {
                        if (EnumModePlacement.New == currentJob.MediaRetentionManager.Policy.Placement.FullBackup.Initial)
                        {
                            tempUIData.drpdwnLstData.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        if (EnumModePlacement.New == currentJob.MediaRetentionManager.Policy.Placement.PartialBackup.Initial)
                        {
                            tempUIData.drpdwnLstData.SelectedIndex = 1;
                        }
                    }
                }

                tempUIData.drpdwnLstData.Sort();

                return tempUIData;
            }
            set
            {
                UIData tempUIData = value;
                EnumModePlacement tempVal = (EnumModePlacement)(tempUIData.drpdwnLstData.DataArray[tempUIData.drpdwnLstData.SelectedIndex]);

                // The choice goes to the full or partial placement according to backupType, so the
                // BackupStrategy setter must run first; otherwise backupType is still its Full
                // default.
                if (EnumBackupType.Full.Equals(backupType))
                {
                    mediaRetention.Placement.FullBackup.Initial = tempVal;
                }
                else
                {
                    mediaRetention.Placement.PartialBackup.Initial = tempVal;
                }
            }
        }
        #endregion 

        #region screenTitle
        public UIData datactrtxtScreenTitle
        {
            get
            {
                // Writes into the inherited ScreenTitle and returns that same object, e.g. a
                // project named P gives "P: System: Schedule: Create".
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                ScreenTitle.stringData = Project.Name +
                    ": " + "System" + ": " + "Schedule" + ": Create";

                return ScreenTitle;
            }
        }
        #endregion 

        #endregion 

        #region private Interface 

        /// <summary>
        /// Matches the exact, case-sensitive names Monday to Saturday; any other string, "Sunday"
        /// or not, returns Sunday.
        /// </summary>
        private DayOfWeek ToDayEnum( string Name)
        { 

            if( Name.Equals( DayOfWeek.Monday.ToString()) )
            {
                return DayOfWeek.Monday;
            }

            if( Name.Equals( DayOfWeek.Tuesday.ToString()) )
            {
                return DayOfWeek.Tuesday;
            }

            if( Name.Equals( DayOfWeek.Wednesday.ToString()) )
            {
                return DayOfWeek.Wednesday;
            }

            if( Name.Equals( DayOfWeek.Thursday.ToString()) )
            {
                return DayOfWeek.Thursday;
            }

            if( Name.Equals( DayOfWeek.Friday.ToString()) )
            {
                return DayOfWeek.Friday;
            }

            if( Name.Equals( DayOfWeek.Saturday.ToString()) )
            {
                return DayOfWeek.Saturday;
            }

            return DayOfWeek.Sunday;
        }

        private DateTime StringToDateTime( string _value )
        {
            // Splits "HH:MM" at the first colon and builds today's date at that hour and minute,
            // e.g. "18:30" gives today 18:30:00. A string without a colon has no second part and
            // throws, non-digits make Convert.ToInt32 throw, and an hour above 23 or a minute
            // above 59 makes the DateTime constructor throw.
            string[] _time = _value.Split( new char[] {':'}, 2 );

            DateTime returnValue = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month,System.DateTime.Now.Day, System.Convert.ToInt32(_time[0]), System.Convert.ToInt32(_time[1]), 0);

            return returnValue;
        }
        #endregion

        public void createNewJob()
        {
            // Needs nodeServer and jobType set. A server with no ISV first gets one named after
            // the job.
            if (0 == nodeServer.ISV.Count)
            {
                nodeServer.ISV.Add(new ISVNode(jobName, nodeServer));

            }
            
            // Without a current job the new job goes into the first ISV. With one, it goes into
            // the first ISV whose Jobs do not contain the current job's GUID; when every ISV
            // contains it, currentJob stays that existing job and is overwritten in place below.
            foreach (ISVNode _isvNode in nodeServer.ISV)
            {
                if( null == currentJob)
                {
                    currentJob = _isvNode.NewJob(jobName);
                    break;
                }
                else
                {
                    if( ! _isvNode.Jobs.Contains( currentJob.GUID) )
                    {
                        currentJob = _isvNode.NewJob(jobName);
                        break;
                    }
                }
            }

            // Runs before the settings are applied; MakeAutoConnection uses jobType to choose the
            // connector family.
            AddDafaultTapeDrive();

            currentJob.Name = jobName;
            currentJob.Schedule = schedule;
            currentJob.BackupWindowDesired = BackupWindowDesired;
            currentJob.Type = backupType;

            currentJob.MediaRetentionManager.Policy.TimeFrame = mediaRetention.TimeFrame;
            currentJob.MediaRetentionManager.Policy.Rotation.Full.RotationMode = EnumBackupSetRotation.Count;
            currentJob.MediaRetentionManager.Policy.Rotation.Full.Count = mediaRetention.Rotation.Full.Count;
            currentJob.MediaRetentionManager.Policy.Rotation.Differential.RotationMode = EnumMediaSetRotation.Count;
            currentJob.MediaRetentionManager.Policy.Rotation.Differential.Count = mediaRetention.Rotation.Differential.Count;
            currentJob.MediaRetentionManager.Policy.Placement.FullBackup.Initial = mediaRetention.Placement.FullBackup.Initial;
            // Next placement is set to the same value as Initial for both full and partial
            // backups.
            currentJob.MediaRetentionManager.Policy.Placement.FullBackup.Next = mediaRetention.Placement.FullBackup.Initial;
            currentJob.MediaRetentionManager.Policy.Placement.PartialBackup.Initial = mediaRetention.Placement.PartialBackup.Initial;
            currentJob.MediaRetentionManager.Policy.Placement.PartialBackup.Next = mediaRetention.Placement.PartialBackup.Initial;

            // Parsed ignoring case; an empty jobType, left when no topology was selected, makes
            // Enum.Parse throw ArgumentException.
            EnumEnvironmentType etype = (EnumEnvironmentType) Enum.Parse(typeof(EnumEnvironmentType), jobType, true);

            currentJob.EnumEnvironmentType = etype;
        }


        /// <summary>
        /// Returns true as soon as any edge of the equipment node has this server at one end,
        /// compared by GUID string through NodeAtEdgeLevel, and a StorageNode at the other end
        /// through Node.
        /// </summary>
        private bool IsConnectedToTapeSolution( ComputerNode server )
        {
            foreach (Edge edge in Project.Equipment.Node.Edges)
            {
                if (edge.ConnectorOne.NodeAtEdgeLevel.GUID.ToString().Equals(server.GUID.ToString()) && edge.ConnectorTwo.Node is StorageNode)
                {
                    return true;
                }

                if (edge.ConnectorTwo.NodeAtEdgeLevel.GUID.ToString().Equals(server.GUID.ToString()) && edge.ConnectorOne.Node is StorageNode)
                {
                    return true;
                }
            }

            return false;
        }

        internal void autoCreateJob()
        {
            // Server choice: the first server that already has an ISV; if none has one, the last
            // server found connected to storage, or else the first server listed. With no servers
            // at all nodeServer stays null when it is used below.
            NodeMap serverNodeMap = Project.GetNodes(EnumNetworkNodeNames.ServerNode, Project.Equipment.Node);
            nodeServer = null;

            ComputerNode tempNode = null;

            foreach( ComputerNode _node in serverNodeMap )
            {
                if( null == tempNode )
                {
                    tempNode = _node;
                }

                if (IsConnectedToTapeSolution(_node))
                {
                    tempNode = _node;
                }

                // The break only happens here, so the fallback in tempNode covers the whole list
                // only when no server has an ISV.
                if (_node.ISV.Count > 0)
                {
                    nodeServer = _node;
                    break;
                }
            }


            if (null == nodeServer)
            {
                nodeServer = tempNode;
                // The new ISV is named from the server's ISV count plus one, e.g. a server with no
                // ISV gets "ISV1".
                int d = nodeServer.ISV.Count;
                d++;
                nodeServer.ISV.Add(new ISVNode("ISV" + d.ToString(), nodeServer));
            }

            // Define the Schedule
            DateTime tempDate = System.DateTime.Now;
            DateTime startDateTime = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, 18, 0, 0);
            DateTime endDateTime = startDateTime + new TimeSpan(7, 0, 0, 0, 0);

            Lannoria.Schedule.WeeklySchedule createSchedule = new Lannoria.Schedule.WeeklySchedule(startDateTime, endDateTime);


            // Single entry: a full backup each Sunday at 18:00, inside a week that starts today at
            // 18:00.
            createSchedule.Add(DayOfWeek.Sunday, 18, 0, 0, EnumBackupType.Full);
            schedule = createSchedule;


            foreach (ISVNode _isvNode in nodeServer.ISV)
            {
                int _index = _isvNode.Jobs.Count;
                _index++;
                // Job goes into the first ISV, named from its job count plus one, e.g. an empty
                // ISV gives "Job 1".
                currentJob = _isvNode.NewJob("Job " + _index.ToString());
                break;
            }

            // jobType here is whatever the TopologyType setter left, empty by default, so the tape
            // drive is tried over SCSI only unless it is exactly "SAN".
            AddDafaultTapeDrive();

            currentJob.Schedule = schedule;
            currentJob.Type = EnumBackupType.Full;

            // Fixed values matching the getters' defaults: time frame 1, two full and two
            // differential sets counted, Append placement throughout.
            currentJob.MediaRetentionManager.Policy.TimeFrame = 1;
            currentJob.MediaRetentionManager.Policy.Rotation.Full.RotationMode = EnumBackupSetRotation.Count;
            currentJob.MediaRetentionManager.Policy.Rotation.Full.Count = 2;
            currentJob.MediaRetentionManager.Policy.Rotation.Differential.RotationMode = EnumMediaSetRotation.Count;
            currentJob.MediaRetentionManager.Policy.Rotation.Differential.Count = 2;
            currentJob.MediaRetentionManager.Policy.Placement.FullBackup.Initial = EnumModePlacement.Append;
            currentJob.MediaRetentionManager.Policy.Placement.FullBackup.Next = EnumModePlacement.Append;
            currentJob.MediaRetentionManager.Policy.Placement.PartialBackup.Initial = EnumModePlacement.Append;
            currentJob.MediaRetentionManager.Policy.Placement.PartialBackup.Next = EnumModePlacement.Append;
        }


        /// <summary>
        /// If a devcice is missing in the net node the Hardware Planner will not show it in screen.
        /// To prevent this we add for softwares jobs for tape drives a default tapedrive in the net node
        /// if no tapedrive exists.
        /// </summary>
        internal void AddDafaultTapeDrive()
        {
            // we add only a default tape drive if none exist
            NodeMap tapedriveNodeMap = Project.GetNodes(EnumNetworkNodeNames.TapeDriveNode, Project.Equipment.Node);
            if (0 < tapedriveNodeMap.Count)
            {
                return;
            }

            // The placeholder is named "Tape Solution", hangs under the equipment node and gets
            // one volume of 100 GB with 0 GB used; the cast to SimpleStorageNode gives access to
            // its Volumes.
            TapeDriveNode tapeDrive = new NearlineStoragePlaceholder("Tape Solution", Project.Equipment.Node);
            Data plattenPlatzData = new Data(100, Multiplier.Giga);
            Data plattenBusyData = new Data(0, Multiplier.Giga);
            VolumeNode logical = new VolumeNode("DefaultVolume", plattenPlatzData, plattenBusyData, tapeDrive);

            ((Lannoria.Network.Node.Device.Storage.SimpleStorageNode)tapeDrive).Volumes.Add(logical);
            // The drive is added to the equipment node's devices before connecting, so the
            // connection is made within that node.
            Project.Equipment.Node.Devices.Add(tapeDrive);
            MakeAutoConnection(tapeDrive);
        }


        /// <summary>
        /// Returns true when at least one edge was created between nodeServer and the tape drive,
        /// false otherwise.
        /// </summary>
        internal bool MakeAutoConnection(TapeDriveNode nodeTapeDrive)
        {
            CompoundConnectedNode netNode = Project.Equipment.Node;

            // check if server has no hba then create a default hba
            if (0 >= nodeServer.StorageControllerCards.Count)
            {
                string name = "Default HBA";
                StorageControllerCard card = new StorageControllerCard(name, nodeServer);
                nodeServer.StorageControllerCards.Add(card);
            }

            // The placeholder is linked by one connector only: Fibre Channel for a SAN job on a
            // server that has it, SCSI otherwise.
            HelperConnection connection = new HelperConnection();
            // The test is an exact, case-sensitive match with "SAN", so LANnSAN and an empty
            // jobType go straight to SCSI, whereas createNewJob parses jobType ignoring case.
            Edge[] edges = EnumEnvironmentType.SAN.ToString() == jobType ? connection.Execute(nodeServer, nodeTapeDrive, netNode, Lannoria.Network.Connector.Family.EnumConnectorFamily.FC) : new Edge[0];
            if (0 == edges.Length)
            {
                edges = connection.Execute(nodeServer, nodeTapeDrive, netNode, Lannoria.Network.Connector.Family.EnumConnectorFamily.SCSI);
            }
            if (0 < edges.Length)
            {
                return true;
            }

            return false;
        }
    }
}
