/*
 * Typed collection of View objects kept in the List inherited from CollectionEventBase.
 */
#region Using Directives

using System;

using Lannoria.Collection;

#endregion Using Directives

namespace Lannoria.Diagnostics {
	[Serializable]
	public class ArrayView : CollectionEventBase {
		#region Public Methods

		/// <summary>
		/// Always returns the new View, but it joins this collection only when add is true; with
		/// false the view stays unregistered.
		/// </summary>
		public View Create(string name, bool add)
		{
			View view = new View(name);

			if(add)
				Add(view);

			return view;
		}

		public void Add(ArrayView views)
		{
			foreach (View item in views)
				this.List.Add(item);
		}

		public void Add(View view)
		{
			this.List.Add(view);
		}

		public void Remove(View view)
		{
			this.List.Remove(view);
		}

        /// <summary>
        /// Declared new, so it hides a base member named Contains, and calls made through a
        /// base-typed reference do not reach it.
        /// </summary>
        public new bool Contains(View view)
        {
            return(this.List.Contains(view));
        }

        public View this[int index]
        {
			get		
			{ 
				return (View) this.List[index];
			}
			set		
			{
				this.List[index] = value;
			}

		}
        #endregion Public Methods
	}
}
