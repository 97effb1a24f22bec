/*
 * Converts an input XML description of a solution into an output XML document for drawing a
 * diagram. A composite builder fills the Solution from the input. State passes then give each
 * computer, tape device, shared storage, bridge and interconnect a State, and connection passes
 * fill each node's destObjects and ConnectionType. Write passes emit object types, document info,
 * masters, connection types and objects under one root. Writing reads what the earlier passes set,
 * so GenerateVisioData runs them in a fixed order. The output links by name: State names a state
 * element, a state names a MASTERSn entry, and connections target OBJECT-plus-NodeID element
 * names.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using Lannoria.Common.Configuration;
using Lannoria.SolutionFeeder.Builder;
using Lannoria.SolutionFeeder.Definition;
using Lannoria.SolutionFeeder.Builder.Xml.Composite;
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes;
using Lannoria.SolutionFeeder.Definition.Links;
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;
using ComputerDef = Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using NetworkDef = Lannoria.SolutionFeeder.Definition.Nodes.Network;
using StorageDef = Lannoria.SolutionFeeder.Definition.Nodes.Storage;


namespace Lannoria.SolutionFeeder.Definition
{
    /// <summary>
    /// One instance holds a single Solution, the last input root and the last output document. Its
    /// methods share state through these fields rather than parameters, so values from an earlier
    /// run on the same instance stay in the fields until they are overwritten.
    /// </summary>
    public class SolutionFeeder
    {
        /// <summary>
        /// Created empty by the constructor and handed to the builder in GenerateVisioData. Every
        /// later pass reads and changes the node collections under solution.Nodes and the list in
        /// solution.Connections. The same object is passed to the builder again on each further
        /// GenerateVisioData call.
        /// </summary>
        private Solution solution;
        /// <summary>
        /// Set from the argument of GenerateVisioData before building and exposed read-only through
        /// InputRootNode; nothing in this class reads it again after the builder has been created.
        /// </summary>
        private XmlNode inputRootNode;
        /// <summary>
        /// Replaced by a fresh XmlDocument in CreateOutputXMLDoc. AddElementNode and AddTextNode
        /// create every output node through this field, so they work only once it is set and only
        /// on parent nodes that belong to this same document.
        /// </summary>
        private XmlDocument document;
        /// <summary>
        /// The root element created in CreateOutputXMLDoc. All five top-level sections, namely
        /// object types, document info, masters, connection types and objects, are appended
        /// directly beneath it.
        /// </summary>
        private XmlNode outputRootNode;
        /// <summary>
        /// Maps a concatenated key of computer state, tape state and HBA state to a server state
        /// name. CreateServerStateMap clears and refills it at the start of each SetServerIcon, and
        /// SetComputerState searches it entry by entry.
        /// </summary>
        StringDictionary serverStatemap = new StringDictionary ();
        
        /// <SUMMARY>Constructor creates the empty solution
        /// 
        /// </SUMMARY>
        
        public SolutionFeeder ()
        {
            
            // Only the solution is created here. The output document and its root stay null until
            // GenerateVisioData runs, so Document and OutputRootNode return null before the first
            // call with a non-null input.
            solution = new Solution ();
        }
        /// <SUMMARY>Root node of the input XML
		/// 
		/// </SUMMARY>
		public XmlNode InputRootNode
		{
			get
			{
                return inputRootNode;
			}
        }
        /// <SUMMARY>The solution built from the input XML
		/// 
		/// </SUMMARY>
		private Solution Solution
		{
			get
			{
                return solution;
			}
            set
            {
                solution = value;

            }
        }
        /// <summary>
        /// Null until the first GenerateVisioData call with a non-null input; each such call then
        /// replaces it with a new document.
        /// </summary>
        public XmlDocument Document
        {
            get
            {
                   return document;
            }
        }
		/// <summary>
		/// Refers to the root element of Document, and both are replaced together by
		/// CreateOutputXMLDoc.
		/// </summary>
		public XmlNode OutputRootNode
		{
			get
			{
                return outputRootNode;
			}
        }
        /// <SUMMARY>Generate XML in Solution package format using the solution generated
        /// by the solution builder.
        /// </SUMMARY>
        public XmlNode GenerateVisioData (XmlNode rootInputNode)
        {            
            // A null input returns null before any field is touched, so the solution, the previous
            // document and the previous output root are left as they were.
            if (rootInputNode == null)
            {
                return null;
            }
            inputRootNode = rootInputNode;
            // The builder receives both the input root and the solution field. The passes below
            // then work only on that solution and never read the input XML again.
            BuilderCompositeSolution build = 
                                new BuilderCompositeSolution (inputRootNode, solution);
			if (build != null)
			{
				build.buildObject();
			}
            // States must be set before writing, because WriteObjects copies each node's State
            // into its STATE element. Every state name these passes assign is also declared under
            // its object type by WriteObjectTypeNodeInfo.
            SetIconsTypes ();
            // Connections are resolved before writing because FillConnectionInfo reads destObjects
            // and ConnectionType, which only UpdateDestinationIDs fills in. Running this pass
            // again on the same solution appends the same destination names a second time.
            SetupConnectionInfo ();
            WriteOutputXML();
            FinalOutputXMLDoc ();
            // The value is the root element of the new document, so a caller can reach the whole
            // output through it or through Document.
            return  OutputRootNode;
        }

        #region Icon Related
        /// <summary>
        /// Runs the five state passes in turn. Their results are not checked, and the method
        /// reports true in every case.
        /// </summary>
        private bool SetIconsTypes ()
        {
            bool retVal = true;
            SetServerIcon ();
            SetTapeDevicecon ();
            SetSharedStorageIcon ();
            SetBridgeIcon ();
            SetInterconectIcon ();
            return retVal; 
        }
        /// <summary>
        /// This method determines the tape state of a given computer.
        /// If the computer has multiple tapes, the state of the first tape is used.
        /// </summary>
        string GetTapeState (ComputerType computer)
        {          
            // Only the first tape is inspected, because both branches return on the first
            // iteration. A computer with a new tape followed by a pre-existing one therefore
            // counts as new. With no tapes the loop body never runs and NOT_AVAILABLE is returned.
            foreach (Tape tape in computer.Tapes )
            {
                if (tape.preExisting)
                {
                    return XmlDefinition.PRE_EXISTING_STATE;
                }
                else
                {
                    return XmlDefinition.NEW_STATE;
                }
            }
            return XmlDefinition.NOT_AVAILABLE;
        }
        /// <summary>
        /// Get the HBA state of a given computer
        /// If the computer has multiple HBAs, the state of the first HBA is used.
        /// </summary>
        string GetHBAState (ComputerType computer)
        {
            // Follows the same rule as GetTapeState: the first HBA decides between
            // PRE_EXISTING_STATE and NEW_STATE, and an empty Hbas collection gives NOT_AVAILABLE.
            foreach (HBA hba in computer.Hbas)
            {
                if (hba.preExisting)
                {
                    return XmlDefinition.PRE_EXISTING_STATE;
                }
                else
                {
                    return XmlDefinition.NEW_STATE;
                }
            }
            return XmlDefinition.NOT_AVAILABLE;
        }
        /// <summary>
        /// This method creates the state map to refer the correct icon as per
        /// the tape and HBA of the computer.
        /// </summary>
        bool CreateServerStateMap ()
        {
            // Each key is the computer state, then the tape part, then the HBA part, joined with
            // no separator, in the same order SetComputerState uses. The local names only label
            // slots: preTape and preHba hold the same text as preExisting, and tape and hba hold
            // the same text as newState. The map gets eleven entries, one for each server state
            // declared by WriteLANServerObjTypesInfo.
            try
            {
                string preExisting = XmlDefinition.PRE_EXISTING_STATE;
                string newState = XmlDefinition.NEW_STATE;
                string preTape = XmlDefinition.PRE_EXISTING_STATE;
                string tape = XmlDefinition.NEW_STATE;
                string notAvailable = XmlDefinition.NOT_AVAILABLE;
                string preHba = XmlDefinition.PRE_EXISTING_STATE;
                string hba = XmlDefinition.NEW_STATE;
                string emptyTape = "-1";
                string key;
					
                // Clearing first lets SetServerIcon rebuild the map on every run. Without it, the
                // Add calls below would meet keys that are already present, and
                // StringDictionary.Add throws on a duplicate key.
                serverStatemap.Clear ();
                key = preExisting + notAvailable + emptyTape;
                string val = XmlDefinition.PRESERVER_STATE;
                serverStatemap.Add (key , val);

                key = preExisting + notAvailable + preHba;
                val = XmlDefinition.PRESERVER_PREHBA_STATE;
                serverStatemap.Add (key , val);

                key = preExisting + notAvailable + hba;
                val = XmlDefinition.PRESERVER_HBA_STATE;
                serverStatemap.Add (key , val);
        
                // For example, a pre-existing computer whose first tape is new and whose first HBA
                // is new builds PRE_EXISTING_STATE + NEW_STATE + NEW_STATE. That is this key, and
                // it yields PRESERVER_HBA_TAPE_STATE.
                key = preExisting + tape + hba;
                val = XmlDefinition.PRESERVER_HBA_TAPE_STATE;
                serverStatemap.Add (key , val);

                key = preExisting + preTape + hba;
                val = XmlDefinition.PRESERVER_HBA_PRETAPE_STATE;
                serverStatemap.Add (key , val);        

                key = preExisting + preTape + emptyTape;
                val = XmlDefinition.PRESERVER_PRETAPE_STATE;
                serverStatemap.Add (key , val);             

                key = preExisting + tape + emptyTape;
                val = XmlDefinition.PRESERVER_TAPE_STATE;
                serverStatemap.Add (key , val);         
            
                // The entries for a new computer cover only new tapes and new HBAs. There is no
                // key here for a new computer with a pre-existing tape or HBA, so such a computer
                // reaches the fallback in SetComputerState.
                key = newState + notAvailable + emptyTape;
                val = XmlDefinition.SERVER_STATE;
                serverStatemap.Add (key , val);
        
                key = newState + notAvailable + hba;
                val = XmlDefinition.SERVER_HBA_STATE;
                serverStatemap.Add (key , val);
        
                key = newState + tape + hba;
                val = XmlDefinition.SERVER_HBA_TAPE_STATE;
                serverStatemap.Add (key , val);
        
                key = newState + tape + emptyTape;
                val = XmlDefinition.SERVER_TAPE_STATE;
                serverStatemap.Add (key , val);

            }
            catch (System.Exception)
            {
                // A thrown exception leaves in place whatever entries were added before it.
                // SetServerIcon does not check this result, so state assignment still proceeds
                // with a partial map.
                return false;
            }
            return true;				
        }

        /// <summary>
        /// This method sets the state of a given computer.
        /// </summary>
        bool SetComputerState (ComputerType computer)
        {            
            // The initial values are placeholders, and all three are reassigned before the key is
            // built.
            string stateStr=XmlDefinition.PRE_EXISTING_STATE;
            string hbaState=XmlDefinition.NOT_AVAILABLE;
            string tapeState=XmlDefinition.NOT_AVAILABLE;
            if (computer.preExisting)
            {
                stateStr = XmlDefinition.PRE_EXISTING_STATE;
            }
            else
            {
                stateStr = XmlDefinition.NEW_STATE;
            }
            tapeState = GetTapeState (computer);
            hbaState = GetHBAState (computer);

            // The key order is computer state, tape state, HBA state. For example, a pre-existing
            // computer with no tapes and a pre-existing first HBA gives PRE_EXISTING_STATE +
            // NOT_AVAILABLE + PRE_EXISTING_STATE, which matches the entry that yields
            // PRESERVER_PREHBA_STATE.
            string key = stateStr+tapeState+hbaState;
            // The lookup walks every entry and compares keys with Equals, so the first entry whose
            // key text equals the built key decides the state.
            foreach (DictionaryEntry keyVal in  serverStatemap)
            {
                if ( keyVal.Key.Equals (key) )
                {
                    computer.State = (string) keyVal.Value;
                    return true;
                }
            }
            // Any combination without an entry, such as a new computer whose first HBA is
            // pre-existing, gets PRESERVER_STATE and the method returns false. Each computer in
            // the three lists therefore ends up with some State value.
            computer.State = XmlDefinition.PRESERVER_STATE;
            return false;
        }

        /// <summary>
        /// This method sets the state  for all kind of computers in the system.
        /// </summary>
        bool SetServerIcon ()
        {
            
            // The map is rebuilt here because this is the first pass that needs it, and only
            // SetComputerState reads it, in the three loops below.
            CreateServerStateMap ();

            // LAN clients, backup servers and SAN clients all follow the same state rules. The
            // return value of SetComputerState is ignored, so a computer with no matching entry
            // simply keeps the fallback state.
            int count = solution.Nodes.computer.LanClients.Count;
            for ( int idx =0 ; idx < count; idx++ )
            {
                SetComputerState ( solution.Nodes.computer.LanClients[idx] );
            }

            count = solution.Nodes.computer.BackupServers.Count;
            for ( int idx =0 ; idx < count; idx++ )
            {
                SetComputerState ( solution.Nodes.computer.BackupServers[idx] );
            }

            count = solution.Nodes.computer.SanClients.Count;
            for ( int idx =0 ; idx < count; idx++ )
            {
                SetComputerState ( solution.Nodes.computer.SanClients[idx] );
            }
            return true;
        }


        /// <summary>
        /// This method sets the state for all the tape device objects.
        /// </summary>
        bool SetTapeDevicecon ()
        {
            // TapeDeviceType selects one of four icon families, and PreExisting picks the
            // pre-existing or new variant within it. The comparisons use the string == operator,
            // which compares text and yields false for a null type.
            int count = solution.Nodes.storage.TapeDevices.Count;
            for (int ctr=0 ; ctr < count; ctr++)
            {
                if ( solution.Nodes.storage.TapeDevices[ctr].TapeDeviceType == XmlDefinition.ENCLOSURE_NODE )
                {
                    if ( solution.Nodes.storage.TapeDevices[ctr].PreExisting )
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.PRETAPE_ENCLOSURE_STATE;
                    }
                    else
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.TAPE_ENCLOSURE_STATE;
                    }
                }
                else if ( solution.Nodes.storage.TapeDevices[ctr].TapeDeviceType == XmlDefinition.DRIVE_NODE )
                {
                    if ( solution.Nodes.storage.TapeDevices[ctr].PreExisting )
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.PRETAPEDRIVE_STATE;
                    }
                    else
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.TAPEDRIVE_STATE;
                    }
                }
                else if ( solution.Nodes.storage.TapeDevices[ctr].TapeDeviceType == XmlDefinition.AUTOLOADER_NODE )
                {
                    if ( solution.Nodes.storage.TapeDevices[ctr].PreExisting )
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.PREAUTOLOADER_STATE;
                    }
                    else
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.AUTOLOADER_STATE;
                    }
                }
                else
                {
                    // Any type other than enclosure, drive or autoloader, including an unexpected
                    // or null value, is treated as a library.
                    if ( solution.Nodes.storage.TapeDevices[ctr].PreExisting )
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.PRELIBRARY_STATE;
                    }
                    else
                    {
                        solution.Nodes.storage.TapeDevices[ctr].State =
                            XmlDefinition.LIBRARY_STATE;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// This method sets the state for all the shared storage objects.
        /// </summary>
        bool SetSharedStorageIcon ()
        {

            // EVA and XP shared storages follow the same rule and receive the same two state
            // names, so the diagram does not tell the two kinds apart by icon.
            int count = solution.Nodes.storage.diskarrays.EVASharedStorages.Count;
            for (int ctr=0 ; ctr < count; ctr++)
            {
                if ( solution.Nodes.storage.diskarrays.EVASharedStorages[ctr].PreExisting )
                {
                    solution.Nodes.storage.diskarrays.EVASharedStorages[ctr].State =  
                                                XmlDefinition.PRESHARED_STORAGE_STATE;
                }
                else
                {
                    solution.Nodes.storage.diskarrays.EVASharedStorages[ctr].State = 
                                                XmlDefinition.SHARED_STORAGE_STATE;
                }
            }
            count = solution.Nodes.storage.diskarrays.XPSharedStorages.Count;
            for (int ctr=0 ; ctr < count; ctr++)
            {
                if ( solution.Nodes.storage.diskarrays.XPSharedStorages[ctr].PreExisting )
                {
                    solution.Nodes.storage.diskarrays.XPSharedStorages[ctr].State =  
                        XmlDefinition.PRESHARED_STORAGE_STATE;
                }
                else
                {
                    solution.Nodes.storage.diskarrays.XPSharedStorages[ctr].State = 
                        XmlDefinition.SHARED_STORAGE_STATE;
                }
            }
            return true;
        }

        /// <summary>
        /// This method sets the state for all the bridges.
        /// </summary>
        bool SetBridgeIcon ()
        {
            // Bridges and interconnects each have a single new/pre-existing pair of states,
            // matching the two states declared for each by their object-type writers.
            int count = solution.Nodes.network.Bridges.Count;
            for (int ctr=0 ; ctr < count; ctr++)
            {
                if ( solution.Nodes.network.Bridges[ctr].PreExisting )
                {
                    solution.Nodes.network.Bridges[ctr].State =  
                        XmlDefinition.PREBRIDGE_STATE;
                }
                else
                {
                    solution.Nodes.network.Bridges[ctr].State = 
                        XmlDefinition.BRIDGE_STATE;
                }
            }
            return true;


        }

        /// <summary>
        /// This method sets the state for all the interconnects.
        /// </summary>
        bool SetInterconectIcon ()
        {
            int count = solution.Nodes.network.Interconnects.Count;
            for (int ctr=0 ; ctr < count; ctr++)
            {
                if ( solution.Nodes.network.Interconnects[ctr].PreExisting )
                {
                    solution.Nodes.network.Interconnects[ctr].State =  
                        XmlDefinition.PRESWITCH_STATE;
                }
                else
                {
                    solution.Nodes.network.Interconnects[ctr].State = 
                        XmlDefinition.SWITCH_STATE;
                }
            }
            return true;
        }
        #endregion

        #region Connettion info
        /// <summary>
        /// Every node family goes through UpdateDestinationIDs, which both appends to the node's
        /// destObjects and returns the type stored into ConnectionType. The order of these calls
        /// does not change the result, because each node reads only solution.Connections and writes
        /// only its own fields.
        /// </summary>
        bool SetupConnectionInfo ()
        {
            SetLANServerConnections ();
            SetBackupServerConnections ();
            SetSANClientServerConnections ();
            SetInterconnectConnections ();
            SetSharedStorageConnections ();
            SetBridgeConnections ();
            TapeDeviceConnections ();

            return true;
        }

        bool SetLANServerConnections ()
        {
            int count =0;
            count = solution.Nodes.computer.LanClients.Count;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                // The returned type is stored on the node as ConnectionType. It later decides the
                // CONNECTION_TYPE of every connection that FillConnectionInfo writes for this
                // node.
                string srcId= solution.Nodes.computer.LanClients[idx].NodeID;                
                solution.Nodes.computer.LanClients[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , solution.Nodes.computer.LanClients[idx].destObjects );                    
            }
            return true;
        }
        /// <summary>
        /// Uses the same pattern as the LAN pass, with each backup server's NodeID matched against
        /// connection sources.
        /// </summary>
        void SetBackupServerConnections ()
        {
            int count =0;
            count = solution.Nodes.computer.BackupServers.Count;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                string srcId= solution.Nodes.computer.BackupServers[idx].NodeID;                
                solution.Nodes.computer.BackupServers[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , solution.Nodes.computer.BackupServers[idx].destObjects );          
            }
        }
        void SetSANClientServerConnections ()
        {
            int count =0;
            count = solution.Nodes.computer.SanClients.Count;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                string srcId= solution.Nodes.computer.SanClients[idx].NodeID;                
                solution.Nodes.computer.SanClients[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , solution.Nodes.computer.SanClients[idx].destObjects );          
            }
        }

        /// <summary>
        /// Interconnects and bridges act as connection sources just like computers, and their
        /// destinations are collected the same way.
        /// </summary>
        bool SetInterconnectConnections ()
        {
            int count =0;
            count = solution.Nodes.network.Interconnects.Count ;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                string srcId= solution.Nodes.network.Interconnects[idx].NodeID;                
                solution.Nodes.network.Interconnects[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , solution.Nodes.network.Interconnects[idx].destObjects );          
            }
            return true;
        }

        bool SetBridgeConnections ()
        {
            int count =0;
            count = solution.Nodes.network.Bridges.Count ;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                string srcId= solution.Nodes.network.Bridges[idx].NodeID;                
                solution.Nodes.network.Bridges[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , solution.Nodes.network.Bridges[idx].destObjects );          
            }
            return true;
        }

        /// <summary>
        /// EVA storages are processed before XP storages. Each node is matched on its own NodeID,
        /// so the two lists never share a destObjects collection.
        /// </summary>
        bool SetSharedStorageConnections ()
        {
            int count =0;
            count = solution.Nodes.storage.diskarrays.EVASharedStorages.Count ;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                string srcId= solution.Nodes.storage.diskarrays.EVASharedStorages[idx].NodeID;                
                solution.Nodes.storage.diskarrays.EVASharedStorages[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , 
                    solution.Nodes.storage.diskarrays.EVASharedStorages[idx].destObjects );                    
            }
            count = solution.Nodes.storage.diskarrays.XPSharedStorages.Count ;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                string srcId= solution.Nodes.storage.diskarrays.XPSharedStorages[idx].NodeID;                
                solution.Nodes.storage.diskarrays.XPSharedStorages[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , 
                       solution.Nodes.storage.diskarrays.XPSharedStorages[idx].destObjects );                   
            }
            return true;
            
        }

        /// <summary>
        /// Tape devices also act as connection sources, so a connection that starts at a tape
        /// device is drawn from that device's object element.
        /// </summary>
        bool TapeDeviceConnections ()
        {
            int count =0;
            count = solution.Nodes.storage.TapeDevices.Count ;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                string srcId= solution.Nodes.storage.TapeDevices[idx].NodeID;                
                solution.Nodes.storage.TapeDevices[idx].ConnectionType = 
                    UpdateDestinationIDs ( srcId , solution.Nodes.storage.TapeDevices[idx].destObjects );         
            }
            return true;            
        }

        #endregion

        /// <SUMMARY>This method is to write out XML
        /// 
        /// </SUMMARY>
        private bool WriteOutputXML ()
        {
            // Each writer runs only if every earlier one returned true. CreateOutputXMLDoc must
            // come first, because the writers create nodes through the document field and append
            // them under OutputRootNode. The chain also fixes the order of the root's children:
            // object types, document info, masters, connection types, then objects.
            bool retVal = false;
            retVal = CreateOutputXMLDoc();

            if (retVal)
            {
                retVal = WriteObjectTypeNodeInfo ();
                if (retVal)
                {
                    retVal = WriteDocumentInfoNode ();
                    if (retVal)
                    {
                        retVal = WriteMastersNode ();
                        if (retVal)
                        {
                            retVal = WriteConnectsNode ();
                            if (retVal)
                            {
                                retVal = WriteObjects ();
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// This method writes the  Object types node .
        /// </summary>
        private bool WriteObjectTypeNodeInfo ()
        {
            bool retVal = false;
            // Declares the object types in the order LAN server, backup server, interconnect,
            // shared storage, bridge, tape device; a false result from one writer stops the ones
            // after it.
            XmlNode TmpNode = AddElementNode (OutputRootNode, XmlDefinition.OBJECT_TYPES_NODE);
            XmlNode Node = TmpNode;
            retVal = WriteLANServerObjTypesInfo(Node);
            if(retVal)
            {
                retVal = WriteBackupSrvrObjTypesInfo(Node);
                if(retVal)
                {
                    retVal = WriteInterconnectObjTypesInfo (Node);
                    if(retVal)
                    {
                        retVal = WriteSharedStorageObjTypesInfo (Node);
                        if(retVal)
                        {
                            retVal = WriteBridgeObjTypesInfo (Node);
                            if(retVal)
                            {
                                retVal = WriteTapeDeviceObjTypesInfo(Node);
                            }
                        }

                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// This method writes the LAN Server type info .
        /// </summary>
        private bool WriteLANServerObjTypesInfo(XmlNode parentNode)
        {
            // Each object type element carries a name, a description, a STATES list, a maximum
            // number of items per row and a display format. For servers, the states list names the
            // eleven states that CreateServerStateMap can assign, each pointing at one of MASTERS1
            // to MASTERS11.
            bool retVal = false;
            XmlNode TmpNode = AddElementNode (parentNode, XmlDefinition.LAN_SERVER_NODE);
            parentNode = TmpNode;
            TmpNode = AddTextNode (parentNode, XmlDefinition.PROP_NAME, XmlDefinition.LAN_SERVER_VAL);
            TmpNode = AddTextNode (parentNode, XmlDefinition.DESCRIPTION_NODE, 
                XmlDefinition.LAN_SERVER_DESCRIPTION );
            // STATES lists every state an object of this type may carry. Each State value the
            // state passes assign to a computer appears among these element names.
            XmlNode StatesNode =AddElementNode (parentNode, XmlDefinition.STATES);
            
            // Preserver
            XmlNode StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_STATE);            
            // The MASTERS child holds the name of a master entry, not an icon. WriteMastersNode
            // maps that name to the icon for this state.
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS1);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE, XmlDefinition.PRESERVER_DESC);
 
            // Preserver Preexisting HBA
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_PREHBA_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS2);
            // Apart from the first state, which has its own description text, each state's
            // description is the state name itself.
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE, 
                XmlDefinition.PRESERVER_PREHBA_STATE);

            // Preserver with new HBA
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_HBA_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS3);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_HBA_STATE);

            // Preserver with HBA Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_HBA_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS4);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_HBA_TAPE_STATE);

            // Preserver with HBA and Preexisting Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_HBA_PRETAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS5);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_HBA_PRETAPE_STATE);

            // Preserver with Preexisting Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_PRETAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS6);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_PRETAPE_STATE);

            // Preserver With new Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS7);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_TAPE_STATE);

            // Server 
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS8);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_STATE);

            // Server with HBA
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_HBA_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS9);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_HBA_STATE);

            // Server with HBA and Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_HBA_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS10);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_HBA_TAPE_STATE);

            // Server with Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS11);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_TAPE_STATE);
 
            // The items-per-row limit differs per object type; here the LAN-specific constant is
            // used.
            TmpNode = AddTextNode (parentNode, XmlDefinition.MAX_ITEMS_ROW, 
                XmlDefinition.LAN_MAX_ITEMS_ROW );
            // DISPLAY_FORMAT is written with empty text for every object type.
            TmpNode = AddTextNode (parentNode,
                XmlDefinition.DISPLAY_FORMAT, String.Empty );
            retVal = true;
            return retVal;
        }
        private bool WriteBackupSrvrObjTypesInfo(XmlNode parentNode)
        {
            bool retVal = false;
            // Backup servers declare the same eleven states and masters as LAN servers, so any
            // state set by SetServerIcon is valid under either type.
            XmlNode TmpNode = AddElementNode (parentNode, XmlDefinition.BACKUP_SERVER);
            parentNode = TmpNode;
            TmpNode = AddTextNode (parentNode, XmlDefinition.PROP_NAME, XmlDefinition.BACKUP_SERVER_VAL);
            TmpNode = AddTextNode (parentNode, XmlDefinition.DESCRIPTION_NODE,
                                                 XmlDefinition.BACKUP_SERVER_DESCRIPTION);
            XmlNode StatesNode =AddElementNode (parentNode, XmlDefinition.STATES);
            
            // Preserver
            XmlNode StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS1);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE, XmlDefinition.PRESERVER_DESC);
 
            // Preserver Preexisting HBA
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_PREHBA_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS2);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE, 
                XmlDefinition.PRESERVER_PREHBA_STATE);

            // Preserver with new HBA
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_HBA_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS3);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_HBA_STATE);

            // Preserver with HBA Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_HBA_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS4);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_HBA_TAPE_STATE);

            // Preserver with HBA and Preexisting Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_HBA_PRETAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS5);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_HBA_PRETAPE_STATE);

            // Preserver with Preexisting Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_PRETAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS6);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_PRETAPE_STATE);

            // Preserver With new Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESERVER_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS7);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESERVER_TAPE_STATE);

            // Server 
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS8);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_STATE);

            // Server with HBA
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_HBA_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS9);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_HBA_STATE);

            // Server with HBA and Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_HBA_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS10);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_HBA_TAPE_STATE);

            // Server with Tape
            StateNode = AddElementNode (StatesNode, XmlDefinition.SERVER_TAPE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS11);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SERVER_TAPE_STATE);
 
            // Backup servers differ from LAN servers only in this row limit constant and in their
            // type name and description.
            TmpNode = AddTextNode (parentNode, XmlDefinition.MAX_ITEMS_ROW, 
                XmlDefinition.BACKUPSERVER_MAX_ITEMS_ROW );
            TmpNode = AddTextNode (parentNode,
                XmlDefinition.DISPLAY_FORMAT, String.Empty );
            retVal = true;
            return retVal;
        }
        private bool WriteInterconnectObjTypesInfo(XmlNode parentNode)
        {
            bool retVal = false;
            XmlNode TmpNode = AddElementNode (parentNode, XmlDefinition.INTERCONNECT);
            parentNode = TmpNode;
            TmpNode = AddTextNode (parentNode, XmlDefinition.PROP_NAME, 
                XmlDefinition.INTERCONNECT_VAL );
            TmpNode = AddTextNode (parentNode, XmlDefinition.DESCRIPTION_NODE, 
                XmlDefinition.INTERCONNECT_DESCRIPTION );
            XmlNode StatesNode = AddElementNode (parentNode, XmlDefinition.STATES);            
            // Interconnects use MASTERS27 and MASTERS28, the last two entries of the masters
            // section, for their new and pre-existing switch icons.
            XmlNode StateNode = AddElementNode (StatesNode, XmlDefinition.SWITCH_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS27);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SWITCH_STATE);
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESWITCH_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS28);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESWITCH_STATE);
            TmpNode = AddTextNode (parentNode, XmlDefinition.MAX_ITEMS_ROW, 
                XmlDefinition.INTERCONNECT_MAX_ITEMS_ROW );
            TmpNode = AddTextNode (parentNode,
                XmlDefinition.DISPLAY_FORMAT, String.Empty );
            retVal = true;
            return retVal;        }
        private bool WriteSharedStorageObjTypesInfo(XmlNode parentNode)
        {
            XmlNode TmpNode = AddElementNode (parentNode, XmlDefinition.SHARED_STORAGE);
            parentNode = TmpNode;
            TmpNode = AddTextNode (parentNode, XmlDefinition.PROP_NAME, 
                XmlDefinition.SHARED_STORAGE_VAL );
            TmpNode = AddTextNode (parentNode, XmlDefinition.DESCRIPTION_NODE, 
                XmlDefinition.SHARED_STORAGE_DESCRIPTION );
            XmlNode StatesNode =AddElementNode (parentNode, XmlDefinition.STATES);            
            // MASTERS22 and MASTERS23 serve both EVA and XP arrays, since both are written with
            // the shared storage object type.
            XmlNode StateNode = AddElementNode (StatesNode, XmlDefinition.SHARED_STORAGE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, 
                XmlDefinition.MASTERS22);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.SHARED_STORAGE_STATE);
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRESHARED_STORAGE_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, 
                XmlDefinition.MASTERS23);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRESHARED_STORAGE_STATE);
            TmpNode = AddTextNode (parentNode, XmlDefinition.MAX_ITEMS_ROW,
                XmlDefinition.SHARED_STOREAGES_MAX_ITEMS_ROW );
            TmpNode = AddTextNode (parentNode,
                XmlDefinition.DISPLAY_FORMAT, String.Empty );
            return true;        }
        private bool WriteBridgeObjTypesInfo(XmlNode parentNode)
        {
            XmlNode TmpNode = AddElementNode (parentNode, XmlDefinition.BRIDGE);
            parentNode = TmpNode;
            TmpNode = AddTextNode (parentNode, XmlDefinition.PROP_NAME, XmlDefinition.BRIDGE_VAL );
            TmpNode = AddTextNode (parentNode, XmlDefinition.DESCRIPTION_NODE, 
                XmlDefinition.BRIDGE_DESCRIPTION);
            XmlNode StatesNode =AddElementNode (parentNode, XmlDefinition.STATES);            
            // Bridge states reference MASTERS12 for a new bridge and MASTERS13 for a pre-existing
            // one.
            XmlNode StateNode = AddElementNode (StatesNode, XmlDefinition.BRIDGE_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS12);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,XmlDefinition.BRIDGE_STATE);
            StateNode = AddElementNode (StatesNode, XmlDefinition.PREBRIDGE_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS13);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PREBRIDGE_STATE);
            TmpNode = AddTextNode (parentNode, XmlDefinition.MAX_ITEMS_ROW, 
                XmlDefinition.BRIDGES_MAX_ITEMS_ROW );
            TmpNode = AddTextNode (parentNode,
                XmlDefinition.DISPLAY_FORMAT, String.Empty );
            return true;		
        }
        private bool WriteTapeDeviceObjTypesInfo(XmlNode parentNode)
        {
            XmlNode TmpNode = AddElementNode (parentNode, XmlDefinition.TAPEDEVICE);
            parentNode = TmpNode;
            TmpNode = AddTextNode (parentNode, XmlDefinition.PROP_NAME, 
                XmlDefinition.TAPEDEVICE_VAL );
            TmpNode = AddTextNode (parentNode, XmlDefinition.DESCRIPTION_NODE, 
                XmlDefinition.TAPEDEVICE_DESCRIPTION);
            XmlNode StatesNode =AddElementNode (parentNode, XmlDefinition.STATES);            
            // The eight tape states pair with MASTERS14 to MASTERS21. Together they cover every
            // value SetTapeDevicecon can assign: library, autoloader, drive and enclosure, each
            // either new or pre-existing.
            XmlNode StateNode = AddElementNode (StatesNode, XmlDefinition.LIBRARY_STATE);            
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, 
                XmlDefinition.MASTERS14);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.LIBRARY_STATE );
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRELIBRARY_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, 
                XmlDefinition.MASTERS15);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRELIBRARY_STATE);
            StateNode =AddElementNode (StatesNode, XmlDefinition.AUTOLOADER_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS16);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.AUTOLOADER_STATE);
            StateNode =AddElementNode (StatesNode, XmlDefinition.PREAUTOLOADER_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS17);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PREAUTOLOADER_STATE);
            StateNode =AddElementNode (StatesNode, XmlDefinition.TAPEDRIVE_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS18);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.TAPEDRIVE_STATE);
            StateNode =AddElementNode (StatesNode, XmlDefinition.PRETAPEDRIVE_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS19);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRETAPEDRIVE_STATE);
            StateNode =AddElementNode (StatesNode, XmlDefinition.TAPE_ENCLOSURE_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS20);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.TAPE_ENCLOSURE_STATE);	
            StateNode = AddElementNode (StatesNode, XmlDefinition.PRETAPE_ENCLOSURE_STATE);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.MASTERS_NODE, XmlDefinition.MASTERS21);
            TmpNode = AddTextNode ( StateNode, XmlDefinition.DESCRIPTION_NODE,
                XmlDefinition.PRETAPE_ENCLOSURE_STATE);
            // Every object type ends with the row limit followed by the display format, in that
            // same order.
            TmpNode = AddTextNode (parentNode, XmlDefinition.MAX_ITEMS_ROW, 
                XmlDefinition.TAPE_DEVICES_MAX_ITEMS_ROW );
            TmpNode = AddTextNode (parentNode,
                XmlDefinition.DISPLAY_FORMAT, String.Empty );
            return true;
        }
        /// <summary>
        /// This method writes the  data required to caluclate the diagram size.
        /// </summary>
        private bool WriteDocumentInfoNode ()
        {
            // Writes the horizontal and vertical level limits used to size the diagram, followed
            // by the stencil and template paths.
            XmlNode DocInfoNode = AddElementNode (OutputRootNode, XmlDefinition.DOCUMENT_INFO);
            XmlNode TmpNode = DocInfoNode;
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.HORIZONTAL_LEVELS,
                                        XmlDefinition.MAX_HORIZONTAL_LEVELS);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.VERTICAL_LEVELS, 
                                        XmlDefinition.MAX_VERTICAL_LEVELS);    
            // Both paths are read from the ConfigManager singleton at write time, so its
            // VisioStencil and VisioTemplate must not be null when this step runs.
            TmpNode = AddTextNode (DocInfoNode,
                                           XmlDefinition.STENCIL_FILE, 
                                             ConfigManager.Instance().VisioStencil.FullName);
            TmpNode = AddTextNode (DocInfoNode,
                XmlDefinition.TEMPLATE_FILE, ConfigManager.Instance().VisioTemplate.FullName);
            return true;
        }

        /// <summary>
        /// This method writes the mastersnode.
        /// </summary>
        private bool WriteMastersNode ()
        {
            // Maps each MASTERSn name to an icon. MASTERS1 to MASTERS11 are server icons, 12 and
            // 13 bridges, 14 to 21 tape devices, 22 and 23 shared storage, 24 to 26 connection
            // lines, and 27 and 28 switches. Every master name referenced by a state or connection
            // type has an entry here.
            XmlNode DocInfoNode = AddElementNode (OutputRootNode, XmlDefinition.MASTERS);
            XmlNode TmpNode = DocInfoNode;
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS1, XmlDefinition.PRESERVER_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS2, 
                XmlDefinition.PRESERVER_PREHBA_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS3, XmlDefinition.PRESERVER_HBA_ICON);    
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS4, 
                XmlDefinition.PRESERVER_HBA_TAPE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS5, 
                XmlDefinition.PRESERVER_HBA_PRETAPE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS6, 
                XmlDefinition.PRESERVER_PRETAPE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS7, 
                XmlDefinition.PRESERVER_TAPE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS8, XmlDefinition.SERVER_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS9, XmlDefinition.SERVER_HBA_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS10, 
                XmlDefinition.SERVER_HBA_TAPE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS11, XmlDefinition.SERVER_TAPE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS12, XmlDefinition.BRIDGE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS13, XmlDefinition.PREBRIDGE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS14, XmlDefinition.LIBRARY_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS15, XmlDefinition.PRELIBRARY_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS16, XmlDefinition.AUTOLOADER_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS17, 
                XmlDefinition.PREAUTOLOADER_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS18, XmlDefinition.TAPEDRIVE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS19, 
                XmlDefinition.PRETAPEDRIVE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS20, 
                XmlDefinition.TAPE_ENCLOSURE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS21, 
                XmlDefinition.PRETAPE_ENCLOSURE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS22, 
                XmlDefinition.SHARED_STORAGE_ICON);
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS23, 
                XmlDefinition.PRESHARED_STORAGE_ICON );
            // MASTERS24 to MASTERS26 are not state icons. WriteConnectsNode refers to them as the
            // line masters of the three connection types.
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS24, XmlDefinition.ETHERNET_ICON );
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS25, XmlDefinition.SCSI_ICON );
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS26, XmlDefinition.FIBRE_ICON );
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS27, XmlDefinition.SWITCH_ICON );
            TmpNode = AddTextNode (DocInfoNode, XmlDefinition.MASTERS28, XmlDefinition.PRESWITCH_ICON );
            return true;
        }
        private bool WriteConnectsNode ()
        {
            // Declares three connection types. Each one has a line type, the master used to draw
            // its line (MASTERS24, 25 or 26) and a line colour.
            XmlNode ConnectionNode = 
                AddElementNode(OutputRootNode, XmlDefinition.CONNECTIONTYPES);				
            XmlNode TmpNode = ConnectionNode;
            // The element names CONNECTION1, CONNECTION2 and CONNECTION3 are the values
            // FillConnectionInfo writes as each connection's type. Its Ethernet, SCSI and fallback
            // branches must therefore stay in step with this order.
            XmlNode ConnectNode = AddElementNode (ConnectionNode, XmlDefinition.CONNECTION1 );
            TmpNode = AddTextNode (ConnectNode, 
                XmlDefinition.LINE_TYPE, XmlDefinition.ETHERNET_CONN);
            TmpNode = AddTextNode(ConnectNode, XmlDefinition.MASTERS, XmlDefinition.MASTERS24 );
            int lineColor = 0 ;
            // lineColor is 0 for all three types, so each LINECOLOR element holds the text "0".
            TmpNode = AddTextNode(ConnectNode, XmlDefinition.LINECOLOR, lineColor.ToString() );
            ConnectNode = AddElementNode (ConnectionNode, XmlDefinition.CONNECTION2 );
            TmpNode = AddTextNode (ConnectNode, 
                XmlDefinition.LINE_TYPE, XmlDefinition.SCSI_CONN);
            TmpNode = AddTextNode(ConnectNode, XmlDefinition.MASTERS, XmlDefinition.MASTERS25 );
            lineColor = 0 ;
            TmpNode = AddTextNode(ConnectNode, XmlDefinition.LINECOLOR, lineColor.ToString() );	

            ConnectNode = AddElementNode (ConnectionNode, XmlDefinition.CONNECTION3 );
            TmpNode = AddTextNode (ConnectNode, 
                XmlDefinition.LINE_TYPE, XmlDefinition.FIBRE_CONN);
            TmpNode = AddTextNode(ConnectNode, XmlDefinition.MASTERS, XmlDefinition.MASTERS26 );
            lineColor = 0 ;
            TmpNode = AddTextNode(ConnectNode, XmlDefinition.LINECOLOR, lineColor.ToString() );	
            return true;
        }

        /// <summary>
        /// This method writes the  Objects Node .
        /// </summary>
        private bool WriteObjects ()
        {
            // All objects are written as siblings under one OBJECTS element, in the order LAN
            // servers, backup servers, SAN clients, interconnects, shared storage, bridges, then
            // tape devices.
            XmlNode ObjectNode = AddElementNode (OutputRootNode, XmlDefinition.OBJECTS);				
            XmlNode TmpNode = ObjectNode;
            bool retVal = WriteLANServerObjects (TmpNode);
            if (retVal)
            {
                retVal = WriteBackupSrvrObjects (TmpNode);

                // SAN clients are written whenever the LAN servers succeeded, and their result
                // takes no part in the chain. The writers after this point depend only on the
                // backup server result.
                WriteSANClientObjects (TmpNode);
                if (retVal)
                {
                    retVal = WriteInterconnectObject (TmpNode);
                    if (retVal)
                    {
                        retVal = WriteShrdStorageObjects (TmpNode);
                        if(retVal)
                        {
                            retVal = WriteBridgeObjects(TmpNode);
                            if (retVal)
                            {
                                // Tape devices come last. They are reached only when every earlier
                                // writer except the SAN client writer returned true.
                                retVal = WriteTapeDeviceObjects (TmpNode);						
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// This method writes all the LAN Servers and its information .
        /// </summary>
        private bool WriteLANServerObjects ( XmlNode parentNode )
        {
            bool retVal = false;
            string tmpStr;
            int count = solution.Nodes.computer.LanClients.Count;
			
            // An empty list returns true so that the caller's chain continues. With one or more
            // clients the loop also ends with true.
            if ( count == 0 )
            {
                return true;
            }

            for ( int index = 0 ; index < count ; index ++ )
            {
                string key = solution.Nodes.computer.LanClients[index].NodeID;
                // Each object element is named OBJECT followed by the NodeID, the same form
                // UpdateDestinationIDs stores in destObjects, so a connection's DEST_OBJECT text
                // names the element of its target. For NodeID "7" the element name is
                // XmlDefinition.OBJECT + "7".
                tmpStr = GetObjectName ( XmlDefinition.OBJECT , key);
                XmlNode ObjTypeNode = AddElementNode (parentNode, tmpStr);
                tmpStr = XmlDefinition.LAN_SERVER_OBJTYPE;
                XmlNode TmpNode = AddTextNode ( ObjTypeNode  , XmlDefinition.OBJECT_TYPE, tmpStr);
                string Description = solution.Nodes.computer.LanClients[index].Name ;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.DESCRIPTION_NODE, Description);
                // The PROPERTY element comes between DESCRIPTION and STATE. The child order of
                // every object is type, description, properties, state, position, connections.
                WriteLANObjProperties (  ObjTypeNode, solution.Nodes.computer.LanClients[index]  );               
                Description = solution.Nodes.computer.LanClients[index].State;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.STATE, Description);
                XmlNode XmlPosNode = AddElementNode ( ObjTypeNode , XmlDefinition.POSITION );
                // All LAN servers share one horizontal and one vertical level constant, so the
                // position is a tier in the diagram rather than a coordinate for each server.
                tmpStr = XmlDefinition.LAN_HORIZONTAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.HORIZONTAL_LEVEL,tmpStr);
                tmpStr = XmlDefinition.LAN_VERTICAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL,tmpStr);
                XmlNode XmlConnectionsNode = 
                    AddElementNode ( ObjTypeNode , XmlDefinition.CONNECTIONS );
                // The CONNECTIONS element is added even when the node has no destinations, in
                // which case it stays empty.
                FillConnectionInfo ( XmlConnectionsNode , solution.Nodes.computer.LanClients[index] );
                retVal = true;
            }
            return retVal;
        }
        private bool  WriteProperty (XmlNode parentNode, ref uint propCnt, string propName, string propValue )
        {
            // propCnt is unsigned, so this check rejects only zero; every caller starts it at 1.
            if ( propCnt <= 0)
            {
                return false;
            }
            if ( propName ==null)
            {
                return false;				
            }
            if ( propValue== null)
            {
                return false;
            }
            // Trim makes a name or value made only of whitespace count as empty, so it is skipped
            // just like an empty one.
            if ( ( ( string ) "").Equals ( propName.Trim()) )
            {
                return false;
            }
            if ( ( ( string ) "").Equals ( propValue.Trim()) )
            {
                return false;
            }		
            // Property elements are numbered from propCnt. With propCnt at 3, the element is named
            // XmlDefinition.PROP followed by "3" and holds PROP_NAME and PROP_VALUE children.
            string tmpstr = XmlDefinition.PROP + propCnt.ToString() ;
            XmlNode TmpPropNode = AddElementNode ( parentNode , tmpstr );				
            XmlNode TmpNode = AddTextNode ( TmpPropNode  , XmlDefinition.PROP_NAME, propName);				
            TmpNode = AddTextNode ( TmpPropNode  , XmlDefinition.PROP_VALUE, propValue);				
            // The counter advances only after a property is written, so skipped properties leave
            // no gaps. Name "A", a null model and software type "B" become properties 1 and 2.
            propCnt ++;
            return true;
        }
        /// <SUMMARY>This method writes the LAN server property information
        /// 
        /// </SUMMARY>
        private bool WriteLANObjProperties ( XmlNode parentNode, ComputerType computer )
        {
            string TmpStr=string.Empty;
            // propCnt starts at 1 and is passed by reference, so each written property takes the
            // next free number.
            uint propCnt = 1;
            XmlNode TmpPropsNode = AddElementNode ( parentNode , XmlDefinition.PROPERTY );							
            // Name.
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP1 , computer.Name);				
            // Model
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP2 , computer.Model);				
            // Manufacturer
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP3 , 
                computer.software.SoftwareType);	
            //Volubes
            TmpStr = computer.Volumes.Count.ToString();
            // The volume count is always a number string such as "0" or "2", so this property is
            // written for every LAN server. Its number depends on how many of the three properties
            // before it were written.
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP7 , TmpStr); 				
            return true;
        }
        /// <SUMMARY>This method writes Backup Servers and its related information
        /// 
        /// </SUMMARY>
        private bool WriteBackupSrvrObjects ( XmlNode parentNode )
        {
            bool retVal = false;
            string tmpStr;
            int count = solution.Nodes.computer.BackupServers.Count;
			
            if ( count == 0 )
            {
                return true;
            }
            for ( int index = 0 ; index < count ; index ++ )
            {
                string key = solution.Nodes.computer.BackupServers[index].NodeID;
                // Backup servers are named the same way as LAN servers, so a connection to a
                // backup server resolves to this element.
                tmpStr = GetObjectName ( XmlDefinition.OBJECT, key );
                XmlNode ObjTypeNode = AddElementNode (parentNode, tmpStr);
                tmpStr = XmlDefinition.BACKUP_SERVER_OBJTYPE;
                XmlNode TmpNode = AddTextNode ( ObjTypeNode  , XmlDefinition.OBJECT_TYPE, tmpStr);
                string Description = solution.Nodes.computer.BackupServers[index].Name; 
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.DESCRIPTION_NODE, Description);
                // Backup servers use the SAN client property writer, so they list OS, HBA and
                // volume details that LAN servers do not.
                WriteSANClientObjProperties (  ObjTypeNode, solution.Nodes.computer.BackupServers[index]  );  			
                Description = solution.Nodes.computer.BackupServers[index].State;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.STATE, Description);
                XmlNode XmlPosNode = AddElementNode ( ObjTypeNode , XmlDefinition.POSITION );
                tmpStr = XmlDefinition.BACKUP_SERVER_HORIZONTAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.HORIZONTAL_LEVEL,tmpStr);	
                tmpStr = XmlDefinition.BACKUP_SERVER_VERTICAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL,tmpStr);	
                XmlNode XmlConnectionsNode = AddElementNode ( ObjTypeNode , XmlDefinition.CONNECTIONS );
                // Fill the connection type 
                FillConnectionInfo ( XmlConnectionsNode , solution.Nodes.computer.BackupServers[index] );
                retVal = true;
            }
            return retVal;
        }
        /// <SUMMARY> This method writes SAN clients information
        /// 
        /// </SUMMARY>
        private bool WriteSANClientObjects ( XmlNode parentNode )
        {
            bool retVal = false;
            string tmpStr;
            int count = solution.Nodes.computer.SanClients.Count;
            if ( count == 0 )
            {
                return true;
            }
            for ( int index = 0 ; index < count ; index ++ )
            {
                string key = solution.Nodes.computer.SanClients[index].NodeID;
                tmpStr = GetObjectName ( XmlDefinition.OBJECT, key );
                XmlNode ObjTypeNode = AddElementNode (parentNode, tmpStr);
                // SAN clients are written with the backup server object type, position constants
                // and hence its state list. In the output they are placed and drawn exactly like
                // backup servers, and only their NodeID and data differ.
                tmpStr = XmlDefinition.BACKUP_SERVER_OBJTYPE;
                XmlNode TmpNode = AddTextNode ( ObjTypeNode  , XmlDefinition.OBJECT_TYPE, tmpStr);
                string Description = solution.Nodes.computer.SanClients[index].Name; 
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.DESCRIPTION_NODE, Description );				
                WriteSANClientObjProperties (  ObjTypeNode , solution.Nodes.computer.SanClients[index]  );  			
                Description = solution.Nodes.computer.SanClients[index].State;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.STATE, Description);
                XmlNode XmlPosNode = AddElementNode ( ObjTypeNode , XmlDefinition.POSITION );
                tmpStr = XmlDefinition.BACKUP_SERVER_HORIZONTAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.HORIZONTAL_LEVEL,tmpStr);	
                tmpStr = XmlDefinition.BACKUP_SERVER_VERTICAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL,tmpStr);	
                XmlNode XmlConnectionsNode = AddElementNode ( ObjTypeNode , XmlDefinition.CONNECTIONS );
                // Fill the connection type 
                FillConnectionInfo ( XmlConnectionsNode, solution.Nodes.computer.SanClients[index] );					
                retVal = true;
            }
            return retVal;
        }
        /// <SUMMARY>This method writes the info related to sanclient
        /// 
        /// </SUMMARY>
        private bool WriteSANClientObjProperties ( XmlNode parentNode, ComputerType computer )
        {
            // Only the first HBA and the first volume are described, and growth comes from that
            // volume's first partition. The software type and volume count follow the volume
            // block, so their property numbers shift with how many earlier properties were
            // written.
            string TmpStr;
            uint propCnt = 1;
            XmlNode TmpPropsNode = AddElementNode ( parentNode , XmlDefinition.PROPERTY );
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP1 , computer.Name);
            // Model
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP2 , computer.Model);
            // Vendor
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.VEN_NAME, String.Empty );
            // OS.
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP4 , computer.Os.Name);
            // WWW.
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP6 , String.Empty );
            // HBA
            if ( computer.Hbas.Count > 0 )
            {
                // Only the first HBA's name is written, matching GetHBAState, which also judges a
                // computer by its first HBA.
                TmpStr = computer.Hbas[0].Name;
                WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP5 , TmpStr);
            }
            // Volume
            if (computer.Volumes.Count > 0)
            {
                TmpStr = computer.Volumes[0].Name;
                WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.VOL_NAME , TmpStr);
                // Worload
                WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.WORKLOAD , String.Empty);
                // Capacity
                TmpStr = computer.Volumes[0].Capacity.Value.ToString () + 
                    computer.Volumes[0].Capacity.Unit ;
                // The capacity text joins the value and its unit with no space between them, so a
                // value of 500 with unit "GB" becomes "500GB".
                WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.BACKUP_DATA_SIZE , TmpStr);
                // Annual growth is written only when the first volume has at least one partition;
                // otherwise the property is absent.
                if(computer.Volumes[0].Partitions.Count > 0)
                {
                    // AnnualGRowth
                    TmpStr = computer.Volumes[0].Partitions[0].AnnualGrowth.ToString();
                    WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP8 , TmpStr);
                }
            }
            // Manufacturer.
            WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP3 , 
                computer.software.SoftwareType);
            // Unlike the LAN writer, this one writes the volume count only when at least one
            // volume exists.
            if (computer.Volumes.Count > 0)
            {
                // Volubes
                TmpStr = computer.Volumes.Count.ToString();
                WriteProperty ( TmpPropsNode , ref propCnt, XmlDefinition.SERVER_PROP7 , TmpStr); 
            }
            return true;
        }
        /// <SUMMARY>Write interconnet object info 
        /// 
        /// </SUMMARY>
        private bool WriteInterconnectObject ( XmlNode parentNode )
        {
            bool retVal = false;
            string tmpStr;
            int count = solution.Nodes.network.Interconnects.Count ;
            if ( count == 0 )
            {
                return true;
            }
            for ( int index =0 ; index < count ; index ++)
            {
                string key = solution.Nodes.network.Interconnects[index].NodeID;
                tmpStr = GetObjectName ( XmlDefinition.OBJECT , key);
                XmlNode ObjTypeNode = AddElementNode (parentNode, tmpStr);
                tmpStr = XmlDefinition.INTERCONNECT_OBJTYPE;
                XmlNode TmpNode = AddTextNode ( ObjTypeNode  , XmlDefinition.OBJECT_TYPE, tmpStr);
                string Description = solution.Nodes.network.Interconnects[index].Name;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.DESCRIPTION_NODE, Description);				
                WriteInterconnectObjProperties ( ObjTypeNode, solution.Nodes.network.Interconnects[index] );
                Description = solution.Nodes.network.Interconnects[index].State;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.STATE, Description );
                XmlNode XmlPosNode = AddElementNode ( ObjTypeNode , XmlDefinition.POSITION );
                tmpStr = XmlDefinition.INTERCONNECT_HORIZONTAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.HORIZONTAL_LEVEL,tmpStr);	
                tmpStr = XmlDefinition.INTERCONNECT_VERTICAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL,tmpStr);	
                XmlNode XmlConnectionsNode = 
                    AddElementNode ( ObjTypeNode , XmlDefinition.CONNECTIONS );
                // Fill the connection type 
                FillConnectionInfo ( XmlConnectionsNode, solution.Nodes.network.Interconnects[index] );					
                retVal = true;
            }
            return retVal;
        }
        /// <SUMMARY>Add the info related to interconnect 
        /// 
        /// </SUMMARY>
        private bool WriteInterconnectObjProperties  ( XmlNode parentNode, 
                    NetworkDef.NetworkDevice interconnect )
        {
            // Name, model and part number are skipped when empty or null. The four port counts are
            // numbers converted with ToString, so each of them always produces a property.
            uint propCnt = 1; 				
            // Connects property node;
            XmlNode TmpPropsNode = AddElementNode ( parentNode , XmlDefinition.PROPERTY );			
            // Name
            WriteProperty ( TmpPropsNode  , ref propCnt, XmlDefinition.PROP_NAME, interconnect.Name);
            // Model.
            WriteProperty ( TmpPropsNode  , ref propCnt, XmlDefinition.COMP_MODEL, 
                interconnect.Model);
            // Partno
            WriteProperty ( TmpPropsNode  , ref propCnt, XmlDefinition.COMP_PART_NO, 
                interconnect.PartNo); 
            // Scsi Ports.
            WriteProperty ( TmpPropsNode  , ref propCnt, XmlDefinition.SCSI_PORTS, 
                interconnect.MaxSCSIPorts.ToString());
            // Fibre Ports
            WriteProperty ( TmpPropsNode  , ref propCnt, XmlDefinition.FIBRE_PORTS, 
                interconnect.MaxFibrePorts.ToString ());
            // Lan Ports
            WriteProperty ( TmpPropsNode  , ref propCnt, XmlDefinition.LAN_PORTS, 
                interconnect.MaxLANPorts.ToString()); 
            // Configured ports.
            WriteProperty ( TmpPropsNode  , ref propCnt, 
                XmlDefinition.INTERCONNECT_PORTS_USED_PROP3, interconnect.UsedPorts.ToString());												
            return true;
        }
        /// <SUMMARY>Write shared storage objects info 
        /// 
        /// </SUMMARY>
        private bool WriteShrdStorageObjects ( XmlNode parentNode )
        {
            // EVA storages are written before XP storages, and both use the same element layout
            // and object type. The two results are not checked, so this method reports true in
            // every case.
            WriteShrdStorageInfo ( parentNode, 
                solution.Nodes.storage.diskarrays.EVASharedStorages );
            WriteShrdStorageInfo ( parentNode, 
                solution.Nodes.storage.diskarrays.XPSharedStorages );
            return true;
        }
        private bool WriteShrdStorageInfo ( XmlNode parentNode ,
            SharedStorageCollection sharedStorageCollection )
        {
            bool retVal = false;
            string tmpStr;
            // Returns true for an empty collection; the caller ignores the result either way.
            int count = sharedStorageCollection.Count  ;
            if ( count == 0 )
            {
                return true;
            }
            for ( int index = 0 ; index < count ; index ++)
            {
                // The NodeID is read once per storage and used for the element name.
                // SetSharedStorageConnections has already resolved this storage's connections
                // against the same ID.
                string key = sharedStorageCollection[index].NodeID;
                tmpStr = GetObjectName ( XmlDefinition.OBJECT , key );
                XmlNode ObjTypeNode = AddElementNode (parentNode, tmpStr);
                tmpStr = XmlDefinition.SHAREDSTORAGE_OBJTYPE;
                XmlNode TmpNode = AddTextNode ( ObjTypeNode  , XmlDefinition.OBJECT_TYPE, tmpStr);
                string Description = sharedStorageCollection[index].Name;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.DESCRIPTION_NODE, Description);				
                WriteSharedStorageObjProperties ( ObjTypeNode,
                    sharedStorageCollection[index] );
                Description = sharedStorageCollection[index].State;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.STATE, Description );
                XmlNode XmlPosNode = AddElementNode ( ObjTypeNode , XmlDefinition.POSITION );
                tmpStr=XmlDefinition.SHARED_STORAGE_HORIZONTAL_LEVEL ;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.HORIZONTAL_LEVEL,tmpStr);	
                // Sahred storage will be one level down if any of the network
                // is networkObjects exisits.
                if ( solution.Nodes.network.Interconnects.Count > 0 )
                {
                    // Shared storage sits at vertical level 2 when at least one interconnect
                    // exists and at level 1 otherwise. It moves down one tier to leave room for
                    // the interconnect tier.
                    TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL, "2");	
                }
                else
                {
                    TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL, "1");	
                }
                XmlNode XmlConnectionsNode = 
                    AddElementNode ( ObjTypeNode , XmlDefinition.CONNECTIONS );
                // Fill the connection type 
                FillConnectionInfo ( XmlConnectionsNode, sharedStorageCollection[index]);					
                retVal = true;
            }
            return retVal;
        }
        /// <SUMMARY>Set the properties for the shared storage
        /// 
        /// </SUMMARY>
        private bool WriteSharedStorageObjProperties  ( XmlNode parentNode , 
            StorageDef.SharedStorage sharedStorage)
        {
            // All four values go through WriteProperty. The three port counts always produce text,
            // and the name is skipped if it is empty.
            uint propCnt = 1; 				
            // Connects property node;
            XmlNode TmpPropsNode = AddElementNode ( parentNode , XmlDefinition.PROPERTY );
            WriteProperty ( TmpPropsNode  , ref propCnt , 
                XmlDefinition.SHAREDSTORAGE_NAME_PROP1, sharedStorage.Name);
            WriteProperty ( TmpPropsNode  , ref propCnt , 
                XmlDefinition.SHAREDSTORAGE_MAX_PORTS_PROP2, 
                sharedStorage.MaxPorts.ToString());
            WriteProperty ( TmpPropsNode  , ref propCnt , 
                XmlDefinition.SHAREDSTORAGE_MIN_PORTS_PROP3, 
                sharedStorage.MinPorts.ToString());
            WriteProperty ( TmpPropsNode  , ref propCnt , 
                XmlDefinition.SHAREDSTORAGE_CNFG_PORTS_PROP4, 
                sharedStorage.ConfiguredPorts.ToString());												
            return true;
        }
        /// <SUMMARY>WRite the bridge Objects information
        /// 
        /// </SUMMARY>
        private bool WriteBridgeObjects ( XmlNode parentNode )
        {
            bool retVal = false;
            string tmpStr;
            int count = solution.Nodes.network.Bridges.Count; 
            if ( count == 0 )
            {
                return true;
            }
            for ( int index =0 ; index < count ; index ++)
            {
                string key = solution.Nodes.network.Bridges[index].NodeID;
                tmpStr = GetObjectName ( XmlDefinition.OBJECT , key );
                XmlNode ObjTypeNode = AddElementNode (parentNode, tmpStr);
                tmpStr = XmlDefinition.BRIDGE_OBJTYPE;
                XmlNode TmpNode = AddTextNode ( ObjTypeNode  , XmlDefinition.OBJECT_TYPE, tmpStr);
                string Description = solution.Nodes.network.Bridges[index].Name;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.DESCRIPTION_NODE, Description);				
                WriteBridgeObjProperties ( ObjTypeNode, solution.Nodes.network.Bridges[index] );
                Description = solution.Nodes.network.Bridges[index].State;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.STATE, Description );
                XmlNode XmlPosNode = AddElementNode ( ObjTypeNode , XmlDefinition.POSITION );
                tmpStr = XmlDefinition.BRIDGE_HORIZONTAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.HORIZONTAL_LEVEL,tmpStr);
                // With interconnects present, bridges take their own vertical level. Without
                // interconnects they take the level interconnects would occupy, so no tier between
                // them and the layers below stays empty.
                if ( solution.Nodes.network.Interconnects.Count > 0 )
                {
                    tmpStr = XmlDefinition.BRIDGE_VERTICAL_LEVEL;
                    TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL,tmpStr);
                }
                else
                {
                    // INTERCONNECT_VERTICAL_LEVEL is used here only as a level value; when no
                    // interconnects exist, no interconnect objects are written.
                    tmpStr = XmlDefinition.INTERCONNECT_VERTICAL_LEVEL;
                    TmpNode = AddTextNode ( XmlPosNode , XmlDefinition.VERTICAL_LEVEL,tmpStr);	
                }
                XmlNode XmlConnectionsNode = 
                    AddElementNode ( ObjTypeNode , XmlDefinition.CONNECTIONS );
                // Fill the connection type 
                FillConnectionInfo ( XmlConnectionsNode, solution.Nodes.network.Bridges[index] );					
                retVal = true;
            }
            return retVal;
        }
        /// <SUMMARY>Write the info related to bridge
        /// 
        /// </SUMMARY>
        private bool WriteBridgeObjProperties  ( XmlNode parentNode, 
                        NetworkDef.NetworkDevice bridge )
        {
            uint propCnt = 1; 				
            // Connects property node;
            XmlNode TmpPropsNode = AddElementNode ( parentNode , XmlDefinition.PROPERTY );	
            // Name
            WriteProperty ( TmpPropsNode  , ref  propCnt, XmlDefinition.BRIDGE_NAME, bridge.Name);
            // Model.
            WriteProperty ( TmpPropsNode  , ref  propCnt, XmlDefinition.COMP_MODEL, bridge.Model);
            // Partno
            WriteProperty ( TmpPropsNode  , ref  propCnt, XmlDefinition.COMP_PART_NO, bridge.PartNo); 
            // Scsi Ports.
            WriteProperty ( TmpPropsNode  , ref  propCnt, 
                XmlDefinition.SCSI_PORTS, bridge.MaxSCSIPorts.ToString());
            // Fibre Ports
            WriteProperty ( TmpPropsNode  , ref propCnt , 
                XmlDefinition.FIBRE_PORTS, bridge.MaxFibrePorts.ToString ());
            // Lan Ports
            WriteProperty ( TmpPropsNode  , ref propCnt, XmlDefinition.LAN_PORTS, 
                bridge.MaxLANPorts.ToString()); 
            // Configured ports.
            WriteProperty ( TmpPropsNode  , ref propCnt , 
                XmlDefinition.INTERCONNECT_PORTS_USED_PROP3, 
                bridge.UsedPorts.ToString());
            return true;
        }
        /// <SUMMARY>This method handles writes the tape device objects and its attributes
        /// 
        /// </SUMMARY>
        private bool WriteTapeDeviceObjects ( XmlNode parentNode )
        {


            bool retVal = false;
            string tmpStr;
            int count = solution.Nodes.storage.TapeDevices.Count ;
            if ( count == 0 )
            {
                return true;
            }
            for ( int index =0 ; index < count ; index ++)
            {
                string key = solution.Nodes.storage.TapeDevices[index].NodeID;
                tmpStr = GetObjectName ( XmlDefinition.OBJECT , key);
                XmlNode ObjTypeNode = AddElementNode (parentNode, tmpStr);
                tmpStr = XmlDefinition.TAPEDEVICE_OBJTYPE;
                XmlNode TmpNode = AddTextNode ( ObjTypeNode  , XmlDefinition.OBJECT_TYPE, tmpStr);
                string Description = solution.Nodes.storage.TapeDevices[index].Name ;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.DESCRIPTION_NODE, Description);  		
                WriteTapeDeviceObjProperties ( ObjTypeNode, 
                    solution.Nodes.storage.TapeDevices[index]);
                Description = solution.Nodes.storage.TapeDevices[index].State;
                TmpNode = AddTextNode ( ObjTypeNode , XmlDefinition.STATE, Description ); 
                XmlNode XmlPosNode = AddElementNode ( ObjTypeNode , XmlDefinition.POSITION );
                // Tape devices reuse the interconnect horizontal level constant.
                tmpStr = XmlDefinition.INTERCONNECT_HORIZONTAL_LEVEL;
                TmpNode = AddTextNode ( XmlPosNode ,XmlDefinition.HORIZONTAL_LEVEL,tmpStr);
                // The vertical level counts the network tiers above the tape devices. Bridges and
                // interconnects together give 4, exactly one of the two kinds gives 3, and neither
                // gives 2. For example, two bridges and no interconnects place every tape device
                // at level 3.
                if( solution.Nodes.network.Bridges.Count > 0 && 
                    solution.Nodes.network.Interconnects.Count > 0)
                {
                    TmpNode = AddTextNode ( XmlPosNode ,XmlDefinition.VERTICAL_LEVEL,"4");
                }
                else if( (solution.Nodes.network.Bridges.Count > 0 ) || 
                    (solution.Nodes.network.Interconnects.Count > 0))
                {
                    TmpNode = AddTextNode ( XmlPosNode ,XmlDefinition.VERTICAL_LEVEL,"3");
                }
                else
                {
                    TmpNode = AddTextNode ( XmlPosNode ,XmlDefinition.VERTICAL_LEVEL,"2");
                }
                XmlNode XmlConnectionsNode = 
                    AddElementNode ( ObjTypeNode , XmlDefinition.CONNECTIONS );

                // Tape device connections use the type that TapeDeviceConnections stored on the
                // device.
                FillConnectionInfo ( XmlConnectionsNode, 
                                                    solution.Nodes.storage.TapeDevices[index] );					
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// The label of the name property depends on the device type. It uses the same four-way
        /// choice as SetTapeDevicecon, with library as the fallback.
        /// </summary>
        private bool WriteTapeDeviceObjProperties  ( XmlNode parentNode, 
            StorageDef.TapeDevice tapeDevice )
        {
            uint propCnt = 1;
            string tapeTypeName = tapeDevice.TapeDeviceType;			
            // Connects property node;
            XmlNode TmpPropsNode = AddElementNode ( parentNode , XmlDefinition.PROPERTY );				
            string propName = string.Empty;
            // Equals is called on TapeDeviceType, so the type must not be null here, unlike in
            // SetTapeDevicecon, where == accepts null.
            if ( tapeDevice.TapeDeviceType.Equals ( XmlDefinition.ENCLOSURE_NODE ) )
            {
                propName = XmlDefinition.TAPE_ENCLOSURE_NAME_PROP1;
            }
            else if ( tapeDevice.TapeDeviceType.Equals ( XmlDefinition.DRIVE_NODE ) )
            {
                propName = XmlDefinition.TAPE_DRIVE_NAME_PROP1;
            }
            else if ( tapeDevice.TapeDeviceType.Equals ( XmlDefinition.AUTOLOADER_NODE ) )
            {
                propName = XmlDefinition.TAPE_AUTOLOADER_NAME_PROP1;
            }
            else
            {
                propName = XmlDefinition.TAPE_LIBRARY_NAME_PROP1;
            }
            // Name
            WriteProperty ( TmpPropsNode  , ref propCnt, 
                propName, tapeDevice.Name);				
            // Model.
            WriteProperty ( TmpPropsNode  , ref propCnt, 
                XmlDefinition.COMP_MODEL, tapeDevice.Model);				
            // Partno
            WriteProperty ( TmpPropsNode  , ref propCnt, 
                XmlDefinition.COMP_PART_NO, tapeDevice.PartNo); 
            // Only Automaton devices carry drive, mail slot and mixed media values, and the type
            // test and cast expose them. An Automaton can get up to seven properties: name, model,
            // part number, max drives, max tapes, mail slots and mixed media. Other devices get up
            // to four.
            if ( tapeDevice is StorageDef.Automaton )
            {
                // MaxDrives                
                WriteProperty ( TmpPropsNode  , ref propCnt, 
                    XmlDefinition.TAPE_DIVICE_MAX_DRIVES_PROP3, 
                    ( (StorageDef.Automaton) tapeDevice).MaxDrives.ToString());                      
            }
            // Max tapes.
            WriteProperty ( TmpPropsNode  , ref propCnt, 
                XmlDefinition.TAPE_DIVICE_MAX_TAPES_PROP4, 
                tapeDevice.MaxBins.ToString());
            if ( tapeDevice is StorageDef.Automaton )
            {
                // Mail slots.
                WriteProperty ( TmpPropsNode  , ref propCnt, 
                    XmlDefinition.TAPE_DIVICE_MAILSLOTS_PROP, 
                    ( (StorageDef.Automaton) tapeDevice).MailSlots.ToString());                        
                // The property name here is a literal string rather than an XmlDefinition
                // constant.
                WriteProperty ( TmpPropsNode  , ref propCnt, 
                    "Mixed Media", 
                    ( (StorageDef.Automaton) tapeDevice).MixedMedia.ToString());                                            
            }

            return true;
        }

        private bool FinalOutputXMLDoc ()					
        {

            return true;
        }
        /// <SUMMARY> This method creates the output XML document and its root node.
        /// </SUMMARY>
        private bool CreateOutputXMLDoc ()					
        {
            // Create the Good Document
            document = new XmlDocument();
            if ( document == null)
            {
                return false;
            }
            // The XML declaration is appended before the root element so that it comes first in
            // the output document.
            XmlNode XmlDeclarationNode = document.CreateNode(XmlNodeType.XmlDeclaration, 
                "XML", string.Empty);
            document.AppendChild(XmlDeclarationNode);
            XmlNode ManagerNode = document.CreateNode(XmlNodeType.Element, 
                XmlDefinition.VISIO_MANAGER_NODE, string.Empty);

            if ( ManagerNode == null)
            {
                return false;
            }
            document.AppendChild(ManagerNode);
            // From here on, every writer appends under this root through OutputRootNode.
            outputRootNode = ManagerNode;
            return true;
        }
        private bool FillConnectionInfo ( XmlNode parentNode , Definition.Nodes.Node inputNode)
        {
            // Writes one CONNECTION element for each entry in destObjects. The type comes from the
            // node, not from the entry, so all connections of one node share it. A node with
            // ConnectionType Ethernet and two destinations yields two elements, both typed
            // CONNECTION1.
            for ( int index = 0 ; index < inputNode.destObjects.Count ; index ++ )
            {
                XmlNode ConnectionNode = AddElementNode ( parentNode , XmlDefinition.CONNECTION_NODE );
                XmlNode TmpNode = AddTextNode ( ConnectionNode , XmlDefinition.DEST_OBJECT , 
                    inputNode.destObjects[index] );
                string connType;

                // The comparison uses the node's ConnectionType as set by UpdateDestinationIDs
                // during SetupConnectionInfo.
                if ( inputNode.ConnectionType == Connection.EnumConnection.Ethernet )
                {
                    connType = XmlDefinition.CONNECTION1;
                }
                else if ( inputNode.ConnectionType == Connection.EnumConnection.SCSI )
                {
                    connType = XmlDefinition.CONNECTION2;
                }
                else
                {
                    // Every value other than Ethernet and SCSI, including the Undefined returned
                    // for a null source ID, maps to CONNECTION3.
                    connType = XmlDefinition.CONNECTION3;
                }
                TmpNode = AddTextNode ( ConnectionNode , XmlDefinition.CONNECTION_TYPE ,
                    connType );
                // The description is the enum member name produced by ToString, such as
                // "Ethernet".
                TmpNode = AddTextNode ( ConnectionNode , XmlDefinition.DESCRIPTION_NODE , 
                    inputNode.ConnectionType.ToString () );
                
            }
            return true;
        }
        private string GetObjectName ( string str1 , string str2 )
        {
            // Every object element name comes from this method. It agrees with the prefixing in
            // UpdateDestinationIDs only as long as both join the same prefix to the bare NodeID.
            string retValue = str1 +str2;
            return retValue;
        }
        
        /// <SUMMARY>Add the node to the given document
        /// 
        /// </SUMMARY>
        internal XmlNode AddElementNode ( XmlNode node, string nodeName )
        {
            // The node is created by the document field, so the parent must belong to that same
            // document; XmlNode.AppendChild throws an exception for a node from another document.
            // The empty namespace URI produces an element with no namespace.
            XmlNode Result = document.CreateNode(XmlNodeType.Element, nodeName, String.Empty);
            node.AppendChild(Result);
            return Result;
        }
        /// <SUMMARY>Add the node with the text value to the given node
        /// 
        /// </SUMMARY>
        internal XmlNode AddTextNode ( XmlNode node, string nodeName, string nodeValue )
        {
            XmlNode Result = document.CreateNode(XmlNodeType.Element, nodeName, String.Empty);
            // InnerText stores the value as text, so characters such as < or & in a name are
            // escaped in the output rather than read as markup.
            Result.InnerText = nodeValue;
            node.AppendChild(Result);
            return Result;
        }
        /// <summary>
        /// This method update the ConnectionType of this node with the destination 
        /// node list which it is connected to. 
        /// </summary>
        private Connection.EnumConnection UpdateDestinationIDs ( string sourceID, 
                                                                Lannoria.SolutionFeeder.Collection.StringCollection destObjects )
        {
            // A null source returns Undefined without touching destObjects, and FillConnectionInfo
            // then treats that node as CONNECTION3.
            if ( sourceID == null )
            {
                return Connection.EnumConnection.Undefined;
            }
            // SCSI is the result when no connection starts at this node, so a node without
            // outgoing connections still gets a defined type.
            Connection.EnumConnection connectionType = Connection.EnumConnection.SCSI;
            int count =0;
            count = solution.Connections.Count;
            for ( int idx  =0 ; idx < count; idx++ )
            {
                // Every connection in the solution is scanned for each node, so the cost grows
                // with the number of nodes times the number of connections. With connections A to
                // B over Ethernet followed by A to C over SCSI, node A gets OBJECT+B and OBJECT+C,
                // and its type ends as SCSI because each later match overwrites it.
                if ( solution.Connections[idx].Source.NodeID.Equals ( sourceID ) )
                {
                    // Add the destinantion ID.
                    string tmpID = XmlDefinition.OBJECT+solution.Connections[idx].Destination.NodeID;
                    // This method only appends to destObjects and never clears it, so calling it
                    // twice for the same node lists each destination twice.
                    destObjects.Add ( tmpID );
                    connectionType = solution.Connections[idx].Type;
                }
            }
            // The caller stores this value on the node as ConnectionType, and FillConnectionInfo
            // later reads it to type each of the node's connections.
            return connectionType;
        }
    }
}
