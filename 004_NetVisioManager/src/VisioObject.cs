using System;
using System.Runtime.InteropServices;

namespace NetVisioManager
{
    /// <summary>
    /// The component's outgoing event interface; it declares no events.
    /// </summary>
    [ComImport]
    [Guid("9D5122E3-621B-41ED-BF48-B7D91000AAB8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVisioObjectEvents
    {
    }

    [ComEventInterface(typeof(_IVisioObjectEvents), typeof(_IVisioObjectEvents_EventProvider))]
    public interface _IVisioObjectEvents_Event
    {
    }

    /// <summary>
    /// The coclass interface: `new VisioObject()` creates a VisioObjectClass.
    /// </summary>
    [ComImport]
    [Guid("C92A0BE8-FA7C-4AB5-8FD4-47ABF4783DA6")]
    [CoClass(typeof(VisioObjectClass))]
    public interface VisioObject : IVisioObject, _IVisioObjectEvents_Event
    {
    }
}
