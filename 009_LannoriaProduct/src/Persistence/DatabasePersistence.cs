/*
 * A Persistence subclass whose constructor hands the url and manager to the base class; its Load,
 * Save and ReLoad overrides do nothing when called.
 */
using Lannoria.Product.Manager;
using Lannoria.Product.Query;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Persistence
{
	public class DatabasePersistence : Persistence 
	{
		public DatabasePersistence(string url, IManager manager): base(url, manager)
		{
		}
		
		public override void Load()
		{
		}
		
		public override void Save()
		{
		}
		
		public override void ReLoad()
		{
		}
		
	}
}
