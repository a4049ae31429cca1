/*
 * Each test starts a MainForm, presses its Play, Stop, Loop and details handlers, and checks the
 * status label, the graph cursor, the log and the controller's state. Helpers read the
 * controller's private table array and global variables by reflection, so each table can be
 * compared point by point with a motion's own cycle. PumpUntil runs queued UI messages until a
 * condition holds, and Answer clicks through a modal dialog. Dispose closes the form and puts back
 * the two static memory minimums read when the test object was built.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using Xunit;

namespace MotionControl.Tests
{
    // Play, Pause, Stop, Loop and the cardiac slope check through MainForm against the controller stand-in.
    public class PlaybackTests : IDisposable
    {
        /// <summary>
        /// Captured per test instance so Dispose can put back values a connect changed.
        /// </summary>
        private readonly int minTableMemSize = DynamicPhantom.MinTableMemSize;
        private readonly int minAxisMemSize = DynamicPhantom.MinAxisMemSize;
        private MainForm form;

        public void Dispose()
        {
            // form is null when a test failed before Start.
            form?.Close();
            // Connect raises these shared minimums; other tests expect the shipped values.
            DynamicPhantom.MinTableMemSize = minTableMemSize;
            DynamicPhantom.MinAxisMemSize = minAxisMemSize;
        }

        private DynamicPhantom Phantom => FormDriver.Field<DynamicPhantom>(form, "dynamicPhantom");

        private string Status => FormDriver.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text;

        // Pumps the form's timers until done or the time is up.
        private void PumpUntil(Func<bool> done, double seconds = 5)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Fails with the last status text if the condition never held within the time.
            Assert.True(done(), "timed out at status: " + Status);
        }

        // Answers the next modal dialog (MessageBox or TimeDetails) by clicking the button with the text given.
        private static Timer Answer(string button, Action<Form> look = null)
        {
            return FormDriver.Answer(dialog =>
            {
                // Returns false when the dialog shown has no button with that text, leaving it
                // unanswered.
                Button b = dialog.Controls.OfType<Button>().FirstOrDefault(c => c.Text == button);
                if (b == null)
                {
                    return false;
                }
                // look sees the dialog before the click, while its controls are still filled.
                look?.Invoke(dialog);
                b.PerformClick();
                return true;
            });
        }

        // Thorax with SIN ALL at the cycle time given.
        private void Start(decimal cycleTime)
        {
            form = FormDriver.Start();
            FormDriver.Click(form, "sinAllToolStripMenuItem_Click");
            // All four cycle times are set to the same value so each axis runs one cycle in the
            // same time.
            form.IsCycleTime = form.ApCycleTime = form.LrCycleTime = form.GaCycleTime = cycleTime;
        }

        // The controller's TABLE memory from the start to the stop VR of an axis.
        private double[] Table(short startVr)
        {
            // Reflection reaches the private table array through DynamicPhantom's private
            // controller field.
            object controller = typeof(DynamicPhantom).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Phantom);
            var memory = (double[])controller.GetType().GetField("table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
            int start = (int)Phantom.GetGlobalVariable(startVr);
            // Global variable startVr holds the first index and startVr + 1 the last, both
            // included; a start of 100 and a stop of 150 give 51 values.
            return memory.Skip(start).Take((int)Phantom.GetGlobalVariable((short)(startVr + 1)) - start + 1).ToArray();
        }

        // One cycle of the motion, closed with its first point, as the controller should hold it.
        private static double[] Cycle(MotionBase motion)
        {
            var y = motion.GetPoints(0, motion.CycleTime, false).Select(p => p.Y).ToList();
            // The first point is appended so the cycle ends where it began, like the stored table.
            y.Add(y[0]);
            return y.ToArray();
        }

        [Fact]
        public void PlayUploadsTheTablesRunsTheLoopCountAndStopsByItself()
        {
            Start(1);
            FormDriver.Field<NumericUpDown>(form, "loopsNumericUpDown").Value = 2;
            FormDriver.Click(form, "playButton_Click");

            // Table VR 10 must match the IS cycle, 20 the rotation cycle and 30 the gating cycle.
            Assert.Equal(Cycle(form.IsMotion), Table(10));
            Assert.Equal(Cycle(form.RotMotion), Table(20));
            Assert.Equal(Cycle(form.GaMotion), Table(30));
            Assert.Equal(new[] { 1.0, 2 }, new[] { Phantom.LinCycleTime, Phantom.LinLoops });
            // The waveform menu is disabled while the motion runs and enabled again after it
            // stops.
            Assert.False(FormDriver.Field<ToolStripMenuItem>(form, "sinToolStripMenuItem").Enabled);

            // The second of two loops at one second elapsed; the cursor has moved to at least 1 s
            // by then.
            PumpUntil(() => Status.StartsWith("Running, 2/2, 00:00:01"));
            Assert.True(form.zedGraphControl.GraphPane.CurveList["cursor"].Points[0].X >= 1);

            PumpUntil(() => Status == "Stopped");
            // After stopping by itself the cursor returns to 0.
            Assert.Equal(0, form.zedGraphControl.GraphPane.CurveList["cursor"].Points[0].X);
            Assert.True(FormDriver.Field<ToolStripMenuItem>(form, "sinToolStripMenuItem").Enabled);
            Assert.False(Phantom.Status.Run);
        }

        [Fact]
        public void LoopRunsUntilStopWithPauseAndResumeAndEachIsLogged()
        {
            Start(1);
            FormDriver.Click(form, "loopButton_Click");
            FormDriver.Click(form, "playButton_Click");
            // Loop mode sends 1000000 loops rather than the loops control's value.
            Assert.Equal(1000000, Phantom.LinLoops);
            PumpUntil(() => Status.StartsWith("Running, 1/1000000"));

            // A second Play click pauses and a third resumes.
            FormDriver.Click(form, "playButton_Click");
            Assert.StartsWith("Paused, 1/1000000, 00:00:0", Status);
            FormDriver.Click(form, "playButton_Click");
            PumpUntil(() => Status.StartsWith("Running, 2/1000000"));

            FormDriver.Click(form, "stopButton_Click");
            Assert.Equal("Stopped", Status);
            // Either state counts as stopped at the controller.
            Assert.True(Phantom.Status.Idle || Phantom.Status.MoveStart);
            Assert.Equal(0, form.zedGraphControl.GraphPane.CurveList["cursor"].Points[0].X);

            FormDriver.Click(form, "loopButton_Click");
            // Switching loop off sets the private loops count back to 1.
            Assert.Equal(1, FormDriver.Field<int>(form, "loops"));

            // Each log line's last tab-separated field is its message; only messages starting with
            // Motion are kept.
            string[] log = File.ReadAllLines(Application.UserAppDataPath + "/MotionControl.log")
                .Select(l => l.Split('\t').Last()).Where(l => l.StartsWith("Motion ")).ToArray();
            // The last three motion messages are pause, resume and stop in order, and the one
            // before them is the start.
            Assert.Equal(new[] { "Motion paused", "Motion resumed", "Motion stopped" }, log.Skip(log.Length - 3));
            Assert.StartsWith("Motion started: linWaveform=Sin", log[log.Length - 4]);
        }

        [Fact]
        public void GatingShowsTheDelaysTheControllerReportsAndTheirDetails()
        {
            Start(4);
            form.GatingEnabled = true;
            FormDriver.Click(form, "playButton_Click");
            Assert.True(FormDriver.Field<GroupBox>(form, "timeDelay").Visible);

            // As the controller does: a delay, then its count one up.
            TextBox on = FormDriver.Field<TextBox>(form, "timeDelayOn");
            // Each pass sets on delays of 12 then 14 and off delays of 30 then 32 and raises both
            // counts, as the controller reports a new delay.
            foreach (int delay in new[] { 12, 14 })
            {
                Phantom.TimeDelayOn = delay;
                Phantom.TimeDelayOff = delay + 18;
                Phantom.TimeDelayOnCount++;
                Phantom.TimeDelayOffCount++;
                // The on box shows the average: 12 after one delay and (12 + 14) / 2 = 13 after
                // two.
                PumpUntil(() => on.Text == (delay == 12 ? "12" : "13"));
            }
            // (30 + 32) / 2 = 31.
            Assert.Equal("31", FormDriver.Field<TextBox>(form, "timeDelayOffAvg").Text);

            object[] shown = null;
            // The details dialog's list is copied before OK closes it.
            using (Answer("OK", d => shown = d.Controls.OfType<ListBox>().Single().Items.Cast<object>().ToArray()))
            {
                FormDriver.Click(form, "timeDelayOffDetails_Click");
            }
            Assert.Equal(new object[] { 30, 32 }, shown);
        }

        [Theory]
        [InlineData("Yes", false)]
        [InlineData("No", false)]
        [InlineData("No", true)]
        public void CardiacPlayPastTheSlopeLimitAdjustsAmplitudeOrBpmThenRuns(string adjustAmplitude, bool closeParametersForm)
        {
            // From another model, as the switch opens the cardiac parameters form that sets the cycle times.
            form = FormDriver.Start();
            FormDriver.Click(form, "phantomDynamicCardiacToolStripMenuItem_Click");
            // 5 mm at 120 beats per minute, a 0.5 s cycle, is past the slope limit, so Play asks
            // which value to adjust.
            form.IsAmplitude = 5;
            form.BeatsPerMinute = 120;
            form.UpdateParametersForm();
            if (closeParametersForm)
            {
                // Clicking the view item now closes the form the model switch opened.
                FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
            }

            using (Answer(adjustAmplitude))
            {
                FormDriver.Click(form, "playButton_Click");
            }

            if (adjustAmplitude == "Yes")
            {
                Assert.InRange(form.IsAmplitude, 1m, 4.9m);
                Assert.Equal(120, form.BeatsPerMinute);
            }
            else
            {
                Assert.Equal(5m, form.IsAmplitude);
                Assert.InRange(form.BeatsPerMinute, 30, 119);
            }
            // The controller got the adjusted motion, and it runs.
            Assert.Equal(60.0 / form.BeatsPerMinute, Phantom.LinCycleTime, 3);
            Assert.Equal(Cycle(form.IsMotion), Table(10));
            // The ECG table holds the ECG cycle divided by 50.
            Assert.Equal(Cycle(form.EcgMotion).Select(y => y / 50), Table(40));
            Assert.StartsWith("Running", Status);
        }
    }
}
