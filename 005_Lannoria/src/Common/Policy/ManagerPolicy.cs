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
			// The persistence starts from this manager's default policy; Load replaces it with the
			// file's, which Policy then returns.
			this.persistance = new XmlPersistance(url, this.policy);
		}

		public Policy Policy {
			get { return persistance.Policy;}
		}

		internal Lannoria.Common.Policy.Persistance.Persistance Persistance {
			get { return persistance;}
		}
	}
}
