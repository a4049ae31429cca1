/*
 * Marks a log entry as either information or an error.
 */
namespace MotionControl.Classes.Log
{
    public enum LogType
    {
        Information,
        Error
    }
}
