/*
 * Turns a value and a unit label read from a data collection file into a pair of Multiplier
 * values, a numerator and a denominator, plus a value that may be rescaled. The constructor stores
 * the inputs and then runs convertUnits once, so the three read-only properties are fixed after
 * construction. Labels are matched by exact, case-sensitive string equality against a chain of
 * known names. A null label, or one not in the chain, leaves both multipliers at NONE and the
 * value unchanged.
 */
using System;

namespace Lannoria.Common.Quantity
{
	/// <summary>
	/// The UnitConverter class is specific to the data reader modules.
	/// The Units from the Data collection file 
	/// need to be converted to a format used by the Sizing algorithms and
	/// that's what this class does. 
	/// </summary>
	public class UnitConverter
	{
		private string Units = null;
		private Multiplier numerator = Multiplier.NONE;
		private Multiplier denominator = Multiplier.NONE;
		private double _value = 0;


		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="Value"></param>
		/// <param name="Units"></param>
		public UnitConverter(double Value, string Units)
		{
			this.Units = Units;
			_value = Value;
			// Reset before conversion so a label that matches nothing leaves both multipliers at
			// NONE.
			numerator = denominator = Multiplier.NONE;
			// Must run after _value is set, since the Lb branch rescales it.
			convertUnits();
		}

		/// <summary>
		/// 
		/// </summary>
		public Multiplier Numerator
		{
			get
			{
				return numerator;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public Multiplier Denominator
		{
			get
			{
				return denominator;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public double Value
		{
			get
			{
				return _value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void convertUnits()
		{
			// Null label: nothing to convert, so the multipliers stay NONE.
			if(Units == null) return;
			if(Units.Equals("None"))
			{
				numerator = Multiplier.NONE;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("Microseconds"))
			{
				numerator = Multiplier.micro;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("Milliseconds"))
			{
				numerator = Multiplier.milli;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("Minutes"))
			{
				numerator = Multiplier.Minute;
				denominator = Multiplier.NONE;
			}		
			else if(Units.Equals("Hours"))
			{
				numerator = Multiplier.Hour;
				denominator = Multiplier.NONE;
			}						
			else if(Units.Equals("GB"))
			{
				numerator = Multiplier.Giga;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("MBSec"))
			{
				numerator = Multiplier.Mega;
				denominator = Multiplier.Second;
			}
			else if(Units.Equals("MBsec"))
			{
				// Equals is case-sensitive, so the lower-case spelling needs its own branch with
				// the same result as MBSec.
				numerator = Multiplier.Mega;
				denominator = Multiplier.Second;
			}
			else if(Units.Equals("GBSec"))
			{
				numerator = Multiplier.Giga;
				denominator = Multiplier.Second;
			}
			else if(Units.Equals("KBSec"))
			{
				numerator = Multiplier.Kilo;
				denominator = Multiplier.Second;
			}
			else if(Units.Equals("GBMin"))
			{
				numerator = Multiplier.Giga;
				denominator = Multiplier.Minute;
			}
			else if(Units.Equals("GBHr"))
			{
				numerator = Multiplier.Giga;
				denominator = Multiplier.Hour;
			}
			else if(Units.Equals("TBHr"))
			{
				numerator = Multiplier.Tera;
				denominator = Multiplier.Hour;
			}
			else if(Units.Equals("KHz"))
			{
				// Frequency labels reuse the size prefixes with no denominator: 3 KHz gives value
				// 3 with numerator Kilo.
				numerator = Multiplier.Kilo;
				denominator = Multiplier.NONE;
			}			
			else if(Units.Equals("MHz"))
			{
				numerator = Multiplier.Mega;
				denominator = Multiplier.NONE;
			}			
			else if(Units.Equals("GHz"))
			{
				numerator = Multiplier.Giga;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("MBytes"))
			{
				numerator = Multiplier.Mega;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("KBytes"))
			{
				numerator = Multiplier.Kilo;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("GBytes"))
			{
				numerator = Multiplier.Giga;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("KB"))
			{
				numerator = Multiplier.Kilo;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("MB"))
			{
				numerator = Multiplier.Mega;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("TB"))
			{
				numerator = Multiplier.Tera;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("PB"))
			{
				numerator = Multiplier.Peta;
				denominator = Multiplier.NONE;
			}
			else if(Units.Equals("KB/Sec"))
			{
				// Slash forms give the same pairs as KBSec, MBSec and GBSec; for example, 40
				// MB/Sec gives value 40 with Mega over Second.
				numerator = Multiplier.Kilo;
				denominator = Multiplier.Second;
			}
			else if(Units.Equals("MB/Sec"))
			{
				numerator = Multiplier.Mega;
				denominator = Multiplier.Second;
			}
			else if (Units.Equals("GB/Sec"))
			{
				numerator = Multiplier.Giga;
				denominator = Multiplier.Second;
			}
			else if (Units.Equals("RotationPerMinute"))
			{
				// Per-unit-time labels have no prefix, only a time denominator; RadiansSec maps
				// the same way as RotationPerSecond.
				numerator = Multiplier.NONE;
				denominator = Multiplier.Minute;
			}
			else if (Units.Equals("RotationPerSecond"))
			{
				numerator = Multiplier.NONE;
				denominator = Multiplier.Second;
			}
			else if (Units.Equals("RadiansSec"))
			{
				numerator = Multiplier.NONE;
				denominator = Multiplier.Second;
			}
			else if (Units.Equals("Meter"))
			{
				numerator = Multiplier.NONE;
				denominator = Multiplier.NONE;
			}
			else if (Units.Equals("Kg"))
			{
				// Kg is expressed as the Kilo prefix on the raw value, which puts grams at NONE,
				// matching the Lb branch below.
				numerator = Multiplier.Kilo;
				denominator = Multiplier.NONE;
			}
			else if (Units.Equals("Lb"))
			{
				// Pounds become grams in the value itself instead of through a multiplier: 2 Lb
				// becomes 907.2 with NONE over NONE.
				_value = _value * 453.6; /* 1 lb = 453.6g */
				numerator = Multiplier.NONE;
				denominator = Multiplier.NONE;
			}
		}
	}
}
