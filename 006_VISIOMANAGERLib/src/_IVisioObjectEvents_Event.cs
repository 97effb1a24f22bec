namespace VISIOMANAGERLib {

    /// <summary>
    /// The component's event interface, as the event provider implements it; it declares no events.
    /// </summary>
    public interface _IVisioObjectEvents_Event {
    }
}
