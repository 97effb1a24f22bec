/*
 * Dictionary of DataPath objects keyed by each path's GUID.
 */
using Lannoria.Diagnostics;
using Lannoria.Collection;

namespace Lannoria.Network.DataPath
{
	[System.Serializable]
	public class DataPathMap : DictionaryEventBase
	{
		#region Access members
		public DataPath this[System.Guid guid]
		{
			get{ return (DataPath)this.Dictionary[guid]; }
			set{ this.Dictionary[guid] = value; }
		}

		public DataPath this[DataPath datapath]
		{
			get{ return (DataPath)this.Dictionary[datapath.GUID] ;}
			set{ this.Dictionary[datapath.GUID] = value; }
		}
		#endregion

		#region Methods following IDictionary rules
		/// <summary>
		/// Adding the same object twice does nothing, while a different object with a GUID already
		/// in use traces a warning and throws. The indexer setters skip this check and overwrite.
		/// </summary>
		public void Add( DataPath datapath )
		{
			if( this.Dictionary.Contains( datapath.GUID ) && datapath != this.Dictionary[datapath.GUID] )
			{
				Lannoria.Diagnostics.Trace.WriteLine( "DataPathMap - attempt to add duplicate key. Please check to make sure it is ok", TraceLevel.Warning );
				throw new System.Exception( "Two different objects with same  key is un-expected" );
			}
			
			if( this.Dictionary.Contains( datapath.GUID ) && datapath == this.Dictionary[datapath.GUID] )
				return;

			this.Dictionary.Add( datapath.GUID, datapath );
		}

		public void Remove( System.Guid guid )
		{
			this.Dictionary.Remove( guid );
		}

		public bool Contains( System.Guid guid )
		{
			return this.Dictionary.Contains( guid );
		}
		#endregion

	}//class DataPathMap
}//namespace
