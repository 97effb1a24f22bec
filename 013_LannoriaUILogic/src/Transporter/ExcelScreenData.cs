/*
 * Builds the display data for the Excel screen from a bill of materials, a design and a solution,
 * and shows no way to write it back. The caller must set Bom, design and solution before reading
 * any property, since every getter dereferences them. Each getter refills and returns the same
 * UIData instance it owns, so a reference kept from an earlier read shows the contents of the
 * latest read.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.Transporter
{
    [Serializable]
    public class ExcelScreenData : Transporter_
    {
        public UIData bomBOMInfoUiData = new UIData();
        public UIData bomAccessoryInfoUiData = new UIData();
        public UIData excelNodeIDUiData = new UIData();
        public UIData excelParentNodeIDUiData = new UIData();
        /// <summary>
        /// Source of both item lists; datactrBOMInfo and datactrAccessoryInfo read it directly, so
        /// it must be assigned first.
        /// </summary>
        public BillOfMaterial.BOM Bom = null;
        public Project.Design design = null;
        public Project.Solution solution = null;
        public ExcelScreenData()
            : base ()
        {
        }
        #region Property datactrBOMInfo
        /// <summary>
        /// Provide the BOM Information
        /// </summary>
        public UIData datactrBOMInfo
        {
            get
            {
                // The list is cleared before it is refilled, so repeated reads rebuild it instead
                // of adding duplicates.
                bomBOMInfoUiData.format = EnumDataFormat.DF_BOM;
                bomBOMInfoUiData.bomInfoList.Clear();
                BOMInfo pInfo;
                // Only entries of BOMList whose Type is true are copied, so an entry with Type
                // false in this list never appears here.
                foreach (BillOfMaterial.BOM._BOMType item in this.Bom.BOMList)
                {
                    if (item.Type == true)
                    {
                        pInfo = new BOMInfo();
                        pInfo.BOMType = true;
                        pInfo.PartNumber = item.PartNumber;
                        pInfo.Description = item.Description;
                        // Quantity goes through an int cast to fit the BOMInfo field.
                        pInfo.Quantity = (int)item.Quantity;
                        pInfo.Price = item.Price;
                        bomBOMInfoUiData.bomInfoList.Add(pInfo);
                    }
                }
                return bomBOMInfoUiData;
            }
        }
        #endregion

        #region Property datactrAccessoryInfo
        /// <summary>
        /// Provide the Accessory Information
        /// </summary>
        public UIData datactrAccessoryInfo
        {
            get
            {
                // Same rebuild as the BOM list, but it reads AccessoriesList and keeps only
                // entries whose Type is false; each copy is marked BOMType false.
                bomAccessoryInfoUiData.format = EnumDataFormat.DF_BOM;
                bomAccessoryInfoUiData.bomInfoList.Clear();
                BOMInfo pInfo;
                foreach (BillOfMaterial.BOM._BOMType item in this.Bom.AccessoriesList)
                {
                    if (item.Type == false)
                    {
                        pInfo = new BOMInfo();
                        pInfo.BOMType = false;
                        pInfo.PartNumber = item.PartNumber;
                        pInfo.Description = item.Description;
                        pInfo.Quantity = (int)item.Quantity;
                        pInfo.Price = item.Price;
                        bomAccessoryInfoUiData.bomInfoList.Add(pInfo);
                    }
                }
                return bomAccessoryInfoUiData;
            }
        }
        #endregion

        #region Property datactrtxtScreenTitle
        /// <summary>
        /// Handle ScreenTitle
        /// </summary>
        public new UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // For project "P", design "D" and solution "S" the title reads "P: System: D:
                // Solution Sets: S: Excel".
                ScreenTitle.stringData = this.Project.Name + ": System: " + this.design.Name + ": Solution Sets: " + this.solution.Name + ": Excel";
                return ScreenTitle;
            }
        }
        #endregion

        #region Property datactrNodeIDUiData
        /// <summary>
        /// Handle datactrNodeIDUiData
        /// </summary>
        public UIData datactrNodeIDUiData
        {
            get
            {
                excelNodeIDUiData.format = EnumDataFormat.DF_STRING;
                // This screen's node is identified by the solution's GUID, while the parent
                // identifier below uses the design's name rather than a GUID.
                excelNodeIDUiData.stringData = solution.GUID.ToString();
                return excelNodeIDUiData;
            }
        }
        #endregion
        #region Property datactrParentNodeIDUiData
        /// <summary>
        /// Handle datactrParentNodeIDUiData
        /// </summary>
        public UIData datactrParentNodeIDUiData
        {
            get
            {
                excelParentNodeIDUiData.format = EnumDataFormat.DF_STRING;
                excelParentNodeIDUiData.stringData = design.Name;
                return excelParentNodeIDUiData;
            }
        }
        #endregion
    }
}
