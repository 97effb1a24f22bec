using System;

using Lannoria.Collection;
using Lannoria.Engine.Optimizer;

namespace Lannoria.Engine.Collection
{
	/// <summary>
	/// Array of optimizers
	/// </summary>
	public class OptimizerArray : CollectionEventBase
	{
		#region Methods

		/// <summary>
		/// To Add an optimizer to the array.
		/// </summary>
		/// <param name="node">optimizer to add</param>
		public void Add(Optimizer.Optimizer node)
		{
            List.Add(node);
		}

		/// <summary>
		/// To Remove an optimizer from the array.
		/// </summary>
		/// <param name="optimizer">optimizer to remove</param>
		public void Remove(Optimizer.Optimizer optimizer)
		{
            // Removes the first matching instance, as the base list compares with Equals.
            List.Remove(optimizer);
		}

		/// <summary>
		/// To Clear the array.
		/// </summary>
		public void Clear()
		{
			List.Clear();
		}

		/// <summary>
		/// To access the optimizer at the specified index in the array.
		/// </summary>
		public Optimizer.Optimizer this[int index]
		{
            get { return (Optimizer.Optimizer)List[index]; }
            set { List[index] = value; }
		}

		/// <summary>
		/// To check whether the optimizer is present in the list.
		/// </summary>
		/// <param name="optimizer">Optimizer whose presence to be checked</param>
		/// <returns>true if exists, otherwise false</returns>
		public bool Contains(Optimizer.Optimizer optimizer)
		{
            return base.List.Contains(optimizer);
		}

		#endregion
	}
}
