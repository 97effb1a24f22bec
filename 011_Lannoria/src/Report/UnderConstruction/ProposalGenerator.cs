/*
 * Builds a proposal in Word: it opens a new document from a configured template and replaces
 * placeholder tokens with recipient and issuer details, vendor and OS names from the topology,
 * tape storage descriptions, and two part-number tables from the bill of material.
 * GenerateProposal checks and stores its inputs through Initialize, opens Word, and then
 * WriteDataIntoTemplate fills the header page, the letter page, the solution summary and the
 * tables, in that order. The letter page step scans the topology's storage nodes and fills
 * deviceCountMap and letterPageString. The summary step reads deviceCountMap afterwards, so it
 * depends on that order. Capacities come from catalogue lookups that go from a storage product to
 * a tape drive, from the drive to its first supported media, and from the media to its capacity in
 * giga units.
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections.Specialized;
using Lannoria.Common.Profile;
using Lannoria.Product.Collection;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Accessories;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Common.Configuration;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.BillOfMaterial;
using Lannoria.Network.Collection.Composite;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.OS;
using Lannoria.BillOfMaterial.Collection;
namespace Lannoria.Report.UnderConstruction
{
    public enum Programs
    {
        word,
        excel,
        visio
    };

    public class ProposalGenerator
    {
        /// <summary>
        /// Word instance created by InitializeWordTempalte and used by every fill step, since they
        /// all work through its Selection.
        /// </summary>
        Word._Application oWord;
        object oTemplate;
        /// <summary>
        /// Document created from the template; GenerateProposal uses it to move the cursor to the
        /// start once filling is done.
        /// </summary>
        Word.Document oWordDoc;
        Person recipient;
        Person issuer;
        Lannoria.BillOfMaterial.BOM bom;
        TopologyNode topology;
        /// <summary>
        /// Media count supplied by the caller; GetBackupDataSize multiplies it by a capacity. A
        /// count of 0 makes the configured data size 0.
        /// </summary>
        uint usedMediaCount;
        /// <summary>
        /// Per-product storage totals, filled by GetTapeDeviceLibNameCapAndDescr and read by
        /// GetLibraryQuantity and GetBackupDataSize. Nothing in this class clears it, so a second
        /// generation on the same instance adds to the first one's counts.
        /// </summary>
        Lannoria.Report.UnderConstruction.Collection.DeviceCountMap deviceCountMap;
        /// <summary>
        /// Letter page text about storage devices, appended to by GetTapeDeviceLibNameCapAndDescr.
        /// Like deviceCountMap it is never reset here.
        /// </summary>
        string letterPageString;
        
        /// <summary>
        /// Running totals for one storage product. devCnt counts its units, and capacity is grown
        /// by InrementDevCount each time another unit is seen.
        /// </summary>
        internal class DeviceCount
        {
            public string ProdName;
            public string devName;
            public int devCnt;
            public double capacity;
            public string desciption;
            public string unitName;
        }
        public ProposalGenerator()
        {
            this.deviceCountMap = new Lannoria.Report.UnderConstruction.Collection.DeviceCountMap();
            this.letterPageString = string.Empty;
        }
        public string LetterPageString
        {
            get
            {
                return this.letterPageString;
            }
        }
        /// <summary>
        /// Starts a visible Word instance and adds a document based on the template path from
        /// ConfigManager. Only a failure in Documents.Add is caught and turned into false. The Word
        /// instance has already been started by then and stays running.
        /// </summary>
        bool InitializeWordTempalte()
        {
            object missingValue = System.Reflection.Missing.Value;
            
            oWord = new Word.Application();
            oWord.Visible = true;

            String readwriteTemplatePath = ConfigManager.Instance().ProposalTemplate.FullName;
            Object readwriteTemplateName = readwriteTemplatePath;
            try
            {
                oWordDoc = oWord.Documents.Add(ref readwriteTemplateName,
                                     ref missingValue,
                                     ref missingValue,
                                     ref missingValue);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replaces the search text with stringToReplace, using wdReplaceOne or wdReplaceAll as
        /// passed. stringToReplace must not be null, because its Length is read. Values up to
        /// GlobalDefinition.MAX_STRING_LENGHT go in with the single Execute at the end.
        /// </summary>
        private void ReplaceText(string serachText, string stringToReplace, Word.WdReplace replace)
        {
            object missingObj = Type.Missing;
            object replaceAll = replace;

            oWord.Selection.Find.ClearFormatting();
            oWord.Selection.Find.Text = serachText;
            oWord.Selection.Find.Replacement.ClearFormatting();
            
            int iStringMax = GlobalDefinition.MAX_STRING_LENGHT,
                iStart = 0,
                iEnd = iStringMax;
            string temp;
            // A long value is written in pieces. temp starts empty so that, if the loop leaves it
            // empty, the final Execute removes the placeholder.
            if (stringToReplace.Length > iStringMax)
            {
                temp = string.Empty;
            }
            else
            {
                temp = stringToReplace;
            }
            if (stringToReplace.Length > iStringMax)
            {
                // Each piece goes in followed by the search text again, so the placeholder
                // survives for the next piece. With a limit of 10 and a 25-character value, the
                // pieces are 0–9, 10–19 and 20–24, and then temp becomes empty and the loop ends.
                do
                {
                    oWord.Selection.Find.ClearFormatting();
                    oWord.Selection.Find.Text = serachText;
                    oWord.Selection.Find.Replacement.ClearFormatting();
                    temp = stringToReplace.Substring(iStart, iEnd);
                    oWord.Selection.Find.Replacement.Text = temp + serachText;
                    oWord.Selection.Find.Execute(ref missingObj, ref missingObj, ref missingObj,
                                                   ref missingObj, ref missingObj, ref missingObj,
                                                   ref missingObj, ref missingObj, ref missingObj,
                                                   ref missingObj, ref replaceAll, ref missingObj,
                                                   ref missingObj, ref missingObj, ref missingObj);
                    iStart = iStart + iEnd;
                    if (iStart <= stringToReplace.Length - 1)
                    {
                        // Shortens the last piece so Substring does not run past the end. In the
                        // 25-character example, iStart 20 plus 10 exceeds 24, so iEnd becomes 5.
                        if (iStart + iEnd > stringToReplace.Length - 1)
                            iEnd = stringToReplace.Length - iStart;
                        temp = stringToReplace.Substring(iStart, iEnd);
                    }
                    else{
                            temp = string.Empty;
                    }

                } while (!temp.Equals(string.Empty));

            }
            // Final replacement: the whole short value, or an empty string that removes the
            // placeholder left behind by the chunked loop.
            oWord.Selection.Find.ClearFormatting();
            oWord.Selection.Find.Text = serachText;
            oWord.Selection.Find.Replacement.ClearFormatting();
            oWord.Selection.Find.Replacement.Text = temp;
            oWord.Selection.Find.Execute(ref missingObj, ref missingObj, ref missingObj,
                                           ref missingObj, ref missingObj, ref missingObj,
                                           ref missingObj, ref missingObj, ref missingObj,
                                           ref missingObj, ref replaceAll, ref missingObj,
                                           ref missingObj, ref missingObj, ref missingObj);
        }
        bool GetCurrSolution(string designID, string solutionID)
        {
            return false;
        }
        /// <summary>
        /// Stores the inputs for the fill steps. It returns false if any of the four object
        /// arguments is null. usedMediaCount is taken as given, including 0.
        /// </summary>
        public bool Initialize(Person recipient, Person issuer, Lannoria.BillOfMaterial.BOM bom, TopologyNode topology, uint usedMediaCount)
        {
            if (null == recipient)
            {
                return false;
            }
            if (null == issuer)
            {
                return false;
            }
            if (null == bom)
            {
                return false;
            }
            if (null == topology)
            {
                return false;
            }
            this.recipient = recipient;
            this.issuer = issuer;
            this.bom = bom;
            this.topology = topology;
            this.usedMediaCount = usedMediaCount;
            return true;
        }
        /// <summary>
        /// Entry point. On success the document stays open in the visible Word window; it is
        /// neither saved nor closed here. The result of WriteDataIntoTemplate is not checked, so
        /// statusVal reflects only the Initialize and template steps.
        /// </summary>
        public bool GenerateProposal(Person recipient, Person issuer, Lannoria.BillOfMaterial.BOM bom, TopologyNode topology, uint usedMedia)
        {
            bool statusVal;
            statusVal = Initialize(recipient, issuer, bom, topology, usedMedia);
            if (!statusVal)
            {
                return false;
            }
            statusVal = InitializeWordTempalte();
            if(statusVal)
            {
                WriteDataIntoTemplate();
            }
            if (statusVal)
            {
                // A range from 0 to 0 is an empty range at the start of the document. Selecting it
                // leaves the cursor at the top.
                object missingVal = 0;
                object endRange = 0;
                Word.Range wRng = (Word.Range)oWordDoc.Range(ref missingVal, ref endRange);
                wRng.Select();
            }
            return statusVal;
        }
        /// <summary>
        /// The order matters: FillLetterPage fills deviceCountMap, and FillSolutionSummaryInfo
        /// reads it. Moving the summary step earlier would leave the library quantity and data size
        /// empty or zero. Returns true in every path.
        /// </summary>
        bool WriteDataIntoTemplate()
        {
            FillDataInHeaderPage();
            FillLetterPage();
            FillSolutionSummaryInfo();
            WriteBOMTable();
            WriteAccessoriesTable();
            
            return true;
        }
        /// <summary>
        /// Finds the first occurrence of the placeholder and replaces it with an empty string. A
        /// rows-by-columns table is then added at the current selection, which Find moves onto the
        /// match.
        /// </summary>
        Word.Table InsetTable(string tablePlace, int rows, int columns)
        {
            object missingObj = Type.Missing;
            object replaceAll = Word.WdReplace.wdReplaceOne;

            oWord.Selection.Find.ClearFormatting();
            oWord.Selection.Find.Text = tablePlace;
            oWord.Selection.Find.Replacement.ClearFormatting();
            oWord.Selection.Find.Replacement.Text = string.Empty;
            oWord.Selection.Find.Execute(ref missingObj, ref missingObj, ref missingObj,
                                           ref missingObj, ref missingObj, ref missingObj,
                                           ref missingObj, ref missingObj, ref missingObj,
                                           ref missingObj, ref replaceAll, ref missingObj,
                                           ref missingObj, ref missingObj, ref missingObj);
            oWord.Selection.Select();
            Word.Table tb = oWordDoc.Tables.Add(oWord.Selection.Range, rows, columns, ref missingObj, ref missingObj);
            return tb;
        }
        /// <summary>
        /// Writes the three column titles into row 1 by selecting each cell and typing into it. The
        /// table needs at least three columns.
        /// </summary>
        bool FillHeading(Word._Application oWord, Word.Table table)
        {
            table.Rows[1].Cells[1].Select();
            oWord.Selection.TypeText(GlobalDefinition.QUANTITY_HEADER);
            table.Rows[1].Cells[2].Select();
            oWord.Selection.TypeText(GlobalDefinition.PART_NUMBER_HEADER);
            table.Rows[1].Cells[3].Select();
            oWord.Selection.TypeText(GlobalDefinition.DESCRIPTION_HEADER);
            return true;
        }
        /// <summary>
        /// For each item, a new row is inserted before row rowCnt and then filled, so entries
        /// appear in list order from rowNo down. The rows that were already at and below rowNo are
        /// pushed down. For example, a 3-row table filled from row 2 with 2 items ends with 5 rows:
        /// the heading, the 2 items and the 2 original blank rows.
        /// </summary>
        internal bool FillTable(Word._Application oWord, int rowNo, Word.Table table, Lannoria.BillOfMaterial.Collection.BOMTypeMap infoList)
        {
            int rowCnt = rowNo;
            object beforeRow;
            table.Rows[rowCnt].Select();


            foreach (Lannoria.BillOfMaterial.BOM._BOMType inner in infoList)
            {
                beforeRow = table.Rows[rowCnt];
                table.Rows.Add(ref beforeRow);
                table.Rows[rowCnt].Cells[1].Select();
                oWord.Selection.TypeText(inner.Quantity.ToString());
                table.Rows[rowCnt].Cells[2].Select();
                oWord.Selection.TypeText(inner.PartNumber.ToString());
                table.Rows[rowCnt].Cells[3].Select();
                oWord.Selection.TypeText(inner.Description.ToString());
                rowCnt++;
            }
            return true;
        }
        /// <summary>
        /// Replaces the part-number placeholder with a 3 by 3 table, writes its heading and adds
        /// the BOM entries. With an empty BOMList, only the heading and two blank rows remain.
        /// </summary>
        bool WriteBOMTable()
        {
            Word.Table table = InsetTable("<%DAS_PartNo_Qty_Desc_Table_DAS%>", 3, 3);
            FillHeading(oWord, table);
            if (this.bom.BOMList.Count > 0)
            {
                FillTable(oWord, 2, table, this.bom.BOMList);
            }

            return true;
        }
        /// <summary>
        /// Same as WriteBOMTable, but for the accessories placeholder and bom.AccessoriesList.
        /// </summary>
        bool WriteAccessoriesTable()
        {
            Word.Table table = InsetTable("<%DAS_Accessories_PartNo_Qty_Desc_Table_DAS%>", 3, 3);
            FillHeading(oWord, table);
            if (this.bom.AccessoriesList.Count > 0)
            {
                FillTable(oWord, 2, table, this.bom.AccessoriesList);
            }

            return true;
        }
        /// <summary>
        /// Reads deviceCountMap, so it only sees devices once FillLetterPage has run.
        /// </summary>
        bool FillSolutionSummaryInfo()
        {
            string libQuantity = GetLibraryQuantity();
            ReplaceText("<%DAS_Library_Qty_Desc_DAS%>", libQuantity, Word.WdReplace.wdReplaceAll);
            string unitName = string.Empty;
            // The size is cast to float before ToString, which shortens the printed digits. The
            // unit name is appended with no space, for example 8000 followed directly by the unit.
            float dataSize = (float)GetBackupDataSize(ref unitName);
            string backUpDataStr = dataSize.ToString() + unitName;
            ReplaceText("<%DAS_Total_Data_Configured_DAS%>", backUpDataStr, Word.WdReplace.wdReplaceAll);
            return true;
        }
        /// <summary>
        /// Uses only the first entry in deviceCountMap: its accumulated capacity times
        /// usedMediaCount. For example, 800 with 10 media gives 8000. With an empty map it returns
        /// 0 and leaves unitName unchanged.
        /// </summary>
        public double GetBackupDataSize(ref string unitName)
        {
            double dataSize = 0;
            foreach (Lannoria.Report.UnderConstruction.ProposalGenerator.DeviceCount inner in this.deviceCountMap)
            {
                dataSize = inner.capacity;
                unitName = inner.unitName;
                break;
            }
            return dataSize * usedMediaCount;
        }
        bool FillLetterPage()
        {

            // ToString() with no format uses the current culture's general pattern, so the text
            // includes a midnight time part after the date.
            System.DateTime dt = DateTime.Today;
            dt = dt.Date;
            string todayStr = dt.ToString();

            ReplaceText("<%DAS_Date_DAS%>", todayStr, Word.WdReplace.wdReplaceOne);
            // Recipient fields are replaced once each, with wdReplaceOne. Any of these values that
            // is null makes ReplaceText throw.
            string name = GetFullName(recipient.Name);
            ReplaceText("<%DAS_PR_Contact_Name_DAS%>", name, Word.WdReplace.wdReplaceOne);
            ReplaceText("<%DAS_PR_Company_Name_DAS%>", recipient.Company, Word.WdReplace.wdReplaceOne);
            ReplaceText("<%DAS_PR_St_Address_DAS%>", recipient.Address.Street, Word.WdReplace.wdReplaceOne);
            ReplaceText("<%DAS_PR_City_DAS%>", recipient.Address.City, Word.WdReplace.wdReplaceOne);
            ReplaceText("<%DAS_PR_State_DAS%>", recipient.Address.State, Word.WdReplace.wdReplaceOne);
            ReplaceText("<%DAS_PR_Zip_Code_DAS%>", recipient.Address.Zip, Word.WdReplace.wdReplaceOne);
            string vendorNames = GetVendorName();
            
            ReplaceText("<%DAS_Server_Vendor_Names_DAS%>", vendorNames, Word.WdReplace.wdReplaceOne);

            string osNames = GetOperatingSystemNames();
            ReplaceText("<%DAS_Operating_System_Names_DAS%>", osNames, Word.WdReplace.wdReplaceOne);

            // Besides building letterPageString, this call fills deviceCountMap, which later steps
            // use. It returns true in every path.
            bool result = GetTapeDeviceLibNameCapAndDescr();
            if(result)
            {
                ReplaceText("<%DAS_Library_Name_Capacity_Desc_DAS%>", this.letterPageString, Word.WdReplace.wdReplaceOne);
            }
            else
            {
                 ReplaceText("<%DAS_Library_Name_Capacity_Desc_DAS%>", string.Empty, Word.WdReplace.wdReplaceOne);
            }
            
            return true;
        }

        /// <summary>
        /// Collects one manufacturer per distinct ISV product name on computer nodes and joins them
        /// with a leading space each, for example " A B". Two products from the same manufacturer
        /// list it twice. StringDictionary enumerates in hash order, not in insertion order.
        /// </summary>
        public string GetVendorName()
        {
            StringDictionary distinctVendors = new StringDictionary();
            
            if (null == topology.Devices)
                return string.Empty;

            // Only ComputerNode devices are read. computer.ISV is iterated without a null check.
            foreach (Node inner in topology.Devices)
            {
                if (inner is ComputerNode)
                {
                    ComputerNode computer = (ComputerNode)inner;
                    foreach (ISVNode distincInner in computer.ISV)
                    {
                        if (null != distincInner.DeviceDefinition)
                        {
                            string productName = distincInner.DeviceDefinition.ProductType.Name;
                            if (!distinctVendors.ContainsKey(productName))
                            {
                                distinctVendors.Add(productName, distincInner.DeviceDefinition.ProductType.Manufacturer);
                            }
                        }
                    }
                }
            }
            string vendorNames = string.Empty;
            foreach (System.Collections.DictionaryEntry inner in distinctVendors)
            {
                vendorNames = vendorNames + " " + inner.Value;
            }
            return vendorNames;
        }
        
        /// <summary>
        /// Joins one phrase per product with ", ", for example "2 Name, native capacity of 800"
        /// plus the unit. The capacity shown is the accumulated total from InrementDevCount. With
        /// an empty map the result is empty.
        /// </summary>
        public string GetLibraryQuantity()
        {
            string strLibsQty = string.Empty;
            bool bFlag = false;
            foreach (Lannoria.Report.UnderConstruction.ProposalGenerator.DeviceCount inner in this.deviceCountMap)
            {
                if (bFlag)
                    strLibsQty += ", ";
                strLibsQty = strLibsQty + inner.devCnt.ToString() + " " + inner.devName + ", native capacity of " + inner.capacity.ToString() + inner.unitName.ToString();
                bFlag = true;
            }

            return strLibsQty;
        }

        /// <summary>
        /// Walks every node gathered by FillNodeMap through a new BOM. For each storage node that
        /// has a definition and is a tape drive, an autoloader or an automation, it finds the
        /// native media capacity, appends a descriptive sentence to letterPageString and counts the
        /// product in deviceCountMap. Other storage nodes are skipped by continue.
        /// </summary>
        public bool GetTapeDeviceLibNameCapAndDescr()
        {
            string devName = string.Empty, devDescr = string.Empty, unitName = string.Empty, finalUnitName = string.Empty;
            double capacity = 0;
            NodeMap nodeMap = new NodeMap();
            Lannoria.BillOfMaterial.BOM billOfMaterial = new Lannoria.BillOfMaterial.BOM();
            billOfMaterial.FillNodeMap(this.topology, nodeMap);
            
            // <%DAS_Library_Name_Capacity_Desc_DAS%>
            foreach (Node inner in nodeMap)
            {
                if (inner is StorageNode)
                {
                    // Reset for each node, so a unit name from a previous device cannot carry over
                    // if the lookup finds no media.
                    unitName = string.Empty;
                    finalUnitName = string.Empty;
                    StorageNode storageNode = (StorageNode)inner;
                    if (null != storageNode.DeviceDefinition)
                    {
                        devName = storageNode.DeviceDefinition.ProductType.DisplayName;
                        devDescr = storageNode.DeviceDefinition.ProductType.Description;

                        if (storageNode is TapeDriveNode)
                        {
                            // Library name, capacity and description
                            
                            capacity = this.GetTapeDriveNativeCapacity(((TapeDriveNode)storageNode).DeviceDefinition.ProductType.Name, ref unitName);
                            double maxCapacity = this.GetTapeDriveMaxCapacity(storageNode.DeviceDefinition.ProductType.Name, ref finalUnitName);
                            TapeDrive tapeDrive = (TapeDrive)storageNode.DeviceDefinition;
                        }
                        else if (storageNode is AutoLoaderNode)
                        {
                            // For autoloaders and automations, the first drive name in the
                            // product's drive list is looked up. GetTapeDriveNativeCapacity then
                            // maps that drive to its first media's capacity.
                            string loaderProduct = this.GetAutoloaderMedia(((Lannoria.Network.Node.Device.Storage.AutoLoaderNode)(storageNode)).DeviceDefinition.ProductType.Name);
                            capacity = this.GetTapeDriveNativeCapacity(loaderProduct, ref unitName);
                            AutoLoader autoLoader = (AutoLoader)storageNode.DeviceDefinition;
                            uint maxCatridges = autoLoader.MaxCatridges;
                        }
                        else if (storageNode is AutomationNode)
                        {
                            string automationProduct = this.GetAutoMationMedia(((Lannoria.Network.Node.Device.Storage.AutomationNode)(storageNode)).DeviceDefinition.ProductType.Name);
                            capacity = this.GetTapeDriveNativeCapacity(automationProduct, ref unitName);
                            Automation automation = (Automation)storageNode.DeviceDefinition;
                            uint maxBins = automation.Bins.Max;
                            uint bins = automation.RoboticsType.MailShotSupport;
                        }
                        else
                        {
                            continue;
                        }
                        string libName = string.Empty;
                        float fcap = (float)capacity;
                        // The custom format "###.##" keeps at most two decimals and has no forced
                        // digits. 400 prints as "400", 0.5 prints as ".5", and 0 prints as an
                        // empty string, leaving only the unit name.
                        libName = fcap.ToString("###.##") + unitName;
                        // The compressed figure is simply native capacity times 2, for example 400
                        // becomes 800.
                        float native2compCapacity = (float)capacity * 2;
                        string native2CompStr = native2compCapacity.ToString("###.##") + unitName;
                        // Sentences are concatenated directly, with no separator between devices.
                        this.letterPageString += "A " + devName + ", which supports up to " + libName + " native capacity and " + 
                        native2CompStr + " at 2:1 compression and provides centralized, shared storage for your environment.";
                        
                        // deviceCountMap Collection object add if not exist
                        if (this.deviceCountMap.Contains(storageNode.DeviceDefinition.ProductType.Name))
                        {
                            this.InrementDevCount(storageNode.DeviceDefinition.ProductType.Name);
                        }
                        else
                        {
                            // First unit of this product: stored with a count of 1 and a single
                            // unit's native capacity.
                            ProposalGenerator.DeviceCount devCount = new ProposalGenerator.DeviceCount();
                            devCount.ProdName = storageNode.DeviceDefinition.ProductType.Name;
                            devCount.devName = storageNode.DeviceDefinition.ProductType.DisplayName;
                            devCount.devCnt = 1;
                            devCount.capacity = capacity;
                            devCount.unitName = unitName;
                            devCount.desciption = storageNode.DeviceDefinition.ProductType.Description;
                            this.deviceCountMap.Add(devCount);
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Finds the entry by exact product name. It returns false if there is none, but its caller
        /// only calls it after Contains has succeeded.
        /// </summary>
        private bool InrementDevCount(string prodName)
        {
            foreach (ProposalGenerator.DeviceCount inner in this.deviceCountMap)
            {
                if (inner.ProdName.Equals(prodName))
                {
                    inner.devCnt++;
                    // Each repeat adds one unit's capacity. For example, 400 becomes 800 on the
                    // second unit and 1200 on the third.
                    inner.capacity += inner.capacity / (inner.devCnt - 1);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Goes from the automation product to its first drive name, then to that drive's first
        /// media, then to the media capacity. The unit name is discarded.
        /// </summary>
        internal double GetAutomationNativeCapacity(string prodName)
        {
            string mediaName = this.GetAutoMationMedia(prodName);
            string tapeDriveName = this.GetTapeDriveMedia(mediaName);
            string unitName = string.Empty;
            double capacity = this.GetTapeDriveCapacity(tapeDriveName, ref unitName);
            return capacity;
        }
        /// <summary>
        /// Same chain as GetAutomationNativeCapacity, starting from the autoloader's drive list.
        /// </summary>
        internal double GetAutoloaderNativeCapacity(string prodName)
        {
            string mediaName = this.GetAutoloaderMedia(prodName);
            string tapeDriveName = this.GetTapeDriveMedia(mediaName);
            string unitName = string.Empty;
            double capacity = this.GetTapeDriveCapacity(tapeDriveName, ref unitName);
            return capacity;
        }
        /// <summary>
        /// The result is 0 when the drive is not found, has no media, or its media is not in any
        /// media group.
        /// </summary>
        internal double GetTapeDriveNativeCapacity(string prodName, ref string unitName)
        {
            string mediaName = this.GetTapeDriveMedia(prodName);
            double capacity = this.GetTapeDriveCapacity(mediaName, ref unitName);
            return capacity;
        }

        /// <summary>
        /// Returns the first entry of the automation's drive list, or an empty string when the
        /// product is not found. The list must have at least one entry, or indexing throws.
        /// </summary>
        private string GetAutoMationMedia(string prodName)
        {
            Automation auto = (Automation)Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutomation.Query.FindByName(prodName);
            if (auto == null)
                return string.Empty;
            string tapeDriveName = auto.DriveInfo.AutomationType.arrtapeAutomation[0];
            return tapeDriveName;
        }
        /// <summary>
        /// Capacity of one media for the automation's first drive, times the maximum bin count. For
        /// example, 400 with 24 bins gives 9600. Convert.ToInt16 throws OverflowException for
        /// counts above 32767.
        /// </summary>
        public double GetAutomationMaxCapacity(string prodName, ref string unitName)
        {
            Automation auto = (Automation)Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutomation.Query.FindByName(prodName);
            if (auto == null)
                return 0;
            string tapeDriveName = auto.DriveInfo.AutomationType.arrtapeAutomation[0];
            string mediaName = this.GetTapeDriveMedia(tapeDriveName);
            double capacity = this.GetTapeDriveCapacity(mediaName, ref unitName);
            int slots = Convert.ToInt16(auto.Bins.Max);
            return capacity * slots;
        }
        /// <summary>
        /// Returns the first drive name of the autoloader, or an empty string when the product is
        /// not found.
        /// </summary>
        private string GetAutoloaderMedia(string prodName)
        {
            AutoLoader loader = (AutoLoader)Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader.Query.FindByName(prodName);
            if (loader == null)
                return string.Empty;
            string tapeDriveName = loader.Drive.arrtapeAutomation[0];
            return tapeDriveName;
        }
        /// <summary>
        /// One media's capacity times MaxCatridges, for example 400 times 8 is 3200. It is limited
        /// to Int16 in the same way as GetAutomationMaxCapacity.
        /// </summary>
        public double GetAutoloaderMaxCapacity(string prodName, ref string unitName)
        {
            AutoLoader loader = (AutoLoader)Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader.Query.FindByName(prodName);
            if (loader == null)
                return 0;
            string tapeDriveName = loader.Drive.arrtapeAutomation[0];
            string mediaName = this.GetTapeDriveMedia(tapeDriveName);
            double capacity = this.GetTapeDriveCapacity(mediaName, ref unitName);
            int slots = Convert.ToInt16(loader.MaxCatridges);
            return capacity * slots;
        }
        /// <summary>
        /// Media capacity times GettapeDriveMaxCartridge, which returns 2, so 400 gives 800.
        /// </summary>
        internal double GetTapeDriveMaxCapacity(string tapeDriveprodName, ref string unitName)
        {
            string mediaName = this.GetTapeDriveMedia(tapeDriveprodName);
            if (mediaName == null)
                return 0;
            double capacity = this.GetTapeDriveCapacity(mediaName, ref unitName);
            TapeDrive td = (TapeDrive)Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(tapeDriveprodName);
            double maxCartridge = this.GettapeDriveMaxCartridge();
            return maxCartridge * capacity;
        }
        internal int GettapeDriveMaxCartridge()
        {
            return 2;
        }
        /// <summary>
        /// Returns the drive's first supported media name. It returns an empty string when the
        /// drive is unknown or lists no media.
        /// </summary>
        internal string GetTapeDriveMedia(string tapeDriveprodName)
        {
            TapeDrive td = (TapeDrive)Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(tapeDriveprodName);
            if (td != null && td.SupportedMedias.Count > 0)
                return td.SupportedMedias[0];
            else
                return string.Empty;
        }
        /// <summary>
        /// Searches every media group for a media whose ProductName equals selMedia. The break only
        /// leaves the inner loop, so a match in a later group overwrites an earlier one. With no
        /// match it returns 0 and unitName is left as passed in. selMedia must not be null.
        /// </summary>
        public double GetTapeDriveCapacity(string selMedia, ref string unitName)
        {
            double dCapacity = 0;
            DeviceMap mediaGroupMap = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup;
            Multiplier multiplier;
            foreach (MediaGroup inner in mediaGroupMap)
            {
                foreach (MediaDefinition inner1 in inner.arrTapeMedia)
                {
                    if (selMedia.Equals(inner1.ProductName))
                    {
                        // The shared catalogue definition's multiplier is switched to Giga to read
                        // the value and unit in giga terms, then put back. The restore has to
                        // follow the reads, or other users of this definition would see it in giga
                        // units.
                        multiplier = inner1.Capacity.Multiplier;
                        inner1.Capacity.Multiplier = Multiplier.Giga;
                        dCapacity = inner1.Capacity.Value;
                        unitName = inner1.Capacity.Multiplier.Symbol + inner1.Capacity.UnitSymbol;
                        inner1.Capacity.Multiplier = multiplier;
                        break;
                    }
                }
            }
            return dCapacity;
        }

        /// <summary>
        /// Same approach as GetVendorName, using the display names of distinct operating system
        /// products on computer nodes. Each name gets a leading space, and the order follows the
        /// hash.
        /// </summary>
        public string GetOperatingSystemNames()
        {
            StringDictionary distinctOS = new StringDictionary();
            if (null == topology.Devices)
                return string.Empty;

            foreach (Node inner in topology.Devices)
            {
                if (inner is ComputerNode)
                {
                    ComputerNode computer = (ComputerNode)inner;
                    foreach (OSNode innerOS in computer.OS)
                    {
                        if (null != innerOS.DeviceDefinition)
                        {
                            string productName = innerOS.DeviceDefinition.ProductType.Name;
                            if (!distinctOS.ContainsKey(productName))
                            {
                                distinctOS.Add(productName, innerOS.DeviceDefinition.ProductType.DisplayName);
                            }
                        }
                    }
                }
            }
            string osNames = string.Empty;
            foreach (System.Collections.DictionaryEntry inner in distinctOS)
            {
                osNames = osNames + " " + inner.Value;
            }
            return osNames;
        }
        /// <summary>
        /// Fills the cover page with wdReplaceAll, so every copy of these placeholders is replaced.
        /// It runs before FillLetterPage, so the recipient company placeholder has already been
        /// replaced everywhere by the time the letter page asks to replace one occurrence.
        /// </summary>
        bool FillDataInHeaderPage()
        {
            ReplaceText("<%DAS_PR_Company_Name_DAS%>", recipient.Company, Word.WdReplace.wdReplaceAll);
            string name = GetFullName(issuer.Name);
            ReplaceText("<%DAS_PI_Contact_Name_DAS%>", name, Word.WdReplace.wdReplaceAll);
            ReplaceText("<%DAS_PI_Title_DAS%>", issuer.Title, Word.WdReplace.wdReplaceAll);
            ReplaceText("<%DAS_PI_Company_Name_DAS%>", issuer.Company, Word.WdReplace.wdReplaceAll);
            ReplaceText("<%DAS_PI_St_Address_DAS%>", issuer.Address.Street, Word.WdReplace.wdReplaceAll);
            ReplaceText("<%DAS_PI_City_DAS%>", issuer.Address.City, Word.WdReplace.wdReplaceAll);
            ReplaceText("<%DAS_PI_State_DAS%>", issuer.Address.State, Word.WdReplace.wdReplaceAll);
            ReplaceText("<%DAS_PI_Zip_Code_DAS%>", issuer.Address.Zip, Word.WdReplace.wdReplaceAll);
            string phoneNo = GetFullPhoneNumber(issuer.Phone);
            ReplaceText("<%DAS_PI_Phone_No_DAS%>", phoneNo, Word.WdReplace.wdReplaceAll);
            return true;

        }




        /// <summary>
        /// Joins the non-empty parts in order: dial prefix, country code, area code and number with
        /// "-", then the extension after a space. For example "1", "", "555", "0100", "12" gives
        /// "1-555-0100 12". It returns an empty string for a null phone. Each part must be
        /// non-null, since Equals is called on it.
        /// </summary>
        public string GetFullPhoneNumber(Phone phone)
        {
            string phoneNo = string.Empty;
            if (null == phone)
                return phoneNo;
            if (!phone.DialPrefix.Equals(string.Empty))
            {
                phoneNo = phone.DialPrefix;
            }
            if (!phone.CountryCode.Equals(string.Empty))
            {
                if (!phoneNo.Equals(string.Empty))
                {
                    phoneNo += "-";
                }
                phoneNo += phone.CountryCode;
            }

            if (!phone.AreaCode.Equals(string.Empty))
            {
                if (!phoneNo.Equals(string.Empty))
                {
                    phoneNo += "-";
                }
                phoneNo += phone.AreaCode;
            }
            if (!phone.Number.Equals(string.Empty))
            {
                if (!phoneNo.Equals(string.Empty))
                {
                    phoneNo += "-";
                }
                phoneNo += phone.Number;
            }
            if (!phone.Extension.Equals(string.Empty))
            {
                if (!phoneNo.Equals(string.Empty))
                {
                    phoneNo += " ";
                }
                phoneNo += phone.Extension;
            }
            return phoneNo;
        }
        /// <summary>
        /// Joins the non-empty first, middle and last names with single spaces, so that "A", "",
        /// "B" gives "A B". It returns an empty string for a null name. Each part must be non-null.
        /// </summary>
        public string GetFullName(Name inputName)
        {
            if (null == inputName)
                return string.Empty;
            string totalName = string.Empty;
            if (!inputName.First.Equals(string.Empty))
            {
                totalName = inputName.First;
            }
            if (!inputName.Middle.Equals(string.Empty))
            {
                if (!totalName.Equals(string.Empty))
                {
                    totalName += " ";
                }
                totalName += inputName.Middle;
            }
            if (!inputName.Last.Equals(string.Empty))
            {
                if (!totalName.Equals(string.Empty))
                {
                    totalName += " ";
                }
                totalName += inputName.Last;
            }
            return totalName;
        }

    }
}
