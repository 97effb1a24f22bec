/*
 * Row data for one external tape device, with name, type and model as text and maximum storage and
 * cartridge count as numbers, on top of BaseInfo.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// External tape device as listed on the external tape summary screen.
    /// </summary>
    [Serializable]
    public class ExternalTapeInfo : BaseInfo
    {
        private string name;
        private string type;
        private string model;
        /// <summary>
        /// The numeric fields read as 0 until set, while the string fields read as null, not empty.
        /// </summary>
        private float maxstorage;
        private int maxcartridge;

        public ExternalTapeInfo()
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

        public float MaxStorage
        {
            get { return maxstorage; }
            set { maxstorage = value; }
        }

        public int MaxCartridge
        {
            get { return maxcartridge; }
            set { maxcartridge = value; }
        }
    }
}
