/*
 * Describes a media product through descriptive strings, flags, a capacity, and lists of part
 * numbers, BOM items and topology names. Equals decides equality from the exact runtime type plus
 * ten scalar fields. Print walks every field and list into the trace output. Properties wrap the
 * scalar fields, while the three lists are public fields created with the object, so callers fill
 * them directly.
 */
using System.Diagnostics;
using System;
using System.Collections.Specialized;

using Lannoria.Product;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Common.Quantity;

namespace Lannoria.Product.Definition.Accessories
{
	[Serializable]
	public class MediaDefinition:Device	
	{
		#region Public 'Public' Methods

		public override bool Equals( object obj )
		{
			// Because GetType().Equals requires the same runtime type, a subclass instance never
			// equals a MediaDefinition even when its fields match, and null gives false.
			if ( obj != null && obj.GetType().Equals( this.GetType()))
			{
				MediaDefinition casted		= (MediaDefinition) obj;

				// These fields are declared as string, so == compares text rather than references.
				// Capacity, the backup threshold, the three lists and the inherited ProductType
				// play no part, so two definitions that differ only in those still compare equal.
				if ( 
					   ( casted.productName			== this.productName				  ) 		 &&
					   ( casted.description			== this.description				  ) 		 &&
					   ( casted.displayName			== this.displayName				  ) 		 &&
					   ( casted.family				== this.family					  ) 		 &&
					   ( casted.manufacturer		== this.manufacturer			  ) 		 &&
					   ( casted.majorRelease		== this.majorRelease			  ) 		 &&
					   ( casted.minorRelease		== this.minorRelease			  ) 		 &&
					   ( casted.productLifeCycle	== this.productLifeCycle		  ) 		 &&
					   ( casted.hpMake				== this.hpMake					  ) 		 &&
					   ( casted.cleaningCartridge	== this.cleaningCartridge		  ) 	)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void Print()
		{
			// Trace.Write takes the message first and the category second, so each value below is
			// logged under its field name.
			Trace.Write(" Class _AccessoriesMediaType Start *****", String.Empty );

			Trace.Write( productName ,			"ProductName");
			Trace.Write( description ,			"Description");
			Trace.Write( displayName ,			"DisplayName");
			Trace.Write( family ,				"Family");
			Trace.Write( manufacturer ,			"Manufacturer");
			Trace.Write( majorRelease ,			"MajorRelease");
			Trace.Write( minorRelease,			"MinorRelease");
			Trace.Write( productLifeCycle ,		"ProductLifeCycle");
			Trace.Write( hpMake.ToString() ,	"HpMake");

			int index = 0;
			
			index = 0;
            // An entry of any other type makes the cast throw and ends the rest of the output.
            while(index < arrBOM.Count)
			{
				// Each bill of materials item is a BOMType.
				Trace.Write( ((Lannoria.Product.Definition.BOMType)arrBOM[index]).ToString() ,	"Bom Item");
				index++;
			}

 			index = 0;
			while(index < arrTopology.Count)
			{
				Trace.Write( arrTopology[index] ,	"Topology");
				index++;
			}

			index = 0;
			while(index < arrPartNumber.Count)
			{
				arrPartNumber[index].Print();
				index++;
			}

			// Capacity starts as Data(0), so it prints even when never set; assigning null through
			// the property would make this call throw.
			capacity.Print();
		
			Trace.Write( cleaningCartridge.ToString() ,	"CleaningCartridge");
			Trace.Write( opticalDriveBackupThreshold.ToString() ,	"OpticalDriveBackupThreshold");
			// Print does not call base.Print, so the inherited ProductType is left out of this
			// output.
			Trace.Write(" Class _AccessoriesMediaType End *****" , String.Empty );
		}

		#endregion
	
		#region Public 'Public' Properties
		public string ProductName
		{
			get { return productName; }
			set { productName = value; }	
		}

		public string Description
		{
			get { return description; }
			set { description = value; }	
		}
		
		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }	
		}

		public string Family
		{
			get { return family; }
			set { family = value; }	
		}

		public string Manufacturer
		{
			get { return manufacturer; }
			set { manufacturer = value; }	
		}

		public string MajorRelease
		{
			get { return majorRelease; }
			set { majorRelease = value; }	
		}

		public string MinorRelease
		{
			get { return minorRelease; }
			set { minorRelease = value; }	
		}

		public string ProductLifeCycle
		{
			get { return productLifeCycle; }
			set { productLifeCycle = value; }	
		}

		public  bool HpMake
		{
			get { return hpMake; }
			set { hpMake = value; }	
		}

		public Data Capacity
		{
			get { return (Data)capacity; }
			set { capacity = value; }	
		}

		public  float OpticalDriveBackupThreshold
		{
			get { return opticalDriveBackupThreshold; }
			set { opticalDriveBackupThreshold = value; }	
		}

		public  bool CleaningCartridge
		{
			get { return cleaningCartridge; }
			set { cleaningCartridge = value; }	
		}


		#endregion

		#region Data Members
		public PartNumberCollection arrPartNumber = new PartNumberCollection();
		public BOMTypeCollection arrBOM = new BOMTypeCollection();
		
		public StringCollection arrTopology = new StringCollection();

		string		productName;
		string		description;
		string		displayName;
		string		family;
		string		manufacturer;
		string		majorRelease;
		string		minorRelease;
		string		productLifeCycle;
		bool		hpMake;

		Data				 capacity	 = new Data(0);

		float opticalDriveBackupThreshold;
		bool  cleaningCartridge;
		#endregion
}
}
