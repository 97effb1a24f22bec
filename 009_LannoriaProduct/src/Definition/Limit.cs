/*
 * Describes one named limit: a parameter name, a float value, its units and a comment. The
 * constructor starts every string at empty and the value at 0, so Print writes empty text rather
 * than null unless a caller sets null. This is a separate type from the nested Support.Limit,
 * which holds a typed quantity instead.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class Limit
	{
		private string parameter;
		private float val;
		private string units;
		private string comment;

		public Limit()
		{
			this.Parameter = string.Empty;
			this.Val = 0.0F;
			this.Units = string.Empty;
			this.Comment = string.Empty;
		}

		public string Parameter
		{
			get
			{
				return this.parameter;
			}
			set
			{
				this.parameter = value;
			}
		}

		public float Val
		{
			get
			{
				return this.val;
			}
			set
			{
				this.val = value;
			}
		}

		public string Units
		{
			get
			{
				return this.units;
			}
			set
			{
				this.units = value;
			}
		}

		public string Comment
		{
			get
			{
				return this.comment;
			}
			set
			{
				this.comment = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class Limit Start*****", string.Empty);
			Trace.Write(this.parameter, "parameter");
			Trace.Write(this.val.ToString(), "Val");
			Trace.Write(this.units, "Units");
			Trace.Write(this.comment, "Comment");
			Trace.Write("Class Limit End*****", string.Empty);
		}
	}
}
