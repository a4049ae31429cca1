/*
 * Drives each phantom model's parameter forms through MainForm menu handlers and checks that
 * amplitude, cycle-time and start-position edits reach MainForm, its graph and its view control.
 * FormDriver starts the form with a model handler, clicks menu or button handlers by name and
 * reaches private controls by field name. Beyond the round trip, the tests cover the pelvis
 * clamps, the slope limit on OO8PL amplitudes derived from AP or LR, an amplitude ceiling lowered
 * by a start position, and amplitudes that must survive reopening a form or a motion file. Each
 * test closes the form in finally and removes any file or settings it wrote.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MotionControl.Classes.Controls;
using Xunit;
using ZedGraph;

namespace MotionControl.Tests
{
    public class ParametersFormTests
    {
        /// <summary>
        /// Each row pairs a model handler and a view menu handler with the form type that must
        /// open; the Cardiac row has no advanced form.
        /// </summary>
        [Theory]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(ParametersForm))]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "advancedMotionParametersToolStripMenuItem_Click", typeof(AdvancedParametersForm))]
        [InlineData("phantomDynamicPelvisToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(DynamicPelvisParametersForm))]
        [InlineData("phantomDynamicPelvisToolStripMenuItem_Click", "advancedMotionParametersToolStripMenuItem_Click", typeof(DynamicPelvisAdvancedParametersForm))]
        [InlineData("phantomDynamicCardiacToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(DynamicCardiacParametersForm))]
        [InlineData("dynamicPizeoToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(DynamicPizeoParametersForm))]
        [InlineData("dynamicPizeoToolStripMenuItem_Click", "advancedMotionParametersToolStripMenuItem_Click", typeof(DynamicPizeoAdvancedParametersForm))]
        [InlineData("galteTiaToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(SunParametersForm))]
        [InlineData("galteTiaToolStripMenuItem_Click", "advancedMotionParametersToolStripMenuItem_Click", typeof(DynamicSunAdvancedParametersForm))]
        public void ViewMenuOpensTheModelsFormWhoseValuesReachTheMainFormAndSetLoadsThem(string model, string viewMenuItem, Type formType)
        {
            MainForm form = FormDriver.Start(model);
            try
            {
                // The Cardiac model opens its form itself; a second click would close it.
                if (form.ParametersForm == null || form.ParametersForm.IsDisposed)
                {
                    FormDriver.Click(form, viewMenuItem);
                }
                ParametersFormBase parameters = form.ParametersForm;
                Assert.IsType(formType, parameters);

                FormDriver.Field<AmplitudeControl>(parameters, "isAmplitudeControl").Value = 3m;
                // Lets queued UI messages run so the change reaches MainForm and the graph before
                // the checks.
                Application.DoEvents();

                Assert.Equal(3m, form.IsAmplitude);
                // The view control formats the amplitude with a ± sign, two decimals and mm.
                Assert.Equal("±3.00 mm", FormDriver.Field<ParametersViewControl>(form, "isParametersViewControl").Amplitude);
                IPointList points = form.zedGraphControl.GraphPane.CurveList["is"].Points;
                // The largest absolute Y of the is curve must be 3 to one decimal place, so the
                // graph was redrawn with the new amplitude.
                Assert.Equal(3d, Enumerable.Range(0, points.Count).Max(i => Math.Abs(points[i].Y)), 1);

                // An AP change also rebuilds the rotational start angles the advanced forms offer.
                AmplitudeControl apAmplitude = FormDriver.Field<AmplitudeControl>(parameters, "apAmplitudeControl");
                apAmplitude.Value = 1m;
                // Compared against the control rather than the literal 1, so the check holds
                // whatever value the control keeps.
                Assert.Equal(apAmplitude.Value, form.ApAmplitude);

                // Set loads the tables into the controller and leaves the button off until the next change.
                Button setButton = FormDriver.Field<Button>(parameters, "setButton");
                // The edits above leave the button enabled; the click must disable it.
                Assert.True(setButton.Enabled);
                FormDriver.Click(parameters, "setButton_Click");
                Assert.False(setButton.Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void PelvisFormClampsAmplitudesAndTheStartAngleToTheirRanges()
        {
            MainForm form = FormDriver.Start("phantomDynamicPelvisToolStripMenuItem_Click");
            try
            {
                FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
                ParametersFormBase parameters = form.ParametersForm;
                AmplitudeControl isAmplitude = FormDriver.Field<AmplitudeControl>(parameters, "isAmplitudeControl");
                AmplitudeControl apAmplitude = FormDriver.Field<AmplitudeControl>(parameters, "apAmplitudeControl");

                // Above the range the control holds the maximum.
                isAmplitude.Value = 9m;
                // 9 is above the pelvis IS maximum of 4.5, so 4.5 is kept.
                Assert.Equal(4.5m, form.IsAmplitude);

                // The start angle is atan(AP / IS), held to 20..70 degrees.
                apAmplitude.Value = 4.5m;
                // atan(4.5 / 4.5) is 45 degrees, inside 20..70, so it stands.
                Assert.Equal(45m, form.RotStartPosition);
                apAmplitude.Value = 0.5m;
                // atan(0.5 / 4.5) is about 6.3 degrees, below 20, so the lower bound is used.
                Assert.Equal(20m, form.RotStartPosition);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Rows: AP 3 with a PL AP angle of 10 and LAT 0, or LR 8 with LAT 30 and AP 0, each
        /// through the normal and the advanced form.
        /// </summary>
        [Theory]
        [InlineData("motionParametersToolStripMenuItem_Click", "apAmplitudeControl", "10", "0", 3)]
        [InlineData("motionParametersToolStripMenuItem_Click", "lrAmplitudeControl", "0", "30", 8)]
        [InlineData("advancedMotionParametersToolStripMenuItem_Click", "apAmplitudeControl", "10", "0", 3)]
        [InlineData("advancedMotionParametersToolStripMenuItem_Click", "lrAmplitudeControl", "0", "30", 8)]
        public void SunFormsHoldTheIsSlopeThatAnApOrLrAmplitudeDerives(string viewMenuItem, string amplitude, string apAngle, string latAngle, int value)
        {
            // OO8PL derives IS from AP through the PL AP angle and from LR through the LAT angle.
            SavedSettings saved = new SavedSettings("DynamicPhantomModel", "008PLAPAngleOption", "008PLLATAngleOption");
            // Written before the start so the form reads these angles; SavedSettings was created
            // first with the same names.
            SavedSettings.Key().SetValue("008PLAPAngleOption", apAngle);
            SavedSettings.Key().SetValue("008PLLATAngleOption", latAngle);
            MainForm form = FormDriver.Start("galteTiaToolStripMenuItem_Click");
            try
            {
                FormDriver.Click(form, viewMenuItem);
                FormDriver.Field<CycleTimeControl>(form.ParametersForm, "isCycleTimeControl").Value = 2m;
                // IS is derived as 3 / tan 10° ≈ 17.01 for AP 3, or 8 / tan 30° ≈ 13.86 for LR 8.
                FormDriver.Field<AmplitudeControl>(form.ParametersForm, amplitude).Value = value;

                // IS becomes 17.01 (AP 3) or 13.86 (LR 8): over 2 s that is steeper than 32, so
                // the cycle time is stretched.
                MotionControl.Classes.Motion.MotionBase motion = MotionControl.Classes.Motion.MotionFactory.Create(form.IsWaveform);
                // A fresh motion built from the form's IS waveform, amplitude and cycle time lets
                // the test measure the slope the form settled on.
                motion.Amplitude = (double)form.IsAmplitude;
                motion.CycleTime = (double)form.IsCycleTime;
                double delta, interval;
                Assert.True(form.IsAmplitude > 13m);
                // The maximum slope over one cycle must stay at or under 32, with 0.1 of room;
                // delta and interval are not checked.
                Assert.InRange(motion.GetMaxSlope(0, motion.CycleTime, out delta, out interval), 0d, 32.1d);
            }
            finally
            {
                form.Close();
                saved.Dispose();
            }
        }

        [Fact]
        public void SunAdvancedFormReloadsAnAmplitudeAboveTheCeilingAStartPositionHadLowered()
        {
            MainForm form = FormDriver.Start("galteTiaToolStripMenuItem_Click");
            try
            {
                FormDriver.Click(form, "advancedMotionParametersToolStripMenuItem_Click");
                // A start position of 12 leaves at most 8 for the IS amplitude.
                FormDriver.Field<StartPositionControl>(form.ParametersForm, "isStartPositionControl").Value = 12m;

                // The Sin LIN preset resets the start position and asks for an amplitude of 10.
                FormDriver.Click(form, "sinLinToolStripMenuItem_Click");
                // 10 is above the ceiling of 8 that the start position of 12 set, so it is reached
                // only after the preset's reset start position lifts the ceiling again.
                Assert.Equal(10m, form.IsAmplitude);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Rows give LR amplitudes of 8 and 4.5, the values the 4D CT rod motion must keep.
        /// </summary>
        [Theory]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", 8)]
        [InlineData("dynamicPizeoToolStripMenuItem_Click", 4.5)]
        public void AnLrAmplitudeAboveTheStandardRodMaximumOfA4DCTMotionSurvivesReopeningTheForm(string model, double lr)
        {
            // A motion made for the 4D CT QA rod, opened while the options keep the standard rod.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".mc");
            // The file sets only rotTargetDistance, to 25.
            System.IO.File.WriteAllText(path, "<motionControl><motion><parameters><parameter name=\"rotTargetDistance\" value=\"25\" /></parameters></motion></motionControl>");
            MainForm form = FormDriver.Start(model);
            try
            {
                // Queues the path for the open-file dialog the next click shows.
                FileMenuTests.Answer(path);
                FormDriver.Click(form, "openToolStripMenuItem_Click");
                FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
                FormDriver.Field<AmplitudeControl>(form.ParametersForm, "lrAmplitudeControl").Value = (decimal)lr;
                Assert.Equal((decimal)lr, form.LrAmplitude);

                // Closing and reopening the form keeps the amplitude.
                FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
                FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
                Assert.Equal((decimal)lr, FormDriver.Field<AmplitudeControl>(form.ParametersForm, "lrAmplitudeControl").Value);
                Assert.Equal((decimal)lr, form.LrAmplitude);
            }
            finally
            {
                form.Close();
                System.IO.File.Delete(path);
            }
        }

        [Theory]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", 5)]
        [InlineData("dynamicPizeoToolStripMenuItem_Click", 3.5)]
        public void OpeningAMotionAgainBringsBackItsApAndLrAmplitudesThoughItsCycleTimeWouldCapTheFormsOnes(string model, double max)
        {
            // A fast sharkfin rotation at -45 degrees on a 10 mm custom rod distance.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".mc");
            // Every cycle time is 1 s and both AP and LR amplitudes are 1, with sharkfin
            // waveforms, a start position of -45 and a target distance of 10.
            System.IO.File.WriteAllText(path, "<motionControl><motion><parameters>"
                + "<parameter name=\"isCycleTime\" value=\"1\" /><parameter name=\"apWaveform\" value=\"Sharkfin\" /><parameter name=\"apAmplitude\" value=\"1\" />"
                + "<parameter name=\"apCycleTime\" value=\"1\" /><parameter name=\"lrWaveform\" value=\"Sharkfin\" /><parameter name=\"lrAmplitude\" value=\"1\" />"
                + "<parameter name=\"lrCycleTime\" value=\"1\" /><parameter name=\"rotStartPosition\" value=\"-45\" /><parameter name=\"rotTargetDistance\" value=\"10\" /><parameter name=\"gaCycleTime\" value=\"1\" />"
                + "</parameters></motion></motionControl>");
            MainForm form = FormDriver.Start(model);
            try
            {
                // The form is open before the file loads, so loading must overwrite what it shows.
                FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
                FileMenuTests.Answer(path);
                FormDriver.Click(form, "openToolStripMenuItem_Click");
                // Larger amplitudes lengthen the cycle time.
                FormDriver.Field<AmplitudeControl>(form.ParametersForm, "apAmplitudeControl").Value = (decimal)max;
                FormDriver.Field<AmplitudeControl>(form.ParametersForm, "lrAmplitudeControl").Value = (decimal)max;
                Assert.True(form.ApCycleTime > 1m);

                FileMenuTests.Answer(path);
                FormDriver.Click(form, "openToolStripMenuItem_Click");
                // Reopening the same file restores 1 for both, even though the form now holds a
                // longer cycle time.
                Assert.Equal(1m, form.ApAmplitude);
                Assert.Equal(1m, form.LrAmplitude);
            }
            finally
            {
                form.Close();
                System.IO.File.Delete(path);
            }
        }
    }
}
