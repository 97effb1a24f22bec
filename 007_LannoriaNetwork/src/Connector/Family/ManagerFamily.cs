namespace Lannoria.Network.Connector.Family
{
	using System;

	using Lannoria.Common.Collection;
	using Lannoria.Network.Exception;

	/// <summary>
	/// Connectors grouped by family and sub-family. A family or sub-family is made the first time
	/// it is asked for; the connectors of a sub-family are kept in rising bandwidth order.
	/// </summary>
	[Serializable]
	public class ManagerFamily
	{
		public ManagerFamily(bool unique, EnumSortMode mode)
		{
			this.families = new FamilyMap(unique, mode);
		}

		public FamilyMap Families
		{
			get
			{
				return families;
			}
		}

		/// <summary>
		/// The first connector held for the physical type, which FactoryConnector uses as the
		/// prototype of new ports. Throws when the type was never registered.
		/// </summary>
		public Connector FindInfo(EnumPhysicalConnector type)
		{
			foreach (Family family in this.Families)
			{
				foreach (SubFamily subFamily in family.SubFamilies)
				{
					foreach (Connector connector in subFamily)
					{
						if (connector.Type == type)
						{
							return connector;
						}
					}
				}
			}
			throw new ExceptionConnector("No connector registered for the physical type " + type.ToString());
		}

		private FamilyMap families;
	}
}
