/*
 * Checks whether each backup application in the network is certified to run with the operating
 * system of its computer and with the tape hardware its job paths reach, and stores a text reason
 * for every pair that fails. Parsing drives it: each ISV node callback walks all ISV nodes from
 * the network query and checks each one against its OS and its nearline device. Each pair check
 * builds a query of two device definitions and hands it to Qualify, which picks certification
 * lists by the network topology. Reasons keeps growing until OnReset clears it, and Update turns
 * its emptiness into the summary's ISV flag, so parsing must finish before Update is called.
 */
using System;
using System.Collections.Specialized;

using Lannoria.Diagnostics;
using Lannoria.Collection;
using Lannoria.Product.Definition;
using Lannoria.Qualification;
using Lannoria.Qualification.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Parser;
using Lannoria.Network.DataPath;
using Lannoria.Network.Collection;

namespace Lannoria.Engine.Analyzer
{
    /// <summary>
    /// Qualification Analyzer
    /// </summary>
    public class QualificationAnalyzer : ISVNodeParser, IAnalyzer
    {
        /// <summary>
        /// Failure messages from the pair checks. They are exposed through Reasons, cleared by
        /// OnReset, and read by Update and OnPrint.
        /// </summary>
        private StringCollection reasons = new StringCollection();

        /// <summary>
        /// OnISVNode Event
        /// </summary>
        /// <param name="isvNode">ISVNode</param>
        /// 

        protected override void OnISVNode(ISVNode isvNode)
        {
            // The checks run over every ISV the network query returns, not only the node passed
            // in.
            Lannoria.Network.Collection.ISVNodeMap isvNodeMap = base.Network.Query.ISVQuery.FindAll();

            foreach (ISVNode isv in isvNodeMap)
            {
                // The OS check runs first. If Qualify throws for an unknown topology, the
                // exception leaves this loop, and the remaining ISVs are not checked.
                QualifyISVvsOS(isv);
                QualifyISVvsNearline(isv);
            }
        }

        #region Qualify at ISV
        /// <summary>
        /// Pairs the ISV with the active OS of its computer. A placeholder ISV is skipped with no
        /// reason recorded. A pair where either side is not an actual selected device is recorded
        /// as not qualified, even if the certification lists would accept it, and Qualify is then
        /// not called.
        /// </summary>
        private void QualifyISVvsOS(ISVNode isv)
        {
            //* What if isv is a placeholder
            if (isv.IsPlaceholder)
                return;

            OSNode os = isv.Computer.OSActive;

            Query query = new Query();
            query.Add(isv.DeviceDefinition);
            query.Add(os.DeviceDefinition);

            //* To be on the safe side, we qualify only when all the devices are actual selected devices
            if (isv.IsActualDevice && os.IsActualDevice && Qualify(query))
            {
                Trace.WriteLine("Qualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs OS [" +
                    os.DeviceDefinition.ProductType.Name + "]");
            }
            else
            {
                Reasons.Add("ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs OS [" + os.DeviceDefinition.ProductType.Name + "] not qualified ");
                Trace.WriteLine("DisQualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs OS [" +
                    os.DeviceDefinition.ProductType.Name + "]");
            }
        }

        /// <summary>
        /// Pairs the ISV with the device that houses each tape drive on its job paths. That device
        /// is the autoloader, automation library or subsystem that is the drive's parent, or the
        /// drive itself when it hangs directly off a topology node. Paths without a tape drive,
        /// drives with no parent, and placeholder drives or ISVs are skipped with no reason
        /// recorded.
        /// </summary>
        private void QualifyISVvsNearline(ISVNode isv)
        {
            foreach (Job job in isv.Jobs)
            {
                foreach (Path path in job.Paths)
                {
                    // Kept alongside the query so the messages below can name the housing device.
                    Device nearLine = null;
                    TapeDriveNode tapedrive = path.TapeDrive;
                    // If tape_drive is not present continue with the next range
                    if (tapedrive == null)
                        continue;

                    if (tapedrive.Parent != null && !tapedrive.IsPlaceholder && !isv.IsPlaceholder)
                    {
                        Query query = new Query();
                        query.Add(isv.DeviceDefinition);

                        // Each branch adds the parent's definition. For example, a drive inside an
                        // autoloader is qualified as the autoloader's definition, not the drive's
                        // own.
                        if (tapedrive.Parent is AutoLoaderNode)
                        {
                            AutoLoaderNode tapeLibrary = tapedrive.Parent as AutoLoaderNode;
                            nearLine = tapeLibrary.DeviceDefinition;
                            query.Add(tapeLibrary.DeviceDefinition);
                        }
                        else if (tapedrive.Parent is AutomationNode)
                        {
                            AutomationNode tapeLibrary = tapedrive.Parent as AutomationNode;
                            nearLine = tapeLibrary.DeviceDefinition;
                            query.Add(tapeLibrary.DeviceDefinition);
                        }
                        // This tape drive belongs to a FSC
                        else if (tapedrive.Parent is SubSystemNode)
                        {
                            SubSystemNode fsc = tapedrive.Parent as SubSystemNode;
                            nearLine = fsc.DeviceDefinition;
                            query.Add(fsc.DeviceDefinition);
                        }
                        else if (tapedrive.Parent is TopologyNode)
                        {
                            // With a topology node as parent there is no enclosing library, so the
                            // drive's own definition is used as the nearline device.
                            nearLine = tapedrive.DeviceDefinition;
                            query.Add(tapedrive.DeviceDefinition);
                        }
                        else
                        {
                            // An unrecognised parent type is only traced. No reason is added, so
                            // it does not affect the summary flag.
                            Trace.WriteLine("Unable to qualify " + tapedrive.Name);
                            continue;
                        }

                        // Unlike the OS check, no IsActualDevice test is made here, only the
                        // placeholder tests above.
                        if (Qualify(query))
                        {
                            Trace.WriteLine("Qualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs Nearline [" +
                                nearLine.ProductType.Name + "]");
                        }
                        else
                        {
                            Reasons.Add("ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs Nearline [" + 
                                nearLine.ProductType.Name + "] not qualified ");

                            Trace.WriteLine("DisQualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs Nearline [" +
                                nearLine.ProductType.Name + "]");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs the ISV with each storage controller card of its computer, using the same
        /// actual-device rule as the OS check. There is no placeholder test here, so a placeholder
        /// ISV still reaches Qualify and can add reasons.
        /// </summary>
        private void QualifyISVvsStorageControllerCards(ISVNode isv)
        {
            StorageControllerCardMap scCardMap = isv.Computer.StorageControllerCards;

            foreach (StorageControllerCard card in scCardMap)
            {
                Query query = new Query();
                query.Add(isv.DeviceDefinition);
                query.Add(card.DeviceDefinition);

                //* To be on the safe side, we qualify only when all the devices are actual selected devices
                if (isv.IsActualDevice && card.IsActualDevice && Qualify(query))
                {
                    Trace.WriteLine("Qualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs StorageControllerCard [" +
                        card.DeviceDefinition.ProductType.Name + "]");
                }
                else
                {
                    Reasons.Add("ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs StorageControllerCard [" +
                        card.DeviceDefinition.ProductType.Name + "] not qualified ");
                    Trace.WriteLine("DisQualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs StorageControllerCard [" +
                        card.DeviceDefinition.ProductType.Name + "]");
                }
            }
        }

        /// <summary>
        /// Pairs the ISV directly with each tape drive on its job paths, ignoring any enclosing
        /// library, and requires both sides to be actual devices.
        /// </summary>
        private void QualifyISVvsTapeDrives(ISVNode isv)
        {
            //* It is mainly for a scenario where DAS is the topology and there is no placeholder for the ISV

            foreach (Job job in isv.Jobs)
            {
                foreach (Path path in job.Paths)
                {
                    if (path.TapeDrive != null)
                    {
                        TapeDriveNode tapeDrive = path.TapeDrive;

                        Query query = new Query();
                        query.Add(isv.DeviceDefinition);
                        query.Add(tapeDrive.DeviceDefinition);

                        //* To be on the safe side, we qualify only when all the devices are actual selected devices
                        if (isv.IsActualDevice && tapeDrive.IsActualDevice && Qualify(query))
                        {
                            Trace.WriteLine("Qualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs TapeDrive [" +
                                tapeDrive.DeviceDefinition.ProductType.Name + "]");
                        }
                        else
                        {
                            Reasons.Add("ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs TapeDrive [" +
                                tapeDrive.DeviceDefinition.ProductType.Name + "] not qualified ");
                            Trace.WriteLine("DisQualified -> ISV [" + isv.DeviceDefinition.ProductType.Name + "] vs TapeDrive [" +
                                tapeDrive.DeviceDefinition.ProductType.Name + "]");
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A pair passes if either the topology-specific list or the shared DAS/EBS list accepts
        /// it. A LAN job's tape hangs from the backup server's own card, so LAN is qualified as
        /// direct attach; any other topology throws.
        /// </summary>
        private bool Qualify(Query q)
        {
            // Read on each call, so every check uses the network's current topology.
            Lannoria.Network.EnumEnvironmentType topology = base.Network.TopologyEnvironment;

            // Every pair is checked against the NSD qualification set held by the shared manager.
            Lannoria.Qualification.Qualification qual = Qualification.ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);

            if (topology == Lannoria.Network.EnumEnvironmentType.DAS || topology == Lannoria.Network.EnumEnvironmentType.LAN)
            {
                // The same query is validated twice with its source switched, and it is left set
                // to the shared DAS/EBS list on return. For example, das false and dasebs true
                // gives true; only both false gives false.
                q.QualSource = Definitions.DAS_QUAL_NAME;
                bool das = qual.IsValid(q);

                q.QualSource = Definitions.DAS_EBS_QUAL_NAME;
                bool dasebs = qual.IsValid(q);
                
                if (das == false && dasebs == false)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (topology == Lannoria.Network.EnumEnvironmentType.SAN)
            {
                // SAN uses the EBS list in place of the DAS list, with the same fallback to the
                // shared list.
                q.QualSource = Definitions.EBS_QUAL_NAME;
                bool ebs = qual.IsValid(q);
                q.QualSource = Definitions.DAS_EBS_QUAL_NAME;
                bool dasebs = qual.IsValid(q);

                if (ebs == false && dasebs == false)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            // Reached for any other topology value. Nothing here catches it, so it escapes through
            // the parse callback.
            throw new Exception("Unknown topology to qualify");
        }

        /// <summary>
        /// Returns the field itself, so callers see and can change the same collection.
        /// </summary>
        public StringCollection Reasons
        {
            get
            {
                return reasons;
            }
        }

        /// <summary>
        /// OnReset
        /// </summary>
        protected override void OnReset()
        {
            // Clearing before a new parse keeps earlier failures from marking the next result
            // unqualified.
            Reasons.Clear();
        }

        /// <summary>
        /// Update into summary network
        /// </summary>
        /// <param name="summary">summary network</param>
        public void Update(Lannoria.Network.SummaryNetwork summary)
        {
            // Any recorded reason, however many, sets the flag to false. An empty collection sets
            // it to true, including one never filled because parsing reached no ISV.
            if (Reasons.Count > 0)
            {
                summary.IsQualifiedByISV = false;
            }
            else
            {
                summary.IsQualifiedByISV = true;
            }
        }

        /// <summary>
        /// OnPrint
        /// </summary>
        protected override void OnPrint()
        {
            // Writes each failure at verbose level. Nothing is written when every pair passed.
            foreach (string reason in Reasons)
            {
                Trace.WriteLine(reason, TraceLevel.Verbose);
            }
        }
    }
}
