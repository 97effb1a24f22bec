/*
 * Wraps a COM connection-point container and, in Init, asks it for the connection point of one
 * event interface, identified by a fixed GUID, then creates an empty list for event sink helpers.
 * The constructor only stores the container, so Init must run before either field is read.
 */
#pragma warning disable 1591

namespace VISIOMANAGERLib {
    
    
    /// <summary>
    /// _IVisioObjectEvents_EventProvider
    /// </summary>
    internal sealed class _IVisioObjectEvents_EventProvider : _IVisioObjectEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pICP;
            // The GUID is built from a fixed 16-byte array and passed by ref, as
            // FindConnectionPoint's signature requires.
            System.Guid tmp = new System.Guid(new byte[] { 227, 34, 81, 157, 27, 98, 237, 65, 191, 72, 183, 217, 16, 0, 170, 184 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pICP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pICP));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _IVisioObjectEvents_EventProvider(object container) {
            // The cast throws InvalidCastException when container does not implement
            // UCOMIConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }

        public void Dispose() {
            // Dispose does nothing except stop the finalizer from running for this instance.
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
