/*
 * Plain holder for an operating system's name, value and unit; the constructor starts both strings
 * empty and the value at 0, so neither string reads null.
 */
using System;                             

namespace Lannoria.Product.Definition.Application
{
	[Serializable]
	public class OS
	{
		public OS()
		{
			name	= "";
			val		= 0;
			unit	= "";
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public float Val
		{
			get { return this.val; }
			set { this.val = value; }
		}

		public string Unit
		{
			get { return this.unit; }
			set { this.unit = value; }
		}

		string	name;
		float	val;
		string	unit;
	}
}
