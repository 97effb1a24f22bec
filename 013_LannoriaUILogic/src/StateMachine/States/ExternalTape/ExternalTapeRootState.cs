/*
 * Base for the external tape screen's UI states, with empty Load and Save and seven control
 * properties, from tape name through the number of tape drives, that return null and discard
 * assignments. It declares no constructor, so the C# default parameterless one applies. The
 * external tape StateDefault overrides all seven properties.
 */
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ExternalTape
{
    /// <summary>
    /// This is the UI state definitions for the ExternalTape screen.
    /// </summary>
    /// 
    public class ExternalTapeRootState
    {
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }


        /// <summary>
        /// A caller reading through a plain ExternalTapeRootState gets null; the subclass here
        /// returns ENABLED instead.
        /// </summary>
        public virtual UIState UiStateControlTapeName
        {
            get { return null; }
            set { }
        }


        /// <summary>
        /// cboTapeType
        /// </summary>
        public virtual UIState UiStateControlTapeType
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// cboDeviceList
        /// </summary>
        public virtual UIState UiStateControlTapeModel
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// txtNativeCapacity2
        /// </summary>
        public virtual UIState UiStateControlTapeCapacity
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// numMaxCartTslot
        /// </summary>
        public virtual UIState UiStateControlMaxCartridges
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// cboTechnology
        /// </summary>
        public virtual UIState UiStateControlTapeTechnology
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// numTapeDrivesPerLibrary
        /// </summary>
        public virtual UIState UiStateControlNumTapeDrives
        {
            // The last of the seven; like the rest, it discards any value assigned.
            get { return null; }
            set { }
        }
    }
}
