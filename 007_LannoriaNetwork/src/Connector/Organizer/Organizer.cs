namespace Lannoria.Network.Connector.Organizer
{
	using System;

	using Lannoria.Common.Collection;
	using Lannoria.Network.Connector.Family;

	/// <summary>
	/// Sorts given connectors into their families and sub-families, each sub-family in rising
	/// bandwidth order.
	/// </summary>
	[Serializable]
	public class Organizer : ManagerFamily
	{
		public Organizer() : base(false, EnumSortMode.Auto)
		{
		}

		public void Add(Connector[] connectors)
		{
			foreach (Connector connector in connectors)
			{
				this.Families[connector.Family].SubFamilies[connector.SubFamily].Add(connector);
			}
		}
	}
}
