/*
 * Set of ElementDataPath objects keyed by each element's GUID; Edge holds one to list the
 * data-path elements crossing it. Besides lookup, it filters elements by owning path and counts
 * them by their path's active state.
 */
using System;
using System.Collections;
using Lannoria.Collection;
using Lannoria.Network.Exception;

namespace Lannoria.Network.DataPath
{
	/// <summary>
	/// Summary description for ElementDataPathMap.
	/// </summary>
    [Serializable]
    public class ElementDataPathMap : DictionaryEventBase
	{
		/// <summary>
		/// A second element with a GUID already present is ignored, so the first one is kept.
		/// </summary>
		public void Add( ElementDataPath value )
		{
			if( !this.Dictionary.Contains( value.GUID ) )
				this.Dictionary.Add( value.GUID, value );
		}

		/// <summary>
		/// Merges another map using the same first-wins rule.
		/// </summary>
		public void Add( ElementDataPathMap elements )
		{
			foreach( ElementDataPath element in elements )
			{
				if( !this.Dictionary.Contains( element.GUID ) )
					this.Dictionary.Add( element.GUID, element );
			}
		}

		public ElementDataPath this[System.Guid guid]
		{
			get{ return ( ElementDataPath )Dictionary[guid]; }
		}

		public ElementDataPath this[ElementDataPath element]
		{
			get{ return ( ElementDataPath )Dictionary[element.GUID]; }
		}

		public bool Contains( ElementDataPath value )
		{
			return Dictionary.Contains( value.GUID );
		}

		public void Remove( ElementDataPath value )
		{
			try{ Dictionary.Remove( value.GUID ); }
			catch( System.ArgumentException ){ /* only occurs on not exists */ }
		}

		/// <summary>
		/// Collects, in dictionary order, the elements whose owning path has the given GUID.
		/// </summary>
		public ElementDataPathArray Find( System.Guid dataPathGUID )
		{
			ElementDataPathArray eArray = new ElementDataPathArray();
			ElementDataPath element;
			foreach( DictionaryEntry kvp in Dictionary )
			{
				element = (ElementDataPath)kvp.Value;
				if( element.DataPath.GUID == dataPathGUID )
					eArray.Add( element );
			}
			return eArray;
		}

		/// <summary>
		/// Active state comes from each element's DataPath, so elements of an active path and an
		/// inactive path on the same edge land in different counts.
		/// </summary>
		public int CountActive
		{ 
			get
			{ 
				int active = 0;
				ElementDataPath element;
				foreach( DictionaryEntry kvp in Dictionary )
				{
					element = (ElementDataPath)kvp.Value;
					if( element.IsActive )
						active++;
				}
				return active;
			}
		}

		public int CountInactive
		{ 
			get
			{
				int active = 0;
				ElementDataPath element;
				foreach( DictionaryEntry kvp in Dictionary )
				{
					element = (ElementDataPath)kvp.Value;
					if( !element.IsActive )
						active++;
				}
				return active;
			}
		}

		/// <summary>
		/// Two maps are equal when they have the same type, the same count, and every key here is
		/// also present there. The stored elements themselves are not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			if( obj == null )
				return false;
			if( obj.GetType() != this.GetType() )
				return false;
				
			ElementDataPathMap collection = (ElementDataPathMap)obj;

			if( this.Count != collection.Count )
				return false;
			
			ElementDataPath element;
			foreach( DictionaryEntry kvp in Dictionary )
			{
				element = (ElementDataPath)kvp.Value;
				if( !collection.Contains( element ) )
					return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}//class ElementDataPathMap
}
