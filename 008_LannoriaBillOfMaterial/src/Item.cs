/*
 * Represents one bill-of-material line holding a primary product, the product actually chosen, a
 * quantity and a map of alternates. The constructor sets the chosen product to the primary, so a
 * new item starts with no substitution.
 */
using System;
using Lannoria.BillOfMaterial.Collection;

namespace Lannoria.BillOfMaterial
{
    [Serializable]
    public class Item
    {
        private ProductInfo chosenProduct;
        public ProductInfo ChosenProduct {

            get { return this.chosenProduct; }
            set { this.chosenProduct = value; }
        }

        /// <summary>
        /// This defaults to 0, so TotalPrice is 0 until Quantity is set.
        /// </summary>
        private int quantity;
        public int Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }

        public float TotalPrice
        {
            // For example, a unit price of 12.5 and a quantity of 4 give 50; a null chosen product
            // throws NullReferenceException.
            get { return this.chosenProduct.UnitPrice * this.Quantity; }
        }

        private ProductInfo primaryProduct;
        public ProductInfo PrimaryProduct
        {
            get
            {
                return this.primaryProduct;
            }
            set
            {
                this.primaryProduct = value;
            }
        }

        /// <summary>
        /// The map is created eagerly and has no setter, so callers add alternates to it rather
        /// than replacing it.
        /// </summary>
        private ProductInfoMap alternateProductMap = new ProductInfoMap();
        public ProductInfoMap AlternateProduct
        {
            get
            {
                return this.alternateProductMap;
            }
        }

        public Item(ProductInfo primaryProduct )
        {
            this.primaryProduct = primaryProduct;
            this.chosenProduct = primaryProduct;

        }
    }
}
