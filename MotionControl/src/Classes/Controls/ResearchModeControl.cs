namespace MotionControl.Classes.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A new control type for enabling/disabling research mode functionality.
    /// </summary>
    public class ResearchModeControl : UserControl
    {
        /// <summary>
        /// The container for controls placed on the user control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The label for the control.
        /// </summary>
        private System.Windows.Forms.Label researchModeLabel;
        /// <summary>
        /// The actual enable/disable control.
        /// </summary>
        private System.Windows.Forms.CheckBox researchModeCheckBox;
        /// <summary>
        /// The description of the control function.
        /// </summary>
        private System.Windows.Forms.Label researchModeDescriptionLabel;

        /// <summary>
        /// Gets/sets the text property.
        /// </summary>
        public override string Text
        {
            // The caption is stored in the label, so setting Text changes what is shown rather
            // than the base control's own text.
            get { return researchModeLabel.Text; }
            set { researchModeLabel.Text = value; }
        }

        /// <summary>
        /// Gets/sets the description.
        /// </summary>
        public string Description
        {
            get { return researchModeDescriptionLabel.Text; }
            set { researchModeDescriptionLabel.Text = value; }
        }

        /// <summary>
        /// Gets/sets the enable state.
        /// </summary>
        public bool ResearchModeEnabled
        {
            get { return researchModeCheckBox.Checked; }
            set { researchModeCheckBox.Checked = value; }
        }

        /// <summary>
        /// Gets the enable state.
        /// </summary>
        public bool ResearchModeIsEnabled
        {
            // Same value as ResearchModeEnabled, but read-only, for callers that must not change
            // the setting.
            get { return researchModeCheckBox.Checked; }
        }

        /// <summary>
        /// Initializes a new instance of the ResearchModeControl class.
        /// </summary>
        public ResearchModeControl()
        {
            // Must run before the subscription below, since the check box does not exist until the
            // designer code creates it.
            InitializeComponent();

            // Every change to the check box raises ResearchModeEnabledChanged, including changes
            // made through the ResearchModeEnabled setter, so code that sets the value also
            // receives the event.
            this.researchModeCheckBox.CheckedChanged += new System.EventHandler(this.researchModeCheckBox_CheckedChanged);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the researchModeCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void researchModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            OnResearchModeEnabledChanged();
        }

        /// <summary>
        /// Occurs when [research mode enabled changed].
        /// </summary>
        public event EventHandler ResearchModeEnabledChanged;
        /// <summary>
        /// Called when [research mode enabled changed].
        /// </summary>
        protected void OnResearchModeEnabledChanged()
        {
            // With no subscribers the change is silently ignored.
            if (this.ResearchModeEnabledChanged != null)
            {
                // Passes null rather than EventArgs.Empty, so handlers must not dereference the
                // event args.
                this.ResearchModeEnabledChanged(this, null);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The child labels and check box are disposed by base.Dispose through the Controls
            // collection; components only holds designer-created non-visual components.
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
            this.researchModeLabel = new System.Windows.Forms.Label();
            this.researchModeCheckBox = new System.Windows.Forms.CheckBox();
            this.researchModeDescriptionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // researchModeLabel
            // 
            this.researchModeLabel.AutoSize = true;
            this.researchModeLabel.Location = new System.Drawing.Point(0, 0);
            this.researchModeLabel.Name = "researchModeLabel";
            this.researchModeLabel.Size = new System.Drawing.Size(86, 13);
            this.researchModeLabel.TabIndex = 37;
            this.researchModeLabel.Text = "Research Mode:";
            // 
            // researchModeCheckBox
            // 
            this.researchModeCheckBox.AutoSize = true;
            this.researchModeCheckBox.Location = new System.Drawing.Point(11, 18);
            this.researchModeCheckBox.Name = "researchModeCheckBox";
            this.researchModeCheckBox.Size = new System.Drawing.Size(59, 17);
            this.researchModeCheckBox.TabIndex = 77;
            this.researchModeCheckBox.Text = "Enable";
            this.researchModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // researchModeDescriptionLabel
            // 
            this.researchModeDescriptionLabel.Location = new System.Drawing.Point(27, 19);
            this.researchModeDescriptionLabel.Name = "researchModeDescriptionLabel";
            this.researchModeDescriptionLabel.Size = new System.Drawing.Size(280, 42);
            this.researchModeDescriptionLabel.TabIndex = 78;
            this.researchModeDescriptionLabel.Text = "Enable the anterior/posterior and lateral waveform and phase shift to be set indep" +
                "endently";
            // 
            // ResearchModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.researchModeDescriptionLabel);
            this.Controls.Add(this.researchModeCheckBox);
            this.Controls.Add(this.researchModeLabel);
            this.Name = "ResearchModeControl";
            this.Size = new System.Drawing.Size(310, 61);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
