/*
 * Holds one storage controller card of a server for display on the HBA screen: its name, type and
 * description, plus whatever BaseInfo carries. It has no logic of its own, and every field starts
 * out null until it is set.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Storage controller card of a server as listed on the HBA screen.
    /// </summary>
    [Serializable]
    public class HBAInfo : BaseInfo
    {
        private string name;
        private string type;
        private string description;

        public HBAInfo()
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

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
