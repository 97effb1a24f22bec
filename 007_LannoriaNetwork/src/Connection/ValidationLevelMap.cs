/*
 * Stores a set of validation levels as a dictionary keyed and valued by the level itself.
 * Connection.Connect asks the indexer whether each check is on.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.Network.Connection
{
    /// <summary>
    /// Summary description for EdgeValidationLevelMap.
    /// </summary>
    [Serializable]
    public class ValidationLevelMap : DictionaryEventBase
    {
        public ValidationLevelMap()
        {
        }

        public void Add(EnumValidationLevel validationLevel)
        {
            // Removing first means that adding a level already present leaves a single entry
            // rather than a duplicate key.
            if (Contains(validationLevel))
            {
                Remove(validationLevel);
            }
            Dictionary.Add(validationLevel, validationLevel);
        }

        public bool Contains(EnumValidationLevel validationLevel)
        {
            return Dictionary.Contains(validationLevel);
        }

        public void Remove(EnumValidationLevel validationLevel)
        {
            Dictionary.Remove(validationLevel);
        }

        public virtual bool this[EnumValidationLevel validationLevel]
        {
            get
            {
                // Levels that were never added read as false, so their checks are off.
                if (!Contains(validationLevel))
                {
                    return false;
                }
                return true;
            }
        }
    }
}
