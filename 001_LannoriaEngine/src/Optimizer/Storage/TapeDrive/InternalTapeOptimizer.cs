/*
 * Replaces internal tape placeholders with concrete internal tape drives. Execute first stores the
 * design and equipment on the base class, then builds a morphed equipment and collects its
 * internal placeholder tapes. For each placeholder and each catalog candidate, it runs the
 * inherited per-device Execute and adds the resulting solutions to the design. FindDevice supplies
 * the candidates, and SwapNearlineNode puts a new tape drive in a placeholder's place inside its
 * computer.
 */
using System;

using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector.Family;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Query;
using Exception = System.Exception;
using Lannoria.Network.Query.TapeDriveQuery;
using Lannoria.Network.Simulator;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Manager.Storage;
using Lannoria.Project;
using Quantity = Lannoria.Common.Quantity;

namespace Lannoria.Engine.Optimizer.Storage.TapeDrive
{
    public class InternalTapeOptimizer : TapeDriveOptimizer
    {
        public InternalTapeOptimizer()
        {}

        public override void Execute(Lannoria.Project.Project project, Design design)
        {
            // Design must be set before FindDevice runs, because FindDevice reads Design.Project
            // and Design.PreferencesParameters. The base Equipment comes from design.Project,
            // while the morpher below starts from the project argument.
            this.Design     = design;
            this.Equipment = design.Project.Equipment;

            try
            {
                // Placeholders are searched in the equipment the morpher returns, and that same
                // equipment is passed to every per-pair Execute.
                Equipment internalTapeEquipment = new InternalTapeEquipmentMorpher().Create(project.Equipment);

                // Only internal placeholder tapes are collected; when there are none, this
                // optimizer adds no solutions.
                FilterTapeDrive filter = new FilterTapeDrive();
                filter.Internal = true;
                filter.Placeholders = true;
                TapeDriveNodeMap tapesMap = internalTapeEquipment.Query.Tapes.Find(filter);
                if (tapesMap.Count > 0)
                {
                    // These bounds mirror FindDevice's own. FindDevice recomputes them, so the
                    // values passed here do not change its query.
                    double capacity     = this.Design.Project.Equipment.Summary.NearlineMaxPerJob.Normalized;
                    double cm           = this.Design.PreferencesParameters.MaxCartridgesPerDrive;
                    Quantity.Data minCapacity = new Quantity.Data(capacity  / (cm ));
                    Quantity.Data maxCapacity = new Quantity.Data(capacity * 4);

                    EnumTapeTechnologyCollection tapeTechnologies = this.Design.PreferencesParameters.TapeTechnologies;
                    StorageDefinitionList candidates = new StorageDefinitionList();
                    candidates = this.FindDevice(
                        tapeTechnologies,
                        EnumConnectorSubFamily.FC_Traditional,
                        minCapacity,
                        maxCapacity);
                    maxCapacity.Normalized += maxCapacity.Normalized;

                    // The inherited FilterShippingStorageDevices narrows the candidates further.
                    candidates = FilterShippingStorageDevices(candidates);

                    ArrayResult results;
                    // Every placeholder is tried with every candidate, so 2 placeholders and 3
                    // candidates make 6 attempts. A failed attempt is logged with both names and
                    // the loops continue; a successful one appends its solutions to
                    // design.Solutions.
                    foreach (TapeDriveNode tape in tapesMap)
                    {
                        foreach (StorageDevice candidate in candidates)
                        {
                            try
                            {
                                results = Execute(internalTapeEquipment, design, tape.GUID, candidate);
                                design.Solutions.Add(results.ToSolutions());
                            }
                            catch (Exception e)
                            {
                                Trace.WriteLine("FAIL : Cannot replace " + tape.Name + " with " + candidate.ProductType.Name, TraceLevel.Error);
                                Trace.WriteLine(e.Message);
                                Trace.WriteLine(e.StackTrace);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures outside the per-pair block, such as in morphing or querying, end this
                // optimizer's run after being logged, and nothing is rethrown.
                Trace.WriteLine(e.Message, TraceLevel.Error);
                Trace.WriteLine(e.StackTrace, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Uses the same capacity window as the external optimizer, so 800 per job with 10
        /// cartridges gives 80 to 3200. The location flags here are (true, false), the reverse of
        /// the external ones.
        /// </summary>
        protected override StorageDefinitionList FindDevice(
            EnumTapeTechnologyCollection technologies, 
            EnumConnectorSubFamily connectorSubFamily, 
            Quantity.Data minCapacity,
            Quantity.Data maxCapacity)
        {

            double capacity = this.Design.Project.Equipment.Summary.NearlineMaxPerJob.Normalized;
            double cm = this.Design.PreferencesParameters.MaxCartridgesPerDrive;
            minCapacity = new Quantity.Data(capacity  / (cm ));
            maxCapacity = new Quantity.Data(capacity * 4);

            ManagerStorage sm = ManagerDevice.Instance().ManagerStorage;
            StorageDefinitionMap technologyIntersection = sm.ManagerTapeDrive.Query.FindByTechnology(technologies);
            StorageDefinitionMap capacityIntersection = sm.ManagerTapeDrive.Query.FindByCapacity(minCapacity, maxCapacity);
            StorageDefinitionMap locationIntersection = sm.ManagerTapeDrive.Query.FindByLocation(true, false);

            return Intersection(new StorageDefinitionMap[] { technologyIntersection, capacityIntersection, locationIntersection });
        }

        /// <summary>
        /// Expects parent to be a ComputerNode and newNearlineNode a TapeDriveNode, since the
        /// results of both as casts are dereferenced. The placeholder is removed from
        /// TapeDriveInternal by GUID before the new drive is added. Each placeholder volume is then
        /// reparented to the new drive and added to its Volumes.
        /// </summary>
        protected override void SwapNearlineNode(IDeviceNode newNearlineNode, NearlineStoragePlaceholder placeholderNode, CompoundConnectedNode parent)
        {
            ComputerNode parentComputerNode = parent as ComputerNode;
            TapeDriveNode newTapeDriveNode = newNearlineNode as TapeDriveNode;

            parentComputerNode.TapeDriveInternal.Remove(placeholderNode.GUID);
            parentComputerNode.TapeDriveInternal.Add(newNearlineNode as Lannoria.Network.Node.Device.Storage.TapeDriveNode);

            foreach (VolumeNode volumeNode in placeholderNode.Volumes)
            {
                volumeNode.Parent = newTapeDriveNode;
                newTapeDriveNode.Volumes.Add(volumeNode);
            }
        }
    }
}
