/*
 * Describes one orderable part: its merger part-number group, description, marketing weight,
 * accessories, counts of drives, media, bins, blades and ports, an embedded router, mounting
 * locations, installation details and an operating system name. Object members are created with
 * the instance, counts start at 0, and the description and operating system start at null. Print
 * writes the part numbers first, then the scalar fields and nested parts in a fixed order.
 */
namespace Lannoria.Product.Definition
{
	using System;
	using System.Collections.Specialized;
	using System.Diagnostics;
	using Lannoria;

	[Serializable]
	public class PartNumber
	{
		private MergerPartNumberInfo mergerPartNumberInfo = new MergerPartNumberInfo();
		private string description;
		/// <summary>
		/// Here the marketing weight is a float, while Information.LifeCycle keeps an int.
		/// </summary>
		private float markettingWeight;
		private AccessoriesType accessories = new AccessoriesType();
		private int drives;
		private EmbeddedRouter embeddedRouter = new EmbeddedRouter();
		/// <summary>
		/// Media and Ports are unsigned, so they cannot hold negative counts, while Drives, Bins
		/// and Blades are signed ints.
		/// </summary>
		private uint media;
		private int bins;
		/// <summary>
		/// Mounting locations are a public field, not a property, and Print writes neither them nor
		/// the embedded router.
		/// </summary>
		public StringCollection arrMountingLocation = new StringCollection();
		private _Installation installation = new _Installation();
		private int blades;
		private uint ports;
    	private string operatingSystem;

		/// <summary>
		/// Installation details: a UHeight value, a Configuration string that starts empty and a
		/// MountType that starts null, all public fields.
		/// </summary>
		[Serializable]
		public class _Installation
		{
			public uint UHeight;
			public string Configuration = string.Empty;
			public string MountType;
			
			public _Installation()
			{
			}

			public void Print()
			{
				Trace.Write("Class Installation Start*****", string.Empty);
				Trace.Write(this.UHeight.ToString(), "UHeight");
				Trace.Write(this.Configuration, "Configuration");
				Trace.Write(this.MountType, "Mount type");
				Trace.Write("Class Installation End*****", string.Empty);
			}
		}

		public PartNumber()
		{
		}

		public MergerPartNumberInfo MergerPartNumberInfo
		{
			get
			{
                return this.mergerPartNumberInfo;
			}
			set
			{
				this.mergerPartNumberInfo = value;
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
		public float MarkettingWeight
		{
			get
			{
				return this.markettingWeight;
			}
			set
			{
				this.markettingWeight = value;
			}
		}

		public AccessoriesType AccessoriesType
		{
			get
			{
				return this.accessories;
			}
			set
			{
				this.accessories = value;
			}
		}

		public int Drives
		{
			get
			{
				return this.drives;
			}
			set
			{
				this.drives = value;
			}
		}

		public EmbeddedRouter EmbeddedRouter
		{
			get
			{
				return this.embeddedRouter;
			}
			set
			{
				this.embeddedRouter = value;
			}
		}

		public uint Media
		{
			get
			{
				return this.media;
			}
			set
			{
				this.media = value;
			}
		}

		public int Bins
		{
			get
			{
				return this.bins;
			}
			set
			{
				this.bins = value;
			}
		}

		public _Installation Installation
		{
			get
			{
				return this.installation;
			}
			set
			{
				this.installation = value;
			}
		}

		public int Blades
		{
			get
			{
				return this.blades;
			}
			set
			{
				this.blades = value;
			}
		}

		public uint Ports
		{
			get
			{
				return this.ports;
			}
			set
			{
				this.ports = value;
			}
		}

        public string OperatingSystem 
        {
            get { return this.operatingSystem; }
            set { this.operatingSystem = value; }
        }

		public void Print()
		{
			Trace.Write("Class PartNumber Start*****", string.Empty);
			// Nested objects print their own start and end markers, so the merger, accessories and
			// installation blocks appear nested inside this one.
			mergerPartNumberInfo.Print();
			Trace.Write(this.description, "Description");
			Trace.Write(this.markettingWeight.ToString(), "Marketting Weight");
			this.accessories.Print();
			Trace.Write(this.drives.ToString(), "Drives");
			Trace.Write(this.media.ToString(), "Media");
			Trace.Write(this.bins.ToString(), "Bins");
			this.installation.Print();
			Trace.Write(this.blades.ToString(), "Blades");
			Trace.Write(this.ports.ToString(), "Ports");
			Trace.Write(this.operatingSystem, "Operating System");
			Trace.Write("Class PartNumber End*****", string.Empty);
		}
	}
}
