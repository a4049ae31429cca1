namespace MotionControl.Classes.Controls {
    partial class MultipurposeTimeControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
            this.cycleTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cycleTimeLabel.Name = "cycleTimeLabel";
            this.cycleTimeLabel.Size = new System.Drawing.Size(81, 17);
            this.cycleTimeLabel.TabIndex = 48;
            this.cycleTimeLabel.Text = "Cycle Time:";
            // 
            // cycleTimeUnitLabel
            // 
            this.cycleTimeUnitLabel.AutoSize = true;
            this.cycleTimeUnitLabel.Location = new System.Drawing.Point(376, 2);
            this.cycleTimeUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cycleTimeUnitLabel.Name = "cycleTimeUnitLabel";
            this.cycleTimeUnitLabel.Size = new System.Drawing.Size(30, 17);
            this.cycleTimeUnitLabel.TabIndex = 47;
            this.cycleTimeUnitLabel.Text = "sec";
            // 
            // cycleTimeNumericUpDown
            // 
            this.cycleTimeNumericUpDown.DecimalPlaces = 3;
            this.cycleTimeNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.cycleTimeNumericUpDown.Location = new System.Drawing.Point(303, 0);
            this.cycleTimeNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.cycleTimeNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.cycleTimeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cycleTimeNumericUpDown.Name = "cycleTimeNumericUpDown";
            this.cycleTimeNumericUpDown.Size = new System.Drawing.Size(73, 22);
            this.cycleTimeNumericUpDown.TabIndex = 46;
            this.cycleTimeNumericUpDown.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // MultipurposeTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cycleTimeLabel);
            this.Controls.Add(this.cycleTimeUnitLabel);
            this.Controls.Add(this.cycleTimeNumericUpDown);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MultipurposeTimeControl";
            this.Size = new System.Drawing.Size(413, 25);
            ((System.ComponentModel.ISupportInitialize)(this.cycleTimeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label cycleTimeLabel;
        private System.Windows.Forms.Label cycleTimeUnitLabel;
        private System.Windows.Forms.NumericUpDown cycleTimeNumericUpDown;
    }
}
