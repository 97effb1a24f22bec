using System;

namespace Lannoria.Common.Quantity
{
	/// <summary>
	/// Summary description for Weight.
	/// </summary>
	[Serializable]
	public class Weight : Base
	{

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="val">Standard unit of measure(Newton)-double</param>
		public Weight(double val) : base(val) {}

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="val">Value-double</param>
		/// <param name="multiplier">Multiplier of Multiplier type</param>
		public Weight(double val, Multiplier multiplier) : base(val, multiplier) {}

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="val">Value in Standard units of Measure(Newton)-double</param>
		/// <param name="multiplier">Multiplier of type Unit Symbol</param>
		public Weight(double val, String multiplier) : base(val, multiplier) {}


		/// <summary>
		/// Returns the lower case string describing the Units used in the Weight class i.e. "Newton"
		/// </summary>
		public override string UnitName
		{
			get
			{
				return "Newton";
			}
		}


		/// <summary>
		/// Returns the Unit symbol that represents the type of Unit used in the Weight class
		/// </summary>
		public override string UnitSymbol
		{
			get
			{
				return "N";
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Weight operator + (Weight w1, Weight w2)
		{
			// As with Price, the result is built from normalized values and carries no multiplier.
			return new Weight(w1.Normalized + w2.Normalized);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Weight operator - (Weight w1, Weight w2)
		{
			return new Weight(w1.Normalized - w2.Normalized);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Weight operator / (Weight w1, Weight w2)
		{
			// A divisor with a normalized value of zero gives infinity or NaN instead of an
			// exception.
			return new Weight(w1.Normalized / w2.Normalized);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Weight operator * (Weight w1, Weight w2)
		{
			return new Weight(w1.Normalized * w2.Normalized);
		}

		/// <summary>
		/// 			
		///  </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool operator == (Weight w1, Weight w2)
		{
			// Casting to object keeps these null checks from calling this operator again.
			if((((object)(w1))==null) && (((object)(w2))==null))
			{
				return true;
			}
			
			if(((object)(w1)==null) || ((object)(w2))==null)
			{
				return false;
			}

			// Equality comes from Base.Equals, so == and Equals always agree.
			if(!w1.Equals(w2))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool	operator !=(Weight w1, Weight w2)
		{
			// This is the negation of ==, so null handling matches.
			if(w1 == w2)
			{
				return false;
			}						
			return true;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool operator >(Weight w1, Weight w2)
		{
			// A null operand throws here, unlike with ==.
			if(w1.Normalized>w2.Normalized)
			{
				return true;
			}						
			return false;			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool operator <(Weight w1, Weight w2)
		{
			if(w1.Normalized< w2.Normalized)
			{
				return true;
			}						
			return false;			
		}

		/// <summary>
		/// Test for Equals
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// Get the hashcode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
