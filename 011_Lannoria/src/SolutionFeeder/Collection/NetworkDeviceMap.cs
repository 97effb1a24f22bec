using Lannoria.SolutionFeeder.Definition.Nodes.Network;

namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// NetworkDeviceMap : DictionaryEventBase
	/// Defines the Event based collection class of NetworkDevice Object.
	/// </summary>
	public class NetworkDeviceMap : DictionaryEventBase
	{
		#region Accessors

        /// <summary>
        /// Follows the dictionary's own order; an index out of range gives null.
        /// </summary>
        public NetworkDevice this[int index] 
        {
			get{ return (NetworkDevice) getItem(index); }
		}
        #endregion Accessors

		#region MethodDefinition

        /// <summary>
        /// method : Add
        /// Add a NetworkDevice into the dictionary with the specified key. A null key, a null value or an
        /// existing key is ignored, and the first value stored for a key is kept.
        /// </summary>
        public void Add(string key, NetworkDevice obj)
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
