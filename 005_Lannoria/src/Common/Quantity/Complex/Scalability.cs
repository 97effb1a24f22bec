/*
 * Serializable type with no data; its Print writes one fixed line to Trace.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Common.Quantity;

namespace Lannoria.Common.Quantity.Complex {
	[Serializable]
	public class Scalability {
		public Scalability() {
		}

		public void Print() {
			Trace.WriteLine("Not implemented yet Lannoria.Metric.Device.Scalability");
		}
	}
}
