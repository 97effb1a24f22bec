using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Manager;
using Lannoria.Project;
using Lannoria.Qualification;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Comparators;
using Lannoria.Network.Collection;
using EnumDataFormat = Lannoria.UILogic.EnumDataFormat;
using Lannoria.Product.Collection;
using Lannoria.Project.Collection;

namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// Screen data for the schedule summary screen; it exposes a summary block and a title built
    /// from the project name.
    /// </summary>
    public class ScheduleViewScreenData : Transporter_
    {
        

        public UIData summaryUiData = new UIData();

        public ScheduleViewScreenData()
        {
        }

        public UIData datactrSupportedScheduleSumamry
        {
            get
            {
                // The format is set again on every read, so a copy assigned through the public
                // field still comes back tagged as server info.
                summaryUiData.format = EnumDataFormat.DF_SERVERINFO;
                return summaryUiData;
            }
        }

        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // The title is rebuilt from the project name on each read, so a renamed project
                // shows up the next time the screen asks.
                ScreenTitle.stringData = Project.Name + ": System: Schedule Summary ";
                return ScreenTitle;
            }

        }
        

    }
}
