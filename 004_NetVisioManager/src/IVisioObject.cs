/*
 * Declares a dual, dispatchable COM interface that managed code calls into, with each method bound
 * by its DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace NetVisioManager
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C92A0BE8-FA7C-4AB5-8FD4-47ABF4783DA6")]
    public interface IVisioObject
    {
        /// <summary>
        /// Both arguments are marshalled as VARIANTs passed by reference in and out, so the callee
        /// may replace either value.
        /// </summary>
        [DispId(1)]
        void GenVisioContent([MarshalAs(UnmanagedType.Struct)][In][Out]ref object pVarInputXMLString, [MarshalAs(UnmanagedType.Struct)][In][Out]ref object pVarFilePath);
        [DispId(2)]
        void testCreateContent();
        [DispId(4)]
        void testCleanup();
    }
}
