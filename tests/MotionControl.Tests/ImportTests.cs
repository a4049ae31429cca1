/*
 * Tests the import path from end to end: the menu handler, the ImportForm dialog, and what
 * MainForm does with the result. It also drives ImportForm directly on tables built in code, and
 * tests the private GetCustomName. Tests that go through the menu pass FileMenuTests.Answer the
 * file path and a callback that fills in the dialog and presses OK. Tests that change registry
 * values wrap them in SavedSettings and dispose it in finally. When ImportForm is driven directly,
 * it gets a DataTable, a sample rate and a smoothing value, and its graph's X scale is set to
 * choose the span that OK takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using Xunit;

namespace MotionControl.Tests
{
    public class ImportTests
    {
        [Fact]
        public void AFileWithoutASampleRateGets30AndOkAppliesTheMotionUnderTheNameGiven()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // 90 samples, two cycles of a 5 mm sine 45 samples long, with no Samples_per_second
            // header.
            File.WriteAllLines(path, new[] { "Breathing trace", "[Data]" }.Concat(
                Enumerable.Range(0, 90).Select(i => i + "\t" + 5 * Math.Sin(2 * Math.PI * i / 45))));
            MainForm form = FormDriver.Start();
            string status = null;
            double period = 0;
            try
            {
                FileMenuTests.Answer(path, dialog =>
                {
                    // Read while the dialog is up, so this is the message the import posted before
                    // opening it.
                    status = FormDriver.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text;
                    period = ((ImportForm)dialog).SampleRate;
                    // Index 1 is the sine column; column 0 holds the sample index.
                    FormDriver.Field<ComboBox>(dialog, "columnComboBox").SelectedIndex = 1;
                    FormDriver.Field<TextBox>(dialog, "nameTextBox").Text = "Breath A";
                    FormDriver.Click(dialog, "okButton_Click");
                    return true;
                });
                FormDriver.Click(form, "importToolStripMenuItem_Click");

                Assert.Equal("No sample rate was found in " + Path.GetFileName(path), status);
                // The dialog's SampleRate holds the sample period: 1/30 s at the default of 30
                // samples per second.
                Assert.Equal(1 / 30.0, period);
                Assert.Equal(new[] { "Breath A" }, form.Data.Keys);
                // All three axes take the Custom waveform.
                Assert.Equal(new[] { MotionType.Custom, MotionType.Custom, MotionType.Custom }, new[] { form.IsWaveform, form.ApWaveform, form.LrWaveform });
                Assert.Equal("Breath A", form.IsWaveformName);
                // At 30 samples per second the 90 samples span 3 s, and the IS cycle time takes
                // that value.
                Assert.Equal(3m, Math.Round(form.IsCycleTime, 3));
                // The IS amplitude matches the trace's peak, read through FileMenuTests.Max, to
                // one decimal place.
                Assert.Equal((double)form.IsAmplitude, FileMenuTests.Max(form, "is"), 1);
            }
            finally
            {
                form.Close();
                File.Delete(path);
            }
        }

        /// <summary>
        /// The items each model offers in its custom submenu; Pelvis offers only IS/AP.
        /// </summary>
        [Theory]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "IS", "AP/LR", "IS/AP/LR")]
        [InlineData("phantomDynamicPelvisToolStripMenuItem_Click", "IS/AP")]
        [InlineData("dynamicPizeoToolStripMenuItem_Click", "IS", "AP/LR", "IS/AP/LR")]
        [InlineData("galteTiaToolStripMenuItem_Click", "IS", "AP/LR", "IS/AP/LR")]
        public void TheCustomMenuAppliesAndRemovesTheMotionOnEachModel(string model, params string[] items)
        {
            // OO8PL scales AP by tan of the PL AP angle, which Options saves and a start reads back.
            SavedSettings saved = new SavedSettings("DynamicPhantomModel", "008PLAPAngleOption");
            // Written as a string before Start, so the new form reads it back.
            SavedSettings.Key().SetValue("008PLAPAngleOption", "10", RegistryValueKind.String);
            MainForm form = FormDriver.Start(model);
            try
            {
                FileMenuTests.AddCustom(form, "Breath", 0, 1, 0.5, -1);
                // The first entry under Custom is the motion just added. Its dropdown holds the
                // axis choices, a separator and Remove.
                ToolStripMenuItem custom = (ToolStripMenuItem)FormDriver.Field<ToolStripMenuItem>(form, "customToolStripMenuItem").DropDownItems[0];
                ToolStripItem[] offered = custom.DropDownItems.Cast<ToolStripItem>().ToArray();
                // Separators map to "" so the whole dropdown can be compared as text.
                Assert.Equal(items.Concat(new[] { "", "Remove" }), offered.Select(i => i is ToolStripSeparator ? "" : i.Text));

                // Only the axis items, leaving out the separator and Remove.
                foreach (ToolStripItem item in offered.Take(items.Length))
                {
                    item.PerformClick();
                    // Every item, even AP/LR, names both IS and AP after the motion; the
                    // amplitudes show which axes really move.
                    Assert.Equal(new[] { "Breath", "Breath" }, new[] { form.IsWaveformName, form.ApWaveformName });
                    // IS moves only when the item names it; AP moves whenever it is named.
                    Assert.Equal(item.Text.StartsWith("IS"), form.IsAmplitude > 0);
                    Assert.True(!item.Text.Contains("AP") || form.ApAmplitude > 0);
                }

                // Remove is the last item in the dropdown.
                offered.Last().PerformClick();
                Assert.Empty(form.Data);
                Assert.False(FormDriver.Field<ToolStripMenuItem>(form, "customToolStripMenuItem").Enabled);
                // Removing the motion brings back the model's default waveform, CosN on Pelvis and
                // Sin elsewhere, and IsMotion is rebuilt.
                Assert.Equal(form.DynamicPhantomModel == DynamicPhantomModel.Pelvis ? MotionType.CosN : MotionType.Sin, form.IsWaveform);
                Assert.NotNull(form.IsMotion);
            }
            finally
            {
                form.Close();
                // Disposed after the form closes, so both values are put back or deleted last.
                saved.Dispose();
            }
        }

        [Fact]
        public void OkTakesTheChosenColumnOverTheSelectedTimeSpan()
        {
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn { DataType = typeof(double) });
            table.Columns.Add(new DataColumn { DataType = typeof(double) });
            double[] pattern = { 0, 2, 4, 2 };
            for (int i = 0; i < 20; i++)
            {
                // Column 1 repeats 0, 2, 4, 2. Rows 0–3 and 12–19 are raised by 100, so any sample
                // from outside rows 4–11 would show up in the result.
                table.Rows.Add(i, pattern[i % 4] + (i < 4 || i >= 12 ? 100 : 0));
            }

            using (ImportForm import = new ImportForm(DynamicPhantomModel.Thorax, 0m))
            {
                import.ImportTable = table;
                import.SampleRate = 4;
                import.Smoothing = 0;
                FormDriver.Field<ComboBox>(import, "columnComboBox").SelectedIndex = 1;
                // Samples 4 to 11 of column 2, as a zoom of the graph to 1 s .. 3 s leaves it.
                ZedGraph.Scale scale = FormDriver.Field<ZedGraph.ZedGraphControl>(import, "zedGraphControl").GraphPane.XAxis.Scale;
                scale.Min = 1;
                scale.Max = 3;
                FormDriver.Click(import, "okButton_Click");

                // The span 0, 2, 4, 2 is centred on 2 and divided by half its range, 2, which
                // becomes Amplitude: 0 gives -1 and 4 gives 1.
                Assert.Equal(new double[] { -1, 0, 1, 0, -1, 0, 1, 0 }, import.SelectedData);
                Assert.Equal(2, import.Amplitude);
            }
        }

        [Fact]
        public void OkOnASpanTooShortForTheSmoothingOrOffTheDataKeepsTheDialogOpen()
        {
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn { DataType = typeof(double) });
            for (int i = 0; i < 20; i++)
            {
                // 20 samples: 5 s at 4 per second.
                table.Rows.Add(i % 4);
            }

            using (ImportForm import = new ImportForm(DynamicPhantomModel.Thorax, 0m))
            {
                import.ImportTable = table;
                import.SampleRate = 4;
                import.Smoothing = 10;
                ZedGraph.Scale scale = FormDriver.Field<ZedGraph.ZedGraphControl>(import, "zedGraphControl").GraphPane.XAxis.Scale;
                // 8 samples, fewer than twice the smoothing; then a pan past the 5 s of data.
                foreach (double min in new double[] { 1, 6 })
                {
                    scale.Min = min;
                    scale.Max = min + 2;
                    FormDriver.Click(import, "okButton_Click");
                    // SelectedData staying null shows that OK did not accept the span; the status
                    // says why.
                    Assert.Null(import.SelectedData);
                    Assert.StartsWith("Selection too short", FormDriver.Field<ToolStripStatusLabel>(import, "toolStripStatusLabel").Text);
                }
            }
        }

        [Theory]
        [InlineData("Custom 1")]
        [InlineData("Custom 6", "Custom 1", "Custom 5")]
        [InlineData("Custom 4", "Custom 3", "Breath", "Custom 2a")]
        public void GetCustomNameIsOnePastTheHighestCustomNumber(string expected, params string[] names)
        {
            MainForm form = FormDriver.Start();
            try
            {
                foreach (string name in names)
                {
                    FileMenuTests.AddCustom(form, name, 0, 1);
                }

                // GetCustomName is private, so it is reached through reflection.
                Assert.Equal(expected, FormDriver.Call(form, "GetCustomName"));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
