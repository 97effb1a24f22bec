using Lannoria.Product;

using ProductDefinition = Lannoria.Product.Definition;
using ProductCollection = Lannoria.Product.Collection;
using Lannoria.Qualification;

namespace Lannoria.Qualification.Matrix
{
	/// <summary>
	/// Device categories used by the qualification matrix.
	/// </summary>
	public enum DeviceType
	{
		/// <summary>
		/// The values run from 0 to 9 with no gaps, so any code that indexes by them relies on that
		/// order.
		/// </summary>
		ISV = 0,
		Application = 1,
		OBDR = 2,
		HardDisk = 3,
		Tape = 4,
		Automation = 5,
		AutoLoader = 6,
		TapeEnclosure = 7,
		Media = 8,
		Cable = 9,
	}
}
