using System;
using Lannoria.SolutionFeeder.Definition.Nodes;
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// ConnectorIDMap : DictionaryEventBase
	/// Defines the Event based collection class of ConnectorID Object.
	/// </summary>
	public class ConnectorIDMap : DictionaryEventBase
	{

		#region Accessors

		public ConnectorID this[string key] 
        {
			// A missing key gives null rather than an exception.
			get{ return (ConnectorID) Dictionary[key]; }
			// Adds the key if it is absent and replaces the value if it is present. No Changed
			// event is raised.
			set{ Dictionary[key] = value; }
		}
        
        public ConnectorID this[int index] 
        {
			get{ return (ConnectorID) getItem(index); }
		}
        #endregion Accessors

		#region MethodDefinition

        /// <summary>
        /// Unlike Add, this passes straight to the dictionary, so a null key or a duplicate key
        /// throws.
        /// </summary>
        public void AddTypeUnSafe(string key, ConnectorID dvc) 
        {
            Dictionary.Add(key, dvc);
        }
        /// <summary>
		/// method : Add
		/// Add a ConnectorID into the dictionary with the specified key.
		/// </summary>
        public void Add(string key, ConnectorID obj)
		{
			// A null key, a null value or an existing key is ignored without notice, and the first
			// value stored for a key is kept.
			if(key != null && obj != null)
			{
				if(!Dictionary.Contains(key))
				{
					Dictionary.Add(key, obj);
				}
			}
		}
		
		/// <summary>
		/// method : Contains
		/// Return true if key is found, else false.
		/// </summary>
		public bool Contains(string key)
		{
			// A null key throws ArgumentNullException.
			return Dictionary.Contains(key);
		}

		/// <summary>
		/// method : Remove
		/// Remove the ConnectorID from the dictionary by specifying a key.
		/// </summary>
		public void Remove(string key)
		{
			// Removing a missing key does nothing. This class never raises Changed.
			Dictionary.Remove(key);
		}
		#endregion
	}
}
