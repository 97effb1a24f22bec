/*
 * Describes one computer as a tree: the NodeModels string, a list of installed operating systems,
 * and three owned parts (power supply, system board, drives). Field initializers create every
 * part, so a new instance has no null members, although the setters can swap in other objects or
 * null. Print walks the tree depth first and nests each part's own start and end markers inside
 * this class's markers.
 */
namespace Lannoria.Product.Definition.Computer {
	using System;
	using System.Diagnostics;
	using System.Collections.Specialized;

	[Serializable]
	public class ComputerType
	{
		private string nodeModels;
		private StringCollection arrInstalledOS = new StringCollection();
		private ComputerPowerSupply powerSupply = new ComputerPowerSupply();
		private SystemBoard systemBoard = new SystemBoard();
		private Drives drives = new Drives();

		public ComputerType()
		{
			this.NodeModels = string.Empty;
		}

		public string NodeModels
		{
			get
			{
				return this.nodeModels;
			}
			set
			{
				this.nodeModels = value;
			}
		}

		public StringCollection InstalledOS
		{
			get
			{
				return this.arrInstalledOS;
			}
			set
			{
				this.arrInstalledOS = value;
			}
		}

		public ComputerPowerSupply PowerSupply
		{
			get
			{
				return this.powerSupply;
			}
			set
			{
				this.powerSupply = value;
			}
		}

		public SystemBoard SystemBoard
		{
			get
			{
				return this.systemBoard;
			}
			set
			{
				this.systemBoard = value;
			}
		}

		public Drives Drives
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

		public void Print()
		{
			Trace.Write("Class Computer Type Start *****", string.Empty);
			Trace.Write(this.nodeModels, "Node Models");
			this.powerSupply.Print();
			this.systemBoard.Print();
			this.drives.Print();
			// Operating systems are written last, one trace line each, after all the nested parts.
			for(int i=0;i<arrInstalledOS.Count;i++)
				Trace.Write(this.arrInstalledOS[i], "Installed OS");
			Trace.Write("Class Computer Type End *****", string.Empty);
		}
	}
}
