/*
 * One recorded trace entry. Trace sets Level and Message when it creates the entry and fills
 * Namespace, Type and Method from a stack frame; View.Process turns each field into an XML
 * attribute.
 */
using System;
using System.Reflection;

namespace Lannoria.Diagnostics
{
	/// <summary>
	/// An item in a trace log file
	/// </summary>
	public class TraceItem
	{		
		private TraceLevel level;
		private string message;
		private string namespace_;
		private Type type;
		private MethodBase method;

		public TraceLevel Level {
			get {
				return level;
			}
			set {
				level = value;
			}
		}

		public string Message {
			get {
				return message;
			}
			set {
				message = value;
			}
		}

		public string Namespace {
			get {
				return namespace_;
			}
			set {
				namespace_ = value;
			}
		}

		public Type Type {
			get {
				return type;
			}
			set {
				type = value;
			}
		}

		public MethodBase Method {
			get {
				return method;
			}
			set {
				method = value;
			}
		}
	}
}
