/*
 * Shows a read-only block of motion parameters as label pairs: a bold heading over a caption
 * column at x=0 and a value column at x=100, in rows 13 pixels apart. Callers push preformatted
 * strings through the string properties, which read and write the value labels' Text directly, and
 * set TextColor to recolour every label at once. Setting Mode shows the View row only for
 * ViewMode.ISCardiac. The control answers hit tests on its own surface as transparent, so mouse
 * input there falls through to the window beneath it in the same thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MotionControl.Classes.Controls
{
    public class ParametersViewControl : UserControl
    {
        /// <summary>
        /// Hit-test message id; WndProc answers it with HTTRANSPARENT instead of passing it to the
        /// base class.
        /// </summary>
        private const int WM_NCHITTEST = 132;
        private const int HTTRANSPARENT = -1;
        /// <summary>
        /// Kept only so the TextColor getter can return it; each label holds its own ForeColor.
        /// </summary>
        private Color textColor;
        private ViewMode mode;
        private IContainer components;
        private Label totalTimeValueLabel;
        private Label totalTimeLabel;
        private Label averagePositionValueLabel;
        private Label averagePositionLabel;
        private Label currentPositionValueLabel;
        private Label currentPositionLabel;
        private Label parametersLabel;
        private Label waveformValueLabel;
        private Label amplitudeValueLabel;
        private Label cycleTimeValueLabel;
        private Label phaseShiftLabel;
        private Label phaseShiftValueLabel;
        private Label cycleTimeLabel;
        private Label waveformLabel;
        private Label startPositionLabel;
        private Label startPositionValueLabel;
        private Label amplitudeLabel;
        private Label viewValueLabel;
        private Label viewLabel;
        public ViewMode Mode
        {
            get => this.mode;
            // Every assignment re-applies visibility at once, even when the mode is unchanged.
            set
            {
                this.mode = value;
                SetMode();
            }
        }
        private void SetMode()
        {
            // Any mode other than ISCardiac, including Standard, hides both the View caption and
            // its value.
            SetViewVisibility(this.mode == ViewMode.ISCardiac);
        }
        private void SetViewVisibility(bool visible)
        {
            this.viewLabel.Visible = visible;
            this.viewValueLabel.Visible = visible;
        }
        private void SetVisibility(bool visible)
        {
            this.phaseShiftLabel.Visible = visible;
            this.phaseShiftValueLabel.Visible = visible;
            this.startPositionLabel.Visible = visible;
            this.startPositionValueLabel.Visible = visible;
            this.averagePositionLabel.Visible = visible;
            this.averagePositionValueLabel.Visible = visible;
            this.totalTimeLabel.Visible = visible;
            this.totalTimeValueLabel.Visible = visible;
            this.currentPositionLabel.Visible = visible;
            this.currentPositionValueLabel.Visible = visible;
        }
        public Color TextColor
        {
            get => this.textColor;
            set
            {
                // Only ForeColor changes; every label keeps the white BackColor set in
                // InitializeComponent.
                this.textColor = value;
                this.parametersLabel.ForeColor = this.textColor;
                this.waveformLabel.ForeColor = this.textColor;
                this.waveformValueLabel.ForeColor = this.textColor;
                this.amplitudeLabel.ForeColor = this.textColor;
                this.amplitudeValueLabel.ForeColor = this.textColor;
                this.cycleTimeLabel.ForeColor = this.textColor;
                this.cycleTimeValueLabel.ForeColor = this.textColor;
                this.phaseShiftLabel.ForeColor = this.textColor;
                this.phaseShiftValueLabel.ForeColor = this.textColor;
                this.startPositionLabel.ForeColor = this.textColor;
                this.startPositionValueLabel.ForeColor = this.textColor;
                this.currentPositionLabel.ForeColor = this.textColor;
                this.currentPositionValueLabel.ForeColor = this.textColor;
                this.averagePositionLabel.ForeColor = this.textColor;
                this.averagePositionValueLabel.ForeColor = this.textColor;
                this.totalTimeLabel.ForeColor = this.textColor;
                this.totalTimeValueLabel.ForeColor = this.textColor;
                this.viewLabel.ForeColor = this.textColor;
                this.viewValueLabel.ForeColor = this.textColor;
            }
        }

        /// <summary>
        /// These pass strings straight to the labels with no formatting or parsing, so callers
        /// supply units themselves, as the designer defaults such as "0.00 mm" do; with AutoSize
        /// on, longer text widens the label.
        /// </summary>
        public string Title { get => this.parametersLabel.Text; set => this.parametersLabel.Text = value; }
        public string Waveform { get => this.waveformValueLabel.Text; set => this.waveformValueLabel.Text = value; }
        public string Amplitude { get => this.amplitudeValueLabel.Text; set => this.amplitudeValueLabel.Text = value; }
        public string CycleTime { get => this.cycleTimeValueLabel.Text; set => this.cycleTimeValueLabel.Text = value; }
        public string PhaseShift { get => this.phaseShiftValueLabel.Text; set => this.phaseShiftValueLabel.Text = value; }
        public string StartPosition { get => this.startPositionValueLabel.Text; set => this.startPositionValueLabel.Text = value; }
        public string CurrentPosition { get => this.currentPositionValueLabel.Text; set => this.currentPositionValueLabel.Text = value; }
        public string AveragePosition { get => this.averagePositionValueLabel.Text; set => this.averagePositionValueLabel.Text = value; }
        public string TotalTime { get => this.totalTimeValueLabel.Text; set => this.totalTimeValueLabel.Text = value; }
        public string View { get => this.viewValueLabel.Text; set => this.viewValueLabel.Text = value; }

        public ParametersViewControl()
        {
            InitializeComponent();
            // The field is written directly, so the setter does not run; the labels already carry
            // Blue from InitializeComponent.
            this.textColor = Color.Blue;
            this.mode = ViewMode.Standard;
            // The designer leaves the View row visible, and this call hides it because the
            // starting mode is Standard.
            SetMode();
        }
        protected override void WndProc(ref Message m)
        {
            // Reporting HTTRANSPARENT for every point makes Windows send the mouse message to the
            // window underneath; all other messages get the default handling.
            if (m.Msg == WM_NCHITTEST)
            {
                m.Result = (IntPtr)HTTRANSPARENT;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows sit at y = 0, 13, 26 … 117, with the heading in row 0 and the View row last at
        /// y=117.
        /// </summary>
        private void InitializeComponent()
        {
            this.totalTimeValueLabel = new Label();
            this.totalTimeLabel = new Label();
            this.averagePositionValueLabel = new Label();
            this.averagePositionLabel = new Label();
            this.currentPositionValueLabel = new Label();
            this.currentPositionLabel = new Label();
            this.parametersLabel = new Label();
            this.waveformValueLabel = new Label();
            this.amplitudeValueLabel = new Label();
            this.cycleTimeValueLabel = new Label();
            this.phaseShiftLabel = new Label();
            this.phaseShiftValueLabel = new Label();
            this.cycleTimeLabel = new Label();
            this.waveformLabel = new Label();
            this.startPositionLabel = new Label();
            this.startPositionValueLabel = new Label();
            this.amplitudeLabel = new Label();
            this.viewValueLabel = new Label();
            this.viewLabel = new Label();
            this.SuspendLayout();
            // 
            // totalTimeValueLabel
            // 
            this.totalTimeValueLabel.AutoSize = true;
            this.totalTimeValueLabel.BackColor = Color.White;
            this.totalTimeValueLabel.ForeColor = Color.Blue;
            this.totalTimeValueLabel.Location = new Point(100, 104);
            this.totalTimeValueLabel.Name = "totalTimeValueLabel";
            this.totalTimeValueLabel.Size = new Size(54, 13);
            this.totalTimeValueLabel.TabIndex = 259;
            this.totalTimeValueLabel.Text = "0.000 sec";
            // 
            // totalTimeLabel
            // 
            this.totalTimeLabel.AutoSize = true;
            this.totalTimeLabel.BackColor = Color.White;
            this.totalTimeLabel.ForeColor = Color.Blue;
            this.totalTimeLabel.Location = new Point(0, 104);
            this.totalTimeLabel.Name = "totalTimeLabel";
            this.totalTimeLabel.Size = new Size(82, 13);
            this.totalTimeLabel.TabIndex = 258;
            this.totalTimeLabel.Text = "ROI Total Time:";
            // 
            // averagePositionValueLabel
            // 
            this.averagePositionValueLabel.AutoSize = true;
            this.averagePositionValueLabel.BackColor = Color.White;
            this.averagePositionValueLabel.ForeColor = Color.Blue;
            this.averagePositionValueLabel.Location = new Point(100, 91);
            this.averagePositionValueLabel.Name = "averagePositionValueLabel";
            this.averagePositionValueLabel.Size = new Size(47, 13);
            this.averagePositionValueLabel.TabIndex = 257;
            this.averagePositionValueLabel.Text = "0.00 mm";
            // 
            // averagePositionLabel
            // 
            this.averagePositionLabel.AutoSize = true;
            this.averagePositionLabel.BackColor = Color.White;
            this.averagePositionLabel.ForeColor = Color.Blue;
            this.averagePositionLabel.Location = new Point(0, 91);
            this.averagePositionLabel.Name = "averagePositionLabel";
            this.averagePositionLabel.Size = new Size(94, 13);
            this.averagePositionLabel.TabIndex = 256;
            this.averagePositionLabel.Text = "ROI Avg. Position:";
            // 
            // currentPositionValueLabel
            // 
            this.currentPositionValueLabel.AutoSize = true;
            this.currentPositionValueLabel.BackColor = Color.White;
            this.currentPositionValueLabel.ForeColor = Color.Blue;
            this.currentPositionValueLabel.Location = new Point(100, 78);
            this.currentPositionValueLabel.Name = "currentPositionValueLabel";
            this.currentPositionValueLabel.Size = new Size(47, 13);
            this.currentPositionValueLabel.TabIndex = 255;
            this.currentPositionValueLabel.Text = "0.00 mm";
            // 
            // currentPositionLabel
            // 
            this.currentPositionLabel.AutoSize = true;
            this.currentPositionLabel.BackColor = Color.White;
            this.currentPositionLabel.ForeColor = Color.Blue;
            this.currentPositionLabel.Location = new Point(0, 78);
            this.currentPositionLabel.Name = "currentPositionLabel";
            this.currentPositionLabel.Size = new Size(84, 13);
            this.currentPositionLabel.TabIndex = 254;
            this.currentPositionLabel.Text = "Current Position:";
            // 
            // parametersLabel
            // 
            this.parametersLabel.AutoSize = true;
            this.parametersLabel.BackColor = Color.White;
            this.parametersLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.parametersLabel.ForeColor = Color.Blue;
            this.parametersLabel.Location = new Point(0, 0);
            this.parametersLabel.Name = "parametersLabel";
            this.parametersLabel.Size = new Size(70, 13);
            this.parametersLabel.TabIndex = 243;
            this.parametersLabel.Text = "Parameters";
            // 
            // waveformValueLabel
            // 
            this.waveformValueLabel.AutoSize = true;
            this.waveformValueLabel.BackColor = Color.White;
            this.waveformValueLabel.ForeColor = Color.Blue;
            this.waveformValueLabel.Location = new Point(100, 13);
            this.waveformValueLabel.Name = "waveformValueLabel";
            this.waveformValueLabel.Size = new Size(22, 13);
            this.waveformValueLabel.TabIndex = 253;
            this.waveformValueLabel.Text = "Sin";
            // 
            // amplitudeValueLabel
            // 
            this.amplitudeValueLabel.AutoSize = true;
            this.amplitudeValueLabel.BackColor = Color.White;
            this.amplitudeValueLabel.ForeColor = Color.Blue;
            this.amplitudeValueLabel.Location = new Point(100, 26);
            this.amplitudeValueLabel.Name = "amplitudeValueLabel";
            this.amplitudeValueLabel.Size = new Size(47, 13);
            this.amplitudeValueLabel.TabIndex = 252;
            this.amplitudeValueLabel.Text = "0.00 mm";
            // 
            // cycleTimeValueLabel
            // 
            this.cycleTimeValueLabel.AutoSize = true;
            this.cycleTimeValueLabel.BackColor = Color.White;
            this.cycleTimeValueLabel.ForeColor = Color.Blue;
            this.cycleTimeValueLabel.Location = new Point(100, 39);
            this.cycleTimeValueLabel.Name = "cycleTimeValueLabel";
            this.cycleTimeValueLabel.Size = new Size(54, 13);
            this.cycleTimeValueLabel.TabIndex = 251;
            this.cycleTimeValueLabel.Text = "0.000 sec";
            // 
            // phaseShiftLabel
            // 
            this.phaseShiftLabel.AutoSize = true;
            this.phaseShiftLabel.BackColor = Color.White;
            this.phaseShiftLabel.ForeColor = Color.Blue;
            this.phaseShiftLabel.Location = new Point(0, 52);
            this.phaseShiftLabel.Name = "phaseShiftLabel";
            this.phaseShiftLabel.Size = new Size(64, 13);
            this.phaseShiftLabel.TabIndex = 247;
            this.phaseShiftLabel.Text = "Phase Shift:";
            // 
            // phaseShiftValueLabel
            // 
            this.phaseShiftValueLabel.AutoSize = true;
            this.phaseShiftValueLabel.BackColor = Color.White;
            this.phaseShiftValueLabel.ForeColor = Color.Blue;
            this.phaseShiftValueLabel.Location = new Point(100, 52);
            this.phaseShiftValueLabel.Name = "phaseShiftValueLabel";
            this.phaseShiftValueLabel.Size = new Size(54, 13);
            this.phaseShiftValueLabel.TabIndex = 250;
            this.phaseShiftValueLabel.Text = "0.000 sec";
            // 
            // cycleTimeLabel
            // 
            this.cycleTimeLabel.AutoSize = true;
            this.cycleTimeLabel.BackColor = Color.White;
            this.cycleTimeLabel.ForeColor = Color.Blue;
            this.cycleTimeLabel.Location = new Point(0, 39);
            this.cycleTimeLabel.Name = "cycleTimeLabel";
            this.cycleTimeLabel.Size = new Size(62, 13);
            this.cycleTimeLabel.TabIndex = 246;
            this.cycleTimeLabel.Text = "Cycle Time:";
            // 
            // waveformLabel
            // 
            this.waveformLabel.AutoSize = true;
            this.waveformLabel.BackColor = Color.White;
            this.waveformLabel.ForeColor = Color.Blue;
            this.waveformLabel.Location = new Point(0, 13);
            this.waveformLabel.Name = "waveformLabel";
            this.waveformLabel.Size = new Size(59, 13);
            this.waveformLabel.TabIndex = 244;
            this.waveformLabel.Text = "Waveform:";
            // 
            // startPositionLabel
            // 
            this.startPositionLabel.AutoSize = true;
            this.startPositionLabel.BackColor = Color.White;
            this.startPositionLabel.ForeColor = Color.Blue;
            this.startPositionLabel.Location = new Point(0, 65);
            this.startPositionLabel.Name = "startPositionLabel";
            this.startPositionLabel.Size = new Size(72, 13);
            this.startPositionLabel.TabIndex = 248;
            this.startPositionLabel.Text = "Start Position:";
            // 
            // startPositionValueLabel
            // 
            this.startPositionValueLabel.AutoSize = true;
            this.startPositionValueLabel.BackColor = Color.White;
            this.startPositionValueLabel.ForeColor = Color.Blue;
            this.startPositionValueLabel.Location = new Point(100, 65);
            this.startPositionValueLabel.Name = "startPositionValueLabel";
            this.startPositionValueLabel.Size = new Size(47, 13);
            this.startPositionValueLabel.TabIndex = 249;
            this.startPositionValueLabel.Text = "0.00 mm";
            // 
            // amplitudeLabel
            // 
            this.amplitudeLabel.AutoSize = true;
            this.amplitudeLabel.BackColor = Color.White;
            this.amplitudeLabel.ForeColor = Color.Blue;
            this.amplitudeLabel.Location = new Point(0, 26);
            this.amplitudeLabel.Name = "amplitudeLabel";
            this.amplitudeLabel.Size = new Size(56, 13);
            this.amplitudeLabel.TabIndex = 245;
            this.amplitudeLabel.Text = "Amplitude:";
            // 
            // viewValueLabel
            // 
            this.viewValueLabel.AutoSize = true;
            this.viewValueLabel.BackColor = Color.White;
            this.viewValueLabel.ForeColor = Color.Blue;
            this.viewValueLabel.Location = new Point(101, 117);
            this.viewValueLabel.Name = "viewValueLabel";
            this.viewValueLabel.Size = new Size(31, 13);
            this.viewValueLabel.TabIndex = 261;
            this.viewValueLabel.Text = "Apex";
            // 
            // viewLabel
            // 
            this.viewLabel.AutoSize = true;
            this.viewLabel.BackColor = Color.White;
            this.viewLabel.ForeColor = Color.Blue;
            this.viewLabel.Location = new Point(1, 117);
            this.viewLabel.Name = "viewLabel";
            this.viewLabel.Size = new Size(33, 13);
            this.viewLabel.TabIndex = 260;
            this.viewLabel.Text = "View:";
            // 
            // ParametersViewControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.viewValueLabel);
            this.Controls.Add(this.viewLabel);
            this.Controls.Add(this.totalTimeValueLabel);
            this.Controls.Add(this.totalTimeLabel);
            this.Controls.Add(this.averagePositionValueLabel);
            this.Controls.Add(this.averagePositionLabel);
            this.Controls.Add(this.currentPositionValueLabel);
            this.Controls.Add(this.currentPositionLabel);
            this.Controls.Add(this.parametersLabel);
            this.Controls.Add(this.waveformValueLabel);
            this.Controls.Add(this.amplitudeValueLabel);
            this.Controls.Add(this.cycleTimeValueLabel);
            this.Controls.Add(this.phaseShiftLabel);
            this.Controls.Add(this.phaseShiftValueLabel);
            this.Controls.Add(this.cycleTimeLabel);
            this.Controls.Add(this.waveformLabel);
            this.Controls.Add(this.startPositionLabel);
            this.Controls.Add(this.startPositionValueLabel);
            this.Controls.Add(this.amplitudeLabel);
            this.Margin = new Padding(0);
            this.Name = "ParametersViewControl";
            this.Size = new Size(166, 139);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
