/*
 * Maps each EnumConnectorFamily to its Family and creates the Family the first time its key is
 * read, so Organizer can index straight into a family without checking for it first.
 */
namespace Lannoria.Network.Connector.Family
{
	using System;

	using Lannoria.Collection;
	using Lannoria.Common.Collection;

	/// <summary>
	/// Families keyed by EnumConnectorFamily; reading a missing key adds an empty family.
	/// </summary>
	[Serializable]
	public class FamilyMap : DictionaryEventBase
	{
		public FamilyMap(bool unique, EnumSortMode mode)
		{
			this.unique = unique;
			this.mode = mode;
		}

		public Family this[EnumConnectorFamily name]
		{
			get
			{
				if (!Dictionary.Contains(name))
				{
					// The new family takes this map's uniqueness flag and sort mode, so each
					// sub-family below it is built the same way.
					Dictionary.Add(name, new Family(name, this.unique, this.mode));
				}
				return (Family)Dictionary[name];
			}
		}

		public override Type KeyType
		{
			get
			{
				return typeof(EnumConnectorFamily);
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(Family);
			}
		}

		private bool unique;
		private EnumSortMode mode;
	}
}
