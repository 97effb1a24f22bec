/*
 * Declares a creatable COM class whose extern methods have no managed body, so each call goes
 * through COM to the object with this Guid, and its events come from _IVisioObjectEvents.
 */
using System;
using System.Runtime.InteropServices;

namespace NetVisioManager
{
    [ComImport]
    [Guid("984CBBE9-B34B-4356-A5DE-05B99366134D")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces(typeof(_IVisioObjectEvents))]
    public class VisioObjectClass : IVisioObject, VisioObject, _IVisioObjectEvents_Event
    {
        /// <summary>
        /// These DispIds match those on IVisioObject, so either interface reaches the same member.
        /// </summary>
        [DispId(1)]
        public extern virtual void GenVisioContent(
        [MarshalAs(UnmanagedType.Struct)][In][Out]ref object pVarInputXMLString,
        [MarshalAs(UnmanagedType.Struct)][In][Out]ref object pVarFilePath);

        [DispId(2)]
        public extern virtual void testCreateContent();

        [DispId(4)]
        public extern virtual void testCleanup();
    }
}
