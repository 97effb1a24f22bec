using Lannoria.SolutionFeeder.Definition.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// DriveMap : DictionaryEventBase
	/// Defines the Event based collection class of Drive Object.
	/// </summary>
	public class DriveMap : DictionaryEventBase
	{
		#region MethodDefinition

        /// <summary>
        /// method : Add
        /// Add a Drive into the dictionary with the specified key. A null key, a null value or an
        /// existing key is ignored, and the first value stored for a key is kept.
        /// </summary>
        public void Add(string key, Drive obj)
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
