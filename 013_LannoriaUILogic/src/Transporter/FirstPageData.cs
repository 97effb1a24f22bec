/*
 * Supplies placeholder data for a start page: four properties all return one shared UIData set to
 * string format, and their setters discard input.
 */
using Lannoria.Product.Query;

using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared;

namespace Lannoria.UILogic.Transporter {
    /// <summary>
    /// Summary description for FirstPageData.
    /// </summary>
    public class FirstPageData : Transporter_ {
        /// <summary>
        /// Shared by all four properties, so stringData set by a button getter is what the text
        /// getters return next: reading datactrbtnOK and then datactrTextName yields the OK
        /// button's text.
        /// </summary>
        public UIData dymmyUiData = new UIData();

        public FirstPageData() {
        }

        #region "Description"
        public UIData datactrTextName {
            get {
                this.dymmyUiData.format = EnumDataFormat.DF_STRING;
                return this.dymmyUiData;

            }
            // Setters are empty here and in the other three properties, so edits on this page are
            // not kept.
            set {

            }
        }

        public UIData datactrTextLocation {
            get {
                this.dymmyUiData.format = EnumDataFormat.DF_STRING;
                return this.dymmyUiData;
            }
            set {

            }
        }

        public UIData datactrbtnOK {
            get {
                this.dymmyUiData.format = EnumDataFormat.DF_STRING;
                this.dymmyUiData.stringData = "OKKKKK";
                return this.dymmyUiData;
            }
            set {
            }
        }

        public UIData datactrbtnCancel {
            get {
                this.dymmyUiData.format = EnumDataFormat.DF_STRING;
                this.dymmyUiData.stringData = "Canelllll";
                return this.dymmyUiData;
            }
            set {
            }
        }

        #endregion
    }

}
