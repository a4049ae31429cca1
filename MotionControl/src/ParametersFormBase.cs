/*
 * Base form for parameter dialogs: the MainForm property casts Owner, so the owner must be a
 * MainForm. The hooks do nothing by default, and IsWithinTolerance checks an inclusive range.
 */
using System.Windows.Forms;

namespace MotionControl
{
    public class ParametersFormBase : Form
    {
        public virtual MainForm MainForm
        {
            // A null Owner returns null; an owner of another form type throws
            // InvalidCastException.
            get { return (MainForm)this.Owner; }
        }

        public virtual void DisableSetButton() { }

        public virtual void EnableSetButton() { }

        public virtual void Disable() { }

        public virtual void Enable() { }

        public virtual void UpdateParameters(bool dontRecalc) { }

        protected virtual bool IsWithinTolerance(double value, double nominal, double range)
        {
            // Both ends count as inside: nominal 10 with range 0.5 accepts 9.5 and 10.5 and
            // rejects 10.6.
            if (value < nominal - range || value > nominal + range)
                return false;

            return true;
        }
    }
}
