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
        [Theory]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(ParametersForm))]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "advancedMotionParametersToolStripMenuItem_Click", typeof(AdvancedParametersForm))]
        [InlineData("phantomDynamicPelvisToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(DynamicPelvisParametersForm))]
        [InlineData("phantomDynamicPelvisToolStripMenuItem_Click", "advancedMotionParametersToolStripMenuItem_Click", typeof(DynamicPelvisAdvancedParametersForm))]
        [InlineData("phantomDynamicCardiacToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(DynamicCardiacParametersForm))]
        [InlineData("dyanmicPizeoToolStripMenuItem_Click", "motionParametersToolStripMenuItem_Click", typeof(DynamicPizeoParametersForm))]
        [InlineData("dyanmicPizeoToolStripMenuItem_Click", "advancedMotionParametersToolStripMenuItem_Click", typeof(DynamicPizeoAdvancedParametersForm))]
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
                Application.DoEvents();

                Assert.Equal(3m, form.IsAmplitude);
                Assert.Equal("±3.00 mm", FormDriver.Field<ParametersViewControl>(form, "isParametersViewControl").Amplitude);
                IPointList points = form.zedGraphControl.GraphPane.CurveList["is"].Points;
                Assert.Equal(3d, Enumerable.Range(0, points.Count).Max(i => Math.Abs(points[i].Y)), 1);

                // An AP change also rebuilds the rotational start angles the advanced forms offer.
                AmplitudeControl apAmplitude = FormDriver.Field<AmplitudeControl>(parameters, "apAmplitudeControl");
                apAmplitude.Value = 1m;
                Assert.Equal(apAmplitude.Value, form.ApAmplitude);

                // Set loads the tables into the controller and leaves the button off until the next change.
                Button setButton = FormDriver.Field<Button>(parameters, "setButton");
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
                Assert.Equal(4.5m, form.IsAmplitude);

                // The start angle is atan(AP / IS), held to 20..70 degrees.
                apAmplitude.Value = 4.5m;
                Assert.Equal(45m, form.RotStartPosition);
                apAmplitude.Value = 0.5m;
                Assert.Equal(20m, form.RotStartPosition);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
