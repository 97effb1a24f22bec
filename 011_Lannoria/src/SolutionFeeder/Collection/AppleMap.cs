using System;

namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// AppleMap : DictionaryEventBase
    /// Defines the event based collection class of Apple Object.
    /// </summary>
    internal class AppleMap : DictionaryEventBase
    {
        #region Constructor
        /// <summary>
        /// Listeners attached to Changed hear about Add, Remove and Clear only.
        /// </summary>
        public AppleMap() : base() 
        {
        }
        #endregion Constructor

        #region MethodDefinition

        /// <summary>
        /// method : Add
        /// Add a Apple into the dictionary with the specified key.
        /// </summary>
        public void Add(string key, Apple apple)
        {
            // A duplicate or null key throws before the event fires, so listeners see only
            // successful adds.
            Dictionary.Add(key, apple);

            //fire the event, when done add
            ChangeOccured(DictEventType.Added);
        }

        /// <summary>
        /// method : Remove
        /// Remove the Apple from the dictionary by specifying a key.
        /// </summary>
        public void Remove(string key)
        {
            // Removed is raised even when the key was not present.
            Dictionary.Remove(key);

            //fire the event, when done remove
            ChangeOccured(DictEventType.Removed);
        }

        /// <summary>
        /// method : Clear
        /// Call to remove all Apple from the dictionary.
        /// </summary>
        public void Clear()
        {
            // This method hides DictionaryBase.Clear. A call made through a base-typed reference
            // clears the dictionary without raising Cleared.
            Dictionary.Clear();

            //fire the event, when cleared
            ChangeOccured(DictEventType.Cleared);
        }

        #region Accessors
        public Apple this[string key] 
        {
            // A missing key gives null.
            get{ return (Apple) Dictionary[key]; }
            // The indexer setter adds or replaces a value without raising Changed.
            set{ Dictionary[key] = value; }
        }

        /// <summary>
        /// method : Contains
        /// Return true if key is found, else false.
        /// </summary>
        public bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }
        #endregion // Accessors
        #endregion // MethodDefinition

    }
}
