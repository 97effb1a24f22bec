// Stand-in for the NUnit 2 `Assertion` class (outside code: no served NUnit has it any more).
// It holds only the members the fixtures call and hands each on to NUnit 3's Assert.
namespace NUnit.Framework
{
	public class Assertion
	{
		public static void AssertEquals(string message, object expected, object actual)
		{
			Assert.AreEqual(expected, actual, message);
		}

		public static void Fail(string message)
		{
			Assert.Fail(message);
		}
	}
}
