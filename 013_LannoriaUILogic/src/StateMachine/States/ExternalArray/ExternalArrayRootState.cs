/*
 * Base for the external array screen's UI states. Load and Save are empty, and each of the nine
 * control properties, from array name through the RmtUsrPrcntDiskBw field, returns null and
 * discards assignments. The external array StateDefault overrides all nine with ENABLED.
 */
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ExternalArray
{
    public class ExternalArrayRootState
    {
        public ExternalArrayRootState()
        {
        }
        /// <summary>
        /// Empty virtual hooks that StateDefault does not override.
        /// </summary>
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        /// <summary>
        /// A null getter result comes only from this base; the subclass here replaces it for every
        /// property.
        /// </summary>
        public virtual UIState UiStateControlArrayName
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlArrayType
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// cboUsabelCapacity
        /// </summary>
        public virtual UIState UiStateControlArrayCapacity
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// cboDrives
        /// </summary>
        public virtual UIState UiStateControlDiskConfig
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// txtAnlsGrowth
        /// </summary>
        public virtual UIState UiStateControlGblAnnGrowth
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlWorkload
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlInterface
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// rdbtnDedicatedShared
        /// </summary>
        public virtual UIState UiStateControlDiskSharing
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// txtRmtUsrPrcntDiskBw
        /// </summary>
        public virtual UIState UiStateControlRmtUsrPrcntDiskBw
        {
            // The last of the nine; a read through a bare ExternalArrayRootState gets null here,
            // as it does for the others.
            get { return null; }
            set { }
        }

    }
}
