/*
 * Maps string keys to Connection objects over DictionaryEventBase. Add, Remove and Contains work
 * on that base's Dictionary, and the indexer casts on read and writes straight through.
 */
using System;
using Lannoria.Engine;
using Lannoria.Collection;
using Lannoria.Network.Node;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    [Serializable]
    public class ConnectionMap : DictionaryEventBase
    {
        public ConnectionMap()
        {
        }

        public Connection this[string key]
        {
            get { return (Connection)Dictionary[key]; }
            set { Dictionary[key] = value; }
        }

        public void Add(string key, Connection obj)
        {
            // Null keys, null values and keys already present are ignored silently. The indexer
            // setter skips these checks and overwrites an existing entry.
            if (key != null && obj != null && !Dictionary.Contains(key))
            {
                Dictionary.Add(key, obj);
            }
        }

        public void Remove(string key)
        {
            Dictionary.Remove(key);
        }

        public bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }

    }
}
