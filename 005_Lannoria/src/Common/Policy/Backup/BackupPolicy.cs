/*
 * Groups named media retention settings and named assumptions in two maps; the constructor seeds
 * each map with an entry under Policy.DEFAULT.
 */
using System;
using Lannoria.Common.Enum;
using Lannoria.Common.Policy.Backup.Assumptions;

namespace Lannoria.Common.Policy.Backup
{

	/// <summary>
	/// BackupPolicy — defines characteristics such as Ratios and MediaRetention
	/// </summary>
	[Serializable]
	public class BackupPolicy
	{
		private MediaRetentionMap mediaRetention = new MediaRetentionMap();
		private AssumptionsMap assumptions = new AssumptionsMap();

		public BackupPolicy() {
			// Add Default Policy
			this.MediaRetention.Add(new MediaRetention(Policy.DEFAULT));
			// The type is fully qualified because, inside this class, the name Assumptions
			// resolves to the property.
			this.Assumptions.Add(new Lannoria.Common.Policy.Backup.Assumptions.Assumptions(Policy.DEFAULT));
		}
		
		#region Properties

		public MediaRetentionMap MediaRetention {
			get {
				return this.mediaRetention;}
			// Assigning a new map also discards the seeded default entry.
			set { mediaRetention = value;}
		}

		public AssumptionsMap Assumptions {
			get { 
				return assumptions;
			}
			set { 
				assumptions = value;
			}
		}

		#endregion
	}	
}
