/*
 * Passes as long as ConfigManager.Instance() returns without throwing.
 */
using NUnit.Framework;

namespace Lannoria.Common.Configuration.UTest
{
	[TestFixture]
	public class TManager
	{
		public TManager()
		{
		}

		[Test] public void Test()
		{
			ConfigManager.Instance();
		}
	}
}
