/*
 * Defines a _IVisioObjectEvents sink that exposes no generated class interface.
 */
namespace NetVisioManager {
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IVisioObjectEvents_SinkHelper : _IVisioObjectEvents {
        /// <summary>
        /// Connection cookie, set to 0 at construction.
        /// </summary>
        public int m_dwCookie;
        internal _IVisioObjectEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
}
