using Lannoria.Common.Persistence;
using System.Xml.Serialization;

namespace Lannoria.Common.Policy.Persistance
{
	/// <summary>
	/// Persistance of Lannoria.Common.Policy.Policy
	/// </summary>	
	public abstract class Persistance : IPersistence 
	{

		/// <summary>
		/// The policy object that subclasses replace on Load and write on Save.
		/// </summary>
		protected Policy policy;

		private string url;

		/// <summary>
		/// Holds the given policy until Load replaces it; callers read the current one through
		/// Policy.
		/// </summary>
		public Persistance(string url, Policy policy) {
            this.url = url;
			this.policy = policy;
		}

		#region Public interface
		public Policy Policy	{
			get { return this.policy;}
		}

		public string URL {
			get { 
				return this.url;}
			set { this.url = value;}
		}		

		public abstract void Load();
        public abstract void Save();
        public abstract void ReLoad();   

		#endregion
    
	}
}
