namespace MotionControl.Classes.Controls {
    partial class AmplitudeControl {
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
            this.amplitudeLabel = new System.Windows.Forms.Label();
            this.amplitudePlusMinusLabel = new System.Windows.Forms.Label();
            this.amplitudeMaxLabel = new System.Windows.Forms.Label();
            this.amplitudeUnitLabel = new System.Windows.Forms.Label();
            this.amplitudeMinLabel = new System.Windows.Forms.Label();
            this.amplitudeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.amplitudeTrackBar = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // amplitudeLabel
            // 
            this.amplitudeLabel.AutoSize = true;
            this.amplitudeLabel.Location = new System.Drawing.Point(0, 0);
            this.amplitudeLabel.Name = "amplitudeLabel";
            this.amplitudeLabel.Size = new System.Drawing.Size(56, 13);
            this.amplitudeLabel.TabIndex = 53;
            this.amplitudeLabel.Text = "Amplitude:";
            // 
            // amplitudePlusMinusLabel
            // 
            this.amplitudePlusMinusLabel.AutoSize = true;
            this.amplitudePlusMinusLabel.Location = new System.Drawing.Point(214, 18);
            this.amplitudePlusMinusLabel.Name = "amplitudePlusMinusLabel";
            this.amplitudePlusMinusLabel.Size = new System.Drawing.Size(13, 13);
            this.amplitudePlusMinusLabel.TabIndex = 52;
            this.amplitudePlusMinusLabel.Text = "±";
            // 
            // amplitudeMaxLabel
            // 
            this.amplitudeMaxLabel.Location = new System.Drawing.Point(174, 50);
            this.amplitudeMaxLabel.Name = "amplitudeMaxLabel";
            this.amplitudeMaxLabel.Size = new System.Drawing.Size(31, 13);
            this.amplitudeMaxLabel.TabIndex = 51;
            this.amplitudeMaxLabel.Text = "10";
            this.amplitudeMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // amplitudeUnitLabel
            // 
            this.amplitudeUnitLabel.AutoSize = true;
            this.amplitudeUnitLabel.Location = new System.Drawing.Point(282, 18);
            this.amplitudeUnitLabel.Name = "amplitudeUnitLabel";
            this.amplitudeUnitLabel.Size = new System.Drawing.Size(23, 13);
            this.amplitudeUnitLabel.TabIndex = 49;
            this.amplitudeUnitLabel.Text = "mm";
            // 
            // amplitudeMinLabel
            // 
            this.amplitudeMinLabel.Location = new System.Drawing.Point(1, 50);
            this.amplitudeMinLabel.Name = "amplitudeMinLabel";
            this.amplitudeMinLabel.Size = new System.Drawing.Size(31, 13);
            this.amplitudeMinLabel.TabIndex = 50;
            this.amplitudeMinLabel.Text = "0";
            this.amplitudeMinLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // amplitudeNumericUpDown
            // 
            this.amplitudeNumericUpDown.DecimalPlaces = 2;
            this.amplitudeNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.amplitudeNumericUpDown.Location = new System.Drawing.Point(227, 16);
            this.amplitudeNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.amplitudeNumericUpDown.Name = "amplitudeNumericUpDown";
            this.amplitudeNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.amplitudeNumericUpDown.TabIndex = 48;
            // 
            // amplitudeTrackBar
            // 
            this.amplitudeTrackBar.BackColor = System.Drawing.SystemColors.Window;
            this.amplitudeTrackBar.LargeChange = 100;
            this.amplitudeTrackBar.Location = new System.Drawing.Point(3, 16);
            this.amplitudeTrackBar.Maximum = 1000;
            this.amplitudeTrackBar.Name = "amplitudeTrackBar";
            this.amplitudeTrackBar.Size = new System.Drawing.Size(200, 45);
            this.amplitudeTrackBar.TabIndex = 47;
            this.amplitudeTrackBar.TickFrequency = 100;
            // 
            // AmplitudeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.amplitudeLabel);
            this.Controls.Add(this.amplitudePlusMinusLabel);
            this.Controls.Add(this.amplitudeMaxLabel);
            this.Controls.Add(this.amplitudeUnitLabel);
            this.Controls.Add(this.amplitudeMinLabel);
            this.Controls.Add(this.amplitudeNumericUpDown);
            this.Controls.Add(this.amplitudeTrackBar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AmplitudeControl";
            this.Size = new System.Drawing.Size(310, 63);
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Label amplitudeLabel;
        private System.Windows.Forms.Label amplitudePlusMinusLabel;
        private System.Windows.Forms.Label amplitudeMaxLabel;
        private System.Windows.Forms.Label amplitudeUnitLabel;
        private System.Windows.Forms.Label amplitudeMinLabel;
        private System.Windows.Forms.NumericUpDown amplitudeNumericUpDown;
        private System.Windows.Forms.TrackBar amplitudeTrackBar;
    }
}
