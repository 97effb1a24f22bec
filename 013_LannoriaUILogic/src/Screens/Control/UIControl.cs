using System;

namespace Lannoria.UILogic.Screens.Control
{
    /// <summary>
    /// One control of a screen: its value (UiData) and how it is shown (uiState).
    /// </summary>
    [Serializable]
    public class UIControl
    {
        public UIData.UIData UiData = new UIData.UIData();
        public UIState.UIState uiState = new UIState.UIState();

        /// <summary>
        /// Takes a copy of the transporter's data and the state's UIState. Both hand out objects
        /// they reuse (a state returns one UIState for all its controls), so they are copied, not
        /// kept. A null state leaves the control's state as it was.
        /// </summary>
        public void Load(UIData.UIData data, UIState.UIState state)
        {
            if (data != null)
            {
                UiData.Copy(data);
            }
            if (state != null)
            {
                uiState.Copy(state);
            }
        }
    }
}
