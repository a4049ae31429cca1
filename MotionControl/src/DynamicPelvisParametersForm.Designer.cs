namespace MotionControl
{
	partial class DynamicPelvisParametersForm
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
			this.apTabPage = new System.Windows.Forms.TabPage();
			this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
			this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
			this.isTabPage = new System.Windows.Forms.TabPage();
			this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
			this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
			this.parametersTabControl = new System.Windows.Forms.TabControl();
			this.setButton = new System.Windows.Forms.Button();
			this.apTabPage.SuspendLayout();
			this.isTabPage.SuspendLayout();
			this.parametersTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// apTabPage
			// 
			this.apTabPage.BackColor = System.Drawing.SystemColors.Window;
			this.apTabPage.Controls.Add(this.apCycleTimeControl);
			this.apTabPage.Controls.Add(this.apAmplitudeControl);
			this.apTabPage.Location = new System.Drawing.Point(4, 22);
			this.apTabPage.Name = "apTabPage";
			this.apTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.apTabPage.Size = new System.Drawing.Size(324, 238);
			this.apTabPage.TabIndex = 1;
			this.apTabPage.Text = "Anterior/Posterior";
			this.apTabPage.UseVisualStyleBackColor = true;
			// 
			// apCycleTimeControl
			// 
			this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
			this.apCycleTimeControl.Location = new System.Drawing.Point(6, 83);
			this.apCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
			this.apCycleTimeControl.Maximum = 1000m;
			this.apCycleTimeControl.Minimum = 1m;
			this.apCycleTimeControl.Name = "apCycleTimeControl";
			this.apCycleTimeControl.Size = new System.Drawing.Size(306, 20);
			this.apCycleTimeControl.TabIndex = 75;
			this.apCycleTimeControl.Value = 4m;
			// 
			// apAmplitudeControl
			// 
			this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
			this.apAmplitudeControl.Location = new System.Drawing.Point(6, 9);
			this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
			this.apAmplitudeControl.Maximum = 4.5m;
			this.apAmplitudeControl.Minimum = 0m;
			this.apAmplitudeControl.Name = "apAmplitudeControl";
			this.apAmplitudeControl.Size = new System.Drawing.Size(305, 63);
			this.apAmplitudeControl.TabIndex = 74;
			this.apAmplitudeControl.Value = 0m;
			// 
			// isTabPage
			// 
			this.isTabPage.BackColor = System.Drawing.SystemColors.Window;
			this.isTabPage.Controls.Add(this.isCycleTimeControl);
			this.isTabPage.Controls.Add(this.isAmplitudeControl);
			this.isTabPage.Location = new System.Drawing.Point(4, 22);
			this.isTabPage.Name = "isTabPage";
			this.isTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.isTabPage.Size = new System.Drawing.Size(324, 238);
			this.isTabPage.TabIndex = 0;
			this.isTabPage.Text = "Inferior/Superior";
			this.isTabPage.UseVisualStyleBackColor = true;
			// 
			// isCycleTimeControl
			// 
			this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
			this.isCycleTimeControl.Location = new System.Drawing.Point(6, 83);
			this.isCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
			this.isCycleTimeControl.Maximum = 1000m;
			this.isCycleTimeControl.Minimum = 1m;
			this.isCycleTimeControl.Name = "isCycleTimeControl";
			this.isCycleTimeControl.Size = new System.Drawing.Size(306, 20);
			this.isCycleTimeControl.TabIndex = 47;
			this.isCycleTimeControl.Value = 4m;
			// 
			// isAmplitudeControl
			// 
			this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
			this.isAmplitudeControl.Location = new System.Drawing.Point(6, 9);
			this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
			this.isAmplitudeControl.Maximum = 4.5m;
			this.isAmplitudeControl.Minimum = 0m;
			this.isAmplitudeControl.Name = "isAmplitudeControl";
			this.isAmplitudeControl.Size = new System.Drawing.Size(305, 63);
			this.isAmplitudeControl.TabIndex = 46;
			this.isAmplitudeControl.Value = 0m;
			// 
			// parametersTabControl
			// 
			this.parametersTabControl.Controls.Add(this.isTabPage);
			this.parametersTabControl.Controls.Add(this.apTabPage);
			this.parametersTabControl.Location = new System.Drawing.Point(6, 6);
			this.parametersTabControl.Name = "parametersTabControl";
			this.parametersTabControl.SelectedIndex = 0;
			this.parametersTabControl.Size = new System.Drawing.Size(332, 264);
			this.parametersTabControl.TabIndex = 0;
			// 
			// setButton
			// 
			this.setButton.Location = new System.Drawing.Point(185, 276);
			this.setButton.Name = "setButton";
			this.setButton.Size = new System.Drawing.Size(150, 23);
			this.setButton.TabIndex = 1;
			this.setButton.Text = "Set Phantom Position";
			this.setButton.UseVisualStyleBackColor = true;
			this.setButton.Click += new System.EventHandler(this.setButton_Click);
			// 
			// DynamicPelvisParametersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 311);
			this.Controls.Add(this.setButton);
			this.Controls.Add(this.parametersTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DynamicPelvisParametersForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Motion Parameters";
			this.apTabPage.ResumeLayout(false);
			this.isTabPage.ResumeLayout(false);
			this.parametersTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TabPage apTabPage;
		private System.Windows.Forms.TabPage isTabPage;
		private System.Windows.Forms.TabControl parametersTabControl;
		private System.Windows.Forms.Button setButton;
		private MotionControl.Classes.Controls.AmplitudeControl isAmplitudeControl;
		private MotionControl.Classes.Controls.AmplitudeControl apAmplitudeControl;
		private MotionControl.Classes.Controls.CycleTimeControl isCycleTimeControl;
		private MotionControl.Classes.Controls.CycleTimeControl apCycleTimeControl;
	}
}
