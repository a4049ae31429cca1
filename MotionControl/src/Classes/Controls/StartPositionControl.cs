/*
 * Pairs a track bar with a numeric box to pick a start position between -Amplitude and +Amplitude.
 * The track bar works in hundredths, so it holds the numeric value times 100. A change in either
 * control is copied into the other, and only a change in the numeric box raises ValueChanged. The
 * Amplitude setter rescales both ranges and pulls the current value inside them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MotionControl.Classes.Controls
{
  public class StartPositionControl : UserControl
  {
    private decimal amplitude;
    private IContainer components;
    private Label startPositionLabel;
    private Label startPositionMaxLabel;
    private Label startPositionUnitLabel;
    private Label startPositionMinLabel;
    private NumericUpDown startPositionNumericUpDown;
    private TrackBar startPositionTrackBar;

    public decimal Amplitude
    {
      get
      {
        return this.amplitude;
      }
      set
      {
        this.amplitude = value;
        // The track bar range is in hundredths: Amplitude 10 gives -1000 to 1000, and the cast
        // truncates, so 2.555 gives ±255.
        this.startPositionTrackBar.Minimum = (int) (value * new decimal(-100));
        this.startPositionTrackBar.Maximum = (int) (value * new decimal(100));
        this.startPositionMinLabel.Text = (value * new decimal(-1)).ToString("0.#");
        this.startPositionMaxLabel.Text = value.ToString("0.#");
        // The value is clamped before Minimum and Maximum change. The track bar range is set
        // first, so the track bar update caused by this clamp fits the new range.
        if (this.startPositionNumericUpDown.Value < value * new decimal(-1))
          this.startPositionNumericUpDown.Value = value * new decimal(-1);
        else if (this.startPositionNumericUpDown.Value > value)
          this.startPositionNumericUpDown.Value = value;
        this.startPositionNumericUpDown.Minimum = value * new decimal(-1);
        this.startPositionNumericUpDown.Maximum = value;
      }
    }

    public override string Text
    {
      get
      {
        return this.startPositionLabel.Text;
      }
      set
      {
        this.startPositionLabel.Text = value;
      }
    }

    public string LabelText
    {
      get
      {
        return this.startPositionLabel.Text;
      }
      set
      {
        this.startPositionLabel.Text = value;
      }
    }

    public decimal Value
    {
      get
      {
        return this.startPositionNumericUpDown.Value;
      }
      set
      {
        // Out-of-range input is clamped instead of being passed on: with Amplitude 10, setting 12
        // stores 10.
        if (value < this.startPositionNumericUpDown.Minimum)
          value = this.startPositionNumericUpDown.Minimum;
        else if (value > this.startPositionNumericUpDown.Maximum)
          value = this.startPositionNumericUpDown.Maximum;
        this.startPositionNumericUpDown.Value = value;
      }
    }

    public event EventHandler ValueChanged;

    public StartPositionControl()
    {
      this.InitializeComponent();
      // Amplitude is set before the handlers are attached, so the first clamp raises no
      // ValueChanged.
      this.Amplitude = new decimal(10);
      this.startPositionTrackBar.ValueChanged += new EventHandler(this.startPositionTrackBar_ValueChanged);
      this.startPositionNumericUpDown.ValueChanged += new EventHandler(this.startPositionNumericUpDown_ValueChanged);
    }

    private void startPositionTrackBar_ValueChanged(object sender, EventArgs e)
    {
      // A track bar value of 250 becomes 2.50. The numeric box's handler writes 250 back to the
      // track bar, which does not fire again, because its value has not changed.
      this.startPositionNumericUpDown.Value = (decimal) this.startPositionTrackBar.Value / new decimal(100);
    }

    private void startPositionNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
      // The cast truncates, so 2.555 becomes 255.
      this.startPositionTrackBar.Value = (int) (this.startPositionNumericUpDown.Value * new decimal(100));
      this.OnValueChanged();
    }

    protected virtual void OnValueChanged()
    {
      if (this.ValueChanged == null)
        return;
      // Subscribers get the control as sender and null event args.
      this.ValueChanged(this, null);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The designer ranges set here (numeric -20 to 10, track bar -1000 to 1000) are replaced when
    /// the constructor sets Amplitude to 10.
    /// </summary>
    private void InitializeComponent()
    {
      this.startPositionLabel = new Label();
      this.startPositionMaxLabel = new Label();
      this.startPositionUnitLabel = new Label();
      this.startPositionMinLabel = new Label();
      this.startPositionNumericUpDown = new NumericUpDown();
      this.startPositionTrackBar = new TrackBar();
      ((ISupportInitialize) this.startPositionNumericUpDown).BeginInit();
      ((ISupportInitialize) this.startPositionTrackBar).BeginInit();
      this.SuspendLayout();
      this.startPositionLabel.AutoSize = true;
      this.startPositionLabel.Location = new System.Drawing.Point(0, 0);
      this.startPositionLabel.Name = "startPositionLabel";
      this.startPositionLabel.Size = new System.Drawing.Size(72, 13);
      this.startPositionLabel.TabIndex = 51;
      this.startPositionLabel.Text = "Start Position:";
      this.startPositionMaxLabel.Location = new System.Drawing.Point(174, 50);
      this.startPositionMaxLabel.Name = "startPositionMaxLabel";
      this.startPositionMaxLabel.Size = new System.Drawing.Size(31, 13);
      this.startPositionMaxLabel.TabIndex = 50;
      this.startPositionMaxLabel.Text = "10";
      this.startPositionMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.startPositionUnitLabel.AutoSize = true;
      this.startPositionUnitLabel.Location = new System.Drawing.Point(282, 18);
      this.startPositionUnitLabel.Name = "startPositionUnitLabel";
      this.startPositionUnitLabel.Size = new System.Drawing.Size(23, 13);
      this.startPositionUnitLabel.TabIndex = 48;
      this.startPositionUnitLabel.Text = "mm";
      this.startPositionMinLabel.Location = new System.Drawing.Point(1, 50);
      this.startPositionMinLabel.Name = "startPositionMinLabel";
      this.startPositionMinLabel.Size = new System.Drawing.Size(31, 13);
      this.startPositionMinLabel.TabIndex = 49;
      this.startPositionMinLabel.Text = "-10";
      this.startPositionMinLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.startPositionNumericUpDown.DecimalPlaces = 2;
      this.startPositionNumericUpDown.Increment = new decimal(new int[4]
      {
        1,
        0,
        0,
        131072
      });
      this.startPositionNumericUpDown.Location = new System.Drawing.Point(227, 16);
      this.startPositionNumericUpDown.Maximum = new decimal(new int[4]
      {
        10,
        0,
        0,
        0
      });
      this.startPositionNumericUpDown.Minimum = new decimal(new int[4]
      {
        20,
        0,
        0,
        int.MinValue
      });
      this.startPositionNumericUpDown.Name = "startPositionNumericUpDown";
      this.startPositionNumericUpDown.Size = new System.Drawing.Size(55, 20);
      this.startPositionNumericUpDown.TabIndex = 47;
      this.startPositionTrackBar.BackColor = SystemColors.Window;
      this.startPositionTrackBar.LargeChange = 200;
      this.startPositionTrackBar.Location = new System.Drawing.Point(3, 16);
      this.startPositionTrackBar.Maximum = 1000;
      this.startPositionTrackBar.Minimum = -1000;
      this.startPositionTrackBar.Name = "startPositionTrackBar";
      this.startPositionTrackBar.Size = new System.Drawing.Size(200, 45);
      this.startPositionTrackBar.TabIndex = 46;
      this.startPositionTrackBar.TickFrequency = 200;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Window;
      this.Controls.Add(this.startPositionLabel);
      this.Controls.Add(this.startPositionMaxLabel);
      this.Controls.Add(this.startPositionUnitLabel);
      this.Controls.Add(this.startPositionMinLabel);
      this.Controls.Add(this.startPositionNumericUpDown);
      this.Controls.Add(this.startPositionTrackBar);
      this.Margin = new Padding(0);
      this.Name = "StartPositionControl";
      this.Size = new System.Drawing.Size(310, 63);
      ((ISupportInitialize) this.startPositionNumericUpDown).EndInit();
      ((ISupportInitialize) this.startPositionTrackBar).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
