/*
 * Tape-drive optimizer whose FindDevice picks catalog tape drives that match the preferred
 * technologies, a capacity window and the location flags (false, true). The three query maps are
 * combined through the inherited Intersection.
 */
using Lannoria.Diagnostics;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector.Family;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Manager.Storage;
using Quantity = Lannoria.Common.Quantity;

namespace Lannoria.Engine.Optimizer.Storage.TapeDrive
{
    public class ExternalTapeDriveOptimizer : TapeDriveOptimizer
    {
        public ExternalTapeDriveOptimizer()
        {}

        protected override StorageDefinitionList FindDevice(
            EnumTapeTechnologyCollection technologies,
            EnumConnectorSubFamily connectorSubFamily,
            Quantity.Data minCapacity,
            Quantity.Data maxCapacity)
        {

            // The passed bounds are replaced. With 800 normalized units per job and 10 cartridges
            // per drive, the window runs from 80 to 3200. With a positive capacity, a zero
            // cartridge count makes the lower bound infinite.
            double capacity = this.Design.Project.Equipment.Summary.NearlineMaxPerJob.Normalized;
            double cm = this.Design.PreferencesParameters.MaxCartridgesPerDrive;
            minCapacity = new Quantity.Data(capacity  / (cm ));
            maxCapacity = new Quantity.Data(capacity * 4);

            ManagerStorage sm = ManagerDevice.Instance().ManagerStorage;
            StorageDefinitionMap technologyIntersection = sm.ManagerTapeDrive.Query.FindByTechnology(technologies);
            StorageDefinitionMap capacityIntersection = sm.ManagerTapeDrive.Query.FindByCapacity(minCapacity, maxCapacity);
            StorageDefinitionMap locationIntersection = sm.ManagerTapeDrive.Query.FindByLocation(false, true);

            return Intersection(new StorageDefinitionMap[] { technologyIntersection, capacityIntersection, locationIntersection });
        }
    }
}
