/*
 * Wraps a drop-down list of MotionTypeItem entries, showing each item's Name and binding its
 * Value. Each selection change in the combo box is raised again as this control's
 * SelectedValueChanged. The selected name and value fall back to Sin while nothing is selected,
 * including before any data source is set.
 */
using MotionControl.Classes.Motion;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MotionControl.Classes.Controls
{
  public class WaveformControl : UserControl
  {
    private IContainer components;
    private ComboBox waveformComboBox;
    private Label waveformLabel;

    public override string Text
    {
      get
      {
        return this.waveformLabel.Text;
      }
      set
      {
        this.waveformLabel.Text = value;
      }
    }

    public string SelectedName
    {
      get
      {
        if (this.waveformComboBox.SelectedItem != null)
          return ((MotionTypeItem) this.waveformComboBox.SelectedItem).Name;
        else
          return "Sin";
      }

    }

    public MotionType SelectedValue
    {
      get
      {
        if (this.waveformComboBox.SelectedItem != null)
          return ((MotionTypeItem) this.waveformComboBox.SelectedItem).Value;
        else
          return MotionType.Sin;
      }
      set
      {
        // The selection goes through the ValueMember binding, so it matches items by Value and
        // needs a data source to be set first.
        this.waveformComboBox.SelectedValue=value;
      }
    }

    public event EventHandler SelectedValueChanged;

    public WaveformControl()
    {
      this.InitializeComponent();
      this.waveformComboBox.DisplayMember = "Name";
      this.waveformComboBox.ValueMember = "Value";
      // Assigning DataSource can itself change the selection, so SetDataSource may raise
      // SelectedValueChanged.
      this.waveformComboBox.SelectedValueChanged += new EventHandler(this.waveformComboBox_SelectedValueChanged);
    }

    private void waveformComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
      this.OnSelectedValueChanged();
    }

    public void SetDataSource(List<MotionTypeItem> motionTypes)
    {
      if (motionTypes == null)
        return;
      // GetRange makes a shallow copy, so later adds or removes in the caller's list do not reach
      // the combo box.
      this.waveformComboBox.DataSource = motionTypes.GetRange(0, motionTypes.Count);
    }

    /// <summary>
    /// Returns the copy bound to the combo box, not the list the caller passed in.
    /// </summary>
    public object GetDataSource()
    {
      return this.waveformComboBox.DataSource;
    }

    public void SetDataSource(List<MotionTypeItem> motionTypes, string selectedName)
    {
      if (motionTypes == null)
        return;
      int index = 0;
      if (!string.IsNullOrEmpty(selectedName))
      {
        // The match ignores spaces and hyphens on both sides but is case-sensitive: "Sin - Wave"
        // matches "SinWave" but not "sinwave".
        selectedName = selectedName.Replace(" ", "");
        selectedName = selectedName.Replace("-", "");
        foreach (MotionTypeItem motionType in motionTypes)
        {
          if (motionType.Name.Replace(" ", "").Replace("-","") == selectedName)
            break;
          ++index;
        }
        // With no match, the loop leaves index equal to Count, so the first item is selected.
        if (index >= motionTypes.Count)
          index = 0;
      }
      this.waveformComboBox.DataSource = motionTypes.GetRange(0, motionTypes.Count);
      // An empty list sets -1, which leaves nothing selected.
      this.waveformComboBox.SelectedIndex = motionTypes.Count > 0 ? index : -1;
    }

    protected virtual void OnSelectedValueChanged()
    {
      if (this.SelectedValueChanged == null)
        return;
      this.SelectedValueChanged(this, null);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.waveformComboBox = new ComboBox();
      this.waveformLabel = new Label();
      this.SuspendLayout();
      this.waveformComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.waveformComboBox.FormattingEnabled = true;
      this.waveformComboBox.Location = new System.Drawing.Point(3, 16);
      this.waveformComboBox.Name = "waveformComboBox";
      this.waveformComboBox.Size = new System.Drawing.Size(303, 21);
      this.waveformComboBox.TabIndex = 37;
      this.waveformLabel.AutoSize = true;
      this.waveformLabel.Location = new System.Drawing.Point(0, 0);
      this.waveformLabel.Name = "waveformLabel";
      this.waveformLabel.Size = new System.Drawing.Size(59, 13);
      this.waveformLabel.TabIndex = 36;
      this.waveformLabel.Text = "Waveform:";
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Window;
      this.Controls.Add(this.waveformComboBox);
      this.Controls.Add(this.waveformLabel);
      this.Margin = new Padding(0);
      this.Name = "WaveformControl";
      this.Size = new System.Drawing.Size(310, 37);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
