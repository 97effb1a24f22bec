using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Internal disk (volume) of a server as listed on the internal disk summary screen.
    /// </summary>
    [Serializable]
    public class InternalDiskInfo : BaseInfo
    {
        private string name;
        private string type;
        private string diskstorage;

        public InternalDiskInfo()
            : base()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string DiskStorage
        {
            get { return diskstorage; }
            set { diskstorage = value; }
        }
    }
}
