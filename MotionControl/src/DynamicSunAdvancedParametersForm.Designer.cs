namespace MotionControl
{
    partial class DynamicSunAdvancedParametersForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.setButton = new System.Windows.Forms.Button();
            this.parametersTabControl = new System.Windows.Forms.TabControl();
            this.isTabPage = new System.Windows.Forms.TabPage();
            this.isStartPositionControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.isPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.isWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.apTabPage = new System.Windows.Forms.TabPage();
            this.apStartPositionControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.apPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.apWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.lrTabPage = new System.Windows.Forms.TabPage();
            this.lrStartPositionControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.lrPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.lrCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.lrAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.lrWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.gaTabPage = new System.Windows.Forms.TabPage();
            this.gaStartPositionControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.gaPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.gaCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.gaAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.gaWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.parametersTabControl.SuspendLayout();
            this.isTabPage.SuspendLayout();
            this.apTabPage.SuspendLayout();
            this.lrTabPage.SuspendLayout();
            this.gaTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(188, 499);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(150, 23);
            this.setButton.TabIndex = 2;
            this.setButton.Text = "Set Phantom Position";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // parametersTabControl
            // 
            this.parametersTabControl.Controls.Add(this.isTabPage);
            this.parametersTabControl.Controls.Add(this.apTabPage);
            this.parametersTabControl.Controls.Add(this.lrTabPage);
            this.parametersTabControl.Controls.Add(this.gaTabPage);
            this.parametersTabControl.Location = new System.Drawing.Point(6, 6);
            this.parametersTabControl.Name = "parametersTabControl";
            this.parametersTabControl.SelectedIndex = 0;
            this.parametersTabControl.Size = new System.Drawing.Size(332, 487);
            this.parametersTabControl.TabIndex = 1;
            // 
            // isTabPage
            // 
            this.isTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.isTabPage.Controls.Add(this.isStartPositionControl);
            this.isTabPage.Controls.Add(this.isPhaseShiftControl);
            this.isTabPage.Controls.Add(this.isCycleTimeControl);
            this.isTabPage.Controls.Add(this.isAmplitudeControl);
            this.isTabPage.Controls.Add(this.isWaveformControl);
            this.isTabPage.Location = new System.Drawing.Point(4, 22);
            this.isTabPage.Name = "isTabPage";
            this.isTabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.isTabPage.Size = new System.Drawing.Size(324, 461);
            this.isTabPage.TabIndex = 0;
            this.isTabPage.Text = "Inferior/Superior";
            this.isTabPage.UseVisualStyleBackColor = true;
            // 
            // isStartPositionControl
            // 
            this.isStartPositionControl.Amplitude = new decimal(new int[] { 20, 0, 0, 0 });
            this.isStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.isStartPositionControl.LabelText = "Start Position:";
            this.isStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.isStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.isStartPositionControl.Name = "isStartPositionControl";
            this.isStartPositionControl.Size = new System.Drawing.Size(310, 64);
            this.isStartPositionControl.TabIndex = 53;
            this.isStartPositionControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // isPhaseShiftControl
            // 
            this.isPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.isPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.isPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.isPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.isPhaseShiftControl.Name = "isPhaseShiftControl";
            this.isPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.isPhaseShiftControl.TabIndex = 52;
            this.isPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // isCycleTimeControl
            // 
            this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.isCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.isCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.isCycleTimeControl.Name = "isCycleTimeControl";
            this.isCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.isCycleTimeControl.TabIndex = 51;
            this.isCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // isAmplitudeControl
            // 
            this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isAmplitudeControl.LabelText = "Amplitude:";
            this.isAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControl.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.isAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.isAmplitudeControl.Name = "isAmplitudeControl";
            this.isAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.isAmplitudeControl.TabIndex = 50;
            this.isAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // isWaveformControl
            // 
            this.isWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.isWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.isWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.isWaveformControl.Name = "isWaveformControl";
            this.isWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.isWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.isWaveformControl.TabIndex = 49;
            // 
            // apTabPage
            // 
            this.apTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.apTabPage.Controls.Add(this.apStartPositionControl);
            this.apTabPage.Controls.Add(this.apPhaseShiftControl);
            this.apTabPage.Controls.Add(this.apCycleTimeControl);
            this.apTabPage.Controls.Add(this.apAmplitudeControl);
            this.apTabPage.Controls.Add(this.apWaveformControl);
            this.apTabPage.Location = new System.Drawing.Point(4, 22);
            this.apTabPage.Name = "apTabPage";
            this.apTabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.apTabPage.Size = new System.Drawing.Size(324, 461);
            this.apTabPage.TabIndex = 1;
            this.apTabPage.Text = "Anterior/Posterior";
            this.apTabPage.UseVisualStyleBackColor = true;
            // 
            // apStartPositionControl
            // 
            this.apStartPositionControl.Amplitude = new decimal(new int[] { 20, 0, 0, 0 });
            this.apStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.apStartPositionControl.LabelText = "Start Position:";
            this.apStartPositionControl.Location = new System.Drawing.Point(0, 278);
            this.apStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.apStartPositionControl.Name = "apStartPositionControl";
            this.apStartPositionControl.Size = new System.Drawing.Size(310, 64);
            this.apStartPositionControl.TabIndex = 81;
            this.apStartPositionControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // apPhaseShiftControl
            // 
            this.apPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.apPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.apPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.apPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.apPhaseShiftControl.Name = "apPhaseShiftControl";
            this.apPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.apPhaseShiftControl.TabIndex = 80;
            this.apPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // apCycleTimeControl
            // 
            this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.apCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.apCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.apCycleTimeControl.Name = "apCycleTimeControl";
            this.apCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.apCycleTimeControl.TabIndex = 79;
            this.apCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // apAmplitudeControl
            // 
            this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apAmplitudeControl.LabelText = "Amplitude:";
            this.apAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apAmplitudeControl.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.apAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.apAmplitudeControl.Name = "apAmplitudeControl";
            this.apAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.apAmplitudeControl.TabIndex = 78;
            this.apAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // apWaveformControl
            // 
            this.apWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.apWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.apWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.apWaveformControl.Name = "apWaveformControl";
            this.apWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.apWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.apWaveformControl.TabIndex = 77;
            // 
            // lrTabPage
            // 
            this.lrTabPage.Controls.Add(this.lrStartPositionControl);
            this.lrTabPage.Controls.Add(this.lrPhaseShiftControl);
            this.lrTabPage.Controls.Add(this.lrCycleTimeControl);
            this.lrTabPage.Controls.Add(this.lrAmplitudeControl);
            this.lrTabPage.Controls.Add(this.lrWaveformControl);
            this.lrTabPage.Location = new System.Drawing.Point(4, 22);
            this.lrTabPage.Name = "lrTabPage";
            this.lrTabPage.Size = new System.Drawing.Size(324, 461);
            this.lrTabPage.TabIndex = 3;
            this.lrTabPage.Text = "Lateral";
            this.lrTabPage.UseVisualStyleBackColor = true;
            // 
            // lrStartPositionControl
            // 
            this.lrStartPositionControl.Amplitude = new decimal(new int[] { 20, 0, 0, 0 });
            this.lrStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrStartPositionControl.LabelText = "Start Position:";
            this.lrStartPositionControl.Location = new System.Drawing.Point(6, 280);
            this.lrStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrStartPositionControl.Name = "lrStartPositionControl";
            this.lrStartPositionControl.Size = new System.Drawing.Size(310, 64);
            this.lrStartPositionControl.TabIndex = 95;
            this.lrStartPositionControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lrPhaseShiftControl
            // 
            this.lrPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.lrPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.lrPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrPhaseShiftControl.Name = "lrPhaseShiftControl";
            this.lrPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.lrPhaseShiftControl.TabIndex = 94;
            this.lrPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lrCycleTimeControl
            // 
            this.lrCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.lrCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lrCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.lrCycleTimeControl.Name = "lrCycleTimeControl";
            this.lrCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.lrCycleTimeControl.TabIndex = 93;
            this.lrCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lrAmplitudeControl
            // 
            this.lrAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrAmplitudeControl.LabelText = "Amplitude:";
            this.lrAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.lrAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrAmplitudeControl.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.lrAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lrAmplitudeControl.Name = "lrAmplitudeControl";
            this.lrAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.lrAmplitudeControl.TabIndex = 92;
            this.lrAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lrWaveformControl
            // 
            this.lrWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.lrWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrWaveformControl.Name = "lrWaveformControl";
            this.lrWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.lrWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.lrWaveformControl.TabIndex = 91;
            // 
            // gaTabPage
            // 
            this.gaTabPage.Controls.Add(this.gaStartPositionControl);
            this.gaTabPage.Controls.Add(this.gaPhaseShiftControl);
            this.gaTabPage.Controls.Add(this.gaCycleTimeControl);
            this.gaTabPage.Controls.Add(this.gaAmplitudeControl);
            this.gaTabPage.Controls.Add(this.gaWaveformControl);
            this.gaTabPage.Location = new System.Drawing.Point(4, 22);
            this.gaTabPage.Name = "gaTabPage";
            this.gaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.gaTabPage.Size = new System.Drawing.Size(324, 461);
            this.gaTabPage.TabIndex = 4;
            this.gaTabPage.Text = "Surrogate";
            this.gaTabPage.UseVisualStyleBackColor = true;
            // 
            // gaStartPositionControl
            // 
            this.gaStartPositionControl.Amplitude = new decimal(new int[] { 20, 0, 0, 0 });
            this.gaStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaStartPositionControl.LabelText = "Start Position:";
            this.gaStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.gaStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaStartPositionControl.Name = "gaStartPositionControl";
            this.gaStartPositionControl.Size = new System.Drawing.Size(310, 64);
            this.gaStartPositionControl.TabIndex = 76;
            this.gaStartPositionControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // gaPhaseShiftControl
            // 
            this.gaPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.gaPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.gaPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaPhaseShiftControl.Name = "gaPhaseShiftControl";
            this.gaPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.gaPhaseShiftControl.TabIndex = 75;
            this.gaPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // gaCycleTimeControl
            // 
            this.gaCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.gaCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.gaCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.gaCycleTimeControl.Name = "gaCycleTimeControl";
            this.gaCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.gaCycleTimeControl.TabIndex = 74;
            this.gaCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // gaAmplitudeControl
            // 
            this.gaAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaAmplitudeControl.LabelText = "Amplitude:";
            this.gaAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.gaAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaAmplitudeControl.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.gaAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.gaAmplitudeControl.Name = "gaAmplitudeControl";
            this.gaAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.gaAmplitudeControl.TabIndex = 73;
            this.gaAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // gaWaveformControl
            // 
            this.gaWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.gaWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaWaveformControl.Name = "gaWaveformControl";
            this.gaWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.gaWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.gaWaveformControl.TabIndex = 72;
            // 
            // DynamicSunAdvancedParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 532);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.parametersTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DynamicSunAdvancedParametersForm";
            this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced Motion Parameters";
            this.parametersTabControl.ResumeLayout(false);
            this.isTabPage.ResumeLayout(false);
            this.apTabPage.ResumeLayout(false);
            this.lrTabPage.ResumeLayout(false);
            this.gaTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl parametersTabControl;
        private System.Windows.Forms.TabPage isTabPage;
        private System.Windows.Forms.TabPage apTabPage;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.TabPage lrTabPage;
        private MotionControl.Classes.Controls.WaveformControl isWaveformControl;
        private MotionControl.Classes.Controls.WaveformControl apWaveformControl;
        private MotionControl.Classes.Controls.WaveformControl lrWaveformControl;
        private MotionControl.Classes.Controls.AmplitudeControl isAmplitudeControl;
        private MotionControl.Classes.Controls.AmplitudeControl apAmplitudeControl;
        private MotionControl.Classes.Controls.AmplitudeControl lrAmplitudeControl;
        private MotionControl.Classes.Controls.CycleTimeControl isCycleTimeControl;
        private MotionControl.Classes.Controls.CycleTimeControl apCycleTimeControl;
        private MotionControl.Classes.Controls.CycleTimeControl lrCycleTimeControl;
        private MotionControl.Classes.Controls.PhaseShiftControl isPhaseShiftControl;
        private MotionControl.Classes.Controls.PhaseShiftControl lrPhaseShiftControl;
        private MotionControl.Classes.Controls.StartPositionControl isStartPositionControl;
        private MotionControl.Classes.Controls.PhaseShiftControl apPhaseShiftControl;
        private MotionControl.Classes.Controls.StartPositionControl apStartPositionControl;
        private MotionControl.Classes.Controls.StartPositionControl lrStartPositionControl;
        private System.Windows.Forms.TabPage gaTabPage;
        private MotionControl.Classes.Controls.StartPositionControl gaStartPositionControl;
        private MotionControl.Classes.Controls.PhaseShiftControl gaPhaseShiftControl;
        private MotionControl.Classes.Controls.CycleTimeControl gaCycleTimeControl;
        private MotionControl.Classes.Controls.AmplitudeControl gaAmplitudeControl;
        private MotionControl.Classes.Controls.WaveformControl gaWaveformControl;
    }
}
