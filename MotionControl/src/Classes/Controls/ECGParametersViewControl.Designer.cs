namespace MotionControl.Classes.Controls {
    partial class ECGParametersViewControl {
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
            this.parametersLabel = new System.Windows.Forms.Label();
            this.bpmValueLabel = new System.Windows.Forms.Label();
            this.bpmLabel = new System.Windows.Forms.Label();
            this.waveformValueLabel = new System.Windows.Forms.Label();
            this.amplitudeValueLabel = new System.Windows.Forms.Label();
            this.waveformLabel = new System.Windows.Forms.Label();
            this.amplitudeLabel = new System.Windows.Forms.Label();
            this.Note = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // parametersLabel
            // 
            this.parametersLabel.AutoSize = true;
            this.parametersLabel.BackColor = System.Drawing.Color.White;
            this.parametersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parametersLabel.ForeColor = System.Drawing.Color.Blue;
            this.parametersLabel.Location = new System.Drawing.Point(0, 0);
            this.parametersLabel.Name = "parametersLabel";
            this.parametersLabel.Size = new System.Drawing.Size(70, 13);
            this.parametersLabel.TabIndex = 243;
            this.parametersLabel.Text = "Parameters";
            // 
            // bpmValueLabel
            // 
            this.bpmValueLabel.AutoSize = true;
            this.bpmValueLabel.BackColor = System.Drawing.Color.White;
            this.bpmValueLabel.ForeColor = System.Drawing.Color.Blue;
            this.bpmValueLabel.Location = new System.Drawing.Point(100, 44);
            this.bpmValueLabel.Name = "bpmValueLabel";
            this.bpmValueLabel.Size = new System.Drawing.Size(36, 13);
            this.bpmValueLabel.TabIndex = 251;
            this.bpmValueLabel.Text = "0 bpm";
            // 
            // bpmLabel
            // 
            this.bpmLabel.AutoSize = true;
            this.bpmLabel.BackColor = System.Drawing.Color.White;
            this.bpmLabel.ForeColor = System.Drawing.Color.Blue;
            this.bpmLabel.Location = new System.Drawing.Point(0, 44);
            this.bpmLabel.Name = "bpmLabel";
            this.bpmLabel.Size = new System.Drawing.Size(91, 13);
            this.bpmLabel.TabIndex = 246;
            this.bpmLabel.Text = "Beats Per Minute:";
            // 
            // waveformValueLabel
            // 
            this.waveformValueLabel.AutoSize = true;
            this.waveformValueLabel.BackColor = System.Drawing.Color.White;
            this.waveformValueLabel.ForeColor = System.Drawing.Color.Blue;
            this.waveformValueLabel.Location = new System.Drawing.Point(101, 17);
            this.waveformValueLabel.Name = "waveformValueLabel";
            this.waveformValueLabel.Size = new System.Drawing.Size(29, 13);
            this.waveformValueLabel.TabIndex = 257;
            this.waveformValueLabel.Text = "ECG";
            // 
            // amplitudeValueLabel
            // 
            this.amplitudeValueLabel.AutoSize = true;
            this.amplitudeValueLabel.BackColor = System.Drawing.Color.White;
            this.amplitudeValueLabel.ForeColor = System.Drawing.Color.Blue;
            this.amplitudeValueLabel.Location = new System.Drawing.Point(101, 30);
            this.amplitudeValueLabel.Name = "amplitudeValueLabel";
            this.amplitudeValueLabel.Size = new System.Drawing.Size(47, 13);
            this.amplitudeValueLabel.TabIndex = 256;
            this.amplitudeValueLabel.Text = "0.00 mm";
            // 
            // waveformLabel
            // 
            this.waveformLabel.AutoSize = true;
            this.waveformLabel.BackColor = System.Drawing.Color.White;
            this.waveformLabel.ForeColor = System.Drawing.Color.Blue;
            this.waveformLabel.Location = new System.Drawing.Point(1, 17);
            this.waveformLabel.Name = "waveformLabel";
            this.waveformLabel.Size = new System.Drawing.Size(59, 13);
            this.waveformLabel.TabIndex = 254;
            this.waveformLabel.Text = "Waveform:";
            // 
            // amplitudeLabel
            // 
            this.amplitudeLabel.AutoSize = true;
            this.amplitudeLabel.BackColor = System.Drawing.Color.White;
            this.amplitudeLabel.ForeColor = System.Drawing.Color.Blue;
            this.amplitudeLabel.Location = new System.Drawing.Point(1, 30);
            this.amplitudeLabel.Name = "amplitudeLabel";
            this.amplitudeLabel.Size = new System.Drawing.Size(79, 13);
            this.amplitudeLabel.TabIndex = 255;
            this.amplitudeLabel.Text = "Max Amplitude:";
            // 
            // Note
            // 
            this.Note.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Note.Location = new System.Drawing.Point(4, 80);
            this.Note.Name = "Note";
            this.Note.Size = new System.Drawing.Size(144, 37);
            this.Note.TabIndex = 258;
            this.Note.Text = "* Uses right scale at 1mm = 0.1mV";
            // 
            // ECGParametersViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Note);
            this.Controls.Add(this.waveformValueLabel);
            this.Controls.Add(this.amplitudeValueLabel);
            this.Controls.Add(this.waveformLabel);
            this.Controls.Add(this.amplitudeLabel);
            this.Controls.Add(this.parametersLabel);
            this.Controls.Add(this.bpmValueLabel);
            this.Controls.Add(this.bpmLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ECGParametersViewControl";
            this.Size = new System.Drawing.Size(166, 117);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label parametersLabel;
        private System.Windows.Forms.Label bpmValueLabel;
        private System.Windows.Forms.Label bpmLabel;
        private System.Windows.Forms.Label waveformValueLabel;
        private System.Windows.Forms.Label amplitudeValueLabel;
        private System.Windows.Forms.Label waveformLabel;
        private System.Windows.Forms.Label amplitudeLabel;
        private System.Windows.Forms.Label Note;
    }
}
