/*
 * Shows a caption, a numeric up-down and a seconds unit label for entering a cycle time, and
 * re-raises the up-down's value changes as this control's own ValueChanged. Text, Minimum, Maximum
 * and Value pass straight through to the inner controls. The Value setter clamps first, so an
 * out-of-range value is pinned to the nearest bound instead of reaching NumericUpDown, which
 * rejects it with an exception.
 */
using System;
using System.Windows.Forms;
using MotionControl.Classes;

namespace MotionControl.Classes.Controls
{
    public class CycleTimeControl : System.Windows.Forms.UserControl
    {
        #region Events

        /// <summary>
        /// Raised with null EventArgs after every change of the inner up-down's value, whether the
        /// user made it or the Value setter did.
        /// </summary>
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        #endregion Events

        #region Members

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label cycleTimeLabel;
        private System.Windows.Forms.Label cycleTimeUnitLabel;
        private System.Windows.Forms.NumericUpDown cycleTimeNumericUpDown;

        #endregion Members

        #region Properties

        public override string Text
        {
            get { return cycleTimeLabel.Text; }
            set { cycleTimeLabel.Text = value; }
        }

        public decimal Minimum
        {
            get { return cycleTimeNumericUpDown.Minimum; }
            set { cycleTimeNumericUpDown.Minimum = value; }
        }

        public decimal Maximum
        {
            get { return cycleTimeNumericUpDown.Maximum; }
            set { cycleTimeNumericUpDown.Maximum = value; }
        }

        public decimal Value
        {
            get { return cycleTimeNumericUpDown.Value; }
            set
            {
                decimal v = value;
                // Clamps before assigning. For example, with Maximum 1000, setting 1500 stores
                // 1000.
                if (v > this.Maximum) v = this.Maximum;
                else if (v < this.Minimum) v = this.Minimum;

                cycleTimeNumericUpDown.Value = v;
            }
        }

        #endregion Properties

        #region Constructors

        public CycleTimeControl()
            : base()
        {
            // Must run before the handler below is attached, because it creates the up-down that
            // the handler is wired to.
            InitializeComponent();

            // Add the event handler for the NumericUpDown's value changed
            cycleTimeNumericUpDown.ValueChanged += new EventHandler(cycleTimeNumericUpDown_ValueChanged);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Forwards the change so that subscribers see this control as the sender.
        /// </summary>
        private void cycleTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cycleTimeLabel = new System.Windows.Forms.Label();
            this.cycleTimeUnitLabel = new System.Windows.Forms.Label();
            this.cycleTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.cycleTimeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cycleTimeLabel
            // 
            this.cycleTimeLabel.AutoSize = true;
            this.cycleTimeLabel.Location = new System.Drawing.Point(0, 2);
            this.cycleTimeLabel.Name = "cycleTimeLabel";
            this.cycleTimeLabel.Size = new System.Drawing.Size(62, 13);
            this.cycleTimeLabel.TabIndex = 48;
            this.cycleTimeLabel.Text = "Cycle Time:";
            // 
            // cycleTimeUnitLabel
            // 
            this.cycleTimeUnitLabel.AutoSize = true;
            this.cycleTimeUnitLabel.Location = new System.Drawing.Point(282, 2);
            this.cycleTimeUnitLabel.Name = "cycleTimeUnitLabel";
            this.cycleTimeUnitLabel.Size = new System.Drawing.Size(24, 13);
            this.cycleTimeUnitLabel.TabIndex = 47;
            this.cycleTimeUnitLabel.Text = "sec";
            // 
            // cycleTimeNumericUpDown
            // 
            this.cycleTimeNumericUpDown.DecimalPlaces = 3;
            this.cycleTimeNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.cycleTimeNumericUpDown.Location = new System.Drawing.Point(227, 0);
            this.cycleTimeNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.cycleTimeNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.cycleTimeNumericUpDown.Name = "cycleTimeNumericUpDown";
            this.cycleTimeNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.cycleTimeNumericUpDown.TabIndex = 46;
            this.cycleTimeNumericUpDown.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // CycleTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cycleTimeLabel);
            this.Controls.Add(this.cycleTimeUnitLabel);
            this.Controls.Add(this.cycleTimeNumericUpDown);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CycleTimeControl";
            this.Size = new System.Drawing.Size(310, 20);
            ((System.ComponentModel.ISupportInitialize)(this.cycleTimeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
