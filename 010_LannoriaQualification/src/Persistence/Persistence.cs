using Lannoria.Common.Persistence;

namespace Lannoria.Qualification.Persistence
{
	/// <summary>
	/// Persistence is the base class from which other persistence mechanisms are derived.  The base defines storage location of the persistence. 
	/// </summary>
	public abstract class Persistence : IPersistence
	{
		// The reference to this persistence's manager. A manager must have a persistence and a persistence must have a manager.
		private ManagerQualification manager = null;
		// The 'url' the persistence mechanism is stored.
		private string url = null;
		
		/// <summary>
		/// Pure virtual accessor that loads the persistence.  All derived classes must defined a Load function that properly inserts them in the upper level hierarchy.  
		/// The base class Load is pure virtual.
		/// </summary>
		public abstract void Load();
		
		/// <summary>
		/// Pure virtual accessor that saves the persistence.  All derived classes must defined a save function that properly exports them in the upper level hierarchy.  
		/// The base class Save is pure virtual.
		/// </summary>
		public abstract void Save();
		
		/// <summary>
		/// Pure virtual accessor that reloads the persistence.  All derived classes must defined a Load function that properly inserts them in the upper level hierarchy.  
		/// The base class ReLoad is pure virtual.
		/// </summary>
		public abstract void ReLoad();

		/// <summary>
		/// Both values are kept as given; derived classes read them when loading.
		/// </summary>
		public Persistence(string url,ManagerQualification manager)
		{
			this.url = url;
			this.manager = manager;
		}
		
/// <summary>
/// Retrieves the manager of this persistence.
/// </summary>
		public ManagerQualification Manager
		{
			// Derived loaders pass this manager to their builders so loaded data lands in it.
			get{return this.manager;}
		}
		
		/// <summary>
		/// Gets or sets the file where xml is loaded.
		/// permissions : none
		/// </summary>
		public string URL
		{
			get{return this.url;}
			set{this.url = value;}
		}	
	}
}
