/*
 * Maps each EnumConnectorSubFamily of one family to its SubFamily and creates an empty one the
 * first time a key is read, so the getter never returns null but can grow the map.
 */
namespace Lannoria.Network.Connector.Family
{
	using System;

	using Lannoria.Collection;
	using Lannoria.Common.Collection;

	/// <summary>
	/// Sub-families of one family keyed by EnumConnectorSubFamily; reading a missing key adds an
	/// empty sub-family.
	/// </summary>
	[Serializable]
	public class SubFamilyMap : DictionaryEventBase
	{
		public SubFamilyMap(EnumConnectorFamily family, bool unique, EnumSortMode mode)
		{
			this.family = family;
			this.unique = unique;
			this.mode = mode;
		}

		public SubFamily this[EnumConnectorSubFamily name]
		{
			get
			{
				if (!Dictionary.Contains(name))
				{
					// The new sub-family gets this map's family, so any connector it later makes
					// from a physical type and bandwidth carries that family.
					Dictionary.Add(name, new SubFamily(this.family, name, this.unique, this.mode));
				}
				return (SubFamily)Dictionary[name];
			}
		}

		public override Type KeyType
		{
			get
			{
				return typeof(EnumConnectorSubFamily);
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(SubFamily);
			}
		}

		private EnumConnectorFamily family;
		private bool unique;
		private EnumSortMode mode;
	}
}
