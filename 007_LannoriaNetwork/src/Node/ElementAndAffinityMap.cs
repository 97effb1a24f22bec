/*
 * Keeps a snapshot of each data path's two endpoint affinities and its active flag, keyed by the
 * ElementDataPath itself. Add records a path, IsChanged compares the live path against its
 * snapshot, and Update refreshes the snapshot's affinities. Update leaves the stored IsActive
 * untouched. A change in active state therefore keeps reporting as changed until the entry is
 * replaced through the indexer, or removed and added again.
 */
using System;

using Lannoria.Collection;
using Lannoria.Diagnostics;
using Lannoria.Network.Collection;
using Lannoria.Network.DataPath;
using Lannoria.Common.Quantity;

namespace Lannoria.Network.Node 
{
    [Serializable]
	internal class ElementAndAffinityMap : DictionaryEventBase	
	{
		// Internal - Lightweight class
        [Serializable]
		internal class LightElement
		{
			private Affinity affinityOne;
			private Affinity affinityTwo;
			private bool isActive = false;
			
			internal LightElement( ElementDataPath element)
			{
				this.AffinityOne = new Affinity( element.EndPointOne.Affinity);
				this.AffinityTwo = new Affinity( element.EndPointTwo.Affinity);
				this.IsActive    = element.IsActive;
			}

			/// <summary>
			/// This is an overload taking the live path, not an override of object.Equals. It
			/// returns true only when both affinities and the active flag all match.
			/// </summary>
			internal bool Equals( ElementDataPath element)
			{
				Affinity aOne = element.EndPointOne.Affinity;
				Affinity aTwo = element.EndPointTwo.Affinity;

				if( aOne.Equals( this.affinityOne)	&& 
					aTwo.Equals( this.affinityTwo)	&& 
					this.IsActive == element.IsActive)
					return true;
				return false;
			}

			public override string ToString()
			{
				return "AffinityOne=" + AffinityOne.ToString() +
					", AffinityTwo=" + AffinityTwo.ToString() +
					", IsActive=" + IsActive;
			}

			#region Properties
			internal Affinity AffinityOne
			{
				get { return affinityOne; }
				set { affinityOne = value; }
			}
			internal Affinity AffinityTwo
			{
				get { return affinityTwo; }
				set { affinityTwo = value; }
			}
			public bool IsActive
			{
				get
				{
					return isActive;
				}
				set
				{
					isActive = value;
				}
			}
			#endregion
		}

		#region Public methods
		internal void Add( ElementDataPath element)
		{
			LightElement ele = new LightElement( element);
			 
			
            base.Dictionary.Add( element, ele);
		}
		internal void Add( ElementDataPathMap elements)
		{
			foreach( ElementDataPath e in elements)
			{
				Add( e);
			}
		}
		internal void Update( ElementDataPath element)
		{
			// Assumes an entry already exists for this path. Normalized and Sign_ are written into
			// the snapshot's existing Affinity objects rather than replacing them.
			LightElement ele = this[ element];
			ele.AffinityOne.Normalized = element.EndPointOne.Affinity.Normalized;
			ele.AffinityOne.Sign_      = element.EndPointOne.Affinity.Sign_;

			ele.AffinityTwo.Normalized = element.EndPointTwo.Affinity.Normalized;
			ele.AffinityTwo.Sign_      = element.EndPointTwo.Affinity.Sign_;
		}

		internal LightElement this[ ElementDataPath element]
		{
			get
			{
				return Dictionary[ element] as LightElement;
			}
			set 
			{
                Dictionary[element] = value;
			}
		}
		internal bool Contains( ElementDataPath element)
		{
			return Dictionary.Contains( element);
		}
		internal void Remove( ElementDataPath element)
		{
			Dictionary.Remove( element);
		}
		internal bool IsChanged( ElementDataPath element)
		{
			// True when either affinity or the active flag differs from the stored snapshot.
			LightElement ele = this[ element];
			if( ele.Equals( element))
				return false;
			return true;
		}
		#endregion
	}	
}
