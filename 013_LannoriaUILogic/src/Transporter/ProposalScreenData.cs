/*
 * Adapts two Person records (recipient and issuer), the chosen design and solution, and a
 * ProposalGenerator into UIData objects that proposal screen controls read and write. Each
 * property getter resets its own cached UIData's format, refills its text or item list from the
 * model or the generator, and returns that same cached instance. Each setter passes the incoming
 * UIData to the cached field's Copy and then writes the cached field's stringData back into the
 * matching Person member. The issuer, receiver, design, solution and proposalGenerator fields
 * start out null, and the getters dereference them without checks, so they must be assigned before
 * the screen reads any property. Only the name and contact properties have setters; the title,
 * vendor, system, size and bill-of-material properties are read-only and are rebuilt on every
 * read.
 */
using System;
using System.Linq;
using Lannoria.Report.UnderConstruction;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.BillOfMaterial;

using Lannoria.Common.Profile;
using Lannoria.Project;

namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// Because the class is marked [Serializable], runtime serialization walks every field,
    /// including the Person, Design, Solution and ProposalGenerator references, so those types must
    /// also be serializable whenever an instance is serialized this way.
    /// </summary>
    [Serializable]
    // Proposal Screens transporter class
	public class ProposalScreenData : Transporter_
    {
        #region Public Data Members

        public UIData proposalScreenUiData = new UIData();
        /// <summary>
        /// Each UIData field below caches one screen field. A getter overwrites the field's
        /// contents in place rather than creating a new object, so a control holding a reference
        /// from an earlier read sees the values from the latest read.
        /// </summary>
        public UIData proposalScreenRcpntNameUiData = new UIData();
        public UIData proposalScreenRcpntTitleUiData = new UIData();
        public UIData proposalScreenRcpntCompanyUiData = new UIData();
        public UIData proposalScreenRcpntStreetAddressUiData = new UIData();
        public UIData proposalScreenRcpntCityUiData = new UIData();
        public UIData proposalScreenRcpntStateUiData = new UIData();
        public UIData proposalScreenRcpntZipCodeUiData = new UIData();
        public UIData proposalScreenRcpntPhoneNumUiData = new UIData();
        public UIData proposalScreenIssuerNameUiData = new UIData();
        public UIData proposalScreenIssuerTitleUiData = new UIData();
        public UIData proposalScreenIssuerCompanyUiData = new UIData();
        public UIData proposalScreenIssuerStreetAddressUiData = new UIData();
        public UIData proposalScreenIssuerCityUiData = new UIData();
        public UIData proposalScreenIssuerStateUiData = new UIData();
        public UIData proposalScreenIssuerZipCodeUiData = new UIData();
        public UIData proposalScreenIssuerPhoneNumUiData = new UIData();

        /// <summary>
        /// The setters write into these Person objects in place, so any other holder of the same
        /// Person sees the screen's edits straight away, with no separate save step in this class.
        /// </summary>
        public Person issuer = null;
        public Person receiver = null;

        /// <summary>
        /// The screen title and both bill-of-material lists read from these fields, so the screen
        /// title needs design and solution, and the two lists need solution, to be set before those
        /// properties are read.
        /// </summary>
        public Design design = null;
        public Solution solution = null;

        /// <summary>
        /// These fields back read-only properties whose text comes from proposalGenerator, and that
        /// text is requested again on every read.
        /// </summary>
        public UIData proposalScreenVendorNameUiData = new UIData();
        public UIData proposalScreenOSNamesUiData = new UIData();
        public UIData proposalScreenLibNameCapacityUiData = new UIData();
        public UIData proposalScreenLibQtyDescUiData = new UIData();
        public UIData proposalScreenTotalGBConfiguredUiData = new UIData();
        public UIData proposalScreenBOMInfoUiData = new UIData();
        public UIData proposalScreenAccessoriesInfoUiData = new UIData();

        /// <summary>
        /// The name and phone getters use the generator to format display text, and the vendor,
        /// operating system, library and size properties use it to supply their text.
        /// </summary>
        public ProposalGenerator proposalGenerator = null;
        #endregion

        #region Public Properties

        //Receipient Name
        public UIData datactrtxtRecipientName
        {
            get
            {
                // The format is set on every read, so whatever format an earlier call to the
                // setter's Copy left behind is replaced with the string format.
                proposalScreenRcpntNameUiData.format = EnumDataFormat.DF_STRING;

                // Only Name is checked for null here, and receiver itself must already be non-null
                // for this check to run.
                if (null != receiver.Name)
                {
                    // Assign the full name with first, middle initial and last names
                    proposalScreenRcpntNameUiData.stringData = proposalGenerator.GetFullName(receiver.Name);
                }
                else
                {
                    proposalScreenRcpntNameUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntNameUiData;
            }

            set
            {
                proposalScreenRcpntNameUiData.Copy(value);

                // Null or empty input leaves the stored name unchanged. If the box for "Ann B
                // Cole" is cleared, the next read rebuilds the text from the untouched Name and
                // shows that name again, although the cached UIData holds the empty text until
                // that read.
                if ((null != proposalScreenRcpntNameUiData.stringData) &&
                    (string.Empty != proposalScreenRcpntNameUiData.stringData))
                {
                    // The box shows the full name, so the whole edited text goes into First and the
                    // middle and last names are cleared; the getter then shows the text as typed.
                    receiver.Name.First = proposalScreenRcpntNameUiData.stringData;
                    // The setter uses receiver.Name without the null check that the getter
                    // applies, so Name must already exist before an edit is written.
                    receiver.Name.Middle = string.Empty;
                    receiver.Name.Last = string.Empty;
                }
            }
        }

        //Receipient Title
        public UIData datactrtxtRecipientTitle
        {
            get
            {
                proposalScreenRcpntTitleUiData.format = EnumDataFormat.DF_STRING;

                // For strings, != compares values, so a null Title passes this test and stringData
                // becomes null rather than empty. An empty Title gives empty text through either
                // branch.
                if (string.Empty != receiver.Title)
                {
                    proposalScreenRcpntTitleUiData.stringData = receiver.Title;
                }
                else
                {
                    proposalScreenRcpntTitleUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntTitleUiData;
            }

            set
            {
                proposalScreenRcpntTitleUiData.Copy(value);
                // Any text is stored, including empty or null, so clearing this box clears the
                // recipient's title. Only the name setter skips empty input.
                receiver.Title = proposalScreenRcpntTitleUiData.stringData;
            }
        }

        //Receipient Company Name
        public UIData datactrtxtRecipientCompanyName
        {
            get
            {
                proposalScreenRcpntCompanyUiData.format = EnumDataFormat.DF_STRING;

                // The same value comparison applies here: a null Company is passed through as
                // null, and an empty one shows as empty.
                if (string.Empty != receiver.Company)
                {
                    proposalScreenRcpntCompanyUiData.stringData = receiver.Company;
                }
                else
                {
                    proposalScreenRcpntCompanyUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntCompanyUiData;
            }

            set
            {
                proposalScreenRcpntCompanyUiData.Copy(value);
                receiver.Company = proposalScreenRcpntCompanyUiData.stringData;
            }
        }

        //Receipient Street Address
        public UIData datactrtxtRecipientStreetAddress
        {
            get
            {
                proposalScreenRcpntStreetAddressUiData.format = EnumDataFormat.DF_STRING;

                // receiver.Address must be non-null for this property and for the city, state and
                // zip properties below, because each one reads through it directly.
                if (string.Empty != receiver.Address.Street)
                {
                    proposalScreenRcpntStreetAddressUiData.stringData = receiver.Address.Street;
                }
                else
                {
                    proposalScreenRcpntStreetAddressUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntStreetAddressUiData;
            }

            set
            {
                proposalScreenRcpntStreetAddressUiData.Copy(value);
                // Address fields are written one at a time as each box is edited, so the address
                // can hold a mix of old and new parts between edits.
                receiver.Address.Street = proposalScreenRcpntStreetAddressUiData.stringData;
            }
        }

        //Receipient City
        public UIData datactrtxtRecipientCity
        {
            get
            {
                proposalScreenRcpntCityUiData.format = EnumDataFormat.DF_STRING;

                if (string.Empty != receiver.Address.City)
                {
                    proposalScreenRcpntCityUiData.stringData = receiver.Address.City;
                }
                else
                {
                    proposalScreenRcpntCityUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntCityUiData;
            }

            set
            {
                proposalScreenRcpntCityUiData.Copy(value);
                receiver.Address.City = proposalScreenRcpntCityUiData.stringData;
            }
        }

        //Receipient State
        public UIData datactrtxtRecipientState
        {
            get
            {
                proposalScreenRcpntStateUiData.format = EnumDataFormat.DF_STRING;

                if (string.Empty != receiver.Address.State)
                {
                    proposalScreenRcpntStateUiData.stringData = receiver.Address.State;
                }
                else
                {
                    proposalScreenRcpntStateUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntStateUiData;
            }

            set
            {
                proposalScreenRcpntStateUiData.Copy(value);
                receiver.Address.State = proposalScreenRcpntStateUiData.stringData;
            }
        }

        //Receipient Zip Code
        public UIData datactrtxtRecipientZipCode
        {
            get
            {
                proposalScreenRcpntZipCodeUiData.format = EnumDataFormat.DF_STRING;

                if (string.Empty != receiver.Address.Zip)
                {
                    proposalScreenRcpntZipCodeUiData.stringData = receiver.Address.Zip;
                }
                else
                {
                    proposalScreenRcpntZipCodeUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntZipCodeUiData;
            }

            set
            {
                proposalScreenRcpntZipCodeUiData.Copy(value);
                receiver.Address.Zip = proposalScreenRcpntZipCodeUiData.stringData;
            }
        }

        //Receipient Phone Number
        public UIData datactrtxtRecipientPhoneNum
        {
            get
            {
                proposalScreenRcpntPhoneNumUiData.format = EnumDataFormat.DF_STRING;

                // The getter formats the whole Phone object through GetFullPhoneNumber, but the
                // setter stores edited text in Number alone. The text read back can therefore
                // differ from what was typed, depending on what else the Phone holds.
                if (null != receiver.Phone)
                {
                    proposalScreenRcpntPhoneNumUiData.stringData = proposalGenerator.GetFullPhoneNumber(receiver.Phone);
                }
                else
                {
                    proposalScreenRcpntPhoneNumUiData.stringData = string.Empty;
                }

                return proposalScreenRcpntPhoneNumUiData;
            }

            set
            {
                proposalScreenRcpntPhoneNumUiData.Copy(value);
                // This line dereferences Phone, so unlike the getter, which shows empty text when
                // Phone is null, the setter needs a Phone object to be present.
                receiver.Phone.Number = proposalScreenRcpntPhoneNumUiData.stringData;
            }
        }

        //Issuer Name
        public UIData datactrtxtIssuerName
        {
            get
            {
                proposalScreenIssuerNameUiData.format = EnumDataFormat.DF_STRING;

                // This mirrors the recipient name getter: a null Name shows as empty text, but
                // issuer itself must already be non-null.
                if (null != issuer.Name)
                {
                    // Assign the full name with first, middle initial and last names
                    proposalScreenIssuerNameUiData.stringData = proposalGenerator.GetFullName(issuer.Name);
                }
                else
                {
                    proposalScreenIssuerNameUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerNameUiData;
            }

            set
            {
                proposalScreenIssuerNameUiData.Copy(value);
                // Unlike the recipient name, empty or null input is written too, which clears the
                // issuer's name. As for the recipient, the full name goes into First alone.
                issuer.Name.First = proposalScreenIssuerNameUiData.stringData;
                issuer.Name.Middle = string.Empty;
                issuer.Name.Last = string.Empty;
            }
        }

        //Issuer Title
        public UIData datactrtxtIssuerTitle
        {
            get
            {
                proposalScreenIssuerTitleUiData.format = EnumDataFormat.DF_STRING;

                // A null Title passes this value comparison and is shown as null, the same as for
                // the recipient title.
                if (string.Empty != issuer.Title)
                {
                    proposalScreenIssuerTitleUiData.stringData = issuer.Title;
                }
                else
                {
                    proposalScreenIssuerTitleUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerTitleUiData;
            }

            set
            {
                proposalScreenIssuerTitleUiData.Copy(value);
                // Any text is stored, including empty or null, so clearing the box clears the
                // issuer's title.
                issuer.Title = proposalScreenIssuerTitleUiData.stringData;
            }
        }

        //Issuer Company Name
        public UIData datactrtxtIssuerCompanyName
        {
            get
            {
                proposalScreenIssuerCompanyUiData.format = EnumDataFormat.DF_STRING;

                if (string.Empty != issuer.Company)
                {
                    proposalScreenIssuerCompanyUiData.stringData = issuer.Company;
                }
                else
                {
                    proposalScreenIssuerCompanyUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerCompanyUiData;
            }

            set
            {
                proposalScreenIssuerCompanyUiData.Copy(value);
                issuer.Company = proposalScreenIssuerCompanyUiData.stringData;
            }
        }

        //Issuer Street Address
        public UIData datactrtxtIssuerStreetAddress
        {
            get
            {
                proposalScreenIssuerStreetAddressUiData.format = EnumDataFormat.DF_STRING;

                // issuer.Address must be non-null for this property and for the issuer city, state
                // and zip properties.
                if (string.Empty != issuer.Address.Street)
                {
                    proposalScreenIssuerStreetAddressUiData.stringData = issuer.Address.Street;
                }
                else
                {
                    proposalScreenIssuerStreetAddressUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerStreetAddressUiData;
            }

            set
            {
                proposalScreenIssuerStreetAddressUiData.Copy(value);
                issuer.Address.Street = proposalScreenIssuerStreetAddressUiData.stringData;
            }
        }

        //Issuer City
        public UIData datactrtxtIssuerCity
        {
            get
            {
                proposalScreenIssuerCityUiData.format = EnumDataFormat.DF_STRING;

                if (string.Empty != issuer.Address.City)
                {
                    proposalScreenIssuerCityUiData.stringData = issuer.Address.City;
                }
                else
                {
                    proposalScreenIssuerCityUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerCityUiData;
            }

            set
            {
                proposalScreenIssuerCityUiData.Copy(value);
                issuer.Address.City = proposalScreenIssuerCityUiData.stringData;
            }
        }

        //Issuer State
        public UIData datactrtxtIssuerState
        {
            get
            {
                proposalScreenIssuerStateUiData.format = EnumDataFormat.DF_STRING;

                if (string.Empty != issuer.Address.State)
                {
                    proposalScreenIssuerStateUiData.stringData = issuer.Address.State;
                }
                else
                {
                    proposalScreenIssuerStateUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerStateUiData;
            }

            set
            {
                proposalScreenIssuerStateUiData.Copy(value);
                issuer.Address.State = proposalScreenIssuerStateUiData.stringData;
            }
        }

        //Issuer Zip Code
        public UIData datactrtxtIssuerZipCode
        {
            get
            {
                proposalScreenIssuerZipCodeUiData.format = EnumDataFormat.DF_STRING;

                if (string.Empty != issuer.Address.Zip)
                {
                    proposalScreenIssuerZipCodeUiData.stringData = issuer.Address.Zip;
                }
                else
                {
                    proposalScreenIssuerZipCodeUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerZipCodeUiData;
            }

            set
            {
                proposalScreenIssuerZipCodeUiData.Copy(value);
                issuer.Address.Zip = proposalScreenIssuerZipCodeUiData.stringData;
            }
        }

        //Issuer Phone Number
        public UIData datactrtxtIssuerPhoneNum
        {
            get
            {
                proposalScreenIssuerPhoneNumUiData.format = EnumDataFormat.DF_STRING;

                // As with the recipient, the getter formats the whole Phone, while the setter
                // below stores only Number and needs Phone to be non-null.
                if (null != issuer.Phone)
                {
                    proposalScreenIssuerPhoneNumUiData.stringData = proposalGenerator.GetFullPhoneNumber(issuer.Phone);
                }
                else
                {
                    proposalScreenIssuerPhoneNumUiData.stringData = string.Empty;
                }

                return proposalScreenIssuerPhoneNumUiData;
            }

            set
            {
                proposalScreenIssuerPhoneNumUiData.Copy(value);
                issuer.Phone.Number = proposalScreenIssuerPhoneNumUiData.stringData;
            }
        }

        //Screen Title
        public UIData datactrtxtScreenTitle
        {
            get
            {
                // ScreenTitle is reused and overwritten on each read, and Project, design and
                // solution must all be non-null before this property is read.
                ScreenTitle.format = EnumDataFormat.DF_STRING;

                // format: "ProjectName : System: SystemName : Solution Sets: SolutionName : Proposal"
                ScreenTitle.stringData = this.Project.Name + ": System: " +
                                             design.Name + ": Solution Sets: " +
                                             solution.Name + ": Proposal";


                // Example: with project "Alpha", design "Main" and solution "Set1", the string
                // built above is "Alpha: System: Main: Solution Sets: Set1: Proposal". No space is
                // added before each colon.
                return ScreenTitle;
            }
        }

        //Vendor Name
        public UIData datactrtxtVendorName
        {
            get
            {
                this.proposalScreenVendorNameUiData.format = EnumDataFormat.DF_STRING;

                // There is no setter, so the screen cannot change the vendor text, and each read
                // asks the generator again.
                this.proposalScreenVendorNameUiData.stringData = this.proposalGenerator.GetVendorName();

                return this.proposalScreenVendorNameUiData;
            }
        }

        //OSD Name(s)
        public UIData datactrtxtOperatingSystem
        {
            get
            {
                this.proposalScreenOSNamesUiData.format = EnumDataFormat.DF_STRING;

                // The operating system text is recomputed by the generator on every read and
                // cannot be edited from the screen.
                this.proposalScreenOSNamesUiData.stringData = this.proposalGenerator.GetOperatingSystemNames();

                return this.proposalScreenOSNamesUiData;
            }
        }

        //From-Letter Form and Page Form To
        public UIData datactrtxtLibNameCapacity
        {
            get
            {
                this.proposalScreenLibNameCapacityUiData.format = EnumDataFormat.DF_STRING;

                // LetterPageString is read as a property instead of being requested through a
                // method call like the neighbouring values, but it is still read again on each
                // access.
                this.proposalScreenLibNameCapacityUiData.stringData = this.proposalGenerator.LetterPageString;

                return this.proposalScreenLibNameCapacityUiData;
            }
        }

        //Library Quantity Description
        public UIData datactrtxtLibQtyDesc
        {
            get
            {
                this.proposalScreenLibQtyDescUiData.format = EnumDataFormat.DF_STRING;

                // Like the other generator-backed fields, this text is refreshed on each read and
                // is not cached between reads.
                this.proposalScreenLibQtyDescUiData.stringData = this.proposalGenerator.GetLibraryQuantity();

                return this.proposalScreenLibQtyDescUiData;
            }
        }

        //Total Configured GB Size
        public UIData datactrtxtTotalGBConfigured
        {
            get
            {
                this.proposalScreenTotalGBConfiguredUiData.format = EnumDataFormat.DF_STRING;
                string sizeSuffix = string.Empty;
                // sizeSuffix starts empty and is passed by ref, so GetBackupDataSize can return a
                // unit suffix alongside the number. The float cast keeps only about seven
                // significant digits of the size.
                float configDBSize = (float)this.proposalGenerator.GetBackupDataSize(ref sizeSuffix);
                // The suffix is appended with no separator, and float.ToString uses the current
                // culture. A size of 2.5 with suffix "GB" therefore shows as "2.5GB" in one
                // culture and as "2,5GB" in a culture that uses a comma decimal separator.
                string totalConfigDBSize = configDBSize.ToString() + sizeSuffix;

                this.proposalScreenTotalGBConfiguredUiData.stringData = totalConfigDBSize;

                return this.proposalScreenTotalGBConfiguredUiData;
            }
        }

        //BOM Info
        public UIData datactrtxtBOMInfo
        {
            get
            {
                this.proposalScreenBOMInfoUiData.format = EnumDataFormat.DF_BOM;

                // The item list is reused across reads, so it is cleared first; otherwise every
                // read would append another full copy of the items.
                this.proposalScreenBOMInfoUiData.bomInfoList.Clear();

                // get BOM info
                foreach (BOM._BOMType bom in this.solution.BillOfMaterial.BOMList)
                {
                    // Only BOMList entries whose Type is true become rows; entries with Type false
                    // are skipped here and are not picked up from this list anywhere else.
                    if (bom.Type == true)
                    {
                        BOMInfo bomInfo = new BOMInfo();
                        bomInfo.BOMType = true;
                        bomInfo.PartNumber = bom.PartNumber;
                        bomInfo.Description = bom.Description;
                        // The int cast drops any fractional part, so a quantity of 2.9 would show
                        // as 2.
                        bomInfo.Quantity = (int)bom.Quantity;
                        bomInfo.Price = bom.Price;

                        this.proposalScreenBOMInfoUiData.bomInfoList.Add(bomInfo);
                    }
                }
                return this.proposalScreenBOMInfoUiData;
            }
        }

        //Accessories Info
        public UIData datactrtxtAccessoriesInfo
        {
            get
            {
                // This uses the same DF_BOM format as the main bill of materials, and the two
                // tables differ only in their source list and in the Type value they keep.
                this.proposalScreenAccessoriesInfoUiData.format = EnumDataFormat.DF_BOM;

                this.proposalScreenAccessoriesInfoUiData.bomInfoList.Clear();

                // Get BOM Accessories info
                foreach (BOM._BOMType acc in this.solution.BillOfMaterial.AccessoriesList)
                {
                    // Only AccessoriesList entries whose Type is false are kept, so an entry
                    // marked true in this list appears in neither table.
                    if (acc.Type == false)
                    {
                        BOMInfo accInfo =  new BOMInfo();
                        // BOMType false marks these rows as accessories, matching the value the
                        // filter above selects.
                        accInfo.BOMType = false;
                        accInfo.PartNumber = acc.PartNumber;
                        accInfo.Description = acc.Description;
                        // As in the main list, the int cast truncates any fractional quantity
                        // toward zero.
                        accInfo.Quantity = (int)acc.Quantity;
                        accInfo.Price = acc.Price;

                        this.proposalScreenAccessoriesInfoUiData.bomInfoList.Add(accInfo);
                    }

                }
                // The list was cleared and rebuilt during this read, so the returned UIData
                // reflects the solution's current accessories.
                return this.proposalScreenAccessoriesInfoUiData;
            }
        }

        #endregion
    }
}
