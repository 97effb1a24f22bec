/*
 * Selects autoloader products for a nearline storage design. Before execution it rejects designs
 * whose preferences turn automation off or whose topology is SAN. When asked for candidate
 * devices, it returns the autoloaders that match both the requested tape technologies and a
 * capacity window sized from the nearline storage the project already uses.
 */
using System;

using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector.Family;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Product.Query;
using Lannoria.Product.Manager.Storage;
using Lannoria.Project;
using Lannoria.Network.Connector;
using Lannoria.Network.Connection;
using Lannoria.Network.Edge;

namespace Lannoria.Engine.Optimizer.Storage.Autoloader
{
    public class AutoloaderOptimizer : NearlineStorageOptimizer
    {
        #region constructor
        public AutoloaderOptimizer() : base()
        {
        }
        #endregion

        /// <summary>
        /// Validations to be done before execuation of autoloader optimizer.
        /// </summary>
        protected override void OnPreExecute(Equipment equipment, Design design, Guid guidPlaceHolder, StorageDevice newNearlineDeviceDefinition)
        {
            // Either check throws RejectSolutionException, so the design gets no autoloader
            // solution at all rather than a partial one.
            if (design.PreferencesParameters.Automation == false)
                throw new RejectSolutionException("Autoloaders are not supported in user preferences");
            if (equipment.TopologyEnvironment == EnumEnvironmentType.SAN)
                throw new RejectSolutionException("Autoloaders are not supported in SAN yet");
        }

        protected override StorageDefinitionList FindDevice(EnumTapeTechnologyCollection technologies, EnumConnectorSubFamily connectorSubFamily, Lannoria.Common.Quantity.Data minCapacity, Lannoria.Common.Quantity.Data maxCapacity)
        {
            // The capacities passed in are replaced by a window of one to four times the nearline
            // amount in use, so a used amount of 200 gives a window of 200 to 800.
            double normalized = Design.Project.Equipment.Summary.NearlineUsed.Normalized;
            minCapacity = new Lannoria.Common.Quantity.Data(normalized * 1);
            maxCapacity = new Lannoria.Common.Quantity.Data(normalized * 4);
            Product.Manager.Storage.ManagerStorage ms = ManagerDevice.Instance().ManagerStorage;
            // Technology and capacity are queried separately in the autoloader manager, and the
            // two result maps are intersected, so a definition must pass both filters to be
            // returned.
            Lannoria.Product.Collection.StorageDefinitionMap qualifiedByTechnology= ms.ManagerAutoLoader.Query.FindByTechnology(technologies);
            Lannoria.Product.Collection.StorageDefinitionMap qualifiedByCapacity = ms.ManagerAutoLoader.Query.FindByCapacity(minCapacity, maxCapacity);
            Lannoria.Product.Collection.StorageDefinitionMap[] qualified = new Lannoria.Product.Collection.StorageDefinitionMap[2];
            qualified[0]=qualifiedByTechnology;
            qualified[1] = qualifiedByCapacity;
            return Intersection(qualified);
        }
    }
}
