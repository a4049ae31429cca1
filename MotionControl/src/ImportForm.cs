/*
 * Lets the user pick one numeric column of an imported DataTable, preview it and cut one loopable
 * cycle out of it. Whenever the column, smoothing, sample rate or mirror setting changes,
 * UpdateGraph redraws a gray normalized curve and a blue moving-average curve against time in
 * seconds, and the status bar shows the width of the visible time span. The user zooms or pans the
 * graph to the wanted span. okButton_Click then turns that visible X range into sample indexes,
 * bridges the jump from the last sample back to the first, wraps and smooths the cut, and stores
 * it in SelectedData scaled to -1..1. ImportTable must be set before any data can be drawn or
 * taken, since every data path reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;
using MotionControl.Classes.DynamicPhantom;

namespace MotionControl
{
    public class ImportForm : Form
    {

        #region Declarations
        /// <summary>
        /// Null until OK succeeds; then holds the smoothed cycle scaled to -1..1.
        /// </summary>
        private List<double> selectedData;
        private DataTable importTable;
        /// <summary>
        /// Samples per second, kept in step with the sample-rate control; the SampleRate property
        /// returns its reciprocal.
        /// </summary>
        private double sampleRate;
        /// <summary>
        /// Overwritten by every Normalize call with half the peak-to-peak range of its input, so
        /// after OK it is half the range of the smoothed cut in the column's own units.
        /// </summary>
        private double amplitude;
        /// <summary>
        /// Half-width of the moving-average window: each smoothed value averages 2 * smoothing + 1
        /// samples.
        /// </summary>
        private int smoothing;
        /// <summary>
        /// Either 1 or -1, set by the constructor and the mirror check box; multiplies every
        /// imported value.
        /// </summary>
        private int invert;
        /// <summary>
        /// Multiplies every value read through SelectedColumn; 1 leaves the data unchanged.
        /// </summary>
        private double  _scaleFactor = 1;
        private DynamicPhantomModel _motionType = DynamicPhantomModel.Unknown;
        string name;
        private decimal _horizontalAngle;
        #endregion
        #region Windows Forms Code
        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel graphPanel;
        private System.Windows.Forms.Label columnLabel;
        private System.Windows.Forms.ComboBox columnComboBox;
        private ZedGraphControl zedGraphControl;
        private System.Windows.Forms.Label smoothingLabel;
        private System.Windows.Forms.NumericUpDown smoothingNumericUpDown;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox invertCheckBox;
        private System.Windows.Forms.Label sampleRateLabel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        public System.Windows.Forms.NumericUpDown sampleRateNumericUpDown;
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.graphPanel = new System.Windows.Forms.Panel();
            this.columnLabel = new System.Windows.Forms.Label();
            this.columnComboBox = new System.Windows.Forms.ComboBox();
            this.zedGraphControl = new ZedGraphControl();
            this.smoothingLabel = new System.Windows.Forms.Label();
            this.smoothingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.helpLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.invertCheckBox = new System.Windows.Forms.CheckBox();
            this.sampleRateLabel = new System.Windows.Forms.Label();
            this.sampleRateNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();

            ((System.ComponentModel.ISupportInitialize)(this.smoothingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleRateNumericUpDown)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(705, 506);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(624, 506);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // graphPanel
            // 
            this.graphPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.graphPanel.BackColor = System.Drawing.SystemColors.Window;
            this.graphPanel.Location = new System.Drawing.Point(0, 0);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(792, 24);
            this.graphPanel.TabIndex = 2;
            // 
            // columnLabel
            // 
            this.columnLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.columnLabel.AutoSize = true;
            this.columnLabel.Location = new System.Drawing.Point(12, 511);
            this.columnLabel.Name = "columnLabel";
            this.columnLabel.Size = new System.Drawing.Size(123, 13);
            this.columnLabel.TabIndex = 3;
            this.columnLabel.Text = "Import data from column:";
            // 
            // columnComboBox
            // 
            this.columnComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.columnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.columnComboBox.FormattingEnabled = true;
            this.columnComboBox.Location = new System.Drawing.Point(135, 508);
            this.columnComboBox.Name = "columnComboBox";
            this.columnComboBox.Size = new System.Drawing.Size(50, 21);
            this.columnComboBox.TabIndex = 5;
            // 
            // zedGraphControl
            // 
            this.zedGraphControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            this.zedGraphControl.EditButtons = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl.EditModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraphControl.IsEnableVPan = false;
            this.zedGraphControl.IsEnableVZoom = false;
            this.zedGraphControl.LinkButtons = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl.LinkModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraphControl.Location = new System.Drawing.Point(0, 12);
            this.zedGraphControl.Name = "zedGraphControl";
            this.zedGraphControl.PanButtons2 = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl.SaveFileDialog = null;
            this.zedGraphControl.ScrollGrace = 0;
            this.zedGraphControl.ScrollMaxX = 0;
            this.zedGraphControl.ScrollMaxY = 0;
            this.zedGraphControl.ScrollMaxY2 = 0;
            this.zedGraphControl.ScrollMinX = 0;
            this.zedGraphControl.ScrollMinY = 0;
            this.zedGraphControl.ScrollMinY2 = 0;
            this.zedGraphControl.Size = new System.Drawing.Size(792, 480);
            this.zedGraphControl.TabIndex = 6;
            // 
            // smoothingLabel
            // 
            this.smoothingLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.smoothingLabel.AutoSize = true;
            this.smoothingLabel.Location = new System.Drawing.Point(197, 511);
            this.smoothingLabel.Name = "smoothingLabel";
            this.smoothingLabel.Size = new System.Drawing.Size(60, 13);
            this.smoothingLabel.TabIndex = 7;
            this.smoothingLabel.Text = "Smoothing:";
            // 
            // smoothingNumericUpDown
            // 
            this.smoothingNumericUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.smoothingNumericUpDown.Location = new System.Drawing.Point(257, 509);
            this.smoothingNumericUpDown.Name = "smoothingNumericUpDown";
            this.smoothingNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.smoothingNumericUpDown.TabIndex = 8;
            this.smoothingNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // helpLabel
            // 
            this.helpLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.helpLabel.AutoSize = true;
            this.helpLabel.BackColor = System.Drawing.Color.White;
            this.helpLabel.Location = new System.Drawing.Point(62, 429);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(197, 13);
            this.helpLabel.TabIndex = 9;
            this.helpLabel.Text = "Click + Drag to select, Ctrl + Click to pan";
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(453, 511);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(38, 13);
            this.nameLabel.TabIndex = 10;
            this.nameLabel.Text = "Name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.nameTextBox.Location = new System.Drawing.Point(491, 508);
            this.nameTextBox.MaxLength = 100;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(120, 20);
            this.nameTextBox.TabIndex = 11;
            // 
            // invertCheckBox
            // 
            this.invertCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.invertCheckBox.BackColor = System.Drawing.Color.White;
            this.invertCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.invertCheckBox.Location = new System.Drawing.Point(305, 428);
            this.invertCheckBox.Name = "invertCheckBox";
            this.invertCheckBox.Size = new System.Drawing.Size(104, 17);
            this.invertCheckBox.TabIndex = 0;
            this.invertCheckBox.Text = "Mirror waveform:";
            this.invertCheckBox.UseVisualStyleBackColor = false;
            this.invertCheckBox.CheckedChanged += new System.EventHandler(this.invertCheckBox_CheckedChanged);
            // 
            // sampleRateLabel
            // 
            this.sampleRateLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.sampleRateLabel.AutoSize = true;
            this.sampleRateLabel.Location = new System.Drawing.Point(320, 511);
            this.sampleRateLabel.Name = "sampleRateLabel";
            this.sampleRateLabel.Size = new System.Drawing.Size(71, 13);
            this.sampleRateLabel.TabIndex = 12;
            this.sampleRateLabel.Text = "Sample Rate:";
            // 
            // sampleRateNumericUpDown
            // 
            this.sampleRateNumericUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.sampleRateNumericUpDown.Location = new System.Drawing.Point(391, 509);
            this.sampleRateNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.sampleRateNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sampleRateNumericUpDown.Name = "sampleRateNumericUpDown";
            this.sampleRateNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.sampleRateNumericUpDown.TabIndex = 13;
            this.sampleRateNumericUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.sampleRateNumericUpDown.ValueChanged += new System.EventHandler(this.sampleRateNumericUpDown_ValueChanged_1);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 544);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(792, 22);
            this.statusStrip.TabIndex = 14;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(114, 17);
            this.toolStripStatusLabel.Text = "Selection time: 0 sec";
            // 
            // ImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.sampleRateNumericUpDown);
            this.Controls.Add(this.sampleRateLabel);
            this.Controls.Add(this.invertCheckBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.smoothingNumericUpDown);
            this.Controls.Add(this.smoothingLabel);
            this.Controls.Add(this.zedGraphControl);
            this.Controls.Add(this.columnComboBox);
            this.Controls.Add(this.columnLabel);
            this.Controls.Add(this.graphPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Motion Data";
            ((System.ComponentModel.ISupportInitialize)(this.smoothingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleRateNumericUpDown)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        #region Properties
        public List<double> SelectedData
        {
            get { return selectedData; }
        }

        /// <summary>
        /// Length of the stored cycle in seconds, sample count times the period, e.g. 300 samples
        /// at 30 per second give 10 s; 0 before OK.
        /// </summary>
        public double SelectedCycleTime
        {
            get
            {
                if (SelectedData != null)
                {
                    return (SampleRate * SelectedData.Count);
                }
                return 0;
            }
        }

        public DataTable ImportTable
        {
            get { return importTable; }
            // Fills the column list with 1-based numbers and selects the first, so the table must
            // be non-null and have at least one column.
            set
            {
                importTable = value;
                columnComboBox.Items.Clear();
                for (int i = 0; i < importTable.Columns.Count; i++)
                {
                    columnComboBox.Items.Add(i + 1);
                }
                columnComboBox.SelectedIndex = 0;
                UpdateGraph();
            }
        }

        /// <summary>
        /// The getter returns the period between samples in seconds (1 / rate, e.g. 30 gives about
        /// 0.0333), while the setter takes samples per second; all graph and selection math uses
        /// the getter.
        /// </summary>
        public double SampleRate
        {
            get { return 1 / sampleRate; }
            // Clamps to the control's range (1 to 1000 as configured above) before storing;
            // writing the control's Value raises its ValueChanged handler when the value differs,
            // which stores the same rate and redraws.
            set
            {
                if (value < (double)sampleRateNumericUpDown.Minimum)
                {
                    value = (double)sampleRateNumericUpDown.Minimum;
                }
                else if (value > (double)sampleRateNumericUpDown.Maximum)
                {
                    value = (double)sampleRateNumericUpDown.Maximum;
                }
                sampleRate = value;
                sampleRateNumericUpDown.Value = (decimal)sampleRate;
            }
        }

        public double Amplitude
        {
            get { return amplitude; }
            set { amplitude = value; }
        }

        public int Smoothing
        {
            get { return smoothing; }
            // Clamps to the smoothing control's range, then mirrors the value into the control.
            set
            {
                if (value > (int)smoothingNumericUpDown.Maximum)
                {
                    value = (int)smoothingNumericUpDown.Maximum;
                }
                else if (value < (int)smoothingNumericUpDown.Minimum)
                {
                    value = (int)smoothingNumericUpDown.Minimum;
                }
                smoothing = value;
                smoothingNumericUpDown.Value = (decimal)smoothing;
            }
        }

        public int Invert
        {
            get { return invert; }
            set { invert = value; }
        }

        public string SelectedName
        {
            get { return name; }
            // Cuts the text to the name box's MaxLength (100) so the field and the box hold the
            // same string.
            set
            {
                if (value.Length > nameTextBox.MaxLength)
                {
                    value = value.Substring(0, nameTextBox.MaxLength);
                }
                name = value;
                nameTextBox.Text = name;
            }
        }

        /// <summary>
        /// Reads the chosen column row by row, skipping DBNull cells so later samples move up; each
        /// cell must hold a boxed double for the cast, and is multiplied by invert and ScaleFactor.
        /// </summary>
        public List<double> SelectedColumn
        {
            get
            {
                List<double> columnValues = new List<double>();
                foreach (DataRow row in importTable.Rows)
                {
                    if (row[columnComboBox.SelectedIndex] != DBNull.Value)
                    {
                        columnValues.Add((double)row[columnComboBox.SelectedIndex] * invert * ScaleFactor);
                    }
                }
                return columnValues;
            }
        }

        public double ScaleFactor
        {   get => _scaleFactor;
            set => _scaleFactor = value;
        }
        #endregion

        /// <summary>
        /// Defaults match the designer's control values (rate 30, smoothing 10), and the
        /// value-changed handlers are attached only after InitializeComponent, so those initial
        /// values trigger no redraw before a table exists.
        /// </summary>
        public ImportForm(DynamicPhantomModel motionType, decimal horizontalAngle)
        {
            _motionType = motionType;
            _horizontalAngle = horizontalAngle;
            InitializeComponent();
            selectedData = null;
            importTable = null;
            sampleRate = 30.0;
            amplitude = 10d;
            smoothing = 10;
            invert = 1;

            InitializeGraph();
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphControl_ContextMenuBuilder);
            zedGraphControl.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseDownEvent);
            zedGraphControl.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(zedGraphControl_MouseUpEvent);
            zedGraphControl.ZoomEvent += new ZedGraphControl.ZoomEventHandler(zedGraphControl_ZoomEvent);
            columnComboBox.SelectedValueChanged += new EventHandler(columnComboBox_SelectedValueChanged);
            smoothingNumericUpDown.ValueChanged += new EventHandler(smoothingNumericUpDown_ValueChanged);
            sampleRateNumericUpDown.ValueChanged += new EventHandler(sampleRateNumericUpDown_ValueChanged);
            _horizontalAngle = horizontalAngle;
        }

        /// <summary>
        /// Zero grace on the X scale makes the full view end exactly at the first and last sample
        /// times, which matters because okButton_Click turns the visible X range into sample
        /// indexes.
        /// </summary>
        private void InitializeGraph()
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            graphPane.IsFontsScaled = false;
            graphPane.IsPenWidthScaled = false;
            graphPane.Border.IsVisible = false;
            graphPane.Title.IsVisible = false;
            graphPane.XAxis.Title.IsVisible = false;
            graphPane.XAxis.Scale.MaxGrace = 0;
            graphPane.XAxis.Scale.MinGrace = 0;
            graphPane.YAxis.Title.IsVisible = false;
        }

        /// <summary>
        /// Rebuilds the smoothed curve, then the normalized one, each calling AxisChange; the
        /// status reports the visible X span in seconds rounded to 3 places.
        /// </summary>
        private void UpdateGraph()
        {
            UpdateSmoothedGraph();
            UpdateNormalizedGraph();
            zedGraphControl.Refresh();
            UpdateStatus(string.Format("Selection time: {0} sec", Math.Round(zedGraphControl.GraphPane.XAxis.Scale.Max - zedGraphControl.GraphPane.XAxis.Scale.Min, 3).ToString()));
        }

        private void UpdateVerticalCursor(double x)
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            PointPairList points = new PointPairList();
            points.Add(x, graphPane.YAxis.Scale.Max);
            points.Add(x, graphPane.YAxis.Scale.Min);
            if (graphPane.CurveList.IndexOf("vertical") == -1)
            {
                graphPane.AddCurve("vertical", points, Color.LightGray, SymbolType.HDash);
                graphPane.CurveList["vertical"].Label.IsVisible = false;
                ((LineItem)graphPane.CurveList["vertical"]).Line.Style = DashStyle.Dash;
            }
            graphPane.CurveList["vertical"].Points = points;
        }

        /// <summary>
        /// Adds a dashed "horizontal" curve on first use and afterwards only replaces its two
        /// points, which span the current X axis at height y.
        /// </summary>
        private void UpdateHorizontalCursor(double y)
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            PointPairList points = new PointPairList();
            points.Add(graphPane.XAxis.Scale.Max, y);
            points.Add(graphPane.XAxis.Scale.Min, y);
            if (graphPane.CurveList.IndexOf("horizontal") == -1)
            {
                graphPane.AddCurve("horizontal", points, Color.LightGray, SymbolType.HDash);
                graphPane.CurveList["horizontal"].Label.IsVisible = false;
                ((LineItem)graphPane.CurveList["horizontal"]).Line.Style = DashStyle.Dash;
            }
            graphPane.CurveList["horizontal"].Points = points;
        }

        /// <summary>
        /// Plots one point per sample, x advancing by the period from 0; does nothing until a table
        /// is set.
        /// </summary>
        private void UpdateNormalizedGraph()
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            if (importTable == null)
            {
                return;
            }
            PointPairList points = new PointPairList();
            List<double> normalized = Normalize(SelectedColumn);
            double x = 0;
            foreach (double y in normalized)
            {
                points.Add(x, y);
                x = x + SampleRate;
            }
            if (graphPane.CurveList.IndexOf("normalized") == -1)
            {
                graphPane.AddCurve("normalized", points, Color.LightGray, SymbolType.HDash);
                graphPane.CurveList["normalized"].Label.IsVisible = false;
            }
            graphPane.CurveList["normalized"].Points = points;
            graphPane.AxisChange();
        }

        private void UpdateSmoothedGraph()
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            if (importTable == null)
            {
                return;
            }
            PointPairList points = new PointPairList();
            List<double> smoothed = Smooth(Normalize(SelectedColumn));
            // The first smoothed value is centered on sample index smoothing, so its x starts at
            // smoothing periods, e.g. 10 × 1/30 ≈ 0.333 s, keeping it aligned with the normalized
            // curve.
            double x = SampleRate * Math.Floor((double)smoothing);
            foreach (double y in smoothed)
            {
                points.Add(x, y);
                x = x + SampleRate;
            }
            if (graphPane.CurveList.IndexOf("smoothed") == -1)
            {
                graphPane.AddCurve("smoothed", points, Color.Blue, SymbolType.HDash);
                graphPane.CurveList["smoothed"].Label.IsVisible = false;
            }
            graphPane.CurveList["smoothed"].Points = points;
            graphPane.AxisChange();
        }

        /// <summary>
        /// Maps values linearly onto -1..1 via (d - min) / range * 2 - 1, e.g. 2, 6, 4 give -1, 1,
        /// 0 with amplitude 2; a constant list gives all zeros, and an empty one stays empty with
        /// amplitude left NaN.
        /// </summary>
        private List<double> Normalize(List<double> data)
        {
            List<double> normalized = new List<double>();
            double max = double.NaN;
            double min = double.NaN;
            foreach (double d in data)
            {
                // The first value seeds both extremes; a value above max cannot also be below min,
                // so the else-if chain still finds both.
                if (double.IsNaN(max))
                {
                    max = d;
                    min = d;
                }
                else if (d > max)
                {
                    max = d;
                }
                else if (d < min)
                {
                    min = d;
                }
                normalized.Add(d);
            }
            double range = Math.Abs(max - min);
            amplitude = range / 2;
            for (int i = 0; i < normalized.Count; ++i)
            {
                normalized[i] = (range == 0) ? 0 : ((normalized[i] - min) / range) * 2 - 1;
            }
            return normalized;
        }

        /// <summary>
        /// Centered moving average of width 2 * smoothing + 1 that drops smoothing values at each
        /// end, so n inputs give n - 2 * smoothing outputs; e.g. smoothing 2 over 1..6 gives 3, 4.
        /// With n at most 2 * smoothing no window fits and an unchanged copy is returned.
        /// </summary>
        private List<double> Smooth(List<double> data)
        {
            List<double> smoothed = new List<double>();
            if (smoothing >= (data.Count - smoothing))
            {
                smoothed = data.GetRange(0, data.Count);
            }
            else
            {
                for (int i = smoothing; i < data.Count - smoothing; ++i)
                {
                    double sum = 0;
                    for (int j = i - smoothing; j <= i + smoothing; ++j)
                    {
                        sum += data[j];
                    }
                    sum = sum / ((smoothing * 2) + 1);
                    smoothed.Add(sum);
                }
            }
            return smoothed;
        }

        /// <summary>
        /// Largest absolute step between neighbors, divided by the period to give change per
        /// second; lists shorter than two give 0.
        /// </summary>
        private double GetMaxSlope(List<double> data)
        {
            double maxDataSlope = 0;
            double currentDataSlope = 0;
            double returnSlope = 0;
            if (data.Count > 1)
            {
                for (int i = 1; i < data.Count; ++i)
                {
                    currentDataSlope = Math.Abs(data[i] - data[i - 1]);
                    if (currentDataSlope > maxDataSlope)
                    {
                        maxDataSlope = currentDataSlope;
                    }
                }
                returnSlope = maxDataSlope / SampleRate;
            }
            return returnSlope;
        }

        private void UpdateStatus(string text)
        {
            toolStripStatusLabel.Text = text;
            statusStrip.Refresh();
        }

        #region Event Handlers
        /// <summary>
        /// Hides and renames ZedGraph's built-in menu items by matching their displayed text, so
        /// only items captioned exactly as below are affected.
        /// </summary>
        private void zedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripItem item in menuStrip.Items)
            {
                switch (item.Text)
                {
                    case "Copy":
                        item.Visible = false;
                        break;
                    case "Save Image As...":
                        item.Visible = false;
                        break;
                    case "Page Setup...":
                        item.Visible = false;
                        break;
                    case "Print...":
                        item.Visible = false;
                        break;
                    case "Show Point Values":
                        item.Visible = false;
                        break;
                    case "Un-Zoom":
                        item.Text = "Undo Zoom";
                        break;
                    case "Undo All Zoom/Pan":
                        item.Text = "Full View";
                        break;
                    case "Set Scale to Default":
                        item.Text = "Reset View";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// A left click places a dashed horizontal guide at the clicked height; returning false
        /// leaves ZedGraph's own drag-to-zoom handling in place.
        /// </summary>
        private bool zedGraphControl_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            if (e.Button == MouseButtons.Left && e.Clicks > 0)
            {
                double x;
                double y;
                graphPane.ReverseTransform(new PointF((float)e.X, (float)e.Y), out x, out y);
                UpdateHorizontalCursor(y);
                zedGraphControl.Refresh();
            }

            return false;
        }

        /// <summary>
        /// Removes the guide when any button is released.
        /// </summary>
        private bool zedGraphControl_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            if (graphPane.CurveList.IndexOf("horizontal") > -1)
            {
                graphPane.CurveList.RemoveAt(graphPane.CurveList.IndexOf("horizontal"));
                zedGraphControl.Refresh();
            }
          
            return false;
        }

        /// <summary>
        /// Zooming and panning change the span OK will take, so the status shows the new visible
        /// width in seconds.
        /// </summary>
        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            UpdateStatus(string.Format("Selection time: {0} sec", Math.Round(graphPane.XAxis.Scale.Max - graphPane.XAxis.Scale.Min, 3)));
        }

        private void columnComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateGraph();
        }

        private void smoothingNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            smoothing = (int)smoothingNumericUpDown.Value;
            UpdateGraph();
        }

        private void sampleRateNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            sampleRate = (double)sampleRateNumericUpDown.Value;
            UpdateGraph();
        }

        /// <summary>
        /// The sign flip is applied through SelectedColumn, so the redraw and OK both see mirrored
        /// data.
        /// </summary>
        private void invertCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (invertCheckBox.Checked)
            {
                invert = -1;
            }
            else
            {
                invert = 1;
            }
            UpdateGraph();
        }

        /// <summary>
        /// Needs ImportTable set, since SelectedColumn reads it.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            GraphPane graphPane = zedGraphControl.GraphPane;
            List<double> rawData = SelectedColumn;
            List<double> selection;
            // Visible X range in seconds divided by the period gives sample indexes, e.g. 2.0 to
            // 5.0 s at 30 per second give 60 and 150; both ends are clamped to the data.
            int lowEndPoint = (int)Math.Floor(graphPane.XAxis.Scale.Min / SampleRate);
            if (lowEndPoint < 0)
            {
                lowEndPoint = 0;
            }
            int upperEndPoint = (int)Math.Floor(graphPane.XAxis.Scale.Max / SampleRate);
            if (upperEndPoint > rawData.Count - 1)
            {
                upperEndPoint = rawData.Count - 1;
            }
            // The sample at upperEndPoint is not taken, since GetRange starts at lowEndPoint and
            // takes upper - low values.
            int selectionLength = upperEndPoint - lowEndPoint;
            // The wrap below takes 2 * smoothing samples from the selection, so a shorter one, or
            // one panned off the data, is not taken.
            if (selectionLength < Math.Max(1, 2 * smoothing))
            {
                UpdateStatus("Selection too short: select more data or lower the smoothing");
                return;
            }
            selection = new List<double>();
            selection.AddRange(rawData.GetRange(lowEndPoint, selectionLength));

            // Bridge the gap between the last and the first sample so the waveform can loop
            double maxSlope = GetMaxSlope(selection);
            double lastValue = selection[selection.Count - 1];
            double firstValue = selection[0];
            // Counts how many steps of the largest neighbor step in the cut it takes to go from
            // the last value back to the first, e.g. last 0, first 3, largest step 1 give 3 steps
            // of 1.
            int bridgeSteps = (int)Math.Ceiling(Math.Abs((firstValue - lastValue) / (maxSlope * SampleRate)));
            double bridgeStep = (firstValue - lastValue) / bridgeSteps;
            List<double> leadIn, leadOut;
            // Appends bridgeSteps - 1 values, so the cut ends one step short of the first sample
            // and the loop closes on it; in the example above 1 and 2 are appended.
            for (int i = 1; i < bridgeSteps; ++i)
            {
                selection.Add(selection[selection.Count - 1] + bridgeStep);
            }

            // Wrap both ends so smoothing treats the waveform as periodic
            leadIn = selection.GetRange(selection.Count - 2 * smoothing, 2 * smoothing);
            // After this insert, index 2 * smoothing is the original first sample, so leadOut
            // copies the first 2 * smoothing original samples onto the end.
            selection.InsertRange(0, leadIn);
            leadOut = selection.GetRange(2 * smoothing, 2 * smoothing);
            selection.AddRange(leadOut);
            // With n samples plus 4 * smoothing of wrap, Smooth returns n + 2 * smoothing values
            // whose index smoothing is centered on the original first sample, so the GetRange
            // below keeps exactly n values.
            selection = Smooth(selection);
            selectedData = Normalize(selection.GetRange(smoothing, selection.Count - 2 * smoothing));

            // The trimmed name is stored only here, on a successful OK.
            name = nameTextBox.Text.Trim();
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sampleRateNumericUpDown_ValueChanged_1(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
