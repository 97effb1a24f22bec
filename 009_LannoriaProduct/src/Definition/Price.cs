namespace Lannoria.Product.Definition
{
    using System;
    using System.Collections;


    /// <summary>
    /// Maps each price type to one float price.
    /// </summary>
    [Serializable]
    public class Price
    {
        public enum Type
        {
            US1 = 0,
            UnitList =1,
            US1Extended =2,
            UnitListExtended = 3,
            /// <summary>
            /// Marks a product with no price information.
            /// </summary>
            NotRequired = 4 //No price information
        }


        //Hashtable to store a mapping from the price type to the actual value 
        Hashtable price_list = new Hashtable();
            
    	/// <summary>
        /// Add to the pricelist
        /// </summary>
        public void add(float price, Type type)    
        {
            // Hashtable.Add throws if the type already has a price; call remove first to replace
            // one.
            price_list.Add(type, price);
        }
    	
    	/// <summary>
        /// get the pricelist
        /// </summary>
        public float get(Type type)
        {
            // A missing type returns -1, so a stored price of -1 cannot be told apart from a
            // missing one.
            if(price_list.ContainsKey(type))
                return (float)price_list[type];
            else
                return -1;
        }

        public void remove(Type type)
        {
            price_list.Remove(type);
        }

    }
}
