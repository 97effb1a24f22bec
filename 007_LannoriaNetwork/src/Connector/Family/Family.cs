/*
 * Holds one connector family's name and its map of sub-families; the uniqueness flag and sort mode
 * given here are passed on to that map.
 */
namespace Lannoria.Network.Connector.Family
{
	using System;

	using Lannoria.Common.Collection;

	/// <summary>
	/// The sub-families of one connector family.
	/// </summary>
	[Serializable]
	public class Family
	{
		public Family(EnumConnectorFamily name, bool unique, EnumSortMode mode)
		{
			this.name = name;
			// Built once here, so the SubFamilies property always hands out this same map.
			this.subFamilies = new SubFamilyMap(name, unique, mode);
		}

		public EnumConnectorFamily Name
		{
			get
			{
				return name;
			}
		}

		public SubFamilyMap SubFamilies
		{
			get
			{
				return subFamilies;
			}
		}

		private EnumConnectorFamily name;
		private SubFamilyMap subFamilies;
	}
}
