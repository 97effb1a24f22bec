/*
 * Gives every schedule screen control a UIState of ENABLED. Each of the 61 UIState properties of
 * ScheduleRootState is overridden so that its getter writes ENABLED into one shared object and
 * returns it instead of the root's null. Setters keep the root's habit of ignoring their value,
 * and Load and Save are inherited as empty hooks. No getter reads any other control's value, so
 * every control is enabled together regardless of user choices. Because the getters share one
 * object, a reference taken from one property is reset to ENABLED by a read of any other.
 */
using System;

namespace Lannoria.UILogic.StateMachine.States.Schedule
{
    [Serializable]
    public class StateDefault : ScheduleRootState
    {
        /// <summary>
        /// One UIState instance serves all 61 overrides. Every property therefore returns the same
        /// reference, and a change made through one returned reference is visible through all of
        /// them until the next getter call rewrites the state.
        /// </summary>
        Screens.Control.UIState.UIState uiState = new Screens.Control.UIState.UIState();

        /// <summary>
        /// Field initializers run before the base constructor, so uiState is already assigned when
        /// construction begins. The body adds nothing further.
        /// </summary>
        public StateDefault()
            : base()
        {

        }

        public override Screens.Control.UIState.UIState UiStateControlJobName
        {
            get
            {
                // Writing ENABLED on each read undoes any change a caller made to the returned
                // object. For example, if a caller changes the job-name result's state, the next
                // read of any property here restores ENABLED on that same object.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // The setter ignores its value, just as the root does. Assigning null, for instance,
            // still leaves the getter returning the shared object.
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlBkupStrategy
        {
            get
            {
                // The backup strategy is enabled without checking any other control. This state
                // imposes no dependency between the strategy and the window fields.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlSameBkupWindow
        {
            get
            {
                // No getter reads the same-window choice. In this state the common window controls
                // and the per-day window controls therefore report ENABLED at the same time.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlStartTime
        {
            get
            {
                // The common start time is enabled alongside its per-day counterparts further
                // down. Both sets return the identical object.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlEndTime
        {
            get
            {
                // The common end time uses the same shared object, so it reports the same state as
                // the common start time after any read.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWindowDuration
        {
            get
            {
                // The common window duration is enabled regardless of the start and end values,
                // because no time is read or compared here.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        #region All Day of Wee
        public override Screens.Control.UIState.UIState UiStateControlSUN
        {
            get
            {
                // Day checkboxes SUN through SAT all return the shared object. Seven reads give
                // seven references to one instance, and all of them show ENABLED.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlMON
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                // MON is handled exactly like SUN, so no weekday is treated specially in the
                // default state.
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlTUES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWEDNES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlTHURS
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlFRI
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlSAT
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // The setters in the weekday block discard values as well. Ticking or clearing a day
            // through the property has no effect on what the getter returns.
            set { }
        }

        // ---Backup Type-----------
        public override Screens.Control.UIState.UIState UiStateControlBkupTypeSUN
        {
            get
            {
                // The per-day backup type is enabled even for a day whose checkbox is not ticked,
                // because no getter here consults the checkbox.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlBkupTypeMON
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlBkupTypeTUES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlBkupTypeWEDNES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlBkupTypeTHURS
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlBkupTypeFRI
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlBkupTypeSAT
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // This is the last backup-type override. All seven days report ENABLED through the
            // shared object.
            set { }
        }

        // ---Percent Change--------
        public override Screens.Control.UIState.UIState UiStateControlPrcntChngSUN
        {
            get
            {
                // The percent-change fields are enabled for every day. As with the other groups,
                // the value returned for SUN is the same reference as the one returned for SAT.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlPrcntChngMON
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlPrcntChngTUES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlPrcntChngWEDNES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlPrcntChngTHURS
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlPrcntChngFRI
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlPrcntChngSAT
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // The percent-change setter for SAT ignores its value like the rest of this class.
            set { }
        }

        // ---Gigabytes of Data----
        public override Screens.Control.UIState.UIState UiStateControlGBDataSUN
        {
            get
            {
                // The data-size fields follow the same rule. Reading UiStateControlGBDataSUN and
                // then UiStateControlPrcntChngSUN yields one object whose state is ENABLED after
                // each read.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlGBDataMON
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlGBDataTUES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlGBDataWEDNES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlGBDataTHURS
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlGBDataFRI
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlGBDataSAT
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // Assignments to the data-size properties are dropped, so the shared object can only
            // be altered through a reference that a getter returned.
            set { }
        }

        // ---Start Time------------
        public override Screens.Control.UIState.UIState UiStateControlStartTimeSUN
        {
            get
            {
                // The per-day start time is enabled while the common start time is also enabled.
                // This state does not choose between the two using the same-window control.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlStartTimeMON
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlStartTimeTUES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlStartTimeWEDNES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlStartTimeTHURS
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlStartTimeFRI
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlStartTimeSAT
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // This closes the per-day start-time group, which has the same seven overrides as each
            // of the other per-day groups.
            set { }
        }

        // ---End Time--------------
        public override Screens.Control.UIState.UIState UiStateControlEndTimeSUN
        {
            get
            {
                // The per-day end times mirror the start-time group and share its object. No check
                // compares an end time with a start time.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlEndTimeMON
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlEndTimeTUES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlEndTimeWEDNES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlEndTimeTHURS
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlEndTimeFRI
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlEndTimeSAT
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        // -- Window Duration---------
        public override Screens.Control.UIState.UIState UiStateControlWindowDurationSUN
        {
            get
            {
                // The per-day window durations are enabled for every day. In this state the
                // same-window choice has no effect on them.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWindowDurationMON
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWindowDurationTUES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWindowDurationWEDNES
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWindowDurationTHURS
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWindowDurationFRI
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlWindowDurationSAT
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // The final per-day override is for SAT. Together with the blocks above, it brings the
            // per-day overrides to 42.
            set { }
        }

        // ---Backup Counter--------
        public override Screens.Control.UIState.UIState UiStateControlBackupSetsOnHand
        {
            get
            {
                // The backup-sets-on-hand counter is enabled with no condition on the schedule
                // fields above.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        // ---Partial Backup--------
        public override Screens.Control.UIState.UIState UiStateControlKeepPartialBkup
        {
            get
            {
                // Keep and erase partial backup both report ENABLED. This state does not make the
                // two options exclusive.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlErasePartialBkup
        {
            get
            {
                // The erase option returns the very same object as the keep option, so the two can
                // never report different states at the same moment.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlCntPartialBkup
        {
            get
            {
                // The partial-backup count is enabled even when neither partial option has been
                // chosen.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        // ---Big Full Backup--------
        public override Screens.Control.UIState.UIState UiStateControlBWFullBkup
        {
            get
            {
                // The big-full-backup option is enabled unconditionally, like the partial-backup
                // controls.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override Screens.Control.UIState.UIState UiStateControlCntBWFullBkup
        {
            get
            {
                // This is the last override. Together with those above it, it covers every UIState
                // property of ScheduleRootState, so no property of this state returns null.
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }
        #endregion
    }
}
