using System.Collections;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// HBAMap : DictionaryEventBase
	/// Defines the Event based collection class of HBA Object.
	/// </summary>
	public class HBAMap : DictionaryEventBase
	{
		#region Accessors

        /// <summary>
        /// Follows the dictionary's own order; an index out of range gives null.
        /// </summary>
        public HBA this[int index] 
        {
			get{ return (HBA) getItem(index); }
		}
        #endregion Accessors

		#region MethodDefinition

        /// <summary>
        /// method : Add
        /// Add a HBA into the dictionary, keyed by its NodeID. A null HBA, a null key or an
        /// existing key is ignored, and the first value stored for a key is kept.
        /// </summary>
        public void Add(HBA obj)
        {
            if(obj != null && obj.NodeID != null)
            {
                if(!Dictionary.Contains(obj.NodeID))
                {
                    Dictionary.Add(obj.NodeID, obj);
                }
            }
        }

        /// <summary>
        /// foreach gives the HBA values, not DictionaryEntry.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return Dictionary.Values.GetEnumerator();
        }
		#endregion
	}
}
