namespace MotionControl.Classes.Controls
{
    partial class RotStartPositionControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.startPositionAngle3Label = new System.Windows.Forms.Label();
            this.startPositionAngle2Label = new System.Windows.Forms.Label();
            this.startPositionLockCheckBox = new System.Windows.Forms.CheckBox();
            this.startPositionLabel = new System.Windows.Forms.Label();
            this.startPositionAngle4Label = new System.Windows.Forms.Label();
            this.startPositionUnitLabel = new System.Windows.Forms.Label();
            this.startPositionAngle1Label = new System.Windows.Forms.Label();
            this.startPositionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.startPositionTrackBar = new System.Windows.Forms.TrackBar();
            this.startPositionCoverageLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // startPositionAngle3Label
            // 
            this.startPositionAngle3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startPositionAngle3Label.Location = new System.Drawing.Point(110, 50);
            this.startPositionAngle3Label.Name = "startPositionAngle3Label";
            this.startPositionAngle3Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle3Label.TabIndex = 78;
            this.startPositionAngle3Label.Text = "55";
            this.startPositionAngle3Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.startPositionAngle3Label.Visible = false;
            // 
            // startPositionAngle2Label
            // 
            this.startPositionAngle2Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startPositionAngle2Label.Location = new System.Drawing.Point(53, 50);
            this.startPositionAngle2Label.Name = "startPositionAngle2Label";
            this.startPositionAngle2Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle2Label.TabIndex = 77;
            this.startPositionAngle2Label.Text = "-55";
            this.startPositionAngle2Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.startPositionAngle2Label.Visible = false;
            // 
            // startPositionLockCheckBox
            // 
            this.startPositionLockCheckBox.AutoSize = true;
            this.startPositionLockCheckBox.Location = new System.Drawing.Point(11, 69);
            this.startPositionLockCheckBox.Name = "startPositionLockCheckBox";
            this.startPositionLockCheckBox.Size = new System.Drawing.Size(112, 17);
            this.startPositionLockCheckBox.TabIndex = 76;
            this.startPositionLockCheckBox.Text = "Lock start position";
            this.startPositionLockCheckBox.UseVisualStyleBackColor = true;
            // 
            // startPositionLabel
            // 
            this.startPositionLabel.AutoSize = true;
            this.startPositionLabel.Location = new System.Drawing.Point(0, 0);
            this.startPositionLabel.Name = "startPositionLabel";
            this.startPositionLabel.Size = new System.Drawing.Size(123, 13);
            this.startPositionLabel.TabIndex = 75;
            this.startPositionLabel.Text = "Rotational Start Position:";
            // 
            // startPositionAngle4Label
            // 
            this.startPositionAngle4Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startPositionAngle4Label.Location = new System.Drawing.Point(168, 50);
            this.startPositionAngle4Label.Name = "startPositionAngle4Label";
            this.startPositionAngle4Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle4Label.TabIndex = 74;
            this.startPositionAngle4Label.Text = "125";
            this.startPositionAngle4Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // startPositionUnitLabel
            // 
            this.startPositionUnitLabel.AutoSize = true;
            this.startPositionUnitLabel.Location = new System.Drawing.Point(282, 18);
            this.startPositionUnitLabel.Name = "startPositionUnitLabel";
            this.startPositionUnitLabel.Size = new System.Drawing.Size(25, 13);
            this.startPositionUnitLabel.TabIndex = 72;
            this.startPositionUnitLabel.Text = "deg";
            // 
            // startPositionAngle1Label
            // 
            this.startPositionAngle1Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startPositionAngle1Label.Location = new System.Drawing.Point(-5, 50);
            this.startPositionAngle1Label.Name = "startPositionAngle1Label";
            this.startPositionAngle1Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle1Label.TabIndex = 73;
            this.startPositionAngle1Label.Text = "-125";
            this.startPositionAngle1Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // startPositionNumericUpDown
            // 
            this.startPositionNumericUpDown.DecimalPlaces = 2;
            this.startPositionNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.startPositionNumericUpDown.Location = new System.Drawing.Point(227, 16);
            this.startPositionNumericUpDown.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.startPositionNumericUpDown.Minimum = new decimal(new int[] {
            125,
            0,
            0,
            -2147483648});
            this.startPositionNumericUpDown.Name = "startPositionNumericUpDown";
            this.startPositionNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.startPositionNumericUpDown.TabIndex = 71;
            // 
            // startPositionTrackBar
            // 
            this.startPositionTrackBar.BackColor = System.Drawing.SystemColors.Window;
            this.startPositionTrackBar.LargeChange = 1250;
            this.startPositionTrackBar.Location = new System.Drawing.Point(3, 16);
            this.startPositionTrackBar.Maximum = 25000;
            this.startPositionTrackBar.Name = "startPositionTrackBar";
            this.startPositionTrackBar.Size = new System.Drawing.Size(200, 45);
            this.startPositionTrackBar.TabIndex = 70;
            this.startPositionTrackBar.TickFrequency = 1250;
            this.startPositionTrackBar.Value = 12500;
            // 
            // startPositionCoverageLabel
            // 
            this.startPositionCoverageLabel.Location = new System.Drawing.Point(224, 50);
            this.startPositionCoverageLabel.Name = "startPositionCoverageLabel";
            this.startPositionCoverageLabel.Size = new System.Drawing.Size(85, 13);
            this.startPositionCoverageLabel.TabIndex = 83;
            this.startPositionCoverageLabel.Text = "100% coverage";
            // 
            // RotStartPositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.startPositionCoverageLabel);
            this.Controls.Add(this.startPositionAngle3Label);
            this.Controls.Add(this.startPositionAngle2Label);
            this.Controls.Add(this.startPositionLockCheckBox);
            this.Controls.Add(this.startPositionLabel);
            this.Controls.Add(this.startPositionAngle4Label);
            this.Controls.Add(this.startPositionUnitLabel);
            this.Controls.Add(this.startPositionAngle1Label);
            this.Controls.Add(this.startPositionNumericUpDown);
            this.Controls.Add(this.startPositionTrackBar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RotStartPositionControl";
            this.Size = new System.Drawing.Size(310, 90);
            ((System.ComponentModel.ISupportInitialize)(this.startPositionNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label startPositionAngle3Label;
        private System.Windows.Forms.Label startPositionAngle2Label;
        private System.Windows.Forms.CheckBox startPositionLockCheckBox;
        private System.Windows.Forms.Label startPositionLabel;
        private System.Windows.Forms.Label startPositionAngle4Label;
        private System.Windows.Forms.Label startPositionUnitLabel;
        private System.Windows.Forms.Label startPositionAngle1Label;
        private System.Windows.Forms.NumericUpDown startPositionNumericUpDown;
        private System.Windows.Forms.TrackBar startPositionTrackBar;
        private System.Windows.Forms.Label startPositionCoverageLabel;
    }
}
