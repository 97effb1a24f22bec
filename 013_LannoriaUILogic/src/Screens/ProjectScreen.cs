/*
 * Shows a summary of the current project, with its dates, equipment counts and list of designs,
 * and lets the user add, copy or delete designs. Bind points the screen data at the project and
 * its equipment, and LoadControls fills the labels, the hidden ID, the list and the title from
 * that data. SaveControls reads back only the SAN label and the design list. ApplyOperation acts
 * on Params.Operation against the project's DesignList and names each new design through
 * NewDesignName.
 */
using System;
using Lannoria.Project.Collection;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Project;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ProjectScreen page: its controls are filled from the project through ProjectScreenData.
    /// </summary>
    [Serializable]
    public class ProjectScreen : UIScreen
    {
        /// <summary>
        /// Every request shares this instance; data and state persist, and Params is reset on each
        /// call.
        /// </summary>
        private static ProjectScreen instance = null;

        private ProjectScreenData data = new ProjectScreenData();
        private ProjectRootState state = new StateDefault();

        public UIControl ctrllblCreationDate = new UIControl();
        public UIControl ctrllblModifiedDate = new UIControl();
        public UIControl ctrllblComputer = new UIControl();
        public UIControl ctrllblExtDisk = new UIControl();
        public UIControl ctrllblExtAutomation = new UIControl();
        public UIControl ctrllblSANInfrastructure = new UIControl();
        public UIControl ctrllblSANHBA = new UIControl();
        public UIControl ctrllblExtTape = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrllblLANInfrastructure = new UIControl();
        public UIControl ctrllstProjectInfoList = new UIControl();

        private ProjectScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ProjectScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ProjectScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// First free name of the form "Design n".
        /// </summary>
        private string NewDesignName()
        {
            // The search starts one past the design count and counts up until FindByName finds no
            // match. With "Design 1" and "Design 3" it tries 3, finds it taken and returns "Design
            // 4".
            int number = Params.currentProject.Designs.Count + 1;
            while (Params.currentProject.Designs.FindByName(EnumCommData.NodeType.Design.ToString() + " " + number.ToString()).Count > 0)
            {
                number++;
            }
            return EnumCommData.NodeType.Design.ToString() + " " + number.ToString();
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Project.ToString(); }
        }

        protected override string PageID
        {
            // The page is identified by the project's GUID, unlike the design pages, which use a
            // design name.
            get { return Params.currentProject.Guid.ToString(); }
        }

        protected override void ApplyOperation()
        {
            DesignList designs = Params.currentProject.Designs;
            if (Params.Operation == EnumOperations.OPR_NEW)
            {
                // New adds a design under the next free name.
                designs.Create(NewDesignName());
            }
            else if (Params.Operation == EnumOperations.OPR_COPY || Params.Operation == EnumOperations.OPR_DELETE)
            {
                // The rows carry the design name in NodeId; Copy and Delete act on the rows the
                // form marked selected.
                foreach (ProjectInfo info in ctrllstProjectInfoList.UiData.projectInfoList)
                {
                    // Rows that are unselected, have no NodeId, or name a design no longer in the
                    // list give null and are skipped; FindByName guards the name indexer.
                    Lannoria.Project.Design design = (info.IsSelected && info.NodeId != null && designs.FindByName(info.NodeId).Count > 0) ? designs[info.NodeId] : null;
                    if (design == null)
                    {
                        continue;
                    }
                    if (Params.Operation == EnumOperations.OPR_DELETE)
                    {
                        // Deleting lowers the count that NewDesignName starts from, but its search
                        // loop still skips names in use.
                        designs.Remove(design);
                    }
                    else
                    {
                        // The copy is a new design under a fresh name. From the source it takes
                        // only the description, prefixed with "Copy of ", and both its dates are
                        // set to the current time.
                        Lannoria.Project.Design copy = designs.Create(NewDesignName());
                        copy.Description = "Copy of " + design.Description;
                        copy.DateCreate = DateTime.Now;
                        copy.DateModified = DateTime.Now;
                    }
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.network = Params.currentProject.Equipment;
        }

        protected override void LoadControls()
        {
            ctrllblCreationDate.Load(data.datactrlblCreationDate, state.UiStateControlCreationDate);
            ctrllblModifiedDate.Load(data.datactrlblModifiedDate, state.UiStateControlModifiedDate);
            ctrllblComputer.Load(data.datactrlblComputerCnt, state.UiStateControlComputers);
            ctrllblExtDisk.Load(data.datactrlblExtDisk, state.UiStateControlExternalDisks);
            ctrllblExtAutomation.Load(data.datactrlblExtAutomation, state.UiStateControlExternalAutomation);
            ctrllblSANInfrastructure.Load(data.datactrlblSANInfrastructure, state.UiStateControlSANInfrastructure);
            ctrllblSANHBA.Load(data.datactrlblSANHBA, state.UiStateControlHBASAN);
            ctrllblExtTape.Load(data.datactrlblExtTape, state.UiStateControlExternalTapes);
            ctrlhidNodeID.Load(data.datactrhidNodeID, null);
            ctrllblLANInfrastructure.Load(data.datactrlblLANInfrastructure, state.UiStateControlLANInfrastructure);
            // ApplyOperation reads the selection straight from this control's UiData.
            ctrllstProjectInfoList.Load(data.datactrListProjectInfo, state.UiStateControlProjectInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // Only these two controls are read back; the other labels are loaded but not saved.
            data.datactrlblSANInfrastructure = ctrllblSANInfrastructure.UiData;
            data.datactrListProjectInfo = ctrllstProjectInfoList.UiData;
        }
    }
}
