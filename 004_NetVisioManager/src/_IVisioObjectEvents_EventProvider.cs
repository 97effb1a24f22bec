/*
 * Wraps an object as a COM connection-point container so event sinks can be attached. The
 * constructor only stores the container, and Init looks up the connection point for the event
 * interface and creates the sink helper list.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace NetVisioManager {
    internal sealed partial class _IVisioObjectEvents_EventProvider : _IVisioObjectEvents_Event, System.IDisposable {
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            // FindConnectionPoint takes this interface ID by reference and returns the matching
            // connection point through pCP.
            System.Guid g = new System.Guid(new byte[] { 227, 34, 81, 157, 27, 98, 237, 65, 191, 72, 183, 217, 16, 0, 170, 184 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pCP));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public _IVisioObjectEvents_EventProvider(object container) {
            // The cast throws InvalidCastException if the object does not implement the container
            // interface.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
