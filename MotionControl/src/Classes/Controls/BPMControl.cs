/*
 * Keeps a track bar and a numeric box at the same whole beats-per-minute value, mapped one to one.
 * Each ValueChanged handler copies its value into the other control, and the echo stops once both
 * hold the same number. The public ValueChanged fires only from the numeric box's handler, so it
 * covers changes made on either control.
 */
using System;
using System.Windows.Forms;

namespace MotionControl.Classes.Controls {
    public partial class BPMControl : UserControl {
        public BPMControl() {
            InitializeComponent();
            BPMTrackBar.ValueChanged += new EventHandler(this.BPMTrackBar_ValueChanged);
            BPMNumericUpDown.ValueChanged += new EventHandler(this.BPMNumericUpDown_ValueChanged);
        }
        public override string Text { get => BPMLabel.Text; set => BPMLabel.Text = value; }
        public int Value {
            get => (int)BPMNumericUpDown.Value;
            set {
                // NumericUpDown rejects out-of-range values with an exception, so the value is
                // clamped to the box's range.
                if (value < BPMNumericUpDown.Minimum)
                    value = (int)BPMNumericUpDown.Minimum;
                else
                    if (value > BPMNumericUpDown.Maximum)
                    value = (int)BPMNumericUpDown.Maximum;
                BPMNumericUpDown.Value = value;
            }
        }
        public int Minimum {
            get => (int)BPMNumericUpDown.Minimum;
            set {
                BPMTrackBar.Minimum = value;
                BPMMinLabel.Text = value.ToString("0");
                BPMNumericUpDown.Minimum = value;
            }
        }
        public int Maximum {
            get => (int)BPMNumericUpDown.Maximum;
            set {
                BPMTrackBar.Maximum = value;
                BPMMaxLabel.Text = value.ToString("0");
                // The value is pulled down first so it stays within the new maximum, which also
                // moves the track bar.
                if (BPMNumericUpDown.Value > value) BPMNumericUpDown.Value = value;
                BPMNumericUpDown.Maximum = value;
            }
        }
        private void BPMTrackBar_ValueChanged(object sender, EventArgs e) {
            BPMNumericUpDown.Value = BPMTrackBar.Value;
        }
        private void BPMNumericUpDown_ValueChanged(object sender, EventArgs e) {
            // The cast is exact while the box holds only whole numbers.
            BPMTrackBar.Value = (int)BPMNumericUpDown.Value;
            OnValueChanged();
        }
        #region Events
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged() {
            if (ValueChanged != null) ValueChanged(this, null);
        }
        #endregion
    }
}
