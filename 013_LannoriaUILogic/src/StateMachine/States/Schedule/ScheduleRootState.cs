/*
 * Defines the base contract for schedule screen states: Load and Save hooks plus one UIState
 * property per schedule control. The controls are grouped as job name, common backup window,
 * day-of-week checkboxes, then per-day backup type, percent change, data size, start time, end
 * time and window duration, and finally the backup-count and partial/full-backup controls. Every
 * getter here returns null and every setter ignores its value. A state that overrides nothing
 * therefore reports no UI state for any control, and subclasses such as StateDefault override the
 * properties they need to describe.
 */
using System;

using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Schedule
{
    /// <summary>
    /// The class holds no fields, so serializing a derived state carries only the fields that the
    /// derived class declares.
    /// </summary>
    [Serializable]
    public class ScheduleRootState
    {
        /// <summary>
        /// The parameterless constructor chains to object's constructor and does nothing else.
        /// Derived states reach it through their own base() calls.
        /// </summary>
        public ScheduleRootState()
            : base()
        {
        }

        /// <summary>
        /// Load is an empty virtual hook. Calling it on a state that does not override it changes
        /// nothing.
        /// </summary>
        public virtual void Load() { }
        /// <summary>
        /// Save is likewise empty, so a save request on a state that does not override it persists
        /// nothing.
        /// </summary>
        public virtual void Save() { }

        // ---Job Name--------------
        public virtual UIState UiStateControlJobName
        {
            // Returning null means no state is given for this control. Any caller reading a state
            // that leaves this property unoverridden must check for null before using the result.
            get { return null; }
            // The setter discards its value, because the root keeps no storage for any control.
            set { }
        }

        // ---Common Window--------
        public virtual UIState UiStateControlBkupStrategy
        {
            // The common-window controls (strategy, same-window choice, start, end, duration)
            // default to null like every other property. A subclass that wants to enable them must
            // override each one separately.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSameBkupWindow
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlStartTime
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlEndTime
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWindowDuration
        {
            get { return null; }
            set { }
        }

        // ---All DOW: Checkboxes day of week---
        public virtual UIState UiStateControlSUN
        {
            // Each weekday checkbox has its own property, seven in all from SUN to SAT. Enabling
            // days individually is therefore possible only by overriding each property on its own.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlMON
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlTUES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWEDNES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlTHURS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlFRI
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSAT
        {
            get { return null; }
            set { }
        }

        // ---Backup Type-----------
        public virtual UIState UiStateControlBkupTypeSUN
        {
            // The per-day backup type properties mirror the checkbox set, one per weekday, and
            // also return null until overridden.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBkupTypeMON
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBkupTypeTUES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBkupTypeWEDNES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBkupTypeTHURS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBkupTypeFRI
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBkupTypeSAT
        {
            get { return null; }
            set { }
        }

        // ---Percent Change--------
        public virtual UIState UiStateControlPrcntChngSUN
        {
            // The percent-change group repeats the same seven-day layout. A subclass can enable
            // one day here while leaving the matching checkbox or backup type null.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlPrcntChngMON
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlPrcntChngTUES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlPrcntChngWEDNES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlPrcntChngTHURS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlPrcntChngFRI
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlPrcntChngSAT
        {
            get { return null; }
            set { }
        }

        // ---Gigabytes of Data----
        public virtual UIState UiStateControlGBDataSUN
        {
            // The data-size group follows the same seven-day pattern with null defaults.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlGBDataMON
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlGBDataTUES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlGBDataWEDNES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlGBDataTHURS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlGBDataFRI
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlGBDataSAT
        {
            get { return null; }
            set { }
        }

        // ---Start Time------------
        public virtual UIState UiStateControlStartTimeSUN
        {
            // The per-day start times are separate from the common UiStateControlStartTime above.
            // The root gives neither a state, and overriding one does not affect the other.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlStartTimeMON
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlStartTimeTUES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlStartTimeWEDNES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlStartTimeTHURS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlStartTimeFRI
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlStartTimeSAT
        {
            get { return null; }
            set { }
        }

        // ---End Time--------------
        public virtual UIState UiStateControlEndTimeSUN
        {
            // The per-day end times pair with the per-day start times but are independent
            // properties with their own null defaults.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlEndTimeMON
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlEndTimeTUES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlEndTimeWEDNES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlEndTimeTHURS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlEndTimeFRI
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlEndTimeSAT
        {
            get { return null; }
            set { }
        }

        // -- Window Duration---------
        public virtual UIState UiStateControlWindowDurationSUN
        {
            // The per-day window durations complete the per-day block, which comes to six groups
            // of seven properties, or 42 in all.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWindowDurationMON
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWindowDurationTUES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWindowDurationWEDNES
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWindowDurationTHURS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWindowDurationFRI
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlWindowDurationSAT
        {
            get { return null; }
            set { }
        }

        // ---Backup Counter--------
        public virtual UIState UiStateControlBackupSetsOnHand
        {
            // The backup counter is a single property, not split by day.
            get { return null; }
            set { }
        }

        // ---Partial Backup--------
        public virtual UIState UiStateControlKeepPartialBkup
        {
            // The partial-backup controls are three independent properties, and the root ties none
            // of them to another.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlErasePartialBkup
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlCntPartialBkup
        {
            get { return null; }
            set { }
        }

        // ---Big Full Backup--------
        public virtual UIState UiStateControlBWFullBkup
        {
            // The big-full-backup pair closes the property list. Both return null here like all
            // the others.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlCntBWFullBkup
        {
            get { return null; }
            set { }
        }
    }
}
