using System;
using System.Windows.Forms;

namespace MotionControl
{
	partial class DynamicPelvisAdvancedParametersForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.setButton = new System.Windows.Forms.Button();
			this.apTabPage = new System.Windows.Forms.TabPage();
			this.apDynamicPelvisRotStartPositionControl = new MotionControl.Classes.Controls.DynamicPelvisRotStartPositionControl();
			this.apPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
			this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
			this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
			this.apWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
			this.isTabPage = new System.Windows.Forms.TabPage();
			this.isDynamicPelvisRotStartPositionControl = new MotionControl.Classes.Controls.DynamicPelvisRotStartPositionControl();
			this.isPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
			this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
			this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
			this.isWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
			this.parametersTabControl = new System.Windows.Forms.TabControl();
			this.apTabPage.SuspendLayout();
			this.isTabPage.SuspendLayout();
			this.parametersTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// setButton
			// 
			this.setButton.Location = new System.Drawing.Point(188, 422);
			this.setButton.Name = "setButton";
			this.setButton.Size = new System.Drawing.Size(150, 23);
			this.setButton.TabIndex = 2;
			this.setButton.Text = "Set Phantom Position";
			this.setButton.UseVisualStyleBackColor = true;
			this.setButton.Click += new System.EventHandler(this.setButton_Click);
			// 
			// apTabPage
			// 
			this.apTabPage.BackColor = System.Drawing.SystemColors.Window;
			this.apTabPage.Controls.Add(this.apDynamicPelvisRotStartPositionControl);
			this.apTabPage.Controls.Add(this.apPhaseShiftControl);
			this.apTabPage.Controls.Add(this.apCycleTimeControl);
			this.apTabPage.Controls.Add(this.apAmplitudeControl);
			this.apTabPage.Controls.Add(this.apWaveformControl);
			this.apTabPage.Location = new System.Drawing.Point(4, 22);
			this.apTabPage.Name = "apTabPage";
			this.apTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.apTabPage.Size = new System.Drawing.Size(324, 384);
			this.apTabPage.TabIndex = 1;
			this.apTabPage.Text = "Anterior/Posterior";
			this.apTabPage.UseVisualStyleBackColor = true;
			// 
			// apDynamicPelvisRotStartPositionControl
			// 
			this.apDynamicPelvisRotStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
			this.apDynamicPelvisRotStartPositionControl.Location = new System.Drawing.Point(6, 284);
			this.apDynamicPelvisRotStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
			this.apDynamicPelvisRotStartPositionControl.Maximum = new decimal(new int[] {
            79,
            0,
            0,
            65536});
			this.apDynamicPelvisRotStartPositionControl.Minimum = new decimal(new int[] {
            79,
            0,
            0,
            -2147418112});
			this.apDynamicPelvisRotStartPositionControl.Name = "apDynamicPelvisRotStartPositionControl";
			this.apDynamicPelvisRotStartPositionControl.Size = new System.Drawing.Size(310, 85);
			this.apDynamicPelvisRotStartPositionControl.TabIndex = 81;
			this.apDynamicPelvisRotStartPositionControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// apPhaseShiftControl
			// 
			this.apPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
			this.apPhaseShiftControl.CycleTime = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.apPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
			this.apPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
			this.apPhaseShiftControl.Name = "apPhaseShiftControl";
			this.apPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
			this.apPhaseShiftControl.TabIndex = 80;
			this.apPhaseShiftControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// apCycleTimeControl
			// 
			this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
			this.apCycleTimeControl.Location = new System.Drawing.Point(6, 135);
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
			this.apCycleTimeControl.Size = new System.Drawing.Size(310, 20);
			this.apCycleTimeControl.TabIndex = 79;
			this.apCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// apAmplitudeControl
			// 
			this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
			this.apAmplitudeControl.Location = new System.Drawing.Point(6, 61);
			this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
			this.apAmplitudeControl.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            65536});
			this.apAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.apAmplitudeControl.Name = "apAmplitudeControl";
			this.apAmplitudeControl.Size = new System.Drawing.Size(310, 63);
			this.apAmplitudeControl.TabIndex = 78;
			this.apAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// apWaveformControl
			// 
			this.apWaveformControl.BackColor = System.Drawing.SystemColors.Window;
			this.apWaveformControl.Location = new System.Drawing.Point(6, 9);
			this.apWaveformControl.Margin = new System.Windows.Forms.Padding(0);
			this.apWaveformControl.Name = "apWaveformControl";
			this.apWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
			this.apWaveformControl.Size = new System.Drawing.Size(310, 37);
			this.apWaveformControl.TabIndex = 77;
			// 
			// isTabPage
			// 
			this.isTabPage.BackColor = System.Drawing.SystemColors.Window;
			this.isTabPage.Controls.Add(this.isDynamicPelvisRotStartPositionControl);
			this.isTabPage.Controls.Add(this.isPhaseShiftControl);
			this.isTabPage.Controls.Add(this.isCycleTimeControl);
			this.isTabPage.Controls.Add(this.isAmplitudeControl);
			this.isTabPage.Controls.Add(this.isWaveformControl);
			this.isTabPage.Location = new System.Drawing.Point(4, 22);
			this.isTabPage.Name = "isTabPage";
			this.isTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.isTabPage.Size = new System.Drawing.Size(324, 384);
			this.isTabPage.TabIndex = 0;
			this.isTabPage.Text = "Inferior/Superior";
			this.isTabPage.UseVisualStyleBackColor = true;
			// 
			// isDynamicPelvisRotStartPositionControl
			// 
			this.isDynamicPelvisRotStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
			this.isDynamicPelvisRotStartPositionControl.Location = new System.Drawing.Point(6, 284);
			this.isDynamicPelvisRotStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
			this.isDynamicPelvisRotStartPositionControl.Maximum = new decimal(new int[] {
            79,
            0,
            0,
            65536});
			this.isDynamicPelvisRotStartPositionControl.Minimum = new decimal(new int[] {
            79,
            0,
            0,
            -2147418112});
			this.isDynamicPelvisRotStartPositionControl.Name = "isDynamicPelvisRotStartPositionControl";
			this.isDynamicPelvisRotStartPositionControl.Size = new System.Drawing.Size(310, 85);
			this.isDynamicPelvisRotStartPositionControl.TabIndex = 82;
			this.isDynamicPelvisRotStartPositionControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// isPhaseShiftControl
			// 
			this.isPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
			this.isPhaseShiftControl.CycleTime = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.isPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
			this.isPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
			this.isPhaseShiftControl.Name = "isPhaseShiftControl";
			this.isPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
			this.isPhaseShiftControl.TabIndex = 52;
			this.isPhaseShiftControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// isCycleTimeControl
			// 
			this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
			this.isCycleTimeControl.Location = new System.Drawing.Point(6, 135);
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
			this.isCycleTimeControl.Size = new System.Drawing.Size(310, 20);
			this.isCycleTimeControl.TabIndex = 51;
			this.isCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// isAmplitudeControl
			// 
			this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
			this.isAmplitudeControl.Location = new System.Drawing.Point(6, 61);
			this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
			this.isAmplitudeControl.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            65536});
			this.isAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.isAmplitudeControl.Name = "isAmplitudeControl";
			this.isAmplitudeControl.Size = new System.Drawing.Size(310, 63);
			this.isAmplitudeControl.TabIndex = 50;
			this.isAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// isWaveformControl
			// 
			this.isWaveformControl.BackColor = System.Drawing.SystemColors.Window;
			this.isWaveformControl.Location = new System.Drawing.Point(6, 9);
			this.isWaveformControl.Margin = new System.Windows.Forms.Padding(0);
			this.isWaveformControl.Name = "isWaveformControl";
			this.isWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
			this.isWaveformControl.Size = new System.Drawing.Size(310, 37);
			this.isWaveformControl.TabIndex = 49;
			// 
			// parametersTabControl
			// 
			this.parametersTabControl.Controls.Add(this.isTabPage);
			this.parametersTabControl.Controls.Add(this.apTabPage);
			this.parametersTabControl.Location = new System.Drawing.Point(6, 6);
			this.parametersTabControl.Name = "parametersTabControl";
			this.parametersTabControl.SelectedIndex = 0;
			this.parametersTabControl.Size = new System.Drawing.Size(332, 410);
			this.parametersTabControl.TabIndex = 1;
			// 
			// DynamicPelvisAdvancedParametersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 456);
			this.Controls.Add(this.setButton);
			this.Controls.Add(this.parametersTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DynamicPelvisAdvancedParametersForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Advanced Motion Parameters";
			this.apTabPage.ResumeLayout(false);
			this.isTabPage.ResumeLayout(false);
			this.parametersTabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private Button setButton;
		private TabPage apTabPage;
		private Classes.Controls.PhaseShiftControl apPhaseShiftControl;
		private Classes.Controls.CycleTimeControl apCycleTimeControl;
		private Classes.Controls.AmplitudeControl apAmplitudeControl;
		private Classes.Controls.WaveformControl apWaveformControl;
		private TabPage isTabPage;
		private Classes.Controls.PhaseShiftControl isPhaseShiftControl;
		private Classes.Controls.CycleTimeControl isCycleTimeControl;
		private Classes.Controls.AmplitudeControl isAmplitudeControl;
		private Classes.Controls.WaveformControl isWaveformControl;
		private TabControl parametersTabControl;
		private Classes.Controls.DynamicPelvisRotStartPositionControl isDynamicPelvisRotStartPositionControl;
		private Classes.Controls.DynamicPelvisRotStartPositionControl apDynamicPelvisRotStartPositionControl;
	}
}
