/*
 * A base for passes that run over a Network through Execute, with a fixed verbose trace layout for
 * Print.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.DataPath;


namespace Lannoria.Network.Parser
{
    /// <summary>
    /// Exception type for parsing errors, carrying only a message.
    /// </summary>
    [Serializable]
	public class ParserException : ApplicationException
	{
		public ParserException( string msg)
			: base( msg)
		{
		}
	}

	public abstract class Parser
	{
        public abstract void Execute( Network network);

		/// <summary>
		/// The order is fixed: a header with the concrete type name, then the subclass output from
		/// OnPrint, then a footer. OnPrint is the only step a subclass can override.
		/// </summary>
		public void Print()
		{
            PrePrint();
            OnPrint();
            PostPrint();
		}

		protected void PrePrint()
		{
            Trace.WriteLine("-----------------------------------------------------", TraceLevel.Verbose);
            Trace.WriteLine("\t\t" + GetType().Name, TraceLevel.Verbose);
            Trace.WriteLine("-----------------------------------------------------", TraceLevel.Verbose);
		}

        protected virtual void OnPrint()
        {
        }

        protected void PostPrint()
        {
            Trace.WriteLine(".....................................................", TraceLevel.Verbose);
        }
	}
}
