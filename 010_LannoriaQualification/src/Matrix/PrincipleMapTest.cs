/*
 * Checks PrincipleMap's Add, Remove, Contains and string indexer. Each test makes a fresh map and
 * one Principle named Legato, stored under its own Name.
 */
using System;
using NUnit.Framework;
using Lannoria.Product.Definition;

namespace Lannoria.Qualification.Matrix
{
	/// <summary>
	/// Tests for PrincipleMap.
	/// </summary>
	/// 

	[TestFixture]
	public class PrincipleMapTest
	{
		public PrincipleMapTest()
		{
		}

		[Test]
		public void AddT()
		{
			Collection.PrincipleMap tempPrincipleMap = new Collection.PrincipleMap();
			// The Principle is given null in place of the device BuilderMatrix looks up by name.
			Principle tempPrinciple = new Principle(null);
			tempPrinciple.Name = "Legato";

			// The key is the Principle's Name, as BuilderMatrix keys principles by their ID.
			tempPrincipleMap.Add(tempPrinciple.Name,tempPrinciple);

			Assertion.AssertEquals("Add failed...contains() return false", true, tempPrincipleMap.Contains(tempPrinciple.Name)); 
		}  

		[Test]
		public void RemoveT()
		{
			Collection.PrincipleMap tempPrincipleMap = new Collection.PrincipleMap();
			Principle tempPrinciple = new Principle(null);
			tempPrinciple.Name = "Legato";

			tempPrincipleMap.Add(tempPrinciple.Name,tempPrinciple);

			Assertion.AssertEquals("It should exist", true, tempPrincipleMap.Contains(tempPrinciple.Name));
				
			tempPrincipleMap.Remove(tempPrinciple.Name);

			Assertion.AssertEquals("Remove fails... Item still exist",false,tempPrincipleMap.Contains(tempPrinciple.Name));
		}

		[Test]
		public void ContainsT()
		{
			Collection.PrincipleMap tempPrincipleMap = new Collection.PrincipleMap();
			Principle tempPrinciple = new Principle(null);
			tempPrinciple.Name = "Legato";

			tempPrincipleMap.Add(tempPrinciple.Name,tempPrinciple);
			
			Assertion.AssertEquals("Does not contain, previously added element",true,tempPrincipleMap.Contains(tempPrinciple.Name));
		}

		[Test]
		public void ThisT()
		{
			// Equals on the fetched item verifies that the indexer returns the object Add stored.
			Collection.PrincipleMap tempPrincipleMap = new Collection.PrincipleMap();
			Principle tempPrinciple = new Principle(null);
			tempPrinciple.Name = "Legato";

			tempPrincipleMap.Add(tempPrinciple.Name,tempPrinciple);

			// Only the string indexer is used here; the positional indexer is not exercised.
			Assertion.AssertEquals("The this[key] fails",true,tempPrincipleMap[tempPrinciple.Name].Equals(tempPrinciple));
		}
	}
}
