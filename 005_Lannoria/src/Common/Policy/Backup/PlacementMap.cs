/*
 * Dictionary that maps each EnumBackupType to a Placement, with one entry per type.
 */
using System;
using Lannoria.Collection;
using Lannoria.Common.Enum;

namespace Lannoria.Common.Policy.Backup
{

	/// <summary>
	/// PlacementMap — collection of Placement objects
	/// </summary>
	[Serializable]
	public class PlacementMap : DictionaryEventBase
	{		
		/// <summary>
		/// Reads cast the stored value to Placement, so every value stored under an enum key must
		/// be a Placement.
		/// </summary>
		public Placement this [EnumBackupType backupType] {
			get { 
				return (Placement)Dictionary[backupType];
			}
			set { 
				Dictionary[backupType] = value;
			}
		}

		#region Public interface		
		public void Add(EnumBackupType backupType, Placement placement) {			
			Dictionary.Add(backupType, placement);
		}
		public void Remove(EnumBackupType backupType) {
			Dictionary.Remove(backupType);
		}
		/// <summary>
		/// Tests for the enum key, not for whether a given Placement object is stored.
		/// </summary>
		public bool Contains(EnumBackupType backupType) {
			return Dictionary.Contains(backupType);
		}
		#endregion

		public override Type KeyType {
			get { return typeof(System.String);}
		}

		public override Type ValueType {
			get { return typeof(EnumBackupType);}
		}

	}
}
