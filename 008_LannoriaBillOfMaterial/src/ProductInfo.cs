/*
 * Holds the device, unit price and suitability factor that describe one product option; Item reads
 * UnitPrice from it to compute line totals.
 */
using Lannoria.Product.Definition;

namespace Lannoria.BillOfMaterial
{
    /// <summary>
    /// Item is serializable and holds ProductInfo fields, and binary serialization requires every
    /// referenced type to be marked as well.
    /// </summary>
    [System.Serializable]
    public class ProductInfo
    {
        Device device;
        public Device Device
        {
            get
            {
                return this.device;
            }
            set
            {
                this.device = value;
            }
        }
   
        /// <summary>
        /// Item.TotalPrice multiplies this per-unit amount by the line quantity.
        /// </summary>
        float unitPrice;
        public float UnitPrice
        {
            get
            {
                return this.unitPrice;
            }
            set
            {
                this.unitPrice = value;
            }
        }

        public string Model
        {
            get 
            {
                return null;
            }
        }

        public string Name
        {
            get
            {
                return null;
            }
        }

        float suitabilityFactor;
        public float SuitabilityFactor
        {
            get
            {
                return this.suitabilityFactor;
            }
            set
            {
                this.suitabilityFactor = value;
            }
        }

        public ProductInfo(Lannoria.Product.Definition.Device device, int quantity, float unitPrice)
        {
            

        }

    }

}
