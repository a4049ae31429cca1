/*
 * Edits a phase shift with a track bar and a spin box kept in step in tenths, so the bar holds ten
 * times the spin box value, truncated to an integer. A radio pair picks the unit: a percentage of
 * CycleTime from -100 to 100, or seconds from minus to plus CycleTime. Switching units converts
 * the current number, while Value always reads and writes seconds. Changing CycleTime re-runs
 * UpdatePhaseShift, which refreshes the seconds readout in percent mode or rescales the ranges in
 * time mode. ValueChanged is raised from the spin box handler, so both spin edits and bar drags
 * reach subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MotionControl.Classes.Controls
{
    public class PhaseShiftControl : UserControl
    {
        /// <summary>
        /// Cycle length in seconds; the percent scale is relative to it, and it bounds the time
        /// scale.
        /// </summary>
        private decimal cycleTime;
        private IContainer components;
        private Label phaseShiftSecLabel;
        private RadioButton phaseShiftTimeRadioButton;
        private RadioButton phaseShiftPercentRadioButton;
        private Label phaseShiftMaxLabel;
        private Label phaseShiftLabel;
        private Label phaseShiftMinLabel;
        private Label phaseShiftUnitLabel;
        private NumericUpDown phaseShiftNumericUpDown;
        private TrackBar phaseShiftTrackBar;
        public decimal CycleTime
        {
            get => this.cycleTime;
            set
            {
                this.cycleTime = value;
                UpdatePhaseShift();
            }
        }
        /// <summary>
        /// Maps to the heading label rather than the control's own Text.
        /// </summary>
        public override string Text { get => this.phaseShiftLabel.Text; set => this.phaseShiftLabel.Text = value; }
        public decimal Value
        {
            get
            {
                // Example: a 4 s cycle with the spin box at 25 (%) gives 4 × 0.25 = 1.0 s.
                if (this.phaseShiftPercentRadioButton.Checked)
                    return this.cycleTime * (this.phaseShiftNumericUpDown.Value / 100M);
                else
                    return this.phaseShiftNumericUpDown.Value;
            }
            set
            {
                // Converts seconds back, so 1.0 × 100 / 4 = 25. A cycle time of zero makes this
                // division throw, and NumericUpDown rejects a result outside its range.
                if (this.phaseShiftPercentRadioButton.Checked)
                    this.phaseShiftNumericUpDown.Value = value * 100M / this.cycleTime;
                else
                    this.phaseShiftNumericUpDown.Value = value;
            }
        }

        public PhaseShiftControl()
        {
            InitializeComponent();
            // This runs before the handlers below are attached. The first UpdatePhaseShift
            // therefore takes the designer's percent branch, only sets the readout to "0.0 sec",
            // and raises no ValueChanged.
            this.CycleTime = 4M;
            this.phaseShiftTrackBar.ValueChanged += phaseShiftTrackBar_ValueChanged;
            this.phaseShiftNumericUpDown.ValueChanged += phaseShiftNumericUpDown_ValueChanged;
            this.phaseShiftPercentRadioButton.CheckedChanged += phaseShiftPercentRadioButton_CheckedChanged;
            this.phaseShiftTimeRadioButton.CheckedChanged += phaseShiftTimeRadioButton_CheckedChanged;
        }


        private void phaseShiftTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The comparison ends the echo: once the spin box has set the bar, this handler finds
            // the two equal and leaves the spin box alone. Dragging to 251 sets the spin box to
            // 25.1.
            if (this.phaseShiftTrackBar.Value != (int)(this.phaseShiftNumericUpDown.Value * 10.0M))
                this.phaseShiftNumericUpDown.Value = this.phaseShiftTrackBar.Value / 10.0M;
            UpdatePhaseShift();
        }
        private void phaseShiftNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Fractions below 0.1 are truncated on the bar; its handler then leaves the spin box as
            // it is, so nothing is lost.
            this.phaseShiftTrackBar.Value = (int)(this.phaseShiftNumericUpDown.Value * 10.0M);
            UpdatePhaseShift();
            // Fires for every spin box change, including the rescaling on a unit switch, where the
            // number changes even though the seconds it stands for may not.
            OnValueChanged();
        }

        private void phaseShiftPercentRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.phaseShiftPercentRadioButton.Checked)
            {
                // ±1000 on the bar is ±100.0 %, with ticks and large steps every 10 %.
                this.phaseShiftTrackBar.Maximum = 1000;
                this.phaseShiftTrackBar.Minimum = -1000;
                this.phaseShiftTrackBar.LargeChange = 100;
                this.phaseShiftTrackBar.TickFrequency = 100;
                this.phaseShiftMaxLabel.Text = "100";
                this.phaseShiftMinLabel.Text = "-100";
                // The number still holds seconds here, so 1.0 s of a 4 s cycle becomes 25 %.
                decimal seconds = this.phaseShiftNumericUpDown.Value;
                this.phaseShiftNumericUpDown.Maximum = 100M;
                this.phaseShiftNumericUpDown.Minimum = -100M;
                this.phaseShiftNumericUpDown.Value = seconds / this.cycleTime * 100M;
                this.phaseShiftUnitLabel.Text = "%";
                this.phaseShiftSecLabel.Visible = true;
                UpdatePhaseShift();
            }
        }
        private void phaseShiftTimeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.phaseShiftTimeRadioButton.Checked)
            {
                // Bar bounds are truncated tenths, so a 2.55 s cycle gives ±25.
                this.phaseShiftTrackBar.Maximum = (int)(this.cycleTime * 10.0M);
                this.phaseShiftTrackBar.Minimum = (int)(this.cycleTime * -10.0M);
                decimal percent = this.phaseShiftNumericUpDown.Value;
                this.phaseShiftNumericUpDown.Maximum = this.cycleTime;
                this.phaseShiftNumericUpDown.Minimum = this.cycleTime * -1.0M;
                // For example, 25 % of a 4 s cycle becomes 1.0 s.
                this.phaseShiftNumericUpDown.Value = this.cycleTime * (percent / 100.0M);
                this.phaseShiftUnitLabel.Text = "sec";
                this.phaseShiftSecLabel.Visible = false;
                UpdatePhaseShift();
            }
        }

        private void UpdatePhaseShift()
        {
            // Percent mode leaves the ranges fixed and only rewrites the seconds readout, so 4 s ×
            // 25 % shows "1.0 sec".
            if (this.phaseShiftPercentRadioButton.Checked)
                this.phaseShiftSecLabel.Text = (this.cycleTime * (this.phaseShiftNumericUpDown.Value / 100M)).ToString("0.0") + " sec";
            else
            {
                this.phaseShiftTrackBar.Maximum = (int)(this.cycleTime * 10M);
                this.phaseShiftTrackBar.Minimum = (int)(this.cycleTime * -10M);
                // Twenty large steps span the whole bar: a 4 s cycle gives ±40, so 80 / 20 = 4,
                // one tick every 0.4 s.
                this.phaseShiftTrackBar.LargeChange = (int)((decimal)(this.phaseShiftTrackBar.Maximum * 2) / 20M);
                this.phaseShiftTrackBar.TickFrequency = this.phaseShiftTrackBar.LargeChange;
                this.phaseShiftMaxLabel.Text = this.cycleTime.ToString("0.#");
                this.phaseShiftMinLabel.Text = (this.cycleTime * -1M).ToString("0.#");
                this.phaseShiftNumericUpDown.Maximum = this.cycleTime;
                this.phaseShiftNumericUpDown.Minimum = this.cycleTime * -1.0M;
                // Keeps the spin box within ±CycleTime when the cycle shrinks, so 3.0 s becomes
                // 2.0 s for a 2 s cycle.
                if (Math.Abs(this.phaseShiftNumericUpDown.Value) > this.cycleTime)
                {
                    if (this.phaseShiftNumericUpDown.Value > 0)
                        this.phaseShiftNumericUpDown.Value = this.cycleTime;
                    else
                        this.phaseShiftNumericUpDown.Value = this.cycleTime * -1.0M;
                }
            }       
        }
        #region Events
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged()
        {
            // Subscribers receive null rather than EventArgs.Empty.
            ValueChanged?.Invoke(this, null);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer starts in percent mode: the bar spans ±1000, and the spin box runs from
        /// -100 to the NumericUpDown default maximum of 100, with one decimal place in steps of
        /// 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.phaseShiftSecLabel = new Label();
            this.phaseShiftTimeRadioButton = new RadioButton();
            this.phaseShiftPercentRadioButton = new RadioButton();
            this.phaseShiftMaxLabel = new Label();
            this.phaseShiftLabel = new Label();
            this.phaseShiftMinLabel = new Label();
            this.phaseShiftUnitLabel = new Label();
            this.phaseShiftNumericUpDown = new NumericUpDown();
            this.phaseShiftTrackBar = new TrackBar();
            ((ISupportInitialize)(this.phaseShiftNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.phaseShiftTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // phaseShiftSecLabel
            // 
            this.phaseShiftSecLabel.AutoSize = true;
            this.phaseShiftSecLabel.Location = new Point(226, 50);
            this.phaseShiftSecLabel.Name = "phaseShiftSecLabel";
            this.phaseShiftSecLabel.Size = new Size(42, 13);
            this.phaseShiftSecLabel.TabIndex = 88;
            this.phaseShiftSecLabel.Text = "0.0 sec";
            // 
            // phaseShiftTimeRadioButton
            // 
            this.phaseShiftTimeRadioButton.AutoSize = true;
            this.phaseShiftTimeRadioButton.Location = new Point(11, 90);
            this.phaseShiftTimeRadioButton.Name = "phaseShiftTimeRadioButton";
            this.phaseShiftTimeRadioButton.Size = new Size(88, 17);
            this.phaseShiftTimeRadioButton.TabIndex = 87;
            this.phaseShiftTimeRadioButton.Text = "Show as time";
            this.phaseShiftTimeRadioButton.UseVisualStyleBackColor = true;
            // 
            // phaseShiftPercentRadioButton
            // 
            this.phaseShiftPercentRadioButton.AutoSize = true;
            this.phaseShiftPercentRadioButton.Checked = true;
            this.phaseShiftPercentRadioButton.Location = new Point(11, 67);
            this.phaseShiftPercentRadioButton.Name = "phaseShiftPercentRadioButton";
            this.phaseShiftPercentRadioButton.Size = new Size(194, 17);
            this.phaseShiftPercentRadioButton.TabIndex = 86;
            this.phaseShiftPercentRadioButton.TabStop = true;
            this.phaseShiftPercentRadioButton.Text = "Show as a percentage of cycle time";
            this.phaseShiftPercentRadioButton.UseVisualStyleBackColor = true;
            // 
            // phaseShiftMaxLabel
            // 
            this.phaseShiftMaxLabel.Location = new Point(172, 50);
            this.phaseShiftMaxLabel.Name = "phaseShiftMaxLabel";
            this.phaseShiftMaxLabel.Size = new Size(34, 13);
            this.phaseShiftMaxLabel.TabIndex = 84;
            this.phaseShiftMaxLabel.Text = "100";
            this.phaseShiftMaxLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // phaseShiftLabel
            // 
            this.phaseShiftLabel.AutoSize = true;
            this.phaseShiftLabel.Location = new Point(0, 0);
            this.phaseShiftLabel.Name = "phaseShiftLabel";
            this.phaseShiftLabel.Size = new Size(64, 13);
            this.phaseShiftLabel.TabIndex = 85;
            this.phaseShiftLabel.Text = "Phase Shift:";
            // 
            // phaseShiftMinLabel
            // 
            this.phaseShiftMinLabel.Location = new Point(-1, 50);
            this.phaseShiftMinLabel.Name = "phaseShiftMinLabel";
            this.phaseShiftMinLabel.Size = new Size(34, 13);
            this.phaseShiftMinLabel.TabIndex = 83;
            this.phaseShiftMinLabel.Text = "-100";
            this.phaseShiftMinLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // phaseShiftUnitLabel
            // 
            this.phaseShiftUnitLabel.AutoSize = true;
            this.phaseShiftUnitLabel.Location = new Point(282, 18);
            this.phaseShiftUnitLabel.Name = "phaseShiftUnitLabel";
            this.phaseShiftUnitLabel.Size = new Size(15, 13);
            this.phaseShiftUnitLabel.TabIndex = 82;
            this.phaseShiftUnitLabel.Text = "%";
            // 
            // phaseShiftNumericUpDown
            // 
            this.phaseShiftNumericUpDown.DecimalPlaces = 1;
            this.phaseShiftNumericUpDown.Increment = 0.1M;
            this.phaseShiftNumericUpDown.Location = new Point(227, 16);
            this.phaseShiftNumericUpDown.Minimum = -100M;
            this.phaseShiftNumericUpDown.Name = "phaseShiftNumericUpDown";
            this.phaseShiftNumericUpDown.Size = new Size(55, 20);
            this.phaseShiftNumericUpDown.TabIndex = 81;
            // 
            // phaseShiftTrackBar
            // 
            this.phaseShiftTrackBar.BackColor = SystemColors.Window;
            this.phaseShiftTrackBar.LargeChange = 100;
            this.phaseShiftTrackBar.Location = new Point(3, 16);
            this.phaseShiftTrackBar.Maximum = 1000;
            this.phaseShiftTrackBar.Minimum = -1000;
            this.phaseShiftTrackBar.Name = "phaseShiftTrackBar";
            this.phaseShiftTrackBar.Size = new Size(200, 45);
            this.phaseShiftTrackBar.TabIndex = 80;
            this.phaseShiftTrackBar.TickFrequency = 100;
            // 
            // PhaseShiftControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.phaseShiftSecLabel);
            this.Controls.Add(this.phaseShiftTimeRadioButton);
            this.Controls.Add(this.phaseShiftPercentRadioButton);
            this.Controls.Add(this.phaseShiftMaxLabel);
            this.Controls.Add(this.phaseShiftLabel);
            this.Controls.Add(this.phaseShiftMinLabel);
            this.Controls.Add(this.phaseShiftUnitLabel);
            this.Controls.Add(this.phaseShiftNumericUpDown);
            this.Controls.Add(this.phaseShiftTrackBar);
            this.Margin = new Padding(0);
            this.Name = "PhaseShiftControl";
            this.Size = new Size(310, 107);
            ((ISupportInitialize)(this.phaseShiftNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.phaseShiftTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
