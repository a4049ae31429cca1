/*
 * Exposes four numeric connection-type codes (-1, 0, 2, 3) as static getters; IsValidType accepts
 * only these, so 1 is rejected. DynamicPhantom compares the controller's reported type against
 * Ethernet to pick a port.
 */
namespace MotionControl.Classes.DynamicPhantom
{
    public class ConnectionType
    {
        public static bool IsValidType(short type)
        {
            return type == None || type == USB || type == Ethernet || type == PCI;
        }

        public static short None
        {
            get { return -1; }
        }

        public static short USB
        {
            get { return 0; }
        }

        public static short Ethernet
        {
            get { return 2; }
        }

        public static short PCI
        {
            get { return 3; }
        }
    }
}
