/*
 * NUnit fixture for the shared Value, Multiplier and Normalized bookkeeping in Base, using
 * TQuantity as a minimal concrete subclass with byte units. It also checks that two freshly built
 * Performance objects are equal. Trace output goes to the console for each test, and listeners are
 * cleared afterwards.
 */
using NUnit.Framework;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Quantity.UTest {
	[TestFixture]
	public class TestBase {

		[SetUp]
		public void SetUp() {
			Trace.Listeners.Add(new TextWriterTraceListener(System.Console.Out));
		}

		
		public void TestOne() {
			Trace.WriteLine( "------------- Test Base  ------------------");
			Trace.WriteLine("# Initialize TQuantity:b1, derived class of Base");
			// The single-argument constructor takes a normalized amount with Multiplier NONE, so
			// Value equals that amount.
			TQuantity b1 = new TQuantity( 2000000000 );
			b1.Print();
			VerifyResults(b1, 2000000000 , 2000000000 , Multiplier.NONE);

			Trace.WriteLine("# Change Multiplier - should change value and not normalized");
			b1.Multiplier = Multiplier.Giga;
			b1.Print();
			VerifyResults(b1, 2000000000 , 2 , Multiplier.Giga);
			
			Trace.WriteLine("# Change Value - should change value and normalized & not multiplier");
			b1.Value = 10;
			b1.Print();
			VerifyResults(b1, 10000000000 , 10 , Multiplier.Giga);

			Trace.WriteLine("# Change Normalized - should change value, normalized & not multiplier");
			b1.Normalized = 40000;
			b1.Print();
			// Normalized 40000 kept in Giga gives 40000 / 10^9 = 0.00004.
			VerifyResults(b1, 40000 , 0.00004 , Multiplier.Giga);
			
			Trace.WriteLine("-------------------------------------------");
		}

		[Test]
		public void PerformancesWithTheSameDataAreEqual() {
			// Holds because every nested quantity starts at zero and Base.Equals treats two zeros
			// as equal.
			Assert.IsTrue(new Complex.Performance().Equals(new Complex.Performance()));
		}

		private void VerifyResults(TQuantity b, double normalized, double val, Multiplier mul) {
			Assert.AreEqual(b.Normalized, (double) normalized);
			Assert.AreEqual(b.Value, (double) val);
			Assert.AreEqual(b.Multiplier, (Multiplier)mul);
		}

		[TearDown]
		public void CleanUp() {
			Trace.Listeners.Clear();
		}
	}

	/// <summary>
	/// Concrete Base with fixed Byte units; Equals and GetHashCode defer to Base.
	/// </summary>
	public class TQuantity : Base {
		public TQuantity(double val) : base(val) {}
		public TQuantity(double val, Multiplier multiplier):base(val, multiplier){}
		public TQuantity(double val,string multiplier): base(val, multiplier){}

		public override string UnitName  { 
			get {
				return "Byte";
			}
		}

		public override string UnitSymbol 
		{
			get {
				return "B";
			}
		}

		#region Overriden Methods
		public override bool Equals(object obj) {
			return base.Equals(obj);
		}
	
		public override int GetHashCode () {
			return base.GetHashCode();
		}
		#endregion Overriden Methods
	}
}
