/*
 * Top-level version record with major and minor strings, a date and a link to the previous
 * release, so releases form a chain. Print writes this release and then each earlier one
 * recursively, so output runs from newest to oldest.
 */
namespace Lannoria.Product.Definition {
	using System;
	using System.Diagnostics;

	[Serializable]
	public class Release
	{
	public enum Type
	{
		Alpha,
		Beta,
		Final
	};

	private DateTime date;
	private Release previous;
	private string major;
	private string minor;

	public Release()
	{
	}

	public string Major
	{
		get
		{
			return this.major;
		}
		set
		{
			this.major = value;
		}
	}

	public string Minor
	{
		get
		{
			return this.minor;
		}
		set
		{
			this.minor = value;
		}
	}

	public DateTime Date
	{
		get
		{
			return this.date;
		}
		set
		{
			this.date = value;
		}
	}

	public Release Previous
	{

		get
		{
			return this.previous;
		}
		set
		{
			this.previous = value;
		}
	}

	public void Print()
	{
		Trace.Write("Class Release Start*****", string.Empty);
		Trace.Write(this.major, "Major");
		Trace.Write(this.minor, "Minor");
		// Only the time-of-day part of Date is written, in the current culture's long time format.
		Trace.Write(this.date.ToLongTimeString(), "Date");
		if (this.previous != null)
			this.previous.Print();
		Trace.Write("Class Release End*****", string.Empty);
	}
}
}
