/*
 * Replaces each storage controller card that the solution's card query returns with a new card
 * built from a catalogue HBA definition. The constructor caches every HBA definition from the
 * device manager as a parentless card. Execute then takes each card's first peripheral connector
 * and its system bus connector, and FindSuitableStorageController narrows the cached cards to the
 * candidates. It keeps cards that match by connector sub-family and HBA type, splits them by ISS
 * qualification for the computer and topology, and keeps shipping products, preferring qualified
 * ones. The winner is the first card after sorting with StorageControllerComparer, and it is
 * swapped into the old card's place on the computer.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;

using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Collection;
using Lannoria.Network.Query.NodeQuery;
using Lannoria.Network.Connector;
using Lannoria.Network.Connector.Family;

using Lannoria.Qualification;
using Lannoria.Diagnostics;

using Lannoria.Project;

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;
using NAS = Lannoria.Product.Definition.Computer.NAS;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.HostBusAdapter;
using Lannoria.Product.Manager;
using Lannoria.Product.Definition.Storage;
#endregion Using Directives

namespace Lannoria.Engine.Optimizer.ExpansionCard
{
    /// <summary>
    /// The catalogue card list is built once per instance; GenerateSingleSolution creates a new
    /// optimizer for every solution, so each solution gets a freshly built list.
    /// </summary>
    public class StorageControllerOptimizer : Optimizer
    {
        /// <summary>
        /// Sorted candidate cards, one per HBA definition held by the device manager, read by
        /// FindConnectableHBAs through StorageControllerList.
        /// </summary>
        StorageControllerSortedList storageControllerList = new StorageControllerSortedList();
        #region Constructors
        public StorageControllerOptimizer()
        {
            this.StorageControllerList.Clear();
            // Each definition becomes a parentless card, so its connector sub-families and HBA
            // type can be compared without attaching anything to a solution.
            storageControllerList = BuildStorageControllerList(Product.Manager.ManagerDevice.Instance().ManagerHostBusAdapter.ManagerHBA);
            storageControllerList.Sort();
        }
        #endregion Constructors
        /// <summary>
        /// Cards are handled one at a time. A card not parented by a ComputerNode, or one with no
        /// suitable HBA, throws OptimizationException and stops the whole pass. A failure during
        /// the swap itself is only traced.
        /// </summary>
        public void Execute(Solution solution)
        {
            Trace.Separator( SeparatorType.Dashed );
            Trace.WriteLine("\t\t" + this.GetType().Name + "\t\t" + solution.Name, TraceLevel.Info);
            Trace.Separator(SeparatorType.Dashed);

            Trace.WriteLine("Optimizing " + solution.Node, TraceLevel.Info);
            StorageControllerCardMap map = solution.Query.StorageControllerCardQuery.Find( false, true );

            foreach (StorageControllerCard storageController in map)
            {
                Trace.WriteLine("Card => " + storageController.Name + ", IsActual = " + storageController.IsActualDevice + ", IsPlaceholder " + storageController.IsPlaceholder);
                // The replacement is created under this computer, so any other parent ends the
                // optimization rather than skipping the card.
                if (((Lannoria.Network.Node.Node)storageController).Parent is ComputerNode == false)
                    throw new OptimizationException("Not deisgn to handle HBAs that are located on devices other than parent");
                ComputerNode parentComputerNode = ((Lannoria.Network.Node.Node)storageController).Parent as ComputerNode;
                    

                // A card with no connected peripheral connector has nothing to match; it is
                // disconnected and removed from the computer instead of being replaced.
                if (storageController.PeripheralConnectors[EnumState.Connected].Length <= 0)
                {
                    ((ConnectedNode)storageController).DisConnect();
                    parentComputerNode.StorageControllerCards.Remove(storageController);
                    Trace.WriteLine("Only process place holder HBAs that are actually connected. \nIgnoring and Removing this placeholder HBA", TraceLevel.Info);
                    continue;
                }
                // Only the connector at index 0 drives the search, so a card whose connectors
                // differ in sub-family is matched on that first one alone.
                Connector peripheralConnector = storageController.PeripheralConnectors[0];

                HBAMap conToHBAs = FindSuitableStorageController(peripheralConnector, 
                    storageController.SystemBusConnector, 
                    parentComputerNode,
                    solution.TopologyEnvironment );
                // An empty map means no shipping HBA fits both connectors, qualified or not, and
                // the solution as a whole is rejected.
                if (conToHBAs.Count <= 0)
                    throw new OptimizationException("Unable to find suitable storage controller for Solution [" + solution.Name + "]");

                // This local list puts the card with the most peripheral connectors first and
                // breaks ties by product name; e.g. B with 4, A with 2 and C with 4 sort as B, C,
                // A, so B is chosen.
                StorageControllerSortedList storageControllerList = BuildStorageControllerList(conToHBAs);
                storageControllerList.Sort();


                StorageControllerCard buildNewStorageControllerCard = storageControllerList[0];
                try
                {
                    // Only the chosen card's definition is reused; the new card is named "HBA"
                    // plus the product type name and is parented to the computer.
                    StorageControllerCard newStorageControllerCard = new StorageControllerCard(buildNewStorageControllerCard.DeviceDefinition, "HBA" + buildNewStorageControllerCard.DeviceDefinition.ProductType.Name, parentComputerNode as CompoundConnectedNode);
                    ((Lannoria.Network.Node.Node)newStorageControllerCard).SwapFrom(storageController);
                    parentComputerNode.StorageControllerCards.Remove(storageController);
                    ((SimpleExpansionCard)newStorageControllerCard).SystemBusConnector.DisConnect();

                    // The new card joins the computer's list only after SwapFrom has run, the old
                    // card has been removed and the new card's system bus connector has been
                    // disconnected.
                    parentComputerNode.StorageControllerCards.Add(newStorageControllerCard);
                    Trace.WriteLine("Replaced " + storageController.Name + " with " + newStorageControllerCard.DeviceDefinition.ProductType.Name);
                }
                catch(Exception e)
                {
                    // Any exception from creating or swapping is logged with its stack trace and
                    // swallowed, so the loop goes on to the next card.
                    Trace.WriteLine(e.Message, TraceLevel.Error);
                    Trace.WriteLine(e.StackTrace, TraceLevel.Error);
                }

            }
            Trace.Separator(SeparatorType.Dashed);
        }
        /// <summary>
        /// Runs the per-solution pass over every solution already on the design, in order.
        /// </summary>
        public override void Execute(Project.Project project, Design design)
        {
            Trace.Separator(SeparatorType.Dashed);
            Trace.WriteLine("\t\t" + GetType().Name + "\t\t\t\t\t", TraceLevel.Info);
            Trace.Separator(SeparatorType.Dashed);

            foreach (Solution solution in design.Solutions)
            {
                Execute(solution);
            } 
            Trace.WriteLine("---------------------------------------------------", TraceLevel.Info);
        }

        /// <summary>
        /// Returns shipping HBAs by preference: qualified ones if any, otherwise unqualified ones,
        /// otherwise an empty map. E.g. 5 connectable HBAs with 2 qualified but neither shipping,
        /// and 1 of the other 3 shipping, yield a map holding that 1.
        /// </summary>
        private HBAMap FindSuitableStorageController(Connector peripheralConnector, Connector systemBusConnector, ComputerNode computer, Lannoria.Network.EnumEnvironmentType topology)
        {
            HBAMap allHBAs = FindConnectableHBAs(peripheralConnector, systemBusConnector);
            HBAMap qualifiedHBAs = FilterQualifiedHBAs(allHBAs, computer, topology);
            // FilterUnQualified repeats the qualification lookup itself, so qualification runs
            // twice on each call.
            HBAMap unQualifiedHBAs = FilterUnQualified(allHBAs, computer, topology);

            HBAMap shippingQualifiedHBAs = FilterShippingHBAs(qualifiedHBAs);
            HBAMap shippingUnQualifiedHBAs = FilterShippingHBAs(unQualifiedHBAs);

            if (shippingQualifiedHBAs.Count > 0)
            {
                Trace.WriteLine("Shipping, Connectable and Qualified HBA(s) found - Quantity=" + shippingQualifiedHBAs.Count,
                    TraceLevel.Verbose);
                return shippingQualifiedHBAs;
            }
            else if (shippingUnQualifiedHBAs.Count > 0)
            {
                Trace.WriteLine("Shipping, Connectable but UnQualified HBA(s) found - Quantity=" + shippingUnQualifiedHBAs.Count,
                    TraceLevel.Verbose);
                return shippingUnQualifiedHBAs;
            }
            else
            {
                Trace.WriteLine("No shipping HBA found that is Connectable and either Qualified or UnQualified", 
                    TraceLevel.Verbose);
                return new HBAMap();
            }
        }

        /// <summary>
        /// Keeps HBAs whose life-cycle string parses to shipping, keyed by product name. Others are
        /// traced and dropped. A string Enum.Parse cannot convert throws and ends the search.
        /// </summary>
        private HBAMap FilterShippingHBAs(HBAMap HBAs)
        {
            HBAMap availableHBAs = new HBAMap();

            foreach (HBA hba in HBAs)
            {
                Lannoria.Product.Definition.ProductType.EnumProductLifeCycle lifeCycle = (Lannoria.Product.Definition.ProductType.EnumProductLifeCycle)Enum.Parse(typeof(Lannoria.Product.Definition.ProductType.EnumProductLifeCycle), hba.ProductType.ProductLifeCycle);
                if (lifeCycle == Product.Definition.ProductType.EnumProductLifeCycle.shipping)
                {
                    availableHBAs.Add(hba.ProductType.Name, hba);
                }
                else
                {
                    Trace.WriteLine("Card " + hba.ProductType.Name + " - Unable to handle for Product Life Cycle ["+lifeCycle.ToString()+"]. Ignoring this Device", TraceLevel.Info);
                }
            }
            return availableHBAs;
        }

        /// <summary>
        /// Keeps cached cards that have some peripheral connector of the requested sub-family, a
        /// system bus connector of the same sub-family as the replaced card's, and an HBA type of
        /// SCSI or FibreChannel. A card with several matching peripheral connectors is added once
        /// per match. An exception while testing one connector skips only that connector.
        /// </summary>
        private HBAMap FindConnectableHBAs(Connector peripheralConnector, Connector systemBusConnector)
        {
            StorageControllerSortedList scList = new StorageControllerSortedList();
            foreach (StorageControllerCard storageControllerCard in this.StorageControllerList)
            {
                foreach (Connector peripheralConnec in storageControllerCard.PeripheralConnectors)
                {
                    try
                    {
                        if (peripheralConnec.SubFamily == peripheralConnector.SubFamily
                        && systemBusConnector.SubFamily == storageControllerCard.SystemBusConnector.SubFamily)
                        {
                            if (storageControllerCard.DeviceDefinition.HbaType.Equals("SCSI")
                                || storageControllerCard.DeviceDefinition.HbaType.Equals("FibreChannel"))
                            {
                                scList.Add(storageControllerCard);
                            }
                        }
                    }
                    catch (Exception )
                    {
                    }
                }
            }
            return BuildHBAMap(scList);
        }

        /// <summary>
        /// One ISS qualification query carries every connectable HBA plus the computer definition.
        /// The HBA lists from two qualification sources are then intersected with allHBAs.
        /// </summary>
        private HBAMap FilterQualifiedHBAs(HBAMap allHBAs, ComputerNode computer, EnumEnvironmentType topology)
        {
            ComputerDevice computerDefinition = computer.DeviceDefinition;
            Qualification.Qualification qualification = ManagerQualification.Instance().GetQualification( EnumQualificationType.ISS );
            Qualification.Query qualificationQuery = new Qualification.Query();

            foreach (HBA hba in allHBAs) 
                qualificationQuery.Add(hba);

            // The definition is added through its concrete type, tested in this order. A computer
            // that is none of these goes into the query without its definition, after an error
            // trace.
            if(computerDefinition is Server)
                qualificationQuery.Add(computerDefinition as Server);
            else if(computerDefinition is WorkStation)
                qualificationQuery.Add(computerDefinition as WorkStation);
            else if(computerDefinition is Blade)
                qualificationQuery.Add(computerDefinition as Blade);
            else if(computerDefinition is NAS)
                qualificationQuery.Add(computerDefinition as NAS);
            else
                Trace.WriteLine("Only designed to qualify HBAs on Servers. Please report this problem to vendor.", TraceLevel.Error);

            // Each supported topology takes the connectable cards listed in its own qualification
            // source that are also in the combined direct attach and backup source (the sources also
            // list cards qualified with the computer that do not connect). Unknown topologies throw,
            // which ends FindSuitableStorageController too.
            switch (topology)
            {
                // A LAN job's tape hangs from the backup server's own card (the schedule page
                // connects it there), so its card is qualified as direct attach.
                case EnumEnvironmentType.LAN:
                case EnumEnvironmentType.DAS:
                    {
                        // QualSource is changed on the same query object between the two GetHBA
                        // calls, so each lookup has to run before the source is switched.
                        qualificationQuery.QualSource = Definitions.DAS_QUAL_NAME;
                        HBAMap directAttachHBAs = qualification.GetHBA(qualificationQuery);
                        qualificationQuery.QualSource = Definitions.DAS_EBS_QUAL_NAME;
                        HBAMap directAttachAndEBSHBAs = qualification.GetHBA(qualificationQuery);

                        // E.g. DAS source {A,B,C}, combined source {B,C,D} and connectable {C,E}
                        // give {C}. The returned HBA objects come from the DAS source map.
                        return Intersection(Intersection(directAttachHBAs, directAttachAndEBSHBAs), allHBAs);
                    }
                case EnumEnvironmentType.SAN:
                    {
                        qualificationQuery.QualSource = Definitions.EBS_QUAL_NAME;
                        HBAMap ebsHBAs = qualification.GetHBA(qualificationQuery);
                        qualificationQuery.QualSource = Definitions.DAS_EBS_QUAL_NAME;
                        HBAMap directAttachAndEBSHBAs = qualification.GetHBA(qualificationQuery);

                        return Intersection(Intersection(ebsHBAs, directAttachAndEBSHBAs), allHBAs);
                    }
                default:
                    throw new Exception("Unknown topology to qualify");
            }
        }
        /// <summary>
        /// Returns the connectable HBAs whose product name is missing from the qualified result.
        /// Together with FilterQualifiedHBAs this splits allHBAs by name into two disjoint maps.
        /// </summary>
        private HBAMap FilterUnQualified(HBAMap allHBAs, ComputerNode computer, EnumEnvironmentType topology)
        {
            HBAMap unQualifiedMap = new HBAMap();
            HBAMap qualified = this.FilterQualifiedHBAs(allHBAs, computer, topology);
            foreach (HBA hba in allHBAs)
            {
                if (qualified.Contains(hba.ProductType.Name) == false)
                {
                    unQualifiedMap.Add(hba.ProductType.Name, hba);
                }
            }
            return unQualifiedMap;
        }
        
        /// <summary>
        /// Keeps map1's entries whose product name is a key in map2, so the result holds map1's
        /// objects; e.g. map1 {A,B,C} and map2 {B,C,D} give {B,C}.
        /// </summary>
        private HBAMap Intersection(HBAMap map1, HBAMap map2)
        {
            HBAMap intersected = new HBAMap();
            foreach (HBA hba in map1)
            {
                if (map2.Contains(hba.ProductType.Name) == true)
                {
                    intersected.Add(hba.ProductType.Name, hba);
                }
            }
            return intersected;
        }
        #region Utility
        /// <summary>
        /// Wraps each definition in a card named "HBA" with no parent, so definitions can be sorted
        /// and inspected by connector.
        /// </summary>
        private StorageControllerSortedList BuildStorageControllerList(HBAMap HBADefList)
        {
            StorageControllerSortedList StorageControllerList = new StorageControllerSortedList();
            foreach (HBA HBADef in HBADefList)
            {
                StorageControllerCard storageControllerCard = new StorageControllerCard(HBADef, "HBA", null);
                StorageControllerList.Add(storageControllerCard);
            }
            return StorageControllerList;

        }
        /// <summary>
        /// Only cards reporting IsActualDevice contribute, keyed by their definition's product type
        /// name.
        /// </summary>
        private HBAMap BuildHBAMap(StorageControllerSortedList scList)
        {
            HBAMap hbaMap = new HBAMap();
            foreach (StorageControllerCard card in scList)
            {
                if (card.IsActualDevice)
                    hbaMap.Add(card.DeviceDefinition.ProductType.Name, card.DeviceDefinition);
            }
            return hbaMap;
        }
        #endregion Utility
        internal StorageControllerSortedList StorageControllerList { get { return storageControllerList; } }
    }
}

namespace Lannoria.Engine.Optimizer
{
    #region StorageControllerSortedList
    /// <summary>
    /// Sorted collection of cards, constructed with StorageControllerComparer and
    /// EnumSortMode.Auto; its callers also call Sort after filling it.
    /// </summary>
    internal class StorageControllerSortedList : Lannoria.Common.Collection.SortedCollectionEventBase
    {
        internal StorageControllerSortedList()
            : base(new StorageControllerComparer(), true, Lannoria.Common.Collection.EnumSortMode.Auto)
        {
        }

        public void Add(StorageControllerCard card)
        {
            // Appends to the base List. The indexer casts each element back to
            // StorageControllerCard, which throws InvalidCastException for anything else.
            List.Add(card);
        }
        public StorageControllerCard this[int index] { get { return (StorageControllerCard)List[index]; } }
    }
    #endregion StorageControllerSortedList

    #region StorageControllerSortedList
    internal class StorageControllerComparer : IComparer
    {
        /// <summary>
        /// Orders cards by peripheral connector count, highest first: 4 against 2 returns -1,
        /// placing the 4-connector card first. Equal counts fall back to string.CompareTo on the
        /// product type names, ascending.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            StorageControllerCard xStorageController = x as StorageControllerCard;
            StorageControllerCard yStorageController = y as StorageControllerCard;

            if (xStorageController.PeripheralConnectors.Count < yStorageController.PeripheralConnectors.Count)
                return 1;
            else if (xStorageController.PeripheralConnectors.Count > yStorageController.PeripheralConnectors.Count)
                return -1;
            else
                return xStorageController.DeviceDefinition.ProductType.Name.CompareTo(
                    yStorageController.DeviceDefinition.ProductType.Name);
        }
    }
    #endregion StorageControllerSortedList
}
