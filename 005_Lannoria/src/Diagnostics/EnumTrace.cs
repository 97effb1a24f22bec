/*
 * Declares separator styles and trace severity levels, and Definitions logs its parse failures at
 * Warning.
 */
using System;
namespace Lannoria.Diagnostics
{
	public enum SeparatorType
	{
		Single,
		Double,
		Dotted,
		Dashed,
		Aesterik
	}

	public enum TraceLevel
	{
		Info,
		Verbose,
		Warning,
		Error,
		None
	}
}
