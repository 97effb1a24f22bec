/*
 * Data is a Base quantity measured in bytes, with the name "Byte" and the symbol "B". A
 * parameterless constructor starts it at 0, and the other constructors pass the value and
 * multiplier on to Base. The +, -, * and / operators combine the Normalized values of two Data
 * objects into a fresh Data. Equality first runs a null-safe reference check and then defers to
 * Base.Equals, and < and > compare Normalized values. Dividing a Data by a Time builds a Bandwidth
 * from the two objects.
 */
using System;
using Lannoria.Common.Quantity;

namespace Lannoria.Common.Quantity
{
	[Serializable]
	public class Data : Base
	{
		internal class ConverterByteBit 
		{

		}
		
		public Data()
			: base(0)
		{
		}
		
		public Data(double val) : base(val)
		{
		}
		public Data(double val, Multiplier multiplier) : base(val, multiplier)
		{
		}
		public Data(double val, string multiplier) : base(val, multiplier)
		{
		}

		public override string UnitName
		{
			get
			{
				return "Byte";
			}
		}
		public override string UnitSymbol
		{
			get
			{
				return "B";
			}
		}
		
		#region Overloaded Operators
		//+ - * /
		public static Data operator +(Data w1, Data w2)
		{
			return new Data(w1.Normalized + w2.Normalized);
		}
		public static Data operator -(Data w1, Data w2)
		{
			return new Data(w1.Normalized - w2.Normalized);
		}
		public static Data operator /(Data w1, Data w2)
		{
			return new Data(w1.Normalized / w2.Normalized);
		}
		public static Data operator *(Data w1, Data w2)
		{
			return new Data(w1.Normalized * w2.Normalized);
		}
		
		//==, !=
		public static bool operator ==(Data w1, Data w2)
		{
			// The object casts keep this comparison on references, so it cannot recurse into this
			// operator.
			if ((System.Object)w1 == null && (System.Object)w2 == null)
			{
				return true;
			}
			if ((System.Object)w1 == null || (System.Object)w2 == null)
			{
				return false;
			}
			if (!w1.Equals(w2))
			{
				return false;
			}
			return true;
		}
		public static bool operator !=(Data w1, Data w2)
		{
			// Because != is defined as the negation of ==, the two operators always agree,
			// including when either side is null.
			if (w1 == w2)
			{
				return false;
			}
			return true;
		}
		//<, >
		public static bool operator >(Data w1, Data w2)
		{
			// Unlike ==, this operator has no null check, so a null operand throws when Normalized
			// is read.
			if (w1.Normalized > w2.Normalized)
			{
				return true;
			}
			return false;
		}
		public static bool operator <(Data w1, Data w2)
		{
			if (w1.Normalized < w2.Normalized)
			{
				return true;
			}
			return false;
		}

		public override bool Equals(System.Object obj)
		{
			return base.Equals(obj);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		#endregion
		
		//Data / Time = Bandwidth
		public static Bandwidth operator /(Data dataSize, Time time)
		{
			// Both operands are handed to the Bandwidth constructor as they are, and neither is
			// normalized here.
			return new Bandwidth(dataSize, time);
		}
	}
}
