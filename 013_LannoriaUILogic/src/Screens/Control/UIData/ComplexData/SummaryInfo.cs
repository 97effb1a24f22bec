using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Contents of the solution summary: protection software, servers, volumes, schedules and
    /// bill of material.
    /// </summary>
    [Serializable]
    public class SummaryInfo
    {
        public string DataProtectionSoftware = string.Empty;
        public ArrayList supporteddataprotectionsoftware = new ArrayList();
        public int ServerCount;
        public ServerInfoList servrInfoList = new ServerInfoList();
        public VolumeInfoList volumeInfoList = new VolumeInfoList();
        public ScheduleViewInfoList scheduleViewInfoList = new ScheduleViewInfoList();
        public BOMInfoList bomInfoList = new BOMInfoList();

        public SummaryInfo()
        {
        }
    }
}
