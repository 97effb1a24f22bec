using System;                   

using Lannoria.Product.Definition.Storage;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Ordered list of automation devices; duplicates are allowed.
	/// </summary>
	[Serializable]
	public class AutomationList : CollectionEventBase
	{
		/// <summary>
		/// The cast throws if the list holds something other than an Automation.
		/// </summary>
		public Automation this [int index]
		{
			get { return (Automation)List[index]; }
		}

		public void Add( Automation obj )
		{
			List.Add(obj);
		}

		/// <summary>
		/// Appends every entry of the other list, in its order.
		/// </summary>
		public void Add( AutomationList automations )
		{
			foreach (Automation automation in automations)
				Add( automation );
		}
	}
}
