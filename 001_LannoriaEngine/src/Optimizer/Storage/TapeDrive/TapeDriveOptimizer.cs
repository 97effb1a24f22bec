/*
 * Declares an abstract tape drive optimizer that inherits all of its behaviour from the nearline
 * storage optimizer and adds no members of its own.
 */
using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Product.Collection;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Connection;
using Lannoria.Network.Edge;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Definition;
using Lannoria.Network.Connector.Family;
using Lannoria.Common.Policy;
using Lannoria.Project;

namespace Lannoria.Engine.Optimizer.Storage.TapeDrive
{
    /// <summary>
    /// Being abstract, it is created only through a derived class, and its constructor does no work
    /// beyond the implicit base call.
    /// </summary>
    public abstract class TapeDriveOptimizer : NearlineStorageOptimizer
    {
        public TapeDriveOptimizer()
        {
        }
    }
}
