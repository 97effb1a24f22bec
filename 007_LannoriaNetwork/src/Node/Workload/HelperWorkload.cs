/*
 * Maps a workload kind to two scaling factors: an ISV performance multiplier and a tape-drive
 * compression multiplier. Each is a plain switch over EnumWorkload.
 */
namespace Lannoria.Network.Node.Workload
{
	public class HelperWorkload
	{
		/***
		 * Specification for ISV Performance Multiplier
		 * -------------------------------------------
		 * Switch type -> Multiplier
		 * 
		 * Fileandprint -> 60%
		 * Database     -> 100%
		 * Image        -> 100%
		 * Other        -> 80%
		 * 
		 */

		public double ISVPerformanceMultiplier( EnumWorkload workload)
		{
			switch( workload)
			{
				case EnumWorkload.FileAndPrint:
					return 0.60d;
				case EnumWorkload.Database:
					return 1.00d;
				case EnumWorkload.Image:
					return 1.00d;
				case EnumWorkload.Other:
					return 0.80d;
				// Reached only for values outside the four named cases, such as an integer cast to
				// EnumWorkload. It logs the value and falls back to a neutral 1.0.
				default:
					Diagnostics.Trace.WriteLine( 
						"Unable to determine ISV Performance Multiplier for " 
						+ workload.GetType().Name + "=" + workload.ToString());
					return 1.00d;
			}
		}

		/***
		 * Specification for TapeDrive Compression Multiplier
		 * -------------------------------------------
		 * Switch type -> Multiplier
		 * 
		 * Fileandprint -> 2/3
		 * Database     -> 1/2
		 * Image        -> 1
		 * Other        -> 2/3
		 * 
		 */

		public double TapeDriveCompressionMultiplier( EnumWorkload workload)
		{
			switch( workload)
			{
				case EnumWorkload.FileAndPrint:
					// Computed in floating point as 2.0/3.0, about 0.6667; integer division 2/3
					// would give 0.
					return (2.0d/3.0d);
				case EnumWorkload.Database:
					return 0.5d;
				case EnumWorkload.Image:
					return 1.00d;
				case EnumWorkload.Other:
					return (2.0d/3.0d);
				default:
					Diagnostics.Trace.WriteLine( 
						"Unable to determine TapeDrive Compression Multiplier " 
						+ workload.GetType().Name + "=" + workload.ToString());
					return 1.00d;
			}
		}
	}
}
