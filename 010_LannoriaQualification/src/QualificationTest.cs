/*
 * Tests the NSD qualification end to end. Each test loads the device catalogue and the
 * qualification data, fills a Query with products found by name, and then asks whether the
 * combination is valid or which products of one kind are compatible. Both managers are reached
 * through their Instance() methods every time, and most tests call Load on them before querying.
 * Expected outcomes depend on the loaded data files.
 */
using Lannoria.Qualification.Matrix;
using NUnit.Framework;

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Collection;
using Lannoria.Product.Query;

using Lannoria.Product.Manager;

namespace Lannoria.Qualification
{
	[TestFixture]
	public class QualificationTest
	{
		[Test]
		public void IsValidT()
		{
			// The device catalogue is loaded before the qualification data, and both are loaded
			// before any FindByName lookup or GetQualification call.
			ManagerDevice.Instance().Persistence.Load();
			Lannoria.Qualification.ManagerQualification.Instance().Persistence.Load();
			Lannoria.Qualification.Qualification nsd = Lannoria.Qualification.ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);

			Query query = new Query();
			OS os = null;
			os = (OS)ManagerDevice.Instance().ManagerOperatingSystem.ManagerOS.Query.FindByName("OS_WinServer_2003_32");
			query.Add(os);

			Lannoria.Product.Definition.Application.ISV isv = null;
			isv = (Lannoria.Product.Definition.Application.ISV)ManagerDevice.Instance().ManagerApplication.ManagerISV.Query.FindByName("ISV_HP_Data_Protector");
			query.Add(isv);

			TapeDrive tapeDrive = null;
			tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName("TapeDrive_DDS3Internal");
			query.Add(tapeDrive);

			// Expects an operating system, a backup ISV and an internal tape drive to be valid
			// together.
			bool Valid = nsd.IsValid(query);
			Assertion.AssertEquals("Is valid failed",true,Valid);
		}
		
		[Test]
		public void IsValidDisqualifiedT()
		{
			// Calls no Load itself, so it queries whatever data the two managers already hold.
			Lannoria.Qualification.Qualification nsd = ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);

			Query query = new Query();
			query.Add((OS)ManagerDevice.Instance().ManagerOperatingSystem.ManagerOS.Query.FindByName("OS_WinServer_2003_32"));
			query.Add((Lannoria.Product.Definition.Application.ISV)ManagerDevice.Instance().ManagerApplication.ManagerISV.Query.FindByName("ISV_TapeWare"));
			query.Add((TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName("TapeDrive_DLT8000External"));

			Assert.IsFalse(nsd.IsValid(query));
		}

		[Test]
		public void IsValidQueryArrayT()
		{
			Query query = new Query();
			
			// All three slots get the same Query object, and the products are added to it
			// afterwards.
			Query[] queryArray = new Query[3];
			queryArray[0] = query;
			queryArray[1] = query;
			queryArray[2] = query;

			ManagerDevice.Instance().Persistence.Load();
			Lannoria.Qualification.ManagerQualification.Instance().Persistence.Load();
			Lannoria.Qualification.Qualification nsd = Lannoria.Qualification.ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);

			OS os = null;
			os = (OS)ManagerDevice.Instance().ManagerOperatingSystem.ManagerOS.Query.FindByName("OS_WinServer_2003_32");
			query.Add(os);

			Lannoria.Product.Definition.Application.ISV isv = null;
			isv = (Lannoria.Product.Definition.Application.ISV)ManagerDevice.Instance().ManagerApplication.ManagerISV.Query.FindByName("ISV_HP_Data_Protector");
			query.Add(isv);

			TapeDrive tapeDrive = null;
			tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName("TapeDrive_AIT100_200External");
			query.Add(tapeDrive);

			// Exercises the array overload of IsValid with three references to that one query.
			bool Valid = nsd.IsValid(queryArray);
			Assertion.AssertEquals("Is valid failed",true,Valid);
		}

		[Test]
		public void GetHBAT()
		{
			Query query = new Query();
			HBAMap hbaMap = null;
			
			ManagerDevice.Instance().Persistence.Load();
			ManagerQualification.Instance().Persistence.Load();
			Lannoria.Qualification.Qualification nsd = ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);
			
			Server server = null;
			server = (Server)ManagerDevice.Instance().ManagerComputer.ManagerServer.Query.FindByName("Server_DL3380");
			query.Add(server);

			// Sets the query's qualification source to the DAS name before asking for host bus
			// adapters for the server.
			query.QualSource = Lannoria.Qualification.Definitions.DAS_QUAL_NAME;

			// Passes when at least one HBA comes back.
			hbaMap = nsd.GetHBA(query);
			Assertion.AssertEquals("Get HBA failed",true, hbaMap.Count > 0);
		}

		[Test]
		public void GetISVT()
		{
			Query query = new Query();
			ISVMap isvMap = null;
			
			ManagerDevice.Instance().Persistence.Load();
			ManagerQualification.Instance().Persistence.Load();
			Lannoria.Qualification.Qualification nsd = ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);

			OS os = null;
			os = (OS)ManagerDevice.Instance().ManagerOperatingSystem.ManagerOS.Query.FindByName("OS_WinServer_2003_32");
			query.Add(os);

			TapeDrive tapeDrive = null;
			tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName("TapeDrive_DDS3Internal");
			query.Add(tapeDrive);
			
			// Gives only an operating system and a tape drive, and asks for ISVs compatible with
			// them.
			isvMap = nsd.GetISV(query);
			Assertion.AssertEquals("Get ISV failed",true,isvMap.Count > 0);
		}

		public void CompatibilityTest()
		{
			Query query = new Query();
			TapeDriveMap tapeDriveMap = null;
			
			ManagerDevice.Instance().Persistence.Load();
			ManagerQualification.Instance().Persistence.Load();
			Lannoria.Qualification.Qualification nsd = ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);
			
			Lannoria.Product.Definition.Application.ISV isv = null;
			isv = (Lannoria.Product.Definition.Application.ISV)ManagerDevice.Instance().ManagerApplication.ManagerISV.Query.FindByName("ISV_HP_Data_Protector");
			query.Add(isv);

			// Starting from an ISV alone, asks for compatible tape drives and expects at least
			// one.
			tapeDriveMap = nsd.GetTapeDrive(query);
			Assertion.AssertEquals("CompatibilityTest failed",true, tapeDriveMap.Count > 0);
					
			// Visits each returned tape drive but does nothing with it.
			foreach (TapeDrive next in tapeDriveMap)
			{
			}
		}
	}
}
