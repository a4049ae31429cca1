/*
 * Wraps one numeric box with a caption and re-raises its ValueChanged with this control as the
 * sender. Minimum, Maximum and Value pass straight through.
 */
using System;
using System.Windows.Forms;

namespace MotionControl.Classes.Controls {
    public partial class MultipurposeTimeControl : UserControl {
        public MultipurposeTimeControl() {
            InitializeComponent();
            cycleTimeNumericUpDown.ValueChanged += new EventHandler(this.cycleTimeNumericUpDown_ValueChanged);
        }
        public string LabelText {
            get => cycleTimeLabel.Text;
            set {
                cycleTimeLabel.Text = value;
            }
        }
        public decimal Minimum {
            get => cycleTimeNumericUpDown.Minimum;
            set => cycleTimeNumericUpDown.Minimum = value;
        }
        public decimal Maximum {
            get => cycleTimeNumericUpDown.Maximum;
            set => cycleTimeNumericUpDown.Maximum = value;
        }
        public decimal Value {
            get => cycleTimeNumericUpDown.Value;
            // Nothing clamps the value here, so NumericUpDown throws ArgumentOutOfRangeException
            // for a value outside Minimum to Maximum.
            set => cycleTimeNumericUpDown.Value = value;
        }
        private void cycleTimeNumericUpDown_ValueChanged(object sender, EventArgs e) {
            OnValueChanged();
        }
        #region Events
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged() {
            // Passes null event data, so handlers must not rely on the EventArgs argument.
            if (ValueChanged != null) ValueChanged(this, null);
        }
        #endregion
    }
}
