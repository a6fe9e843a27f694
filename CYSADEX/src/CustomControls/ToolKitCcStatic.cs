/*
 * Declares void delegate types for control events: a slider position, a named marker's value, a
 * named button press and a mute state.
 */
namespace CYSADEX.CustomControls {
    #region Delegates
    public delegate void OnSliderChangeEventHandeler(int currentPosition);
    public delegate void OnMarkerValueChange(string MarkerName, int currentValue);
    public delegate void OnControlButtonDownEventHandeler(string name);
    public delegate void OnMuteButtonEvent(bool mute);
    #endregion
}
