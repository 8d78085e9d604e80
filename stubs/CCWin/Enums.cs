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
}
