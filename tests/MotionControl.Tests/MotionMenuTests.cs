/*
 * Tests the Motion and Phantom menus by clicking items found by field name, then reading the
 * form's properties, its parameter views and the ZedGraph curves. The preset theory checks each
 * axis's waveform, phase shift, amplitude label and trace height. The rotation test compares
 * RotMotion with a motion built afresh by MotionFactory from the form's current axis motions. The
 * model theory checks what each model shows, its graph scales, the reset of amplitudes and the
 * model stored in the registry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MotionControl.Classes.Controls;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using Xunit;
using ZedGraph;

namespace MotionControl.Tests
{
    public class MotionMenuTests
    {
        /// <summary>
        /// Each prefix names both a curve and a ParametersViewControl field. The order matches the
        /// amplitudes array in the preset theory.
        /// </summary>
        private static readonly string[] Axes = { "is", "ap", "lr", "ga" };

        private static double Peak(CurveItem curve)
        {
            // The largest absolute Y over all points: the height the trace reaches on either side.
            // A curve with no points would make Max throw.
            return Enumerable.Range(0, curve.Points.Count).Max(i => Math.Abs(curve.Points[i].Y));
        }

        /// <summary>
        /// Clicks each preset of one kind in the Motion menu: every axis gets the preset's waveform,
        /// its amplitude label and a trace of that amplitude, over a graph one cycle wide.
        /// </summary>
        [Theory]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "Lin", "sin cos4 cos6 sawtooth sharkfin", 10, 0, 0, 10)]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "Rot", "sin cos4 cos6 sawtooth sharkfin", 0, 2.5, 1, 10)]
        [InlineData("phantomDynamicThoraxToolStripMenuItem_Click", "All", "sin cos4 cos6 sawtooth sharkfin hysteresis", 10, 2.5, 1, 10)]
        [InlineData("phantomDynamicPelvisToolStripMenuItem_Click", "IsAp", "continuousDrift transientExcursion persistentExcursion highFrequencyExcursion irregularMovement", 2.25, 2.25, 0, 0)]
        public void EachPresetSetsEveryAxisAndRedrawsTheGraph(string model, string kind, string presets, double isAmplitude, double apAmplitude, double lrAmplitude, double gaAmplitude)
        {
            // Indexed in the same order as Axes.
            double[] amplitudes = { isAmplitude, apAmplitude, lrAmplitude, gaAmplitude };
            MainForm form = FormDriver.Start(model);
            try
            {
                GraphPane graph = form.zedGraphControl.GraphPane;
                foreach (string preset in presets.Split(' '))
                {
                    // The field name is the preset plus the kind, for example sin + Lin gives
                    // sinLinToolStripMenuItem. DoEvents then lets queued redraws run.
                    FormDriver.Field<ToolStripMenuItem>(form, preset + kind + "ToolStripMenuItem").PerformClick();
                    Application.DoEvents();

                    // Hysteresis is the Sin All preset with AP and LR a second behind.
                    MotionType waveform = preset == "hysteresis" ? MotionType.Sin : (MotionType)Enum.Parse(typeof(MotionType), preset, true);
                    Assert.Equal(new[] { waveform, waveform, waveform, waveform }, new[] { form.IsWaveform, form.ApWaveform, form.LrWaveform, form.GaWaveform });
                    // Only hysteresis shifts AP, by 1 s.
                    Assert.Equal(preset == "hysteresis" ? 1m : 0m, form.ApPhaseShift);
                    for (int axis = 0; axis < Axes.Length; axis++)
                    {
                        string label = FormDriver.Field<ParametersViewControl>(form, Axes[axis] + "ParametersViewControl").Amplitude;
                        // For example, amplitude 10 is shown as "±10.00 mm".
                        Assert.Equal("±" + amplitudes[axis].ToString("0.00") + " mm", label);
                        // Checked within 0.1, since the trace is sampled and may miss the exact
                        // peak.
                        Assert.Equal(amplitudes[axis], Peak(graph.CurveList[Axes[axis]]), 0.1);
                    }
                    // The X axis ends at half the IS cycle time, to three places.
                    Assert.Equal((double)form.IsCycleTime / 2, graph.XAxis.Scale.Max, 3);
                }
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// The rotation is built from AP and LR (whose start positions Galte/Tia uses), and on Pelvis
        /// from IS and AP: after a change of any of them it is the rotation those axes give now.
        /// </summary>
        [Fact]
        public void TheRotationFollowsTheAxesItIsBuiltFrom()
        {
            MainForm form = FormDriver.Start("galteTiaToolStripMenuItem_Click");
            try
            {
                FormDriver.Click(form, "sinAllToolStripMenuItem_Click");
                // 10 is also the start angle passed to CreateRotational below.
                form.RotStartPosition = 10m;
                foreach (Action change in new Action[] { () => form.ApStartPosition = 1m, () => form.LrStartPosition = 1m })
                {
                    Assert.NotNull(form.RotMotion);
                    change();
                    // The expected motion is built from the form's AP and LR motions after the
                    // change, so a RotMotion left over from before the change would not match.
                    AssertRotation(MotionFactory.CreateRotational(form.ApMotion, form.LrMotion, 10, (double)form.RotTargetDistance));
                }

                // On Pelvis the rotation comes from IS and AP, so after a drift preset the test
                // changes the IS amplitude.
                FormDriver.Click(form, "phantomDynamicPelvisToolStripMenuItem_Click");
                FormDriver.Field<ToolStripMenuItem>(form, "continuousDriftIsApToolStripMenuItem").PerformClick();
                Assert.NotNull(form.RotMotion);
                form.IsAmplitude = 1m;
                AssertRotation(MotionFactory.CreateDynamicPelvisRotational(form.IsMotion, form.ApMotion, (double)form.RotStartPosition, (double)form.RotTargetDistance));
            }
            finally
            {
                form.Close();
            }

            void AssertRotation(MotionBase expected)
            {
                // Y values over one cycle of the expected motion, compared point by point.
                Assert.Equal(expected.GetPoints(0, expected.CycleTime, false).Select(p => p.Y), form.RotMotion.GetPoints(0, expected.CycleTime, false).Select(p => p.Y));
            }
        }

        /// <summary>
        /// Picks each model in the Phantom menu after a preset: the parameters are reset, the menus,
        /// the graph's scale and parameter views are the model's, and the registry holds the model.
        /// </summary>
        [Theory]
        [InlineData("phantomDynamicThoraxToolStripMenuItem", DynamicPhantomModel.Thorax, "motion sin hysteresis advancedMotionParameters import", "is ap lr ga", 20)]
        [InlineData("phantomDynamicPelvisToolStripMenuItem", DynamicPhantomModel.Pelvis, "motion continuousDrift irregularMovement advancedMotionParameters import", "is ap", 4.5)]
        [InlineData("phantomDynamicCardiacToolStripMenuItem", DynamicPhantomModel.Cardiac, "", "is ap lr ga ecg", 25)]
        [InlineData("dynamicPizeoToolStripMenuItem", DynamicPhantomModel.Pizeo, "motion sin hysteresis advancedMotionParameters import", "is ap lr", 20)]
        [InlineData("galteTiaToolStripMenuItem", DynamicPhantomModel.OO8PL, "motion sin hysteresis advancedMotionParameters import", "is ap lr ga", 20)]
        public void APhantomModelSwitchResetsTheMotionAndShowsWhatTheModelOffers(string menuItem, DynamicPhantomModel model, string menus, string views, double scale)
        {
            // Starts on a model other than the one under test, so the click is a real switch:
            // Galte/Tia when testing Thorax, Thorax otherwise.
            MainForm form = FormDriver.Start(model == DynamicPhantomModel.Thorax ? "galteTiaToolStripMenuItem_Click" : "phantomDynamicThoraxToolStripMenuItem_Click");
            try
            {
                // A preset first, so the reset has non-zero amplitudes to undo.
                FormDriver.Click(form, "sinAllToolStripMenuItem_Click");
                ToolStripMenuItem item = FormDriver.Field<ToolStripMenuItem>(form, menuItem);
                item.PerformClick();
                Application.DoEvents();

                Assert.Equal(model, form.DynamicPhantomModel);
                // Exactly one Phantom item is checked: the one clicked.
                Assert.Equal(new[] { item }, FormDriver.Field<ToolStripMenuItem>(form, "phantomToolStripMenuItem").DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Checked));
                string[] offered = { "motion", "sin", "hysteresis", "continuousDrift", "irregularMovement", "advancedMotionParameters", "import" };
                Assert.Equal(menus, string.Join(" ", offered.Where(name =>
                {
                    ToolStripMenuItem menu = FormDriver.Field<ToolStripMenuItem>(form, name + "ToolStripMenuItem");
                    // Import is judged by Enabled; the other items by Available, that is, whether
                    // they are shown at all.
                    return name == "import" ? menu.Enabled : menu.Available;
                })));
                Assert.Equal(views, string.Join(" ", new[] { "is", "ap", "lr", "ga", "ecg" }.Where(name => FormDriver.Field<Control>(form, name + "ParametersViewControl").Visible)));

                GraphPane graph = form.zedGraphControl.GraphPane;
                // The Y axis runs symmetrically from -scale to +scale for the model.
                Assert.Equal(new[] { -scale, scale }, new[] { graph.YAxis.Scale.Min, graph.YAxis.Scale.Max });
                // Only Cardiac shows the second Y axis.
                Assert.Equal(model == DynamicPhantomModel.Cardiac, graph.Y2Axis.IsVisible);
                // Pizeo has no GA axis: the GA trace of the model before goes.
                Assert.Equal(model != DynamicPhantomModel.Pizeo, graph.CurveList["ga"] != null);

                Assert.Equal(new[] { 0m, 0m, 0m }, new[] { form.IsAmplitude, form.ApAmplitude, form.GaAmplitude });
                // A peak of 0 means the IS trace is flat after the reset.
                Assert.Equal(0.0, Peak(graph.CurveList["is"]));

                // The registry holds the model's enum value as an int.
                Assert.Equal((int)model, SavedSettings.Key().GetValue("DynamicPhantomModel"));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
