/*
 * Describes a product: identity strings, release numbers, a life-cycle stage, the HpMake flag, one
 * current part number, a list of part numbers, a bill-of-material list and a list of topology
 * names. String fields start empty, the single PartNumber starts null, and the three lists are
 * created with the instance. Equals compares the descriptive fields, and Print writes them
 * followed by each listed part number.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Collections.Specialized;
	using System.Diagnostics;
	using Lannoria;
	using Lannoria.Product;
	using Lannoria.Product.Collection;

    [Serializable]
    public class ProductType
    {
        /// <summary>
        /// The member names are lowercase, and ProductLifeCycle matches incoming text against these
        /// exact names, so renaming a member changes which strings are accepted.
        /// </summary>
        public enum EnumProductLifeCycle
        {
            alpha,
            beta,
            shipping,
            endoflife,
            obsolete,
            notsupported
        }

        /// <summary>
        /// No initializer, so PartNumber is null until assigned; it is separate from the
        /// arrPartNumber list.
        /// </summary>
        private PartNumber          partNumber ;
        private bool                hpMake;
        private string              pType           = string.Empty;
        private string              productName     = string.Empty;
        private string              description     = string.Empty;
        private string              displayName     = string.Empty;
        private string              family          = string.Empty;
        private string              manufacturer    = string.Empty;
        private string              majorRelease    = string.Empty;
        private string              minorRelease    = string.Empty;
		/// <summary>
		/// The part-number, bill-of-material and topology lists are public fields; only
		/// billOfMaterial also has a read-only property.
		/// </summary>
		public  PartNumberCollection arrPartNumber  = new PartNumberCollection();
		/// <summary>
		/// A new product reports notsupported until a recognized stage name is set.
		/// </summary>
		private EnumProductLifeCycle productLifeCycle = EnumProductLifeCycle.notsupported;
        public BOMTypeCollection      billOfMaterial = new BOMTypeCollection();
        public StringCollection topology = new StringCollection();

        public ProductType()
        {
            
        }

        public string Ptype
        {
            get
            {
                return this.pType;
            }
            set
            {
                this.pType = value;
            }
        }

        public string Name
        {
            get
            {
                return this.productName;
            }
            set
            {
                this.productName = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
            set
            {
                this.displayName = value;
            }
        }

        public string Family
        {
            get
            {
                return this.family;
            }
            set
            {
                this.family = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return this.manufacturer;
            }
            set
            {
                this.manufacturer = value;
            }
        }

        public string MajorRelease
        {
            get
            {
                return this.majorRelease;
            }
            set
            {
                this.majorRelease = value;
            }
        }

        public string MinorRelease
        {
            get
            {
                return this.minorRelease;
            }
            set
            {
                this.minorRelease = value;
            }
        }

        public PartNumber PartNumber
        {
            get
            {
                return this.partNumber;
            }
            set
            {
                this.partNumber = value;
            }
        }

		/// <summary>
		/// Exposes the stage as text; the getter returns the enum member name, such as "shipping".
		/// </summary>
		public string ProductLifeCycle
		{
			get
			{
				return this.productLifeCycle.ToString();
			}
			set
			{
				// Each branch compares against a member name with ordinal, case-sensitive
				// equality. Text that matches none of them, such as "Shipping", "end of life" or
				// null, falls through and leaves the current stage unchanged. For example, setting
				// "beta" and then "BETA" leaves the stage at beta.
				if(EnumProductLifeCycle.alpha.ToString() == value)
					this.productLifeCycle = EnumProductLifeCycle.alpha;
				else if(EnumProductLifeCycle.beta.ToString() == value)
					this.productLifeCycle = EnumProductLifeCycle.beta;
				else if(EnumProductLifeCycle.endoflife.ToString() == value)
					this.productLifeCycle = EnumProductLifeCycle.endoflife;
				else if(EnumProductLifeCycle.notsupported.ToString() == value)
					this.productLifeCycle = EnumProductLifeCycle.notsupported;
				else if(EnumProductLifeCycle.obsolete.ToString() == value)
					this.productLifeCycle = EnumProductLifeCycle.obsolete;
				else if(EnumProductLifeCycle.shipping.ToString() == value)
					this.productLifeCycle = EnumProductLifeCycle.shipping;
			}
        }

        public bool HpMake
        {
            get
            {
                return this.hpMake;
            }
            set
            {
                this.hpMake = value;
            }
        }

        public BOMTypeCollection BOMSupported
        {
            get
            {
                return this.billOfMaterial;
            }
        }

		public override bool Equals(object obj)
		{
			// Requires the same runtime type, so a subclass instance never compares equal to a
			// ProductType.
			if (obj.GetType().Equals(this.GetType()))
			{
				ProductType that = (ProductType) obj;
				// Compares name, description, display name, family, manufacturer, both release
				// strings, life-cycle stage, HpMake and the bill-of-material list. Ptype, the
				// single part number, the part-number list and the topology list play no part.
				if ((that.Name == this.Name) &&
					(that.description == this.description) &&
					(that.displayName == this.displayName) &&
					(that.family == this.family) &&
					(that.manufacturer == this.manufacturer) &&
					(that.majorRelease == this.majorRelease) &&
					(that.minorRelease == this.minorRelease) &&
					(that.productLifeCycle == this.productLifeCycle) &&
					(that.hpMake == this.hpMake) &&
					(that.billOfMaterial == this.billOfMaterial) )
				{
					return true;
				}
			}

			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public void Print()
		{
			Trace.Write("Class ProductType Start*****", string.Empty);
			Trace.Write(this.productName, "Product Name");
			Trace.Write(this.description, "Description");
			Trace.Write(this.displayName, "Display Name");
			Trace.Write(this.family, "Family");
			Trace.Write(this.manufacturer, "Manufacturer");
			Trace.Write(this.majorRelease, "Major Release");
			Trace.Write(this.minorRelease, "Minor Release");
			// Each listed part number prints its full nested block; the single PartNumber property
			// is not printed.
			for(int i=0;i<this.arrPartNumber.Count;i++)
			{
				arrPartNumber[i].Print();
			}
			Trace.Write(this.productLifeCycle.ToString(), "Product Life Cycle");
			Trace.Write(this.hpMake.ToString(), "Hp Make");
            for (int i = 0; i < this.topology.Count; i++)
            {
                // Here the label "Topology" is the message, and each topology entry is passed as
                // the category.
                Trace.Write("Topology", this.topology[i]);
            }
            Trace.Write("Class ProductType End*****", string.Empty);
		}
	}
}
