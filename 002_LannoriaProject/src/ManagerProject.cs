namespace Lannoria.Project
{
	/// <summary>
	/// Summary description for ManagerProject. It encapsulates persistance model.
	/// </summary>
	public class ManagerProject
	{
		private Lannoria.Project.Persistence.Persistence persistance;
		/// <summary>
		/// Persistence is fixed to the XML implementation at construction.
		/// </summary>
		public ManagerProject()
		{
			persistance = new Lannoria.Project.Persistence.XmlPersistence();
		}
		
		public Lannoria.Project.Persistence.Persistence Persistance
		{
			get{return persistance;}
		}
	}
}
