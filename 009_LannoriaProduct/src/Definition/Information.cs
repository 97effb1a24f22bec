/*
 * Collects descriptive data about a product: name, description, manufacturer, family, part number
 * and several flags, plus four owned objects for release, bill of material, life cycle and
 * pricing. The owned objects are created with the instance and exposed only through getters, so
 * callers change them in place rather than replace them. Release and LifeCycle are nested here,
 * and inside this class the name Release means the nested type, not the separate top-level Release
 * class.
 */
namespace Lannoria.Product.Definition {
    using System;
    using Lannoria.Product.Collection;

    [Serializable]
    public class Information
    {
        /// <summary>
        /// Name is set to null explicitly; the other strings are also null and the flags false
        /// until assigned.
        /// </summary>
        private string name                                   = null;
        private string description;
        private string manufacturer                              ;
        private string family                                    ;
        private bool   isClusterSupported;
        private bool   mediaPartitionSupported;
        private string partNumber                                ;
        private bool selfMade;
        private bool base_product;

        /// <summary>
        /// Version record whose Previous link lets releases form a chain back to earlier ones.
        /// Unlike the top-level Release, it has no Print.
        /// </summary>
        [Serializable]
        public class Release
        {
            public enum Type
            {
                /// <summary>
                /// Values are explicit: Alpha is 0, Beta 1 and Final 2.
                /// </summary>
                Alpha = 0,
                Beta  = 1,
                Final = 2
            }

            /// <summary>
            /// Until Date is set, it holds the default DateTime, which is DateTime.MinValue.
            /// </summary>
            private DateTime date                 ;
            private Release  previous             ;
            private string   major = null        ;
            private string   minor = null        ;

            public string Major
            {
                get
                {
                    return this.major;
                }
                set
                {
                    this.major = value;
                }
            }

            public string Minor
            {
                get
                {
                    return this.minor;
                }
                set
                {
                    this.minor = value;
                }
            }

            public DateTime Date
            {
                get
                {
                    return this.date;
                }
                set
                {
                    this.date = value;
                }
            }

            public Release Previous
            {
                get
                {
                    return this.previous;
                }
                set
                {
                    this.previous = value;
                }
            }
        };
        
        [Serializable]
        public class LifeCycle
        {
            /// <summary>
            /// Only NONE is numbered; the rest count up from it, so ALPHA is 1 and so on through
            /// UNSUPPORTED at 6.
            /// </summary>
            public enum Stage
            {
                NONE = 0,
                ALPHA,
                BETA,
                SHIPPING,
                END,
                OBSOLETE,
                UNSUPPORTED
            };

            /// <summary>
            /// The marketing weight is a plain integer with no range check.
            /// </summary>
            private int   marketingWeight    ;
            /// <summary>
            /// A new LifeCycle reports NONE until Current is set.
            /// </summary>
            private Stage stage = Stage.NONE          ;

            public int MarketingWeight
            {
                get
                {
                    return this.marketingWeight;
                }
                set
                {
                    this.marketingWeight = value;
                }
            }

            public Stage Current
            {
                get
                {
                    return this.stage;
                }
                set
                {
                    this.stage = value;
                }
            }
        };
        
        private Release        release          = new Release();
        private BOMTypeMap     billOfMaterial   = new BOMTypeMap();
        private LifeCycle      lifeCycle        = new LifeCycle();
        /// <summary>
        /// Pricing starts empty, so Price.get returns -1 for every price type until add has been
        /// called for that type.
        /// </summary>
        private Price pricing = new Price();

        public Information()
        {
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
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

        /// <summary>
        /// Returns the owned release object. A property named Release would clash with the nested
        /// type of that name, and C# does not allow two members with the same name in one class.
        /// </summary>
        public Release Release_
        {
            get
            {
                return this.release;
            }
        }

        /// <summary>
        /// Returns the owned bill-of-material map; there is no setter, so the map can only be
        /// changed in place.
        /// </summary>
        public BOMTypeMap BOMSupported
        {
            get
            {
                return this.billOfMaterial;
            }
        }

        public LifeCycle LifeCycleStage
        {
            get
            {
                return this.lifeCycle;
            }
        }

        public Price Pricing
        {
            get
            {
                return this.pricing;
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

        public bool IsClusterSupported
        {
            get
            {
                return this.isClusterSupported;
            }
            set
            {
                this.isClusterSupported = value;
            }
        }

        public bool MediaPartitionSupported
        {
            get
            {
                return this.mediaPartitionSupported;
            }
            set
            {
                this.mediaPartitionSupported = value;
            }
        }

        public string PartNumber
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

        public bool SelfMade
        {
            get
            {
                return this.selfMade;
            }
            set
            {
                this.selfMade = value;
            }
        }

        /// <summary>
        /// Backed by base_product because base is a C# keyword and cannot be used as a plain field
        /// name.
        /// </summary>
        public bool Base
        {
            get
            {
                return this.base_product;
            }
            set
            {
                this.base_product = value;
            }
        }
    }
}
