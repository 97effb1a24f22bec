/*
 * Row data for one external disk array, with its name, type, model and disk storage all kept as
 * text, on top of BaseInfo.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// External disk array as listed on the external array summary screen.
    /// </summary>
    [Serializable]
    public class ExternalArrayInfo : BaseInfo
    {
        private string name;
        private string type;
        private string model;
        /// <summary>
        /// Storage is a string, not a number; like the other fields it has no initializer and reads
        /// as null until set.
        /// </summary>
        private string diskstorage;

        public ExternalArrayInfo()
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

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string DiskStorage
        {
            get { return diskstorage; }
            set { diskstorage = value; }
        }
    }
}
