/*
 * Describes an OBDR application entry: public product fields, a BOM list and a collection of
 * restore entries. A nested _OS type holds a name, a value and a Time unit. Print prints only the
 * inherited ProductType, so none of these fields appear in the trace.
 */
using System.Diagnostics;                  
using System;                             


using Lannoria.Product.Collection;

namespace Lannoria.Product.Definition.Application
{
	[Serializable]
	public class OBDR : ApplicationDevice
	{
		#region Public 'Public' Methods

		#region Data Members
		public string ProductName;
		public float Release;
		public string Description;
		public string PartNumber;
		public string ProductLifeCycle;
		#endregion

		public override void Print()
		{
			base.Print();
		}
		#endregion
		
		#region Public 'Public' Properties
		public BOMTypeCollection BOMs = new BOMTypeCollection();
		#endregion

		public OBDR_OSCollection IsvOsRestore = new OBDR_OSCollection();
		
		
		#region _OS
		[Serializable]
		public class _OS
		{
			#region _OS 'Public' Methods

			#region Public 'Public' Properties

			public string Name
			{
				get { return name; }
				set { name = value; }	
			}

			public Single Val
			{
				get { return val; }
				set { val = value; }	
			}

			public Lannoria.Common.Quantity.Time Unit
			{
				get { return unit; }
				set { unit = value; }	
			}

		#endregion

			/// <summary>
			/// Name starts empty and Val at 0, and the unit field's initializer builds Time(0), so
			/// Print can call unit.Print on a fresh instance.
			/// </summary>
			public _OS()
			{
				name	= string.Empty;
				val		= 0;
			}


			public void Print()
			{
			Trace.Write(" Class OS  Start *****", String.Empty );
			
			Trace.Write( name ,					"Name");

			Trace.Write( val.ToString() ,	"Val");

			unit.Print();

			Trace.Write(" Class OS  End *****", String.Empty );

			}
			#endregion

			#region Data Members
			string					name;
			Single						val;
			Lannoria.Common.Quantity.Time unit = new Lannoria.Common.Quantity.Time(0);
			#endregion
			}
			#endregion
		}
}
