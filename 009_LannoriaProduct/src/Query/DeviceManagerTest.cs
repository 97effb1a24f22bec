/*
 * Exercises the catalogue through the ManagerDevice singleton. The tests cover a RAID lookup by
 * name and a tape-drive search by technology. They also check one expansion entry's lists,
 * passthrough parsing, and optical references on an automation type. All of them depend on the
 * product XML loaded by the singleton and fail if the named entries are absent.
 */
using NUnit.Framework;


using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;
using Lannoria.Product.Manager;


namespace Lannoria.Product.Query
{
    [TestFixture()]
    public class DeviceManagerTest
    {
        [Test()]
        public void FindByNameT()
        {
            Manager.ManagerDevice mgrDevice = Manager.ManagerDevice.Instance();
            // Instance has already loaded the catalogue once; this call loads it a second time
            // before the lookup.
            mgrDevice.Persistence.Load();
            Device device = mgrDevice.ManagerStorage.ManagerRAID.Query.FindByName("RAID_RA8k");
            if (device == null)
            {
                // Fails unconditionally when the lookup returns null, since true never equals
                // false.
                Assertion.AssertEquals("FindByNameQuery failed", true, false);
            }
        }

        [Test()]
        public void FindByTechnologyT()
        {
            EnumTapeTechnologyCollection technologies = new EnumTapeTechnologyCollection();
            technologies.Add(Definition.Storage.EnumTapeTechnology.LTO);

            StorageDefinitionMap drives = Manager.ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByTechnology(technologies);

            // Requires at least one match, then checks that every returned family reads exactly
            // LTO. The query parses families case-insensitively, so a family stored as lto would
            // be returned but fail this check.
            Assert.IsTrue(drives.Count > 0);
            foreach (Definition.Storage.TapeDrive drive in drives)
                Assert.AreEqual("LTO", drive.ProductType.Family);
        }

        [Test()]
        public void CatalogueListsKeepTheirKinds()
        {
            Manager.ManagerDevice mgrDevice = Manager.ManagerDevice.Instance();
            Definition.Storage.Expansion expansion = (Definition.Storage.Expansion)mgrDevice.ManagerStorage.ManagerAutomation.expansionMap["Expansion_ESL"];
            Assert.AreEqual(1, expansion.AutomationExpansion.arrAssociation.Count);
            Assert.AreEqual(1, expansion.AutomationExpansion.arrAutomationRef.Count);
            Assert.AreEqual(1, expansion.AutomationExpansion.arrPassThroughRef.Count);
            System.Xml.XmlDocument passThru = new System.Xml.XmlDocument();
            passThru.LoadXml("<Passthrough><Location>Top</Location><MaxExpansion>2</MaxExpansion></Passthrough>");
            Definition.Storage.PassThroughRef passThroughRef = new Definition.Storage.PassThroughRef();
            Builder.Xml.Specialization.Storage.BuilderExpansion.GetPassThru(passThru.DocumentElement, passThroughRef);
            Assert.AreEqual("Top", passThroughRef.Location);

            Definition.Storage.AutomationType automationType = new Definition.Storage.AutomationType();
            automationType.arrOpticalAutomation.Add("Optical_DVD_ROM");
            // Adding a name to arrOpticalAutomation must make it retrievable through the Opticals
            // indexer.
            Assert.IsNotNull(automationType.Opticals["Optical_DVD_ROM"]);
        }
    }
}
