using System;

namespace Lannoria.Product.Definition.HostBusAdapter
{
    /// <summary>
    /// A host bus adapter of the catalogue: its type (the Type attribute of its element), model
    /// and node model.
    /// </summary>
    [Serializable()]
    public class HBA : HostBusAdapterDevice
    {
        public enum enumHBAType { SCSI, FibreChannel, ESCON, ARRAY, NONE };

        private string hbaType = string.Empty;
        private Model model = new Model();
        private string nodeModel = string.Empty;

        public HBA()
        {
        }

        public string HbaType
        {
            set { hbaType = value; }
            get { return hbaType; }
        }

        /// <summary>
        /// Read-only; the builder fills the model in place.
        /// </summary>
        public Model Model
        {
            get { return model; }
        }

        public string NodeModel
        {
            set { nodeModel = value; }
            get { return nodeModel; }
        }
    }
}
