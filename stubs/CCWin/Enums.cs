// Stand-in for the skin control library's enums (CCWin.SkinClass, CCWin.SkinControl): the values that the designers set.
namespace CCWin.SkinClass
{
    /// <summary>
    /// A control's mouse state.
    /// </summary>
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed
    }

    /// <summary>
    /// Which corners are drawn round.
    /// </summary>
    public enum RoundStyle
    {
        None,
        All
    }
}

namespace CCWin.SkinControl
{
    /// <summary>
    /// How a skin button draws itself: as a plain button, or with its state images.
    /// </summary>
    public enum DrawStyle
    {
        None,
        Img
    }

    /// <summary>
    /// A label's text effect.
    /// </summary>
    public enum ArtTextStyle
    {
        None
    }
}
