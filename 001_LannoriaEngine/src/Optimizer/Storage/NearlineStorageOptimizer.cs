/*
 * Turns each external placeholder tape in a project's equipment into candidate solutions, one
 * attempt for each shipping storage device that a subclass's FindDevice offers for it. Each
 * attempt goes through the protected Execute. That method stores the equipment, design,
 * placeholder GUID and definition in fields, then calls the overridable OnPreExecute, OnExecute
 * and per-result OnPostExecute hooks. The default OnExecute builds a solution from
 * Equipment.Clone(), swaps the new device in for the placeholder and runs
 * StorageControllerOptimizer over the solution's HBAs. Attempts that throw are logged and dropped,
 * and the remaining results are named, described and added to the design.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Lannoria.Common.Quantity;
using Lannoria.Common.Statistics;

using Lannoria.Diagnostics;

using Lannoria.Network;
using Lannoria.Network.Connector;
using Lannoria.Network.Connector.Family;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Collection;
using Lannoria.Network.Query.NodeQuery;
using Lannoria.Network.Query.TapeDriveQuery;

using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;

using Lannoria.Project;

using Lannoria.Qualification;
using Lannoria.Engine.Optimizer.ExpansionCard;
#endregion Using Directives

namespace Lannoria.Engine.Optimizer.Storage
{
    /// <summary>
    /// An abstract class containing the common functionalities of all nearline storage optimizer
    /// </summary>
    public abstract class NearlineStorageOptimizer : Optimizer
    {
        /// <summary>
        /// Shared state for the current attempt. The public Execute sets Equipment and Design, and
        /// the protected Execute overwrites all four fields before each attempt, so hooks always
        /// see the latest attempt's values.
        /// </summary>
        protected Equipment Equipment = null;
        protected Design Design = null;

        /// <summary>
        /// Lets each new solution find the placeholder through its own tape query instead of
        /// holding a node reference.
        /// </summary>
        protected Guid GuidPlaceHolder;
        protected StorageDevice NewNearlineDeviceDefinition;

        #region Constructors
        public NearlineStorageOptimizer()
        {
        }
        #endregion Constructors

        /// <summary>
        /// Implemented per subclass. The public Execute passes the design's preferred tape
        /// technologies, the placeholder's external connector sub-family and a new Data for both
        /// capacity bounds.
        /// </summary>
        protected abstract StorageDefinitionList FindDevice(EnumTapeTechnologyCollection technologies,
            EnumConnectorSubFamily connectorSubFamily,
            Data minCapacity, Data maxCapacity);
        #region Execute
        /// <summary>
        /// Candidates multiply per placeholder and per device: 2 placeholders with 3 shipping
        /// devices each give 6 attempts, and up to 6 solutions with the default OnExecute.
        /// </summary>
        public override void Execute(Project.Project project, Design design)
        {
            this.Design = design;
            this.Equipment = design.Project.Equipment;

            FilterTapeDrive filter = new FilterTapeDrive();
            filter.External = true;
            filter.Placeholders = true;

            // The filter asks for external placeholders. With none, the method returns before
            // OnPostExecute(ArrayResult) runs, and the design gains no solutions.
            TapeDriveNodeMap nearlinePlaceholderMap = project.Equipment.Query.Tapes.Find(filter);
            if (nearlinePlaceholderMap.Count <= 0)
            {
                Trace.WriteLine("No External Placeholder Tape found", TraceLevel.Warning);
                return;
            }

            ArrayResult resultsArray = new ArrayResult();
            foreach (TapeDriveNode nearlinePlaceholderNode in nearlinePlaceholderMap)
            {
                EnumTapeTechnologyCollection technologies = design.PreferencesParameters.TapeTechnologies;
                
                StorageDefinitionList deviceDefinitions = FindDevice(technologies, nearlinePlaceholderNode.ExternalConnector.SubFamily, new Data(), new Data());

                // Only shipping definitions are tried. This call sits outside the per-candidate
                // try, so a life-cycle parse failure leaves the whole method.
                deviceDefinitions = FilterShippingStorageDevices(deviceDefinitions);
                foreach (StorageDevice newTapeDeviceDefinition in deviceDefinitions)
                {
                    Trace.Separator(SeparatorType.Dotted);
                    try
                    {
                        // Any exception from the attempt drops only this candidate, and the loop
                        // moves on to the next definition.
                        ArrayResult arrayResult = Execute(project.Equipment, design, nearlinePlaceholderNode.GUID, newTapeDeviceDefinition);
                        resultsArray.Add(arrayResult);
                    }
                    catch (RejectSolutionException reject)
                    {
                        // Both handlers log the same lines. RejectSolutionException must come
                        // first because C# requires a more derived catch type before Exception.
                        Trace.WriteLine("FAIL : Cannot replace " + nearlinePlaceholderNode.Name + " with " + newTapeDeviceDefinition.ProductType.Name, TraceLevel.Error);
                        Trace.WriteLine(reject.Message);
                        Trace.WriteLine(reject.StackTrace);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("FAIL : Cannot replace " + nearlinePlaceholderNode.Name + " with " + newTapeDeviceDefinition.ProductType.Name, TraceLevel.Error);
                        Trace.WriteLine(e.Message);
                        Trace.WriteLine(e.StackTrace);
                    }
                    Trace.Separator(SeparatorType.Dotted);
                }
            }
            // Subclasses see every collected result once before the results are turned into
            // solutions on the design.
            OnPostExecute(resultsArray);
            design.Solutions.Add(resultsArray.ToSolutions());
        }
        /// <summary>
        /// Runs one attempt. The fields are set first because the default OnExecute takes its
        /// inputs from them; then the pre-hook, the main hook and the post-hook for each result run
        /// in that order.
        /// </summary>
        protected ArrayResult Execute(Equipment equipment,
             Design design,
             Guid guidPlaceHolder,
             StorageDevice newNearlineDeviceDefinition)
        {
            this.Equipment = equipment;
            this.Design = design;
            this.GuidPlaceHolder = guidPlaceHolder;
            this.NewNearlineDeviceDefinition = newNearlineDeviceDefinition;

            OnPreExecute(equipment, design, guidPlaceHolder, newNearlineDeviceDefinition);
            ArrayResult resultArray = OnExecute();

            foreach (Result result in resultArray)
            {
                OnPostExecute(result);
            }
            return resultArray;
        }
        protected virtual void OnPreExecute(Equipment equipment,
           Design design,
           Guid guidPlaceHolder,
           StorageDevice newNearlineDeviceDefinition)
        {
        }
        /// <summary>
        /// The default produces exactly one Result from the stored design, GUID and definition.
        /// </summary>
        protected virtual ArrayResult OnExecute()
        {
            Result result = GenerateSingleSolution(Design, GuidPlaceHolder, NewNearlineDeviceDefinition);
       
            ArrayResult resultArray = new ArrayResult();
            resultArray.Add(result);
            return resultArray;
        }
        protected virtual void OnPostExecute(ArrayResult resultArray)
        {
        }
        /// <summary>
        /// Names the solution's network after the new device's product type name and sets its
        /// description. The same node is read through both its ConnectedNode and IDeviceNode views.
        /// </summary>
        protected virtual void OnPostExecute(Result result)
        {
            Solution solution = result.Solution;
            ConnectedNode newNearlineNode = result.NearlineNewDeviceNode as ConnectedNode;
            IDeviceNode newNearlineDeviceNode = result.NearlineNewDeviceNode;
            solution.Network.Name = newNearlineDeviceNode.DeviceDefinition.ProductType.Name;
            solution.Network.Description = GenerateSolutionDescription(newNearlineNode, solution);
        }
        /// <summary>
        /// Builds a Solution on the TopologyNode from Equipment.Clone() and finds the placeholder
        /// again by GUID in that solution. It creates the device with the Factory under the
        /// placeholder's parent and swaps it in before the HBA pass runs.
        /// </summary>
        protected Result GenerateSingleSolution(Design design, Guid guidPlaceHolder, StorageDevice storageDevice)
        {
            TopologyNode topologyNode = Equipment.Clone().Node as TopologyNode;
            Solution solution = new Solution(topologyNode, design);
            NearlineStoragePlaceholder placeholderNode = ((NodeQuery)solution.Query.Tapes).FindDeviceByGuid(guidPlaceHolder) as NearlineStoragePlaceholder;
            CompoundConnectedNode parent = placeholderNode.Parent;

            IDeviceNode newNearlineDeviceNode = new Factory().CreateStorage(storageDevice, parent);
            
            SwapNearlineNode(newNearlineDeviceNode, placeholderNode, parent);

            StorageControllerOptimizer optimizer = new StorageControllerOptimizer();

            // An OptimizationException thrown when no HBA fits propagates out of this method, so
            // the attempt returns no Result.
            optimizer.Execute(solution);

            Trace.WriteLine("SUCCESS : Replaced placeholder node to " + NewNearlineDeviceDefinition.ProductType.DisplayName, TraceLevel.Info);
            return new Result(solution, newNearlineDeviceNode);
        }

        /// <summary>
        /// The default swap casts the parent to TopologyNode. The new node takes over the
        /// placeholder through SwapFrom, then the placeholder leaves the topology's Devices and the
        /// new device is added.
        /// </summary>
        protected  virtual void SwapNearlineNode(IDeviceNode newNearlineDeviceNode, NearlineStoragePlaceholder placeholderNode, CompoundConnectedNode parent)
        {
            TopologyNode topologyNode = parent as TopologyNode;
            ConnectedNode newNearlineNode = newNearlineDeviceNode as ConnectedNode;
            ((Node)newNearlineNode).SwapFrom(placeholderNode);
            topologyNode.Devices.Remove(placeholderNode);
            topologyNode.Devices.Add(newNearlineDeviceNode);
        }
        #endregion Execute

        #region QUALIFICATION
        /// <summary>
        /// Returns devices present, by product type name, in every map. All maps are first merged
        /// so each candidate is visited, then each is kept only if every map has its name. E.g.
        /// {A,B}, {B,C} and {B} give [B], and an empty array gives an empty list.
        /// </summary>
        public StorageDefinitionList Intersection(StorageDefinitionMap[] array)
        {
            StorageDefinitionMap totalDictionary = new StorageDefinitionMap();
            foreach (StorageDefinitionMap dictionary in array)
                totalDictionary.Add(dictionary);

            StorageDefinitionList totalIntersection = new StorageDefinitionList();
            foreach (StorageDevice storageDevice in totalDictionary)
            {
                bool keyFoundAtAllDictionary = true;
                foreach (StorageDefinitionMap dictionary in array)
                {
                    if (dictionary.Contains(storageDevice.ProductType.Name) == false)
                    {
                        keyFoundAtAllDictionary = false;
                        break;
                    }
                }
                if (keyFoundAtAllDictionary == true)
                {
                    totalIntersection.Add(storageDevice);
                }
            }
            return totalIntersection;
        }
        /// <summary>
        /// Same life-cycle test as the HBA filter, but non-shipping devices are dropped without a
        /// trace.
        /// </summary>
        protected StorageDefinitionList FilterShippingStorageDevices(StorageDefinitionList storageDefinitions)
        {
            StorageDefinitionList availableStorageDevices = new StorageDefinitionList();

            foreach (StorageDevice storage in storageDefinitions)
            {
                Product.Definition.ProductType.EnumProductLifeCycle lifeCycle = (Lannoria.Product.Definition.ProductType.EnumProductLifeCycle)Enum.Parse(typeof(Lannoria.Product.Definition.ProductType.EnumProductLifeCycle), storage.ProductType.ProductLifeCycle);
                if (lifeCycle == Product.Definition.ProductType.EnumProductLifeCycle.shipping)
                {
                    availableStorageDevices.Add(storage);
                }
            }
            return availableStorageDevices;
        }
        #endregion

        #region SOLUTION DESCRIPTION
        /// <summary>
        /// Device text is chosen by runtime type, tested as TapeDriveNode, then AutoLoaderNode,
        /// then AutomationNode. Any other type gets no device text, and the topology and HBA parts
        /// are appended either way.
        /// </summary>
        private string GenerateSolutionDescription(ConnectedNode newNearlineNode, Solution solution)
        {
            string description = string.Empty;
            if (newNearlineNode is TapeDriveNode)
            {
                TapeDriveNode tapeDriveNode = (TapeDriveNode)newNearlineNode;
                // The argument is a single TapeDriveNode, so the single-node overload returning
                // the product description is called.
                description += GenerateTapeDriveDescription(tapeDriveNode);
            }
            else if (newNearlineNode is AutoLoaderNode)
            {
                AutoLoaderNode autoLoaderNode = (AutoLoaderNode)newNearlineNode;
                description += GenerateAutoLoaderDescription(autoLoaderNode);
            }
            else if (newNearlineNode is AutomationNode)
            {
                AutomationNode automationNode = (AutomationNode)newNearlineNode;
                description += GenerateAutomationDescription(automationNode);
            }

            description += GenerateTopologyDescription(solution);
            description += GenerateStorageControllerDescription(solution);
            return description;
        }
        private string GenerateAutoLoaderDescription(AutoLoaderNode al)
        {
            string alDesc = string.Empty;
            alDesc += al.DeviceDefinition.ProductType.Description;
            return alDesc;
        }
        private string GenerateAutomationDescription(AutomationNode am)
        {
            string amDesc = string.Empty;
            amDesc += am.DeviceDefinition.ProductType.Description;
            return amDesc;
        }

        /// <summary>
        /// Counts actual drives by display name and emits each distinct name once, followed by "
        /// drive(s) ", in the order SortedItemCountList yields. E.g. drives X, X, Y give "X
        /// drive(s) Y drive(s) " if X is ordered first.
        /// </summary>
        private string GenerateTapeDriveDescription(TapeDriveNodeMap tns)
        {
            ItemCounter counter = new ItemCounter();
            foreach (TapeDriveNode tn in tns)
            {
                if (tn.IsActualDevice == true) counter.Add(tn.DeviceDefinition.ProductType.DisplayName);
            }
            SortedItemCountList countList = new SortedItemCountList(counter);

            {
                string tape = string.Empty;
                foreach (Lannoria.Common.Statistics.Count count in countList)
                {
                    tape += (string)count.Object + " drive(s) ";
                }
                return tape;
            }
        }
        private string GenerateTapeDriveDescription(TapeDriveNode tn)
        {
            return tn.DeviceDefinition.ProductType.Description;
        }
        /// <summary>
        /// Counts the cards from Find(true, false) that the solution reports as new. 2 such cards
        /// give " with 2 new HBA(s) ", and none gives an empty string.
        /// </summary>
        private string GenerateStorageControllerDescription(Solution solution)
        {
            int numOfAddedHBAs = 0;
            string hbaDescription = string.Empty;

            StorageControllerCardMap hbaMap = solution.Query.StorageControllerCardQuery.Find(true, false);
            foreach (StorageControllerCard hbaNode in hbaMap)
            {
                if (solution.IsDeviceNew(hbaNode))
                    numOfAddedHBAs += 1;
            }
            if (numOfAddedHBAs > 0)
                hbaDescription += " with " + numOfAddedHBAs + " new HBA(s) ";

            return hbaDescription;
        }
        private string GenerateTopologyDescription(Solution solution)
        {
            string topologyDescription = string.Empty;
            return topologyDescription;
        }
        #endregion SOLUTION DESCRIPTION
    }
}
