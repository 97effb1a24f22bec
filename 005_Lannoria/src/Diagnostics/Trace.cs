using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;


namespace Lannoria.Diagnostics
{
	/// <summary>
	/// Summary description for Trace.
	/// </summary>
	public class Trace
	{
		/// <summary>
		/// Items are created by the private write and assert helpers and are only emptied by Reset;
		/// Dump reads them without clearing.
		/// </summary>
		internal ArrayTraceItem TraceItems {
			get {
				return this.traceItems;
			}
		}

		/// <summary>
		/// Each view is processed on Dump and writes its own XML file; the list starts empty unless
		/// PerspectiveSetup adds views.
		/// </summary>
		internal ArrayView Views {
			get {
				return this.views;
			}
		}

		

		#region Singleton pattern

		private static Trace _instance_;

		/// <summary>
		/// Registers the views; building the singleton leaves Enabled as it is.
		/// </summary>
		private Trace() {
			PerspectiveSetup.Execute(this);
		}

		~Trace() {
			if (!Enabled) return;
		}

		/// <summary>
		/// Lazy creation with no locking; two threads arriving together may each build an instance,
		/// and only the last one assigned is kept.
		/// </summary>
		private static Trace Instance () {
			if (_instance_ == null)
			{
				_instance_ = new Trace();
			}
			return _instance_;
		}

		#endregion

		#region Public interface
		/// <summary>
		/// dumps the trace items to files based on
		/// the View objects defined for the project
		/// </summary>		
		public static void Dump () {						
			// Dump is a no-op while tracing is disabled, even if items were collected earlier.
			if (!Enabled) return;

			foreach (View view in Instance().Views)
			{
				view.Process(Instance().TraceItems);
			}			
		}

		/// <summary>
		/// Performs conditioal check and if false stops 
		/// program, may popup a windows for STOP
		/// </summary>
		/// <param name="condition">Condition to check for</param>
		public static void Assert(bool condition) {			
			if (!Enabled) return;
			// Failed conditions are logged as an Error item before the framework assert runs, so
			// the item exists even if the assert stops the program.
			Instance()._Assert_(condition);
		}

		/// <summary>
		/// Writes a messge
		/// </summary>
		/// <param name="message"></param>
		public static void Write (string message) {			
			if (!Enabled) return;
			// Text written without a level is buffered in a static string and only emitted by the
			// next WriteLine, so a trailing Write with no WriteLine never reaches the listeners.
			WriteMessage += message;
		}

		/// <summary>
		/// Writes a message at specified level
		/// </summary>
		/// <param name="message">Message to write</param>
		/// <param name="level">Leve to write at</param>
		public static void Write (string message, TraceLevel level) {						
			if (!Enabled) return;
			// The level is not used here; the buffered text is later written at the level passed
			// to WriteLine.
			WriteMessage += message;
			
		}	
	
		/// <summary>
		/// Writes a message on its own line
		/// </summary>
		/// <param name="message">Messge to write</param>
		public static void WriteLine (string message) {			
			if (!Enabled) return;
			WriteMessage += message;

			// The whole buffered text, earlier Write calls included, becomes a single trace item.
			Instance()._Write_(WriteMessage);
			Instance()._NewLine_();

			// Clearing the buffer after output stops the same text from being repeated by the next
			// WriteLine.
			WriteMessage = String.Empty;
		}

		/// <summary>
		/// Writes a message on its own line at specified level
		/// </summary>
		/// <param name="message">Messge to write</param>
		/// <param name="level">Level to write at</param>
		public static void WriteLine (string message, TraceLevel level) {			
			if (!Enabled) return;
			WriteMessage += message;

			// The level of this call applies to all buffered text, including text added by earlier
			// Write calls.
			Instance()._Write_(WriteMessage, level);
			Instance()._NewLine_();

			WriteMessage = String.Empty;
		}


		/// <summary>
		/// Insters a new line
		/// </summary>
		public static void NewLine () {						
			// Unlike the other public methods, this ignores Enabled and always writes to the
			// listeners.
			Instance()._NewLine_();
		}

		/// <summary>
		/// Writes an empty line with separators
		/// </summary>
		public static void Separator (SeparatorType separator) {						
			// Separators also ignore Enabled; each one is recorded as a trace item with level
			// None, and an unknown value only writes the newline.
			switch (separator) {
				case SeparatorType.Single:
					Instance()._Write_("----------------------------------------------------------------------------------------------------------");			
					break;							
				case SeparatorType.Double:
					Instance()._Write_("==========================================================================================================");			
					break;							
				case SeparatorType.Dotted:
					Instance()._Write_("..........................................................................................................");			
					break;							
				case SeparatorType.Dashed:
					Instance()._Write_("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ");			
					break;							
				case SeparatorType.Aesterik:
					Instance()._Write_("**********************************************************************************************************");			
					break;							
			}
			Instance()._NewLine_();
		}

		/// <summary>
		/// Used to reset the catche of
		/// logged trace items
		/// </summary>
		public static void Reset () {
			if (!Enabled) return;		
			Instance().TraceItems.Clear();
		}

		#endregion


		#region Private methods
		private void _Write_(string message) {
			TraceItem item = TraceItems.Create(TraceLevel.None, message);
			// Frame 3 is meant to be the caller of the public method: frame 0 is the _Process_
			// overload, 1 this helper, 2 the public Trace method.
			_Process_(3, item);
			// The trailing space keeps consecutive writes on one line apart; line breaks come only
			// from _NewLine_.
			System.Diagnostics.Trace.Write(message + " ");
		}

		private void _Write_(string message, TraceLevel level) {
			TraceItem item = this.TraceItems.Create(level, message);
			this._Process_(3 ,item);
			// The level is written as a bracketed prefix followed by a tab, for example
			// "[Warning]\t message ".
			System.Diagnostics.Trace.Write("[" + level.ToString() + "]" + "\t " + message + " ");
		}
	
		private void _Assert_(bool condition) {
			if (!condition) {
				TraceItem item = TraceItems.Create(TraceLevel.Error, "Assertion Failed");
				// Frame 3 here reaches the caller of Assert through Assert, _Assert_ and this
				// _Process_ overload.
				_Process_(3, item);
			}
			// Called for both outcomes; a true condition has no effect.
			System.Diagnostics.Trace.Assert(condition);
		}
                
		private void _NewLine_(){
			System.Diagnostics.Trace.WriteLine("");
		}

		private void _Process_(int stackFrameLevel, TraceItem traceItem) {
			StackTrace stackTrace = new StackTrace(true);			
			// GetFrame returns null when the stack has fewer frames than asked for, and the next
			// overload would then throw.
			StackFrame stackFrame = stackTrace.GetFrame(stackFrameLevel);
			this._Process_(stackFrame, traceItem);
		}

		private void _Process_(TraceItem traceItem) {
			StackTrace stackTrace = new StackTrace(true);			
			// Every frame overwrites the same fields, so the item ends up holding only the
			// outermost frame.
			for (int i = 0; i < stackTrace.FrameCount; i++) {
				StackFrame stackFrame = stackTrace.GetFrame(i);				
				this._Process_(stackFrame, traceItem);
			}				
		}

		/// <summary>
		/// Helper function to append stack frame information 
		/// </summary>
		/// <param name="sf">StackFrame object</param>
		/// <param name="traceItem">TraceItem to append to</param>
		private void _Process_(StackFrame sf, TraceItem traceItem) {
			// A frame may have no declaring type, which makes these lookups throw.
			traceItem.Namespace = sf.GetMethod().DeclaringType.Namespace;
			traceItem.Type = sf.GetMethod().DeclaringType;
			traceItem.Method = sf.GetMethod();			
		}

		#endregion	

		public static TraceListenerCollection Listeners {
			get {
				return System.Diagnostics.Trace.Listeners;
			}
		}

		public static bool Enabled {
			get {
				// Static, so the flag is shared by all callers and kept after the singleton is
				// built.
				return Trace.enabled;
			}
			set {
				Trace.enabled = value;
			}
		}

		#region Private members
		private ArrayTraceItem traceItems = new ArrayTraceItem();
		private ArrayView views = new ArrayView();

		private static string WriteMessage = string.Empty;
		/// <summary>
		/// Starts false, as the program runs without tracing; a caller's Enabled turns it on and
		/// building the instance leaves it as set.
		/// </summary>
		private static bool enabled = false;
		#endregion

	}
}
