/*
 * Checks QualifiedMap's Add, Remove, Contains and string indexer. Every test starts from a new map
 * holding one Qualified named Legato, keyed by that Name.
 */
using System;
using NUnit.Framework;
using Lannoria.Product.Definition;

namespace Lannoria.Qualification.Matrix
{
	/// <summary>
	/// Tests for QualifiedMap.
	/// </summary>
	/// 

	[TestFixture]
	public class QualifiedMapTest
	{
		public QualifiedMapTest()
		{
		}

		[Test]
		public void AddT()
		{
			Collection.QualifiedMap tempQualifiedMap = new Collection.QualifiedMap();
			// The Qualified gets null rather than a device found by name, as BuilderMatrix would
			// pass.
			Qualified tempQualified = new  Qualified(null);
			tempQualified.Name = "Legato";

			// Keying by Name mirrors BuilderMatrix, which keys qualified entries by their ID.
			tempQualifiedMap.Add(tempQualified.Name,tempQualified);

			Assertion.AssertEquals("Add failed...contains() return false", true, tempQualifiedMap.Contains(tempQualified.Name)); 
		}  

		[Test]
		public void RemoveT()
		{
			Collection.QualifiedMap tempQualifiedMap = new Collection.QualifiedMap();
			Qualified tempQualified = new Qualified(null);
			tempQualified.Name = "Legato";

			tempQualifiedMap.Add(tempQualified.Name,tempQualified);

			Assertion.AssertEquals("It should exist", true, tempQualifiedMap.Contains(tempQualified.Name));
				
			tempQualifiedMap.Remove(tempQualified.Name);

			Assertion.AssertEquals("Remove fails... Item still exist",false,tempQualifiedMap.Contains(tempQualified.Name));
		}

		[Test]
		public void ContainsT()
		{
			Collection.QualifiedMap tempQualifiedMap = new Collection.QualifiedMap();
			Qualified tempQualified = new Qualified(null);
			tempQualified.Name = "Legato";

			tempQualifiedMap.Add(tempQualified.Name,tempQualified);
			
			Assertion.AssertEquals("Does not contain, previously added element",true,tempQualifiedMap.Contains(tempQualified.Name));
		}

		[Test]
		public void ThisT()
		{
			// A new map per test keeps entries from leaking between tests.
			Collection.QualifiedMap tempQualifiedMap = new Collection.QualifiedMap();
			Qualified tempQualified = new Qualified(null);
			tempQualified.Name = "Legato";

			tempQualifiedMap.Add(tempQualified.Name,tempQualified);

			// Only the string indexer is checked; Equals confirms that the stored object comes
			// back.
			Assertion.AssertEquals("The this[key] fails",true,tempQualifiedMap[tempQualified.Name].Equals(tempQualified));
		}
	}
}
