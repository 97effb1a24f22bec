/*
 * Proposes tape library (automation) solutions for a nearline storage design. Candidate libraries
 * come from the shared Pool, through a fixed capacity window for DAS topologies and an upward
 * sliding window otherwise. For a chosen library, OnExecute builds one solution per drive count,
 * from the part number's base drives up to the maximum and stepping by a policy increment. Each
 * solution gets the added drives, reconnects the library to the node it was attached to, spreads
 * each server's paths round robin over the drives and runs the storage controller optimizer.
 * OnPostExecute then drops solutions with indeterminate connectors and duplicates of one product
 * and drive count.
 */
using System;
using System.Collections.Generic;

using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Manager.Storage;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector;
using Lannoria.Network.Connector.Family;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Connection;
using Lannoria.Engine.Optimizer;
using Lannoria.Engine.Optimizer.Storage;
using Lannoria.Engine.Optimizer.Storage.TapeDrive;
using Lannoria.Engine.Optimizer.ExpansionCard;
using Lannoria.Product.Definition;
using Lannoria.Common.Policy;
using Lannoria.Project;
using Lannoria.Product.Query;
using Lannoria.Network.Edge;
namespace Lannoria.Engine.Optimizer.Storage.Automation
{
    [Serializable]
    class AutomationOptimizer : NearlineStorageOptimizer
    {
        /// <summary>
        /// Validations to be done before execuation of automation optimizer.
        /// </summary>
        protected override void OnPreExecute(Equipment equipment, Design design, Guid guidPlaceHolder, StorageDevice newNearlineDeviceDefinition)
        {
            // Unlike the autoloader optimizer, a SAN topology is not rejected here; only the
            // automation preference is checked.
            if (design.PreferencesParameters.Automation == false)
                throw new RejectSolutionException("Automations are not supported in user preferences");
        }

        /// <summary>
        /// Execute Automation Optimizer. 
        /// If user is trying to add new Automation in an existing Solution, we generate multiple solutions
        ///     that differ in the number of drives
        /// </summary>
        /// <returns></returns>
        protected override ArrayResult OnExecute()
        {
            // Any other definition type is a hard failure, not a rejected solution.
            if (!(NewNearlineDeviceDefinition is Product.Definition.Storage.Automation))
                throw new Exception("Can only process nodes of automation type");

            ArrayResult results = new ArrayResult();
            // 1. generate array of solutions along with number of tapedrives expected to be in each solution
            Product.Definition.Storage.Automation tempAutomation = NewNearlineDeviceDefinition as Product.Definition.Storage.Automation;
            // If generation throws, the message and stack trace are logged at info level and an
            // empty array is returned, since the solutions are added only after the whole set has
            // been built.
            try
            {
                ArrayResult automationResults = GenerateMultipleSolutions(Design, GuidPlaceHolder, tempAutomation);
                results.Add(automationResults);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message, TraceLevel.Info);
                Trace.WriteLine(e.StackTrace, TraceLevel.Info);
            }

            return results;
        }

        /// <summary>
        /// Remove all solution(s) which did not meet design constraints/rules while optimizing
        /// </summary>
        /// <param name="resultArray">array of solution(s)</param>
        protected override void OnPostExecute(ArrayResult resultArray)
        {
            // Connection failures are removed first, so the duplicate check compares only the
            // solutions that survived it; base post-processing runs last.
            RemoveImproperlyConnectedSolutions(resultArray);
            RemoveSuperfluousSolutions(resultArray);
            base.OnPostExecute(resultArray);
        }

        protected override StorageDefinitionList FindDevice(EnumTapeTechnologyCollection technologies, EnumConnectorSubFamily connectorSubFamily, Lannoria.Common.Quantity.Data minCapacity, Lannoria.Common.Quantity.Data maxCapacity)
        {
            // DAS uses the fixed window; SAN and every other topology use the sliding window.
            if (this.Equipment.TopologyEnvironment == EnumEnvironmentType.DAS)
                return FindDeviceByFixedFilter(technologies, connectorSubFamily, minCapacity, maxCapacity);
            else if (this.Equipment.TopologyEnvironment == EnumEnvironmentType.SAN)
                return FindDeviceBySlidingFilter(technologies, connectorSubFamily, minCapacity, maxCapacity);
            else 
                return FindDeviceBySlidingFilter(technologies, connectorSubFamily, minCapacity, maxCapacity);
        }

        protected StorageDefinitionList FindDeviceByFixedFilter(EnumTapeTechnologyCollection technologies, EnumConnectorSubFamily connectorSubFamily, Lannoria.Common.Quantity.Data minCapacity, Lannoria.Common.Quantity.Data maxCapacity)
        {
            // The passed bounds are replaced by one to four times the nearline amount in use and
            // searched once; a used amount of 300 gives a window of 300 to 1200.
            double normalized = Design.Project.Equipment.Summary.NearlineUsed.Normalized;
            minCapacity = new Lannoria.Common.Quantity.Data(normalized * 1);
            maxCapacity = new Lannoria.Common.Quantity.Data(normalized * 4);
            StorageDefinitionList slots = this.Pool.Find(technologies, connectorSubFamily, minCapacity, maxCapacity);
            return slots;
        }

        protected StorageDefinitionList FindDeviceBySlidingFilter(EnumTapeTechnologyCollection technologies, EnumConnectorSubFamily connectorSubFamily, Lannoria.Common.Quantity.Data minCapacity, Lannoria.Common.Quantity.Data maxCapacity)
        {
            double normalized = Design.Project.Equipment.Summary.NearlineUsed.Normalized;
            double smallestCartridgeInGiga = 12;
            // With the cartridge constant 12, the factors are 4 - 3 = 1 and 4 + 6 = 10, so before
            // the floors apply the first window is one to ten times the amount in use.
            minCapacity = new Lannoria.Common.Quantity.Data(normalized * (4-(smallestCartridgeInGiga/4)));
            maxCapacity = new Lannoria.Common.Quantity.Data(normalized * (4+(smallestCartridgeInGiga/2)));
            // The largest capacity in the pool: a window starting above it can hold no library.
            Lannoria.Common.Quantity.Data upperlimit = new Lannoria.Common.Quantity.Data(0);
            foreach (AutomationNode node in this.Pool.AutomationNodes)
                upperlimit.Normalized = Math.Max(upperlimit.Normalized, node.DeviceDefinition.Capacity.Normalized);
            // Floors of 500 and 1000 giga apply here. A window that works out to 100 to 1000 giga
            // becomes 500 to 1000, so the step is 500 and the following windows are 1000 to 1500
            // and 1500 to 2000.
            minCapacity.Normalized = Math.Max(minCapacity.Normalized, new Data(500, Multiplier.Giga).Normalized);
            maxCapacity.Normalized = Math.Max(maxCapacity.Normalized, new Data(1000, Multiplier.Giga).Normalized);
            // The step is the window width after the floors, so the windows leave no gap between
            // them, but never less than 250 giga.
            double diff = maxCapacity.Normalized - minCapacity.Normalized;
            diff = Math.Max(diff, new Data(250, Multiplier.Giga).Normalized);
            // The empty start makes the loop search at least once whenever the window start is
            // within the pool's largest capacity. With an empty pool the limit stays 0, the
            // floored start exceeds it, and an empty list is returned.
            StorageDefinitionList slots = new StorageDefinitionList();
            // The window slides upward by the step until a match is found; it stops once the
            // window starts above the largest capacity in the pool, and if nothing fits before
            // then an empty list is returned.
            while (slots.Count == 0 && (minCapacity.Normalized <= upperlimit.Normalized))
            {
                slots = this.Pool.Find(technologies, connectorSubFamily, minCapacity, maxCapacity);
                minCapacity.Normalized = minCapacity.Normalized + diff;
                maxCapacity.Normalized= maxCapacity.Normalized + diff;
            }
            return slots;
        }

        /// <summary>
        /// Generate multiple solutions for current design.
        /// For each newly generated solution it's expection optimization for automation/tape library by drives.
        /// </summary>
        private ArrayResult GenerateMultipleSolutions(Design design, Guid guidPlaceHolder, Product.Definition.Storage.Automation newAutomation)
        {
            ArrayResult results = new ArrayResult();
            // Drive counts run from the part number's own drive count up to the library's maximum,
            // stepping by a policy value derived from the maximum. Bounds 2 and 8 with a step of 3
            // give solutions with 2, 5 and 8 drives; a minimum above the maximum gives none.
            int minDrives = newAutomation.ProductType.PartNumber.Drives;
            int maxDrives = newAutomation.DriveInfo.MaximumDriveCount;
            int step = ManagerPolicy.Instance().Policy.Simulation.AutomationOptimizer.DriveIncrements.Increment(maxDrives);
            for (int drives = minDrives; drives <= maxDrives; drives += step) 
            {
                Result result = GenerateSingleSolution(design, guidPlaceHolder, newAutomation, drives);
                results.Add(result);
            }
            return results;
        }

        /// <summary>
        /// Generate single solution with number of drives. 
        /// </summary>
        private Result GenerateSingleSolution(Design design, Guid guidPlaceHolder, Product.Definition.Storage.Automation newAutomation, int drives)
        {
            // The three-argument overload places the library in a solution. The checks below
            // require at most one tape drive and one optical drive, and paths are collected while
            // the library still holds only those, before OptimizeAutomation adds more drives.
            Result result = GenerateSingleSolution(design, guidPlaceHolder, newAutomation);
            
            AutomationNode newlyAddedAutomation = result.NearlineNewDeviceNode as AutomationNode;
            if (newlyAddedAutomation.TapeDrives.Count > 1)
                throw new OptimizationException("Only expecting single tape drive in automation");
            if (newlyAddedAutomation.Opticals.Count > 1)
                throw new OptimizationException("Only expecting single optical drive in automation");
            
            // The paths, the computers at their source and the per-computer grouping all come from
            // the same path list, so each computer looked up later has its own path array.
            PathArray paths=FindPaths(result.Solution, newlyAddedAutomation);
            ComputerNodeMap computerMap=FindComputer(paths);
            PathISVServerMap mappingComputerToPathsTowardsThisAutomation = BuildPathISVServerMap(paths);

            OptimizeAutomation(newlyAddedAutomation, drives, mappingComputerToPathsTowardsThisAutomation, computerMap);

            // The controller optimizer runs on the finished solution, after the drives and
            // connections have changed.
            StorageControllerOptimizer controllerOptimizer = new StorageControllerOptimizer();
            controllerOptimizer.Execute(result.Solution);
            return result;
        }

        /// <summary>
        /// Add the desired drives to the automation, reconnect it and redistribute
        /// the paths of each server over its drives.
        /// </summary>
        private void OptimizeAutomation(AutomationNode automation, 
            int drives,
            PathISVServerMap mappingComputerToPathsTowardsThisAutomation, 
            ComputerNodeMap computers)
        {
            // The opposite node is read before reconnection, because
            // ConnectAutomationToOppositeNode disconnects the library and its current connections
            // would be gone.
            ConnectedNode oppositeNode = DetermineOppositeNode(automation);
            TapeDriveNode[] automationDrives = CreateAutomationDrives(automation, drives);
            
            ConnectAutomationToOppositeNode(automation,oppositeNode);

            // Each computer's paths are redistributed separately, so every computer starts again
            // at the first drive.
            foreach (ComputerNode computerNode in computers)
            {
                PathArray paths = mappingComputerToPathsTowardsThisAutomation[computerNode];
                RedistributePaths(automationDrives, paths);
            }
        }

        /// <summary>
        /// Create automation drives
        /// </summary>
        private TapeDriveNode[] CreateAutomationDrives(AutomationNode automation, int drivesDesired)
        {
            // Only the shortfall is added: a library with 1 drive asked for 5 gets 4 new drives
            // and all 5 are returned. If it already has as many or more, nothing is added and its
            // current drives are returned.
            int drivesNeeded = drivesDesired - automation.TapeDrives.Count;
            for (int i = 0; i < drivesNeeded; ++i)
            {
                automation.NewTapeDrive(true);
            }
            return automation.TapeDrives.ToArray();
        }

        /// <summary>
        /// Determine how Automation is going to be connected to servers
        /// </summary>
        private ConnectedNode DetermineOppositeNode(AutomationNode automation)
        {
            NodeArray nodes = new NodeArray();
            int level = automation.Level;
            // For each connected connector, the node at the other end of its connection is lifted
            // to its ancestor at the library's own level.
            foreach (Lannoria.Network.Connector.Connector connector in automation.Connectors)
            {
                if (connector.IsConnected)
                {
                    Lannoria.Network.Connector.Connector opposite = ((Lannoria.Network.Connection.Connection)connector.Edge)._OppositeConnector_(connector);
                    ConnectedNode opppositeNode = opposite.Node.GetParentAtLevel(level) as ConnectedNode;
                    
                    nodes.Add(opppositeNode);
                }
            }
            Trace.WriteLine("Currently only handling single opposite node to automation. It should be improved.", TraceLevel.Warning);
            // Only the node reached through the first connected connector is returned, whatever
            // the others are.
            return nodes[0] as ConnectedNode;
        }

        /// <summary>
        /// Disconnect automation and reconnect it to indicated opposite node.
        /// </summary>
        private void ConnectAutomationToOppositeNode(AutomationNode automation, ConnectedNode oppositeNode)
        {
            // The parent is captured before DisConnect and passed to the connection helper as the
            // previous opposite node.
            CompoundConnectedNode oldOpposite = automation.Parent;
            automation.DisConnect();

            HelperConnection helperConnection = new HelperConnection();
            // A computer target is cast so that the helper's ComputerNode overload is used.
            // Networking and any other nodes go through the general overload; for other nodes a
            // warning is also logged.
            if (oppositeNode is ComputerNode)
            {
                helperConnection.Execute(oppositeNode as ComputerNode, automation, oldOpposite);
            }
            else if (oppositeNode is NetworkingNode)
            {
                helperConnection.Execute(oppositeNode, automation, oldOpposite);
            }
            else
            {
                helperConnection.Execute(oppositeNode, automation, oldOpposite);
                Trace.WriteLine("Not well prepared to handle connection from " + automation.Name + " to opposite node " + oppositeNode.Name,
                    TraceLevel.Warning);
            }
        }

        /// <summary>
        /// Recalculate path and redistribute it through given set of tape drives
        /// </summary>
        private void RedistributePaths(TapeDriveNode[] tapedrives, PathArray pathsFromISVServerrTowardsThisAutomation)
        {
            // An empty drive array throws OptimizationException before any path is touched.
            if (tapedrives.Length <= 0)
                throw new OptimizationException("No tape drives present to assign volumes");
            // Paths are assigned round robin: with 3 drives and 5 paths, the drives used are 0, 1,
            // 2, 0, 1, and each path's target volume becomes the first volume of its drive.
            int drivePointer = 0;
            foreach (Path path in pathsFromISVServerrTowardsThisAutomation)
            {
                // A path whose target volume is not on a tape drive stops the redistribution with
                // an exception, and paths already handled keep their new volumes.
                if (path.ToVolume.Parent is TapeDriveNode)
                {
                    TapeDriveNode newDrive = tapedrives[drivePointer++];
                    path.ToVolume = newDrive.Volumes.SelectFirstSingle();
                }
                else
                    throw new Exception("Unable to handle this ["+path.ToVolume.Parent.Name +
                        "] type of device");
                if (drivePointer > tapedrives.Length - 1)
                    drivePointer = 0;
            }
        }


        private void RemoveImproperlyConnectedSolutions(ArrayResult resultArray)
        {
            // Results to drop are gathered first and removed in one call after the loop, so the
            // array is not changed while it is being enumerated.
            ArrayResult removalArray = new ArrayResult();
            foreach (Result result in resultArray)
            {
                AutomationNode automation = result.NearlineNewDeviceNode as AutomationNode;
                ConnectorList list = new ConnectorList(automation.Connectors);
                // Any connector of the new automation left in an indeterminate state rejects the
                // whole candidate.
                if (list[EnumState.Indeterminate].Length > 0)
                {
                    removalArray.Append(result);
                }
            }
            resultArray.Remove(removalArray);
        }

        /// <summary>
        /// Remove extra results of the same automation type and drive count.
        /// </summary>
        private void RemoveSuperfluousSolutions(ArrayResult resultArray)
        {
            ArrayResult removalArray = new ArrayResult();
            HashSet<Result> tiedRemoved = new HashSet<Result>();
            // Within a group of the same product name and drive count, a result whose part number
            // has fewer base drives is dropped in favour of the other. Ties keep only the last of
            // the group in array order: for tied A, B and C, pair A,B appends A, pair B,C appends
            // B, and C remains.
            foreach (Result result in resultArray)
            {
                foreach (Result result1 in resultArray)
                {
                    // Every ordered pair is visited; of a tied pair only the first one seen is
                    // appended. Removal applies to all appended results together after the scan.
                    if (result != result1)
                    {
                        string name = result.NearlineNewDeviceNode.DeviceDefinition.ProductType.Name;
                        string name1 = result1.NearlineNewDeviceNode.DeviceDefinition.ProductType.Name;
                        AutomationNode automation = result.NearlineNewDeviceNode as AutomationNode;
                        AutomationNode automation1 = result1.NearlineNewDeviceNode as AutomationNode;
                        PartNumber number = result.NearlineNewDeviceNode.DeviceDefinition.ProductType.PartNumber;
                        PartNumber number1 = result1.NearlineNewDeviceNode.DeviceDefinition.ProductType.PartNumber;
                        if (name.Equals(name1) && automation.TapeDrives.Count == automation1.TapeDrives.Count)
                        {
                            if (number.Drives < number1.Drives)
                                removalArray.Append(result);
                            else if (number.Drives > number1.Drives)
                                removalArray.Append(result1);
                            else if (!tiedRemoved.Contains(result1))
                            {
                                removalArray.Append(result);
                                tiedRemoved.Add(result);
                            }
                        }
                    }
                }
            }
            resultArray.Remove(removalArray);
        }
        public Pool Pool
        {
            // Every read returns the process-wide Pool instance, so all optimizer instances share
            // one catalogue.
            get { return Pool.Instance(); }
        }

        /// <summary>
        /// Find paths towards given automation
        /// </summary>
        private PathArray FindPaths(Project.Solution solution, AutomationNode automationNode)
        {
            // Paths are gathered for each tape drive of the library; optical drives are only
            // reported in the trace and add no paths.
            PathArray newlyAddedPaths=new PathArray();
            foreach (TapeDriveNode tapeDrive in automationNode.TapeDrives)
            {
                PathArray result = solution.Query.JobQuery.FindPathsByTapeDrive(tapeDrive);
                newlyAddedPaths.Add(result);
            }
            foreach (OpticalNode optical in automationNode.Opticals)
            {
                Trace.WriteLine("Does not consider optical devices in Automation Optimizer", TraceLevel.Warning);
            }
            return newlyAddedPaths;
        }

        /// <summary>
        /// Figure out which all computers are associated with this path
        /// </summary>
        private ComputerNodeMap FindComputer(PathArray paths)
        {
            ComputerNodeMap computerMap = new ComputerNodeMap();
            
            foreach (Path path in paths)
            {
                // A path whose ISV or computer lookup throws is logged and skipped, so the
                // remaining paths still contribute their computers.
                try
                {
                    ComputerNode computer = path.ISV.Computer;
                    computerMap.Add(computer);
                }
                catch(Exception e)
                {
                    Trace.WriteLine(e.Message, TraceLevel.Error);
                    Trace.WriteLine(e.StackTrace, TraceLevel.Error);
                }
            }
            return computerMap;
        }

        /// <summary>
        /// Build map to indicate how a given server is connecting to certain automation
        /// </summary>
        private PathISVServerMap BuildPathISVServerMap(PathArray paths)
        {
            PathISVServerMap computerPathMap = new PathISVServerMap();
            
            foreach (Path path in paths)
            {
                // PathISVServerMap.Add keys each path by its ISV's computer and appends it to that
                // computer's array, creating the array on first sight; a path that throws is
                // logged and left out.
                try
                {
                    computerPathMap.Add(path);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message, TraceLevel.Error);
                    Trace.WriteLine(e.StackTrace, TraceLevel.Error);
                }
            }
            return computerPathMap;
        }

        /// <summary>
        /// Method not in use 
        /// </summary>
        [Obsolete("Use pool instead, but it would still be required to filter based on Rack mount etc.")]
        private AutomationList GenerateAutomationDefinitionsByProcessingPartNumbers(Product.Definition.Storage.Automation automation)
        {
            // This works like the pool's per-part-number cloning, but only part numbers whose
            // installation configuration is Rack or empty produce a clone.
            AutomationList automationDefArray = new AutomationList();
            foreach (Lannoria.Product.Definition.PartNumber partNumber in automation.ProductType.arrPartNumber)
            {
                if (partNumber.Installation.Configuration.Equals("Rack")|| partNumber.Installation.Configuration.Equals(String.Empty))
                {
                    Product.Definition.Storage.Automation automationDef =
                        new Product.CloneFactory().Create(automation) as Product.Definition.Storage.Automation;
                    automationDef.ProductType.arrPartNumber.Clear();
                    automationDef.ProductType.arrPartNumber.Add(partNumber);
                    automationDef.ProductType.PartNumber = partNumber;
                    automationDef.ProductType.Description = partNumber.Description;
                    if (!automationDef.ProductType.PartNumber.EmbeddedRouter.Exists)
                        automationDef.MakeDirectSCSIConnect();
                    automationDefArray.Add(automationDef);
                }
            }
            return automationDefArray;
        }

        
        /// <summary>
        /// Method marked obsolete and not being used currently
        /// </summary>
        [Obsolete("Not used any more")]
        private void AssignRelevantPartNumbers(ArrayResult results, AutomationList automationList)
        {
            // Each result's definition is replaced by one matching its drive count; results with
            // no match are removed after the loop.
            ArrayResult removalArray=new ArrayResult();
            foreach (Result result in results)
            {
                AutomationNode automation = result.NearlineNewDeviceNode as AutomationNode;
                int drives = automation.TapeDrives.Count;
                Product.Definition.Storage.Automation automationDefinition = FindAutomationByTapeDriveCount(drives, automationList);
                if (automationDefinition != null)
                    automation.DeviceDefinition = automationDefinition;
                else
                    removalArray.Append(result);
            }
            results.Remove(removalArray);
        }

        
        /// <summary>
        /// Method marked obsolete and not being used currently
        /// </summary>
        [Obsolete("Not used any more")]
        public Product.Definition.Storage.Automation FindAutomationByTapeDriveCount(int count, AutomationList automationList)
        {
            // Returns the first definition whose part number has exactly the requested drive
            // count, otherwise the first with fewer drives, otherwise null. With counts 2, 4 and 6
            // and a request for 5, it returns the 2-drive definition.
            AutomationList equal = new AutomationList();
            AutomationList greater = new AutomationList();
            AutomationList lesser = new AutomationList();
            foreach (Product.Definition.Storage.Automation automation in automationList)
            {
                if (automation.ProductType.PartNumber.Drives == count)
                    equal.Add(automation);
                if (automation.ProductType.PartNumber.Drives < count)
                    lesser.Add(automation);
                if (automation.ProductType.PartNumber.Drives > count)
                    greater.Add(automation);
            }
            if (equal.Count > 0)
                return equal[0];
            if (lesser.Count > 0)
                return lesser[0];
            return null;
        }

    }

}
