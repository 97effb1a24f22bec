/*
 * Describes a named support entry, with the establishing party as free text, a group name and a
 * list of limits. The constructor starts the strings at empty. Print writes the three strings and
 * then each limit in list order.
 */
namespace Lannoria.Product.Definition {
	using System;
	using Lannoria;
	using Lannoria.Product;
	using Lannoria.Product.Collection;
	using System.Diagnostics;
	[Serializable]
	public class SupportType
	{
		private string name;
		private string establishedBy;
		private string group;
		/// <summary>
		/// Public field with no property. Unlike Support, this type holds the establishing party as
		/// a string, not an Identifier.
		/// </summary>
		public  LimitCollection arrLimit = new LimitCollection();

		public SupportType()
		{
			this.Name = string.Empty;
			this.establishedBy = string.Empty;
			this.Group = string.Empty;
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string EstablishedBy
		{
			get
			{
				return this.establishedBy;
			}
			set
			{
				this.establishedBy = value;
			}
		}

		public string Group
		{
			get
			{
				return this.group;
			}
			set
			{
				this.group = value;
			}
		}

		public void Print()
		{
			Trace.Write("Class SupportType Start*****", string.Empty);
			Trace.Write(this.name, "Name");
			Trace.Write(this.establishedBy, "Established By");
			Trace.Write(this.group, "Group");

			for(int i=0;i<this.arrLimit.Count;i++)
				arrLimit[i].Print();
			Trace.Write("Class SupportType End*****", string.Empty);
		}
	}
}
