/*
 * Tests the main window's graph and Help menu by calling the form's private handlers through
 * FormDriver. Each test gets a new MainForm, started on the default model by the field
 * initializer, and Dispose closes it; xUnit builds a fresh class instance for every test, so no
 * window outlives its test. Mouse turns a height in mm into pixels with the pane's own transform
 * and passes it to the handler ZedGraph would call. Selection reads a selection line back from its
 * curve, and Status reads the status bar, where the help handlers report failures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MotionControl.Classes.Controls;
using Xunit;
using ZedGraph;

namespace MotionControl.Tests
{
    // The graph's zoom, mouse selection and parameter panels, and the Help menu.
    public class GraphAndHelpTests : IDisposable
    {
        /// <summary>
        /// Runs once per test, because xUnit creates one instance of this class for each test.
        /// </summary>
        private readonly MainForm form = FormDriver.Start();

        public void Dispose()
        {
            form.Close();
        }

        private GraphPane Pane => form.zedGraphControl.GraphPane;

        private string Status => FormDriver.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text;

        // The mouse at y mm on the graph, as ZedGraph hands it to the form's handler.
        private void Mouse(string zedGraphEvent, MouseButtons button, double y)
        {
            // X is fixed at 1 on the axis scale; the tests only read Y back.
            PointF at = Pane.GeneralTransform(1, y, CoordType.AxisXYScale);
            // Clicks is 1 when a button is pressed and 0 for a plain move. Rounding to whole
            // pixels means a value read back lands near y rather than exactly on it, which is why
            // the checks use ranges.
            var e = new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, (int)Math.Round(at.X), (int)Math.Round(at.Y), 0);
            FormDriver.Call(form, "zedGraphControl_" + zedGraphEvent, form.zedGraphControl, e);
        }

        /// <summary>
        /// Point 0 of the named curve carries the line's Y. An empty curve would throw here, so a
        /// cleared selection is checked through Points.Count instead.
        /// </summary>
        private double Selection(string curve) => Pane.CurveList[curve].Points[0].Y;

        [Fact]
        public void ZoomShowsOneToSixteenCyclesAndStopsAtEachEnd()
        {
            FormDriver.Click(form, "sinAllToolStripMenuItem_Click");
            var cycles = new List<double>();
            foreach (string button in Enumerable.Repeat("zoomButton_Click", 5).Concat(Enumerable.Repeat("unzoomButton_Click", 5)))
            {
                FormDriver.Click(form, button);
                // The visible span in cycles: the X axis width divided by MaxCycleTime.
                cycles.Add((Pane.XAxis.Scale.Max - Pane.XAxis.Scale.Min) / (double)form.MaxCycleTime);
            }
            // Each zoom click doubles the span and each unzoom halves it. The fifth click of each
            // kind leaves the span at its end value, 16 or 1.
            Assert.Equal(new double[] { 2, 4, 8, 16, 16, 8, 4, 2, 1, 1 }, cycles);
            // After the last click the "is" trace still starts at the axis minimum, to six places.
            Assert.Equal(Pane.XAxis.Scale.Min, Pane.CurveList["is"].Points[0].X, 6);
        }

        [Fact]
        public void DraggingOnTheGraphSelectsARangeWhoseEndsCanBeMovedOrCleared()
        {
            FormDriver.Click(form, "sinAllToolStripMenuItem_Click");
            Mouse("MouseMoveEvent", MouseButtons.None, 5);
            Mouse("MouseDownEvent", MouseButtons.Left, 5);
            Mouse("MouseMoveEvent", MouseButtons.Left, -5);
            // After the drag, the start line sits where the button went down and the end line
            // where it came up.
            Mouse("MouseUpEvent", MouseButtons.Left, -5);

            Assert.InRange(Selection("selectionStart"), 4.8, 5.2);
            Assert.InRange(Selection("selectionEnd"), -5.2, -4.8);
            // An empty status bar means the drag raised no message.
            Assert.Equal("", Status);
            // A 10 mm sine spends a third of its 4 s cycle within ±5 mm.
            Assert.StartsWith("1.3", FormDriver.Field<ParametersViewControl>(form, "isParametersViewControl").TotalTime);

            // A press on the start line takes it along; a press away from both lines clears the selection.
            Mouse("MouseDownEvent", MouseButtons.Left, 5);
            Mouse("MouseMoveEvent", MouseButtons.Left, 8);
            Mouse("MouseUpEvent", MouseButtons.Left, 8);
            // Only the start line moved; the end line stays at -5.
            Assert.InRange(Selection("selectionStart"), 7.8, 8.2);
            Assert.InRange(Selection("selectionEnd"), -5.2, -4.8);

            // 0 mm is away from both lines (8 and -5), so this press and release clears the
            // selection.
            Mouse("MouseDownEvent", MouseButtons.Left, 0);
            Mouse("MouseUpEvent", MouseButtons.Left, 0);
            Mouse("MouseMoveEvent", MouseButtons.None, 1);
            Assert.Equal(0, Pane.CurveList["selectionEnd"].Points.Count);
            // With no selection, the panel shows the full 4 s cycle of the sine again.
            Assert.Equal("4.000 sec", FormDriver.Field<ParametersViewControl>(form, "isParametersViewControl").TotalTime);
        }

        [Fact]
        public void ShowParametersHidesAndShowsTheCardiacParameterPanels()
        {
            // Cardiac is the model with all five panels, ECG among them, and a visible show/hide
            // box.
            FormDriver.Click(form, "phantomDynamicCardiacToolStripMenuItem_Click");
            CheckBox show = FormDriver.Field<CheckBox>(form, "ShowHideParameters");
            Assert.True(show.Visible);
            var panels = new[] { "isParametersViewControl", "apParametersViewControl", "lrParametersViewControl", "gaParametersViewControl", "ecgParametersViewControl" }
                .Select(name => FormDriver.Field<UserControl>(form, name)).ToArray();

            // Setting Checked raises the change event at once, so Visible can be read without
            // DoEvents.
            show.Checked = false;
            Assert.All(panels, panel => Assert.False(panel.Visible));
            show.Checked = true;
            Assert.All(panels, panel => Assert.True(panel.Visible));
        }

        [Fact]
        public void AboutOpensAndWithoutABrowserTheManualAndUpdatesSaySo()
        {
            string about = null;
            // The timer answers the modal About box: it records the title and labels, then clicks
            // OK so that ShowDialog returns and the Click call can finish. Leaving the using block
            // disposes the timer.
            using (FormDriver.Answer(dialog =>
            {
                about = dialog.Text + ": " + string.Join(", ", dialog.Controls.OfType<System.Windows.Forms.Label>().Select(l => l.Text));
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                return true;
            }))
            {
                FormDriver.Click(form, "aboutToolStripMenuItem_Click");
            }
            // Only the start of the text is checked.
            Assert.StartsWith("About: MotionControl, Version 1.0.0", about);

            // Mono opens a URL with xdg-open, gnome-open or kfmclient from PATH: with none there, Process.Start throws.
            string path = Environment.GetEnvironmentVariable("PATH");
            // A new directory under the temp path, named by a GUID and left empty, so PATH finds
            // no program at all.
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Environment.SetEnvironmentVariable("PATH", empty);
            try
            {
                FormDriver.Click(form, "userManualToolStripMenuItem_Click");
                // The handler catches the failure and reports it in the status bar, so nothing
                // escapes the Click call.
                Assert.Equal("Unable to open the user manual", Status);
                FormDriver.Click(form, "checkForUpdatesToolStripMenuItem_Click");
                Assert.Equal("Unable to check for updates", Status);
            }
            finally
            {
                // PATH is restored and the directory deleted even if an assertion fails. A
                // non-recursive delete is enough because nothing was written into the directory.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(empty);
            }
        }
    }
}
