using System;
using Lannoria.Collection;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// NodeInfo objects keyed by node GUID. The int indexer counts in the order foreach gives
    /// them, so a list filled by foreach can be read back by row; a row that is not there (a
    /// list with nothing selected gives -1) reads as null, as ConnectionsForm expects.
    /// </summary>
    [Serializable]
    public class NodeInfoMap : DictionaryEventBase
    {
        public NodeInfoMap()
        {
        }

        public NodeInfo this[string key]
        {
            get { return (NodeInfo)Dictionary[key]; }
            set { Dictionary[key] = value; }
        }

        public NodeInfo this[int index]
        {
            get
            {
                int position = 0;
                foreach (NodeInfo info in this)
                {
                    if (position == index)
                    {
                        return info;
                    }
                    position++;
                }
                return null;
            }
        }

        /// <summary>
        /// Null keys, null entries and existing keys are skipped.
        /// </summary>
        public void Add(string key, NodeInfo obj)
        {
            if (key != null && obj != null && !Dictionary.Contains(key))
            {
                Dictionary.Add(key, obj);
            }
        }
    }
}
