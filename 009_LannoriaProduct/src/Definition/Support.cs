/*
 * Describes a support statement: who established it, as an Identifier value, and a list of limits.
 * Each limit pairs one measured quantity (a length, a count or a mass) with a comment.
 * LimitCollection is a typed wrapper over CollectionBase. Print writes the establishing party and
 * then every limit in list order.
 */
namespace Lannoria.Product.Definition {
    using System;
    using System.Collections;
    using Lannoria.Common.Quantity;

    [Serializable]
    public class Support
    {
        public enum Identifier {
			/// <summary>
			/// IXVEVO is zero, so a new Support reports IXVEVO until EstablishedBy is set.
			/// </summary>
			IXVEVO = 0, Veritas, CA, Legato, DataProtector
		};

		/// <summary>
		/// Distinct from the top-level Limit class; inside Support, the name Limit refers to this
		/// nested type.
		/// </summary>
		[Serializable]
        public class Limit
        {
            /// <summary>
            /// Every constructor stores its quantity here as Base, so Print works the same
            /// whichever kind was supplied.
            /// </summary>
            private Base     measure    ;
            private string comment;

            public string Comment
            {
                get
                {
                    return this.comment;
                }
                set
                {
                    this.comment = value;
                }
            }

            /// <summary>
            /// There is no parameterless constructor, so a limit can be built only from one of the
            /// three quantity kinds plus a comment.
            /// </summary>
            public Limit(
                Lannoria.Common.Quantity.Length length,
                string comment)
            {
                this.measure    = length;
                this.comment    = comment;
            }

            public Limit(
                Lannoria.Common.Quantity.Count count,
                string comment)
            {
                this.measure    = count;
                this.comment    = comment;
            }

            public Limit(
                Lannoria.Common.Quantity.Mass mass,
                string comment)
            {
                this.measure    = mass;
                this.comment    = comment;
            }

			public void Print()
			{
				System.Diagnostics.Trace.Write("Class Support-Limit Start*****", string.Empty);
				this.measure.Print();
                System.Diagnostics.Trace.Write(this.comment, "Comment");
				System.Diagnostics.Trace.Write("Class Support-Limit End*****", string.Empty);
			}
        }

		[Serializable]
		public class LimitCollection : CollectionBase
		{
			public LimitCollection()
			{
			}

			/// <summary>
			/// CollectionBase rejects null items with ArgumentNullException. Add and Insert accept
			/// only Limit, so the indexer's cast holds for every item added through them.
			/// </summary>
			public void Add(Limit protocol)
			{        
				//Use the list's Add method.
				List.Add(protocol);
			}

			public void Insert(int index, Limit value)
			{        
				//Use the list's Insert method.
				List.Insert(index, value);
			}

			// Indexer (read only).
			public virtual Limit this[int index] 
			{
				get { return (Limit) this.List[index]; }
			}
   
			public int IndexOf(Limit value)
			{
				return List.IndexOf(value);
			}

			/// <summary>
			/// CollectionBase throws ArgumentException when the value is not in the list. Items are
			/// matched by reference, since Limit does not override Equals.
			/// </summary>
			public void Remove(Limit value)
			{				//Use the List's Remove method.
				List.Remove(value);
			}
		}

        private Identifier establishedBy;

		public Identifier EstablishedBy
		{
			get
			{
				return this.establishedBy;
			}
			set
			{
				this.establishedBy = value;
			}
		}

		public LimitCollection Limits
        {
            get
            {
                return this.limits;
            }
        }

        /// <summary>
        /// Declared after its property, but field initializers run at construction regardless of
        /// where they appear, so Limits is never null.
        /// </summary>
        private LimitCollection limits = new LimitCollection();

		public Support()
		{
		}

		public void Print()
		{
			System.Diagnostics.Trace.Write("Class Support Start*****", string.Empty);
			System.Diagnostics.Trace.Write(this.establishedBy.ToString(), "Established By");
			for(int i=0;i<this.limits.Count;i++)
				this.limits[i].Print();
			System.Diagnostics.Trace.Write("Class Support End*****", string.Empty);
		}
	}
}
