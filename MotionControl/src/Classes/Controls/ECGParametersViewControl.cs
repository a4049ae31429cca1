/*
 * Shows the waveform, amplitude and beats-per-minute as read-only text set through string
 * properties, with one colour applied to every label. The control answers each hit-test as
 * transparent, so mouse input goes to the window beneath it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MotionControl.Classes.Controls {
    public partial class ECGParametersViewControl : UserControl {
        static int WM_NCHITTEST = 0x0084;
        static int HTTRANSPARENT = -1;
        public ECGParametersViewControl() {
            InitializeComponent();
            // Matches the blue set on the designer labels, so the TextColor getter agrees with
            // what is drawn.
            textColor = Color.Blue;
        }
        public Color TextColor {
            get => textColor;
            set {
                textColor = value;
                parametersLabel.ForeColor = textColor;
                bpmLabel.ForeColor = textColor;
                bpmValueLabel.ForeColor = textColor;
                waveformLabel.ForeColor = textColor;
                waveformValueLabel.ForeColor = textColor;
                amplitudeLabel.ForeColor = textColor;
                amplitudeValueLabel.ForeColor = textColor;
                Note.ForeColor = TextColor;
            }
        }
        public String Title { get => parametersLabel.Text; set => parametersLabel.Text = value; }
        public String BeatsPerMinute { get => bpmValueLabel.Text; set => bpmValueLabel.Text = value; }
        public String Waveform { get => waveformValueLabel.Text; set => waveformValueLabel.Text = value; }
        public String Amplitude { get => amplitudeValueLabel.Text; set => amplitudeValueLabel.Text = value; }
        private Color textColor;
        protected override void WndProc(ref Message m) {
            if (m.Msg == WM_NCHITTEST) {
                // Returning the transparent hit-test code without calling the base handler makes
                // Windows pass the mouse message to the window underneath in the same thread.
                m.Result = (IntPtr)HTTRANSPARENT;
            }
            else
                base.WndProc(ref m);
        }
    }
}
