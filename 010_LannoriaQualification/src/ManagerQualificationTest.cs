/*
 * Loads the device catalogue and then the qualification data, and asks the NSD qualification which
 * ISVs are compatible with one tape drive. It traces the count and each ISV's product type name.
 * The device manager has to be loaded first, because the tape drive is looked up by name through
 * it before the query is built.
 */
using System;
using NUnit.Framework;

using Lannoria.Product.Manager;

namespace Lannoria.Qualification
{
	[TestFixture]
	public class ManagerQualificationTest
	{
		public ManagerQualificationTest()
		{
		}

		public void TestQualification()
		{
			Lannoria.Product.Manager.ManagerDevice manager = ManagerDevice.Instance();
			manager.Persistence.Load();
			
			Lannoria.Qualification.ManagerQualification qual = ManagerQualification.Instance();
			qual.Persistence.Load();
			Qualification qualification = qual.GetQualification(EnumQualificationType.NSD);
			string deviceName = "TapeDrive_AIT100_200External";
			// The lookup result is cast to Device here and to TapeDrive when it is added to the
			// query.
			Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)manager.ManagerStorage.ManagerTapeDrive.Query.FindByName(deviceName);
			Query query = new Query();
			query.Add((Lannoria.Product.Definition.Storage.TapeDrive)device);
			Lannoria.Product.Collection.ISVMap isvMap = qualification.GetISV(query);
			
			System.Diagnostics.Trace.Write("Query : ISV Count : ", Convert.ToString( isvMap.Count ));
			foreach (Lannoria.Product.Definition.Device isv in isvMap)
			{
				System.Diagnostics.Trace.Write("Query : ISV : ",isv.ProductType.Name);
			}
		}
	}
}
