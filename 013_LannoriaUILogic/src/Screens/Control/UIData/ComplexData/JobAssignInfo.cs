/*
 * Row data that pairs a backup job with one source volume: display texts for job, location, volume
 * name, size and type, the computer and volume node ids, and the Job object itself, on top of
 * BaseInfo.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Backup job path (job and source volume) as listed on the schedule assignment screen.
    /// </summary>
    [Serializable]
    public class JobAssignInfo : BaseInfo
    {
        private string jobname;
        private string location;
        private string volumename;
        /// <summary>
        /// Size is kept as text for display; no unit or parsing is applied here.
        /// </summary>
        private string volumesize;
        private string type;
        /// <summary>
        /// Node ids are held as strings; no field has an initializer, so each reads as null until
        /// set.
        /// </summary>
        private string computernodeid;
        private string volumenodeid;
        /// <summary>
        /// A reference to the network Job, so the row leads back to the job object and not only to
        /// its name.
        /// </summary>
        private Lannoria.Network.Node.Application.ISV.Job job;

        public JobAssignInfo()
            : base()
        {
        }

        public string JobName
        {
            get { return jobname; }
            set { jobname = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string VolumeName
        {
            get { return volumename; }
            set { volumename = value; }
        }

        public string VolumeSize
        {
            get { return volumesize; }
            set { volumesize = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string ComputerNodeID
        {
            get { return computernodeid; }
            set { computernodeid = value; }
        }

        public string VolumeNodeID
        {
            get { return volumenodeid; }
            set { volumenodeid = value; }
        }

        public Lannoria.Network.Node.Application.ISV.Job Job
        {
            get { return job; }
            set { job = value; }
        }
    }
}
