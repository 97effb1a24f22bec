using Lannoria.Common.Policy.Persistance;
using Lannoria.Common.Configuration;

namespace Lannoria.Common.Policy
{
	/// <summary>
	/// ManagerPolicy
	/// </summary>
	public class ManagerPolicy
	{
		
		private static ManagerPolicy myInstance = null;

		private Persistance.Persistance persistance;
		private Policy policy = new Policy();

		/// <summary>
		/// Lazy, without locking; the first call loads the policy from the configured XML, so it
		/// fails if configuration is not available.
		/// </summary>
		public static ManagerPolicy Instance() {
			if (myInstance == null) {
				myInstance = new ManagerPolicy();
				// Loaded right after construction, so callers of Instance always see a loaded
				// policy.
				myInstance.Persistance.Load();
			}

			return myInstance;
		}

		private ManagerPolicy () 
		{
			string url = ConfigManager.Instance().PolicyXML.ToString();
			// The persistence holds this manager's policy object, so Load fills Policy in place.
			this.persistance = new XmlPersistance(url, this.Policy);
		}

		public Policy Policy {
			get { return policy;}
		}

		internal Lannoria.Common.Policy.Persistance.Persistance Persistance {
			get { return persistance;}
		}
	}
}
