using System;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// Screen for requests that come from outside the forms; it has no controls, so entering,
    /// leaving and refreshing move no data.
    /// </summary>
    [Serializable]
    public class ExternalScreen : UIScreen
    {
        public ExternalScreen(Parameters Params)
        {
            this.Params = Params;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.External.ToString(); }
        }
    }
}
