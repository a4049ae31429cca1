/*
 * Enumerates three view modes: Standard, Cardiac and ISCardiac.
 */
namespace MotionControl.Classes.Controls
{
    public enum ViewMode
    {
        Standard,
        Cardiac,
        ISCardiac
    }
}
