/*
 * Base for the design screen's UI states, with empty Load and Save and nine control properties
 * (cost, performance, capacity, manageability, reliability, scalability, availability, media
 * retention and the info control), each of which returns null and discards assignments. The design
 * StateDefault overrides all nine.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Design
{
    [Serializable]
    public class DesignRootState
    {
        public DesignRootState()
        {
        }
        /// <summary>
        /// Empty virtual hooks; StateDefault keeps them, so Load and Save do nothing for the
        /// default state either.
        /// </summary>
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }
    

        /// <summary>
        /// Null is returned whenever an instance of this base type itself is used, so code reading
        /// through a DesignRootState reference must handle null.
        /// </summary>
        public virtual UIState UiStateControlCost
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlPerformance
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlCapacity
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlManageability
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlReliability
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlScalability
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlAvailability
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// chkbxMediaRetention
        /// </summary>
        public virtual UIState UiStateControlMediaRetention
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// btnInfo
        /// </summary>
        public virtual UIState UiStateControlDesignInfo
        {
            get { return null; }
            set { }
        }
    }
}
