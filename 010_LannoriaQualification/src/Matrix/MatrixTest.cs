/*
 * Tests Matrix against the matrix section of the configured product XML. Each test builds a fresh
 * Matrix through BuilderMatrix, looks devices up by name and checks compatibility answers or the
 * qualified list. The expected results depend on the cells and rules in that XML, so changing the
 * data file can change which assertions pass.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Qualification.Builder.Xml;

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Application;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Definition.OperatingSystem;
using OS = Lannoria.Product.Definition.OperatingSystem.OS;
using Lannoria.Product.Collection;
using Lannoria.Product.Query;

namespace Lannoria.Qualification.Matrix
{
    [TestFixture]
    public class MatrixTest
    {
        public MatrixTest()
        {
        }
        
        [Test]
        public void determineCompatibilityT()
        {
            Device device = null;
            Device device2 = null;
            Matrix matrix = new Matrix();
            bool compatible = false;
            Query query = new Query();

            XmlNode node = Common.XmlUtils.Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, Definitions.MATRIX_NODE_NAME);
            BuilderMatrix builder = new BuilderMatrix(node, matrix);
            builder.buildObject();

            device = Definitions.getDeviceByName("ISV_HP_Data_Protector");
            device2 = Definitions.getDeviceByName("TapeDrive_AIT100_200External");
            // An empty query is enough here, because the answer comes from the cell keyed by the
            // two product type names. The key is built in sorted order, so the order of the two
            // devices does not matter.
            compatible = matrix.DetermineCompatibility(device, device2, query);
            Assertion.AssertEquals("Matrix Compatibility test failed", true, compatible);

            device = Definitions.getDeviceByName("ISV_HP_Data_Protector");
            device2 = Definitions.getDeviceByName("OS_WinServer_2003_32");
            compatible = matrix.DetermineCompatibility(device, device2, query);
            // A pair with no cell yields false, and so does a cell whose rule fails for the query,
            // so this assertion does not show which of the two applied.
            Assertion.AssertEquals("Matrix Compatibility test failed", false, compatible);
            
            // Fills the query with five operating systems and one ISV before the TapeWare pair is
            // checked against it; each is built directly with only a product type name set.
            OS os = new OS();
            os.ProductType = new ProductType();
            os.ProductType.Name = "OS_WinServer_2003_32";
            query.Add(os);
            
            os = new OS();
            os.ProductType = new ProductType();
            os.ProductType.Name = "OS_WinServer_2003_64";
            query.Add(os);
            
            os = new OS();
            os.ProductType = new ProductType();
            os.ProductType.Name = "OS_HP-UX_11.0";
            query.Add(os);
            
            os = new OS();
            os.ProductType = new ProductType();
            os.ProductType.Name = "OS_HP-UX_11.11";
            query.Add(os);
            
            os = new OS();
            os.ProductType = new ProductType();
            os.ProductType.Name = "OS_HP-UX_11.22";
            query.Add(os);
            
            ISV isv = new ISV();
            isv.ProductType = new ProductType();
            isv.ProductType.Name = "ISV_TapeWare";
            query.Add(isv);
            
            device = Definitions.getDeviceByName("ISV_TapeWare");
            device2 = Definitions.getDeviceByName("TapeDrive_AIT100_200External");
            compatible = matrix.DetermineCompatibility(device, device2, query);
            Assertion.AssertEquals("Matrix Compatibility test failed", false, compatible);
        }
        
        [Test]
        public void buildQualifiedListT()
        {
            Device device = null;
            Matrix matrix = new Matrix();
            DeviceMap deviceMap = null;            
            Query query = new Query();
            
            XmlNode node = Common.XmlUtils.Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, Definitions.MATRIX_NODE_NAME);
            BuilderMatrix builder = new BuilderMatrix(node, matrix);
            builder.buildObject();
            
            device = Definitions.getDeviceByName("TapeDrive_AIT100_200External");
            // The first result is replaced by the next call without being checked.
            deviceMap = matrix.buildQualifiedList(device, query);
            
            device = Definitions.getDeviceByName("Autoloader_DDS4External_Autoloader");
            deviceMap = matrix.buildQualifiedList(device, query);

            // Expects the autoloader's list to be empty, meaning no qualified or principle entry
            // has a compatible cell with it.
            Assertion.AssertEquals("Failed to build list", false, deviceMap.Count > 0);
        }
    }
}
