/*
 * Dictionary of MediaRetention objects keyed by Name, reporting string keys and MediaRetention
 * values to the DictionaryEventBase base.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// MediaRetentionMap — collection of MediaRetention objects
	/// </summary>
	[Serializable]
	public class MediaRetentionMap : DictionaryEventBase
	{
		public MediaRetention this [string key] {
			get { 
				return (MediaRetention)Dictionary[key];
			}
			set { 
				Dictionary[key] = value;
			}
		}

		#region Public interface
		/// <summary>
		/// The key is copied from Name when the object is added, while the indexer setter can store
		/// it under any key, even one that differs from its Name.
		/// </summary>
		public void Add(MediaRetention mediaRetention) {
			Dictionary.Add(mediaRetention.Name, mediaRetention);
		}
		public void Remove(string key) {
			Dictionary.Remove(key);
		}
		public bool Contains(string key) {
			return Dictionary.Contains(key);
		}
		#endregion

		public override Type KeyType {
			get { return typeof(System.String);}
		}

		public override Type ValueType {
			get { return typeof(MediaRetention);}
		}
	}
}
