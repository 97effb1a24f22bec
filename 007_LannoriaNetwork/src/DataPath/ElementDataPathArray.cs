/*
 * Typed list of ElementDataPath kept in insertion order. DataPath.FindElements returns matches in
 * this order, and the enumerator indexes into them.
 */
using Lannoria.Collection;
using Lannoria.Network.Connection;
using Lannoria.Network.Exception;

namespace Lannoria.Network.DataPath
{
	[System.Serializable]
	public class ElementDataPathArray : CollectionEventBase
	{
		public void Add( ElementDataPath value )
		{
			this.List.Add( value );
		}

		public void Insert( int index, ElementDataPath value )
		{
			this.List.Insert( index, value );
		}

		public int IndexOf( ElementDataPath value )
		{
			return this.List.IndexOf( value );
		}

		public void Remove( ElementDataPath value )
		{
			this.List.Remove( value );
		}

		virtual public ElementDataPath this[int index] 
		{
			get{ return ( ElementDataPath )this.List[index]; }
		}
	}//class ElementDataPathArray
}//namespace
