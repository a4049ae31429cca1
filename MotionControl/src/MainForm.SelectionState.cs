/*
 * Declares a five-value state enum nested in MainForm, starting at None.
 */
using System.Windows.Forms;
using ZedGraph;

using MotionControl.Properties;
using MotionControl.Classes.Motion;
using MotionControl.Classes.FileImports;

namespace MotionControl
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        enum SelectionState { None, StartSet, StartMove, EndSet, EndMove };
    }
}
