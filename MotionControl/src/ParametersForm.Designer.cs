using MotionControl.Classes.Controls;

namespace MotionControl
{
    partial class ParametersForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gaTabPage = new System.Windows.Forms.TabPage();
            this.gaPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.gaCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.gaAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.apTabPage = new System.Windows.Forms.TabPage();
            this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.isTabPage = new System.Windows.Forms.TabPage();
            this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.parametersTabControl = new System.Windows.Forms.TabControl();
            this.lrTabPage = new System.Windows.Forms.TabPage();
            this.lrCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.lrAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.setButton = new System.Windows.Forms.Button();
            this.gaTabPage.SuspendLayout();
            this.apTabPage.SuspendLayout();
            this.isTabPage.SuspendLayout();
            this.parametersTabControl.SuspendLayout();
            this.lrTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gaTabPage
            // 
            this.gaTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.gaTabPage.Controls.Add(this.gaPhaseShiftControl);
            this.gaTabPage.Controls.Add(this.gaCycleTimeControl);
            this.gaTabPage.Controls.Add(this.gaAmplitudeControl);
            this.gaTabPage.Location = new System.Drawing.Point(4, 22);
            this.gaTabPage.Name = "gaTabPage";
            this.gaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.gaTabPage.Size = new System.Drawing.Size(358, 238);
            this.gaTabPage.TabIndex = 2;
            this.gaTabPage.Text = "Surrogate";
            this.gaTabPage.UseVisualStyleBackColor = true;
            // 
            // gaPhaseShiftControl
            // 
            this.gaPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaPhaseShiftControl.CycleTime = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.gaPhaseShiftControl.Location = new System.Drawing.Point(6, 110);
            this.gaPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaPhaseShiftControl.Name = "gaPhaseShiftControl";
            this.gaPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.gaPhaseShiftControl.TabIndex = 83;
            this.gaPhaseShiftControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // gaCycleTimeControl
            // 
            this.gaCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.gaCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.gaCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gaCycleTimeControl.Name = "gaCycleTimeControl";
            this.gaCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.gaCycleTimeControl.TabIndex = 82;
            this.gaCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // gaAmplitudeControl
            // 
            this.gaAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaAmplitudeControl.LabelText = "Amplitude:";
            this.gaAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.gaAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaAmplitudeControl.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.gaAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gaAmplitudeControl.Name = "gaAmplitudeControl";
            this.gaAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.gaAmplitudeControl.TabIndex = 80;
            this.gaAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // apTabPage
            // 
            this.apTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.apTabPage.Controls.Add(this.apCycleTimeControl);
            this.apTabPage.Controls.Add(this.apAmplitudeControl);
            this.apTabPage.Location = new System.Drawing.Point(4, 22);
            this.apTabPage.Name = "apTabPage";
            this.apTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.apTabPage.Size = new System.Drawing.Size(358, 238);
            this.apTabPage.TabIndex = 1;
            this.apTabPage.Text = "Anterior/Posterior";
            this.apTabPage.UseVisualStyleBackColor = true;
            // 
            // apCycleTimeControl
            // 
            this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.apCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.apCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.apCycleTimeControl.Name = "apCycleTimeControl";
            this.apCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.apCycleTimeControl.TabIndex = 75;
            this.apCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // apAmplitudeControl
            // 
            this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apAmplitudeControl.LabelText = "Amplitude:";
            this.apAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apAmplitudeControl.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.apAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.apAmplitudeControl.Name = "apAmplitudeControl";
            this.apAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.apAmplitudeControl.TabIndex = 74;
            this.apAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // isTabPage
            // 
            this.isTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.isTabPage.Controls.Add(this.isCycleTimeControl);
            this.isTabPage.Controls.Add(this.isAmplitudeControl);
            this.isTabPage.Location = new System.Drawing.Point(4, 22);
            this.isTabPage.Name = "isTabPage";
            this.isTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.isTabPage.Size = new System.Drawing.Size(358, 238);
            this.isTabPage.TabIndex = 0;
            this.isTabPage.Text = "Inferior/Superior";
            this.isTabPage.UseVisualStyleBackColor = true;
            // 
            // isCycleTimeControl
            // 
            this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.isCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.isCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.isCycleTimeControl.Name = "isCycleTimeControl";
            this.isCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.isCycleTimeControl.TabIndex = 47;
            this.isCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // isAmplitudeControl
            // 
            this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isAmplitudeControl.LabelText = "Amplitude:";
            this.isAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControl.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.isAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.isAmplitudeControl.Name = "isAmplitudeControl";
            this.isAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.isAmplitudeControl.TabIndex = 46;
            this.isAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this.parametersTabControl.Size = new System.Drawing.Size(366, 264);
            this.parametersTabControl.TabIndex = 0;
            // 
            // lrTabPage
            // 
            this.lrTabPage.Controls.Add(this.lrCycleTimeControl);
            this.lrTabPage.Controls.Add(this.lrAmplitudeControl);
            this.lrTabPage.Location = new System.Drawing.Point(4, 22);
            this.lrTabPage.Name = "lrTabPage";
            this.lrTabPage.Size = new System.Drawing.Size(358, 238);
            this.lrTabPage.TabIndex = 3;
            this.lrTabPage.Text = "Lateral";
            this.lrTabPage.UseVisualStyleBackColor = true;
            // 
            // lrCycleTimeControl
            // 
            this.lrCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.lrCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lrCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lrCycleTimeControl.Name = "lrCycleTimeControl";
            this.lrCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.lrCycleTimeControl.TabIndex = 81;
            this.lrCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // lrAmplitudeControl
            // 
            this.lrAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrAmplitudeControl.LabelText = "Amplitude:";
            this.lrAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.lrAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrAmplitudeControl.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lrAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lrAmplitudeControl.Name = "lrAmplitudeControl";
            this.lrAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.lrAmplitudeControl.TabIndex = 80;
            this.lrAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(218, 276);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(150, 23);
            this.setButton.TabIndex = 1;
            this.setButton.Text = "Set Phantom Position";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // ParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 311);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.parametersTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ParametersForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Motion Parameters";
            this.gaTabPage.ResumeLayout(false);
            this.apTabPage.ResumeLayout(false);
            this.isTabPage.ResumeLayout(false);
            this.parametersTabControl.ResumeLayout(false);
            this.lrTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage gaTabPage;
        private System.Windows.Forms.TabPage apTabPage;
        private System.Windows.Forms.TabPage isTabPage;
        private System.Windows.Forms.TabControl parametersTabControl;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.TabPage lrTabPage;
        private AmplitudeControl isAmplitudeControl;
        private AmplitudeControl apAmplitudeControl;
        private AmplitudeControl lrAmplitudeControl;
        private AmplitudeControl gaAmplitudeControl;
        private CycleTimeControl isCycleTimeControl;
        private CycleTimeControl apCycleTimeControl;
        private CycleTimeControl lrCycleTimeControl;
        private CycleTimeControl gaCycleTimeControl;
        private PhaseShiftControl gaPhaseShiftControl;
    }
}
