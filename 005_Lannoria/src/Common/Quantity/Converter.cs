namespace Lannoria.Common.Quantity
{
	using System;

	/// <summary>
	/// The Converter Class' base Multiplier value is set to 1.
	/// The multiplier value represents the ratio of how much bigger base unit value is 
	/// converted to the specified unit.For example, Quantity based on 
	/// Bits has base Multiplier value set to 8 since a Byte is 8 bits.
	/// Hence the Converter Class i.e. Converter does just that.
	/// A Converter would create the opportunity to specify any conversion along
	/// with setting the necessary multiplier value.
	/// </summary>
	[Serializable]
	internal abstract class Converter
	{
		/// <summary>
		/// Ratio between the base unit and the unit being converted to.
		/// </summary>
		abstract internal double Multiplier
		{
			get;
		}
	}

	/// <summary>
	/// Implement Default Converter which basic has a 1:1 conversion
	/// </summary>
	[Serializable]
	internal class DefaultConverter : Converter
	{
		internal override double Multiplier
		{
			get
			{
				// A one-to-one conversion leaves values unchanged.
				return 1;
			}
		}
	}
}
