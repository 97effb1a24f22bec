/*
 * Base for the customize screen's UI states: Load and Save are empty, and all eleven control
 * properties return null and ignore assignments. Subclasses override only the properties they give
 * a state to; StateDefault in this namespace overrides eight, so TapeDrives, Add and Recommend
 * still return null through it.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Customize
{
    [Serializable]
    public class CustomizeRootState
    {
        public CustomizeRootState()
        {
        }
        /// <summary>
        /// Empty here and not overridden by StateDefault, so calling Load or Save on either type
        /// does nothing.
        /// </summary>
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        public virtual UIState UiStateControlMediaType
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// cboDeviceList
        /// </summary>
        public virtual UIState UiStateControlTapeDeviceList
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlCopy
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlDelete
        {
            get { return null; }
            set { }
        }


        /// <summary>
        /// btnTapeAutomation
        /// </summary>
        public virtual UIState UiStateControlTapeAutomation
        {
            get { return null; }
            set { }
        }


        /// <summary>
        /// btnTapeDrive
        /// </summary>
        public virtual UIState UiStateControlTapeDrive
        {
            get { return null; }
            set { }
        }


        /// <summary>
        /// btnTapeArray
        /// </summary>
        public virtual UIState UiStateControlTapeArray
        {
            get { return null; }
            set { }
        }


        /// <summary>
        /// btnTapeAutoloader
        /// </summary>
        public virtual UIState UiStateControlTapeAutoloader
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// btnTapeDrives
        /// </summary>
        public virtual UIState UiStateControlTapeDrives
        {
            // Not overridden by StateDefault, so this null also reaches callers of that state.
            get { return null; }
            set { }
        }
        /// <summary>
        /// StateDefault likewise leaves Add at this null default.
        /// </summary>
        public virtual UIState UiStateControlAdd
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// cboDeviceList
        /// </summary>
        public virtual UIState UiStateControlRecommend
        {
            // Recommend also keeps this null getter in StateDefault; a caller must check for null
            // before reading its state.
            get { return null; }
            set { }
        }
    }
}
