/*
 * Pairs a track bar with a numeric box so both show one decimal amplitude, with the track bar
 * counting hundredths of the box's unit. Each ValueChanged handler writes a clamped copy into the
 * other control, and the echo stops after one round because neither control raises ValueChanged
 * when given its current value. The numeric box holds the range and value, and the public
 * ValueChanged is raised only from its handler.
 */
using System;
using System.Windows.Forms;

namespace MotionControl.Classes.Controls {
    public partial class AmplitudeControl : UserControl {
        public AmplitudeControl() {
            InitializeComponent();
            amplitudeTrackBar.ValueChanged += new EventHandler(this.amplitudeTrackBar_ValueChanged);
            amplitudeNumericUpDown.ValueChanged += new EventHandler(this.amplitudeNumericUpDown_ValueChanged);
        }
        public override string Text { get => amplitudeLabel.Text; set => amplitudeLabel.Text = value; }
        public String LabelText { get => amplitudeLabel.Text; set => amplitudeLabel.Text = value; }
        public Decimal Minimum {
            get => amplitudeNumericUpDown.Minimum;
            set {
                // Scales to hundredths, so a minimum of 0.5 gives a track bar minimum of 50.
                amplitudeTrackBar.Minimum = (int)(value * (decimal)100.0);
                amplitudeMinLabel.Text = value.ToString("0.#");
                amplitudeNumericUpDown.Minimum = value;
            }
        }
        public Decimal Maximum {
            get => amplitudeNumericUpDown.Maximum;
            set {
                amplitudeTrackBar.Maximum = (int)(value * (decimal)100.0);
                // Small ranges get finer steps: Maximum 0.5 gives 50 positions with a tick every
                // 10, while Maximum 10 gives 1000 positions with a tick every 100.
                if (amplitudeTrackBar.Maximum < 100) {
                    amplitudeTrackBar.LargeChange = 10;
                    amplitudeTrackBar.TickFrequency = 10;
                }
                else {
                    amplitudeTrackBar.LargeChange = 100;
                    amplitudeTrackBar.TickFrequency = 100;
                }
                amplitudeMaxLabel.Text = value.ToString("0.#");
                // The value is lowered first so it stays within the new maximum, and the resulting
                // ValueChanged moves the track bar as well.
                if (amplitudeNumericUpDown.Value > value) amplitudeNumericUpDown.Value = value;
                amplitudeNumericUpDown.Maximum = value;
            }
        }
        public Decimal Value {
            get => amplitudeNumericUpDown.Value;
            set {
                // NumericUpDown throws on an out-of-range assignment, so the value is clamped
                // first.
                if (value < amplitudeNumericUpDown.Minimum)
                    value = amplitudeNumericUpDown.Minimum;
                else
                    if (value > amplitudeNumericUpDown.Maximum)
                        value = amplitudeNumericUpDown.Maximum;
                amplitudeNumericUpDown.Value = value;
            }
        }
        private void amplitudeTrackBar_ValueChanged(object sender, EventArgs e) {
            // Track bar position 347 becomes 3.47.
            decimal newValue = (decimal)amplitudeTrackBar.Value / (decimal)100.0;
            if (newValue < amplitudeNumericUpDown.Minimum)
                newValue = amplitudeNumericUpDown.Minimum;
            else
                if (newValue > amplitudeNumericUpDown.Maximum)
                    newValue = amplitudeNumericUpDown.Maximum;
            amplitudeNumericUpDown.Value = newValue;
        }
        private void amplitudeNumericUpDown_ValueChanged(object sender, EventArgs e) {
            // The cast truncates, so 3.479 maps to position 347.
            int newValue = (int)(amplitudeNumericUpDown.Value * (decimal)100.0);
            if (newValue < amplitudeTrackBar.Minimum)
                newValue = amplitudeTrackBar.Minimum;
            else
                if (newValue > amplitudeTrackBar.Maximum)
                newValue = amplitudeTrackBar.Maximum;
            amplitudeTrackBar.Value = newValue;
            // This fires for changes from either control, because track bar moves reach here
            // through the numeric box.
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
