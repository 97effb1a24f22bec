/*
 * Checks that Query.Exist reports a device only after Add has put it in the query, using an
 * operating system built with just a product type name.
 */
using NUnit.Framework;

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.OperatingSystem;

namespace Lannoria.Qualification
{
	[TestFixture]
	public class QueryTest
	{
		[Test]
		public void AddT()
		{
			OS os = new OS();
			os.ProductType = new ProductType();
			os.ProductType.Name = "OS_WinServer_2003_32";
			
			Query query = new Query();
			query.Add(os);
			
			Assertion.AssertEquals("OS Add failed",true,query.Exist(os));
		}

		[Test]
		public void ExistT()
		{
			OS os = new OS();
			os.ProductType = new ProductType();
			os.ProductType.Name = "OS_WinServer_2003_32";
			
			Query query = new Query();
			// A new query holds nothing, so Exist is false.
			Assertion.AssertEquals("OS Exist failed",false,query.Exist(os));
			query.Add(os);
			Assertion.AssertEquals("OS Add failed",true,query.Exist(os));
		}
	}
}
