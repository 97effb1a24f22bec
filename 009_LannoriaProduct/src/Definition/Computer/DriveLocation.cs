/*
 * Describes one kind of drive bay: a maximum drive count plus two public string lists, one of
 * supported drives and one of bay locations.
 */
namespace Lannoria.Product.Definition.Computer {
	using System;
	using System.Diagnostics;
	using System.Collections.Specialized;

	[Serializable]
	public class DriveLocation
	{
		private int maximumDrives;
		/// <summary>
		/// These lists are public fields, not properties, and nothing checks their lengths against
		/// MaximumDrives.
		/// </summary>
		public StringCollection arrSupportedDrives = new StringCollection();
		public StringCollection arrBayLocation = new StringCollection();

		public DriveLocation()
		{
			this.maximumDrives = 0;
		}

		public int MaximumDrives
		{
			get
			{
				return this.maximumDrives;
			}
			set
			{
				this.maximumDrives = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class Drive Location Start *****", string.Empty);
			Trace.Write(this.maximumDrives.ToString(), "Maximum Drives");
			// Each list entry becomes its own trace line, with supported drives written before bay
			// locations.
			for(int i=0;i<this.arrSupportedDrives.Count;i++)
				Trace.Write(this.arrSupportedDrives[i], "Supported Drives");
			for(int i=0;i<this.arrBayLocation.Count;i++)
				Trace.Write(this.arrBayLocation[i], "Bay Location");
			Trace.Write("Class Drive Location End *****", string.Empty);
		}
	}
}
