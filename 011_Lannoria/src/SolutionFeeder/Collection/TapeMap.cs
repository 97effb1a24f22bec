using System.Collections;
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;

namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// TapeMap : DictionaryEventBase
	/// Defines the Event based collection class of Tape Object.
	/// </summary>
	public class TapeMap : DictionaryEventBase
	{
		#region MethodDefinition

        /// <summary>
        /// method : Add
        /// Add a Tape into the dictionary with the specified key. A null key, a null value or an
        /// existing key is ignored, and the first value stored for a key is kept.
        /// </summary>
        public void Add(string key, Tape obj)
        {
            if(key != null && obj != null)
            {
                if(!Dictionary.Contains(key))
                {
                    Dictionary.Add(key, obj);
                }
            }
        }

        /// <summary>
        /// foreach gives the Tape values, not DictionaryEntry.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return Dictionary.Values.GetEnumerator();
        }
		#endregion
	}
}
