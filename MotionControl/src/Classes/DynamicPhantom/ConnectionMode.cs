/*
 * Defines the two connection-mode codes, 0 and 1, as static getters; IsValidMode accepts only
 * those two values.
 */
namespace MotionControl.Classes.DynamicPhantom
{
    public class ConnectionMode
    {
        public static bool IsValidMode(short mode)
        {
            return mode == Synchronous || mode == Asynchronous;
        }

        public static short Synchronous
        {
            get { return 0; }
        }

        public static short Asynchronous
        {
            get { return 1; }
        }
    }
}
