/*
 * Holds summary figures for one network: counts, backup window bounds, price, OBDR and ISV flags,
 * reliability and data totals. Nothing here computes them; other code writes the scalars through
 * setters and fills the reference-typed members in place. It is created by Network with a
 * reference back to that network.
 */
using System;
using System.Collections;

using Lannoria.Common.Quantity;
using Lannoria.Common.Quantity.Complex;

using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.Device.Storage;

using Lannoria.Diagnostics;

namespace Lannoria.Network
{
	[Serializable]
	public class SummaryNetwork
	{
		/// <summary>
		/// Network also holds this summary, so cloning copies both, and BinaryFormatter keeps the
		/// cloned summary pointing at the cloned network.
		/// </summary>
		private Network network;

		private double backupWindowAverage;
		/// <summary>
		/// Only a getter is exposed, so callers fill this list in place; it is untyped, so readers
		/// must cast each item.
		/// </summary>
		private ArrayList idealTransferTimes = new ArrayList();
		private int driveCount = 0;
		private int tapeDriveCount = 0;
		private int tapeMediaCount = 0;
		private bool obdrSupport = false;
		private bool isQualifiedByISV = false;
		private float price;

		/// <summary>
		/// Reliability and the Data summaries below are created with the summary and have getters
		/// only, so callers update these objects rather than replace them.
		/// </summary>
		private Reliability reliability = new Reliability();

		// Data summaries
		private Data secondaryMaximum = new Data();
		private Data secondaryUsed = new Data();
		private Data secondaryRemaining = new Data();

		// Helping collection for nearline summaries
		private Data nearlineUsed = new Data();
		private Data nearlineMax = new Data();
		private Data nearlineMinPerJob = new Data();
		private Data nearlineMaxPerJob = new Data();

		/// <summary>
		/// Window bounds start at zero and change only through their setters.
		/// </summary>
		private double backupWindowMin = 0.0;
		private double backupWindowMax = 0.0;
		

		public SummaryNetwork( Network n )
		{
			this.network = n;
		}

		protected Network Network
		{
			get{ return this.network;}
			set { this.network = value;}
		}

		#region Public Properties

		public int DriveCount
		{
			get{ return this.driveCount;}
			set{ this.driveCount = value;}
		}

		public int TapeDriveCount
		{
			get{ return this.tapeDriveCount;}
			set{ this.tapeDriveCount = value;}
		}

		public int TapeMediaCount
		{
			get{ return this.tapeMediaCount;}
			set{ this.tapeMediaCount = value;}
		}

		public bool OBDRSupport
		{
			get{return this.obdrSupport;}
			set{ this.obdrSupport = value;}
		}

		public bool IsQualifiedByISV
		{
			get{return this.isQualifiedByISV;}
			set{ this.isQualifiedByISV = value;}
		}

		public double BackupWindowAverage
		{
			get{ return this.backupWindowAverage;}
			set{ this.backupWindowAverage = value;}
		}

		public double BackupWindowMin
		{
			get{ return this.backupWindowMin; }
			set{ this.backupWindowMin = value;}
		}

		public double BackupWindowMax
		{
			get{ return this.backupWindowMax;}
			set{ this.backupWindowMax = value;}
		}

		public ArrayList IdealTransferTimes 
		{
			get{ return this.idealTransferTimes;}
		}

		public float Price
		{
			get{ return this.price; }
			set{this.price = value;}
		}
					
		public Reliability Reliability 
		{
			get{ return this.reliability; }
		}

		#endregion

		#region Data Summaries as Public Properties
		public Data SecondaryMaximum
		{
			get{ return this.secondaryMaximum; }
		}
				
		public Data SecondaryUsed
		{	
			get{ return this.secondaryUsed;}
		}

		public Data SecondaryRemaining
		{
			get{ return this.secondaryRemaining;}
		}

		public Data NearlineUsed
		{
			get{ return this.nearlineUsed; }
		}

		public Data NearlineMax
		{
			get{ return this.nearlineMax; }
		}

		public Data NearlineMinPerJob
		{
			get{ return this.nearlineMinPerJob;}
		}

		public Data NearlineMaxPerJob
		{
			get{ return this.nearlineMaxPerJob;}
		}
		#endregion

	}
}
