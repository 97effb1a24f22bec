using System;
using Lannoria.Collection;

namespace Lannoria.Network.Passthrough
{
    /// <summary>
    /// A map of passthrough datapath elements
    /// </summary>
    [Serializable]
    internal class PassthroughElementMap : DictionaryEventBase
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public PassthroughElementMap()
            : base()
        {
        }

        /// <summary>
        /// Add an element to the map. The index will be it's guid
        /// </summary>
        /// <param name="ledp">the element to add</param>
        public void Add(PassthroughElement ledp)
        {
            // Keyed by DataPathGUID, so two elements for the same data path cannot both be added.
            this.Dictionary.Add(ledp.DataPathGUID, ledp);
        }

        /// <summary>
        /// Remove an element from the map using the guid
        /// </summary>
        public void Remove(System.Guid GuidDataPath)
        {
            // Removes by key only; an absent GUID removes nothing.
            this.Dictionary.Remove(GuidDataPath);
        }

        /// <summary>
        /// Remove an element from the map using the element itself
        /// </summary>
        public void Remove(PassthroughElement ledp)
        {
            this.Dictionary.Remove(ledp.DataPathGUID);
        }

        /// <summary>
        /// Clears the map
        /// </summary>
        public void Clear()
        {
            this.Dictionary.Clear();
        }

        /// <summary>
        /// Gets an element of the map given its guid
        /// </summary>
        /// <param name="GuidDataPath">The guid of the element to retrieve</param>
        /// <returns>The element with the specified guid</returns>
        public PassthroughElement this[System.Guid GuidDataPath]
        {
            get
            {
                // The cast assumes every value stored through the setter is a PassthroughElement.
                return (PassthroughElement)this.Dictionary[GuidDataPath];
            }
            set
            {
                this.Dictionary[GuidDataPath] = value;
            }
        }

        /// <summary>
        /// Gets wheter the map contains an element
        /// </summary>
        /// <param name="GuidDataPath">The element's guid</param>
        /// <returns>True or False based on if the elemnet is in the map</returns>
        public bool Contains(System.Guid GuidDataPath)
        {
            // Tests keys, i.e. data path GUIDs, not elements.
            return this.Dictionary.Contains(GuidDataPath);
        }
    }
}
