/*
 * Groups a computer's drive hardware: tape and optical bays share the DriveLocation shape, while
 * hard disks use their own HardDisk type. All three are created with the instance. Print delegates
 * to each one in the order tape, optical, hard disk.
 */
namespace Lannoria.Product.Definition.Computer {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class Drives
	{
		private DriveLocation tape = new DriveLocation();
		private DriveLocation optical = new DriveLocation();
		private HardDisk hardDisk = new HardDisk();

		public Drives()
		{
		}

		public DriveLocation DriveLocationTape
		{
			get
			{
				return this.tape;
			}
			set
			{
				this.tape = value;
			}
		}

		public DriveLocation DriveLocationOptical
		{
			get
			{
				return this.optical;
			}
			set
			{
				this.optical = value;
			}
		}

		public HardDisk HardDisk
		{
			get
			{
				return this.hardDisk;
			}
			set
			{
				this.hardDisk = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class Drives Start *****", string.Empty);
			tape.Print();
			optical.Print();
			hardDisk.Print();
			Trace.Write("Class Drives End *****", string.Empty);
		}
	}
}
