/*
 * Base for the connection screen's UI states. Load and Save are empty, and each of the six control
 * properties (infrastructure list, device list, connect, automatic, connection list and delete)
 * returns null and discards assignments until a subclass overrides it.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Connection
{
    [Serializable]
    public class ConnectionRootState
    {
        public ConnectionRootState()
        {
        }
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        /// <summary>
        /// Null comes only from this base; the connection StateDefault replaces every one of the
        /// six getters with one that returns ENABLED.
        /// </summary>
        public virtual UIState UiStateControlInfrastructureList
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlDeviceList
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlConnect
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// btnAutomatic
        /// </summary>
        public virtual UIState UiStateControlAutomatic
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// cboConnectionList
        /// </summary>
        public virtual UIState UiStateControlConnectionList
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlDelete
        {
            get { return null; }
            set { }
        }

    }
}
