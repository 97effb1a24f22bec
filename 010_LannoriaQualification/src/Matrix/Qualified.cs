/*
 * Holds one qualified-side entry of a compatibility matrix: a device and a name.
 * Matrix.buildQualifiedList uses the name to find the cell key and the device to fill its result
 * map. The constructor sets only the device.
 */
using System;
using Lannoria.Product.Definition;

namespace Lannoria.Qualification.Matrix
{
	[Serializable]
	class Qualified
	{
		#region field
		private Device product = null;
		private string name = null;
		#endregion

		#region constructor
		internal Qualified(Device product)
		{
			this.product = product;
		}
		#endregion

		#region accessors
		internal Device Product
		{
			get{return this.product;}
			set{this.product = value;}
		}

		internal string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}
		#endregion
	}
}
