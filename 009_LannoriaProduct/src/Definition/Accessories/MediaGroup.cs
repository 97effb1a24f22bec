/*
 * Groups media definitions into tape and optical lists and prints them in that order between start
 * and end trace markers.
 */
using System.Diagnostics;
using System;

using Lannoria.Product.Collection;

namespace Lannoria.Product.Definition.Accessories
{
	[Serializable]
	public class MediaGroup : AccessoriesDevice
	{
		#region Public 'Public' Methods

		public AccessoriesMediaTypeCollection arrTapeMedia		= new AccessoriesMediaTypeCollection();
		public AccessoriesMediaTypeCollection arrOpticalMedia	= new AccessoriesMediaTypeCollection();

		/// <summary>
		/// Declared without override, this Print hides Device.Print. A call through a Device
		/// reference runs the base method instead, and this one never prints the ProductType.
		/// </summary>
		public void Print()
		{
			int index = 0;

			Trace.Write(" Class MediaGroup Start *****", String.Empty );
			index = 0;
			while(index < arrTapeMedia.Count)
			{
				arrTapeMedia[index].Print();
				index++;
			}

			index = 0;
			while(index < arrOpticalMedia.Count)
			{
				arrOpticalMedia[index].Print();
				index++;
			}

			Trace.Write(" Class MediaGroup End *****", String.Empty );
		}

		#endregion
}
}
