/*
 * A StreamWriter that appends to MotionControl.log under the user's application data path.
 */
using System.IO;
using System.Windows.Forms;

namespace MotionControl.Classes.Log
{
    public class LogWriter : StreamWriter
    {
        public LogWriter()
            : base(Application.UserAppDataPath + "\\MotionControl.log", true)
        {
        }
    }
}
