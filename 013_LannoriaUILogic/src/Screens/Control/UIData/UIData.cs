/*
 * Carries the value of one screen control: format names the member in use, the others keep their
 * defaults, and every list and map field starts as an empty instance so only treeData can be null
 * on a fresh object. Copy lets one UIData take over another's contents, sharing the row objects
 * but keeping this object's own list and map containers.
 */
using System;
using System.Collections;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.Screens.Control.UIData
{
    /// <summary>
    /// Value of one screen control. format tells which of the members below carries it.
    /// </summary>
    [Serializable]
    public class UIData
    {
        /// <summary>
        /// DF_STRING by default, so a fresh object reads as an empty string value.
        /// </summary>
        public EnumDataFormat format = EnumDataFormat.DF_STRING;
        public string stringData = string.Empty;
        public int intData;
        public float floatData;
        public bool boolData;
        public DateTime dtDateTimeData;
        public DropDownList drpdwnLstData = new DropDownList();
        /// <summary>
        /// The only reference member left null at construction; readers must check it.
        /// </summary>
        public TreeData treeData = null;
        public BackupScheduleInfo backupScheduleInfo = new BackupScheduleInfo();
        public SummaryInfo summaryInfo = new SummaryInfo();

        public BOMInfoList bomInfoList = new BOMInfoList();
        public DesignInfoList designInfoList = new DesignInfoList();
        public BottleneckInfoList bottleneckInfoList = new BottleneckInfoList();
        public AuditInfoList auditInfoList = new AuditInfoList();
        public ConnectionMap ConnectionMap = new ConnectionMap();
        public ProjectInfoList projectInfoList = new ProjectInfoList();
        public ProjectSummaryInfoList projectSummaryInfoList = new ProjectSummaryInfoList();
        /// <summary>
        /// A separate list from summaryInfo.servrInfoList; Copy refills this one entry by entry
        /// while summaryInfo is shared whole.
        /// </summary>
        public ServerInfoList servrInfoList = new ServerInfoList();
        public InternalDiskInfoList internalDiskInfoList = new InternalDiskInfoList();
        public HBAInfoList hbaInfoList = new HBAInfoList();
        public ExternalArrayInfoList extArrayInfoList = new ExternalArrayInfoList();
        public ExternalTapeInfoList extTapeInfoList = new ExternalTapeInfoList();
        public NetworkInfoList networkInfoList = new NetworkInfoList();
        public NodeInfoMap NodeInfoMap = new NodeInfoMap();
        public ScheduleInfoList scheduleInfoList = new ScheduleInfoList();
        public JobAssignInfoList jobAssignInfoList = new JobAssignInfoList();
        public SolutionInfoList solutionInfoList = new SolutionInfoList();
        public TapeDeviceInfoList tapedevInfoList = new TapeDeviceInfoList();

        public UIData()
        {
        }

        /// <summary>
        /// Takes over every value of s. Lists get their own copy of s's entries (the entries
        /// themselves are shared), so clearing one side later leaves the other as it was.
        /// </summary>
        public void Copy(UIData s)
        {
            // Null leaves this unchanged; copying onto itself is skipped because the Clear calls
            // below would otherwise empty the very lists they then read from, losing every entry.
            if (s == null || s == this)
            {
                return;
            }
            this.format = s.format;
            this.stringData = s.stringData;
            this.intData = s.intData;
            this.floatData = s.floatData;
            this.boolData = s.boolData;
            this.dtDateTimeData = s.dtDateTimeData;
            // These three are reference assignments, so both objects share them afterwards; a row
            // added to summaryInfo's lists through one shows in the other.
            this.treeData = s.treeData;
            this.backupScheduleInfo = s.backupScheduleInfo;
            this.summaryInfo = s.summaryInfo;

            // This object's own drop-down is kept and only its Items and DataArray contents are
            // replaced, so the two drop-downs can change independently afterwards.
            this.drpdwnLstData.Items.Clear();
            foreach (string item in s.drpdwnLstData.Items)
            {
                this.drpdwnLstData.Items.Add(item);
            }
            this.drpdwnLstData.DataArray.Clear();
            this.drpdwnLstData.DataArray.AddRange(s.drpdwnLstData.DataArray);
            // Index and item are copied as they are, without checking them against the Items just
            // copied.
            this.drpdwnLstData.SelectedIndex = s.drpdwnLstData.SelectedIndex;
            this.drpdwnLstData.SelectedItem = s.drpdwnLstData.SelectedItem;

            // Every list is emptied and refilled in source order. ProjectInfoList, ServerInfoList,
            // ScheduleInfoList, SolutionInfoList and TapeDeviceInfoList skip an instance already
            // present, so a source holding one object twice ends with a single entry here.
            this.bomInfoList.Clear();
            foreach (BOMInfo info in s.bomInfoList) this.bomInfoList.Add(info);
            this.designInfoList.Clear();
            foreach (DesignInfo info in s.designInfoList) this.designInfoList.Add(info);
            this.bottleneckInfoList.Clear();
            foreach (BottleneckInfo info in s.bottleneckInfoList) this.bottleneckInfoList.Add(info);
            this.auditInfoList.Clear();
            foreach (AuditInfo info in s.auditInfoList) this.auditInfoList.Add(info);
            // Keys and values are cast back to string and Connection; an entry of another type
            // throws InvalidCastException, leaving the lists above already replaced and the ones
            // below still holding their old entries.
            this.ConnectionMap.Clear();
            foreach (DictionaryEntry entry in s.ConnectionMap.DictionaryEntries)
                this.ConnectionMap.Add((string)entry.Key, (Connection)entry.Value);
            this.projectInfoList.Clear();
            foreach (ProjectInfo info in s.projectInfoList) this.projectInfoList.Add(info);
            this.projectSummaryInfoList.Clear();
            foreach (ProjectSummaryInfo info in s.projectSummaryInfoList) this.projectSummaryInfoList.Add(info);
            this.servrInfoList.Clear();
            foreach (ServerInfo info in s.servrInfoList) this.servrInfoList.Add(info);
            this.internalDiskInfoList.Clear();
            foreach (InternalDiskInfo info in s.internalDiskInfoList) this.internalDiskInfoList.Add(info);
            this.hbaInfoList.Clear();
            foreach (HBAInfo info in s.hbaInfoList) this.hbaInfoList.Add(info);
            this.extArrayInfoList.Clear();
            foreach (ExternalArrayInfo info in s.extArrayInfoList) this.extArrayInfoList.Add(info);
            this.extTapeInfoList.Clear();
            foreach (ExternalTapeInfo info in s.extTapeInfoList) this.extTapeInfoList.Add(info);
            this.networkInfoList.Clear();
            foreach (NetworkInfo info in s.networkInfoList) this.networkInfoList.Add(info);
            // Same casts as for ConnectionMap, here to NodeInfo.
            this.NodeInfoMap.Clear();
            foreach (DictionaryEntry entry in s.NodeInfoMap.DictionaryEntries)
                this.NodeInfoMap.Add((string)entry.Key, (NodeInfo)entry.Value);
            this.scheduleInfoList.Clear();
            foreach (ScheduleInfo info in s.scheduleInfoList) this.scheduleInfoList.Add(info);
            this.jobAssignInfoList.Clear();
            foreach (JobAssignInfo info in s.jobAssignInfoList) this.jobAssignInfoList.Add(info);
            this.solutionInfoList.Clear();
            foreach (SolutionInfo info in s.solutionInfoList) this.solutionInfoList.Add(info);
            this.tapedevInfoList.Clear();
            foreach (TapeDeviceInfo info in s.tapedevInfoList) this.tapedevInfoList.Add(info);
        }
    }
}
