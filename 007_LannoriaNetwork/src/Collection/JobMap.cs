/*
 * Stores Job objects keyed by their Guid, but its indexer and one Remove overload take the GUID as
 * a string and parse it first.
 */
using System;
using Lannoria.Collection;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Network.Collection
{
	using Exception = System.Exception;
	[Serializable]
	public class JobMap : DictionaryEventBase
	{
		/// <summary>
		/// Parses the string with new Guid(string), so a null or badly formed string throws before
		/// the dictionary is touched.
		/// </summary>
		public Job this[string GUID]
		{
			get
			{
				return ( Job )this.Dictionary[new Guid( GUID )];
			}

			set
			{
				this.Dictionary[new Guid( GUID )] = value;
			}
		}

		public void Add( Job job )
		{
			// Skips a job whose GUID is already a key, so the first job stored under a GUID is
			// kept.
			if( !this.Dictionary.Contains( job.GUID ) )
			{
				this.Dictionary.Add( job.GUID, job );
			}
		}

		/// <summary>
		/// Merges another map through Add(Job), so GUIDs already here are skipped rather than
		/// overwritten.
		/// </summary>
		public void Add( JobMap jobs )
		{
			foreach( Job job in jobs )
			{
				this.Add( job );
			}
		}

		public void Remove( string GUID )
		{
			// Any exception is swallowed, whether from parsing, a missing entry or a null lookup
			// result, so a bad or unknown id leaves the map unchanged.
			try
			{
				Job job = ( Job )this.Dictionary[new Guid( GUID )];
				this.Dictionary.Remove( job.GUID );
			}
			catch( Exception )
			{
			}
		}

		public void Remove( Job job )
		{
			// Looks the job up by its GUID before removing it; any exception, including one from a
			// null job, is swallowed.
			try
			{
				Job dctJob = ( Job )this.Dictionary[job.GUID];
				this.Dictionary.Remove( job.GUID );
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Declares string as the key type, matching the indexer's parameter.
		/// </summary>
		public override Type KeyType
		{
			get
			{
				return typeof( string );
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof( Job );
			}
		}

		public bool Contains( Guid key )
		{
			return Dictionary.Contains( key );
		}
	}
}
