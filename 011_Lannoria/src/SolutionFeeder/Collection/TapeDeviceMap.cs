using Lannoria.SolutionFeeder.Definition.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// TapeDeviceMap : DictionaryEventBase
	/// Defines the Event based collection class of TapeDevice Object.
	/// </summary>
	public class TapeDeviceMap : DictionaryEventBase
	{
		#region Accessors

        /// <summary>
        /// Follows the dictionary's own order; an index out of range gives null.
        /// </summary>
        public TapeDevice this[int index] 
        {
			get{ return (TapeDevice) getItem(index); }
		}
        #endregion Accessors

		#region MethodDefinition

        /// <summary>
        /// method : Add
        /// Add a TapeDevice into the dictionary with the specified key. A null key, a null value or an
        /// existing key is ignored, and the first value stored for a key is kept.
        /// </summary>
        public void Add(string key, TapeDevice obj)
        {
            if(key != null && obj != null)
            {
                if(!Dictionary.Contains(key))
                {
                    Dictionary.Add(key, obj);
                }
            }
        }
		#endregion
	}
}
