namespace MotionControl.Classes.Controls {
    partial class BPMControl {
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
            this.BPMSecLabel = new System.Windows.Forms.Label();
            this.BPMMaxLabel = new System.Windows.Forms.Label();
            this.BPMLabel = new System.Windows.Forms.Label();
            this.BPMMinLabel = new System.Windows.Forms.Label();
            this.BPMNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BPMTrackBar = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.BPMNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BPMTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // BPMSecLabel
            // 
            this.BPMSecLabel.AutoSize = true;
            this.BPMSecLabel.Location = new System.Drawing.Point(288, 20);
            this.BPMSecLabel.Name = "BPMSecLabel";
            this.BPMSecLabel.Size = new System.Drawing.Size(27, 13);
            this.BPMSecLabel.TabIndex = 88;
            this.BPMSecLabel.Text = "bpm";
            // 
            // BPMMaxLabel
            // 
            this.BPMMaxLabel.Location = new System.Drawing.Point(172, 50);
            this.BPMMaxLabel.Name = "BPMMaxLabel";
            this.BPMMaxLabel.Size = new System.Drawing.Size(34, 13);
            this.BPMMaxLabel.TabIndex = 84;
            this.BPMMaxLabel.Text = "200";
            this.BPMMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BPMLabel
            // 
            this.BPMLabel.AutoSize = true;
            this.BPMLabel.Location = new System.Drawing.Point(0, 0);
            this.BPMLabel.Name = "BPMLabel";
            this.BPMLabel.Size = new System.Drawing.Size(91, 13);
            this.BPMLabel.TabIndex = 85;
            this.BPMLabel.Text = "Beats Per Minute:";
            // 
            // BPMMinLabel
            // 
            this.BPMMinLabel.Location = new System.Drawing.Point(-1, 50);
            this.BPMMinLabel.Name = "BPMMinLabel";
            this.BPMMinLabel.Size = new System.Drawing.Size(34, 13);
            this.BPMMinLabel.TabIndex = 83;
            this.BPMMinLabel.Text = "30";
            this.BPMMinLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BPMNumericUpDown
            // 
            this.BPMNumericUpDown.Location = new System.Drawing.Point(227, 16);
            this.BPMNumericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.BPMNumericUpDown.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.BPMNumericUpDown.Name = "BPMNumericUpDown";
            this.BPMNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.BPMNumericUpDown.TabIndex = 81;
            this.BPMNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // BPMTrackBar
            // 
            this.BPMTrackBar.BackColor = System.Drawing.SystemColors.Window;
            this.BPMTrackBar.LargeChange = 10;
            this.BPMTrackBar.Location = new System.Drawing.Point(3, 16);
            this.BPMTrackBar.Maximum = 200;
            this.BPMTrackBar.Minimum = 30;
            this.BPMTrackBar.Name = "BPMTrackBar";
            this.BPMTrackBar.Size = new System.Drawing.Size(200, 45);
            this.BPMTrackBar.SmallChange = 5;
            this.BPMTrackBar.TabIndex = 200;
            this.BPMTrackBar.TickFrequency = 10;
            this.BPMTrackBar.Value = 60;
            // 
            // BPMControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.BPMSecLabel);
            this.Controls.Add(this.BPMMaxLabel);
            this.Controls.Add(this.BPMLabel);
            this.Controls.Add(this.BPMMinLabel);
            this.Controls.Add(this.BPMNumericUpDown);
            this.Controls.Add(this.BPMTrackBar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BPMControl";
            this.Size = new System.Drawing.Size(310, 82);
            ((System.ComponentModel.ISupportInitialize)(this.BPMNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BPMTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label BPMSecLabel;
        private System.Windows.Forms.Label BPMMaxLabel;
        private System.Windows.Forms.Label BPMLabel;
        private System.Windows.Forms.Label BPMMinLabel;
        private System.Windows.Forms.NumericUpDown BPMNumericUpDown;
        private System.Windows.Forms.TrackBar BPMTrackBar;
    }
}
