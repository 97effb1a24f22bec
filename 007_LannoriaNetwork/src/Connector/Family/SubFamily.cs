namespace Lannoria.Network.Connector.Family
{
	using System;
	using System.Collections;

	using Lannoria.Common.Collection;
	using Lannoria.Common.Quantity;

	/// <summary>
	/// Connectors of one sub-family in rising order of their top bandwidth, with views by gender.
	/// </summary>
	[Serializable]
	public class SubFamily : SortedCollectionEventBase
	{
		public SubFamily(EnumConnectorFamily family, EnumConnectorSubFamily name, bool unique, EnumSortMode mode)
			: base(new BandwidthComparer(), unique, mode)
		{
			this.family = family;
			this.name = name;
		}

		public EnumConnectorFamily Family
		{
			get
			{
				return family;
			}
		}

		public EnumConnectorSubFamily Name
		{
			get
			{
				return name;
			}
		}

		public void Add(Connector connector)
		{
			this.List.Add(connector);
		}

		/// <summary>
		/// Registers a physical type of this sub-family with its top bandwidth, as a connector on
		/// no node and of no gender.
		/// </summary>
		public void Add(EnumPhysicalConnector type, Bandwidth bandwidthMax)
		{
			this.Add(new Connector(null, bandwidthMax, this.Family, this.Name, type, EnumGender.NA));
		}

		public Connector[] Males
		{
			get
			{
				return this[EnumGender.Male];
			}
		}

		public Connector[] Females
		{
			get
			{
				return this[EnumGender.Female];
			}
		}

		public Connector[] GenderNotAvailable
		{
			get
			{
				return this[EnumGender.NA];
			}
		}

		public Connector[] this[EnumGender gender]
		{
			get
			{
				ConnectorList connectors = new ConnectorList();
				foreach (Connector connector in this)
				{
					if (connector.Gender == gender)
					{
						connectors.Add(connector);
					}
				}
				return connectors.ToArray();
			}
		}

		public Connector[] ToArray()
		{
			ConnectorList connectors = new ConnectorList();
			foreach (Connector connector in this)
			{
				connectors.Add(connector);
			}
			return connectors.ToArray();
		}

		/// <summary>
		/// Orders connectors by their normalized top bandwidth.
		/// </summary>
		[Serializable]
		private class BandwidthComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((Connector)x).BandwidthMax.Normalized.CompareTo(((Connector)y).BandwidthMax.Normalized);
			}
		}

		private EnumConnectorFamily family;
		private EnumConnectorSubFamily name;
	}
}
