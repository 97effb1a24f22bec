/*
 * Database application definition with no fields of its own; Print prints only the inherited
 * ProductType.
 */
using System;

namespace Lannoria.Product.Definition.Application
{
	[Serializable]
	public class Database : ApplicationDevice
	{
		#region Public 'Public' Methods
		public Database()
		{}

		public override void Print()
		{
			base.Print();
		}
		
		#endregion
}
}
