/*
 * NUnit fixture with one test that passes ProposalGenerator a recipient, a site engineer, a
 * four-entry bill of materials, an empty topology node and the count 4. The test has no
 * assertions, so it passes whenever GenerateProposal returns without throwing. All inputs are
 * literal sample values.
 */
using System;
using NUnit.Framework;
using Lannoria.BillOfMaterial;
using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Common.Profile;

namespace Lannoria.Report.UnderConstruction.UTest
{
	/// <summary>
	/// Summary description for T_ProposalGenerator.
	/// </summary>
	[TestFixture]
	public class T_ProposalGenerator
	{
	public T_ProposalGenerator()
	{

	}

		[Test] public void GenerateProposalT()
		{
			// The topology is created with no parent and is never given devices or edges, so the
			// proposal is generated from an empty topology.
			TopologyNode tp = new TopologyNode("TopologyNode1", null);

			// Representing Recepient and Site engineer info using Person Class
			Person Receptient = new Person();
			// Name, Address and Phone each get a new instance before their fields are set, so the
			// test does not depend on what the Person constructor initialises.
			Receptient.Name = new Name();
			Receptient.Name.First = "RFirst";
			Receptient.Name.Middle = "RMiddle";
			Receptient.Name.Last = "RLast";
			Receptient.Company= "Seldavo";
			Receptient.Address = new Address();
			Receptient.Address.Street = "Sample Road";
			Receptient.Address.City = "Sampleton";
			Receptient.Address.State = "Sample State";
			Receptient.Address.Zip = "1000001";
			Receptient.Phone = new Phone();
			Receptient.Phone.DialPrefix = "011";
			Receptient.Phone.CountryCode = "011";
			Receptient.Phone.CityCode = "011";
			Receptient.Phone.AreaCode = "011";
			Receptient.Phone.Number = "011";
			Receptient.Phone.Extension = "011";

			// The engineer is filled in the same shape as the recipient but with different values,
			// so the two can be told apart in the generated output.
			Person Engineer = new Person();
			Engineer.Name = new Name();
			Engineer.Name.First = "IFirst";
			Engineer.Name.Middle = "IMiddle";
			Engineer.Name.Last = "ILast";
			Engineer.Company= "IXVEVO";
			Engineer.Address = new Address();
			Engineer.Address.Street = "Test Road";
			Engineer.Address.City = "Testville";
			Engineer.Address.State = "Test State";
			Engineer.Address.Zip = "5656565656";
			Engineer.Phone = new Phone();
			Engineer.Phone.DialPrefix = "022";
			Engineer.Phone.CountryCode = "022";
			Engineer.Phone.CityCode = "022";
			Engineer.Phone.AreaCode = "022";
			Engineer.Phone.Number = "022";
			Engineer.Phone.Extension = "022";		

			BillOfMaterial.BOM bom = new BillOfMaterial.BOM();
			// These are the same four entries as in the ExportData tests: two in BOMList with
			// distinct part numbers, and two in AccessoriesList, one of which repeats the part
			// number 00100B001 used in BOMList.
			BillOfMaterial.BOM._BOMType tmp = new BillOfMaterial.BOM._BOMType();
			tmp.Type = true;
			tmp.Description = "Drive Description";
			tmp.PartNumber = "00100B001";
			tmp.Price = 10;
			tmp.Quantity = 4;
			bom.BOMList.Add(tmp.PartNumber,tmp);

			BillOfMaterial.BOM._BOMType tmp1 = new BillOfMaterial.BOM._BOMType();
			tmp1.Type = true;
			tmp1.Description = "Drive Description2";
			tmp1.PartNumber = "00100B002";
			tmp1.Price = 20;
			tmp1.Quantity = 1;
			bom.BOMList.Add(tmp1.PartNumber,tmp1);

			BillOfMaterial.BOM._BOMType tmp2 = new BillOfMaterial.BOM._BOMType();
			tmp2.Type = true;
			tmp2.Description = "Accessories Description";
			tmp2.PartNumber = "00100B001";
			tmp2.Price = 10;
			tmp2.Quantity = 4;
			bom.AccessoriesList.Add(tmp2.PartNumber,tmp2);

			BillOfMaterial.BOM._BOMType tmp3 = new BillOfMaterial.BOM._BOMType();
			tmp3.Type = true;
			tmp3.Description = "Accessories Description2";
			tmp3.PartNumber = "00100BS002";
			tmp3.Price = 20;
			tmp3.Quantity = 2;
			bom.AccessoriesList.Add(tmp3.PartNumber,tmp3);

			//Proposal generator class object
			ProposalGenerator pg = new ProposalGenerator ();
	
			//passing Receptient, Engineer, bill of materials, topology node and a count
			pg.GenerateProposal (Receptient, Engineer, bom, tp, 4);

		}
	}
}
