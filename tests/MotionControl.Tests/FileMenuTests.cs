/*
 * Exercises the main form's File menu through its private handlers. Save As, Save, New, Open and
 * the recent-files list must keep the waveforms, amplitudes and custom samples. A broken motion
 * file must be reported in the status bar and the log. Modal dialogs are answered by a timer from
 * FormDriver, which has to be set up before the click that opens them. Custom data is put straight
 * into the form's private dictionaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MotionControl.Classes.Motion;
using Xunit;

namespace MotionControl.Tests
{
    public class FileMenuTests
    {
        /// <summary>
        /// Answers each modal form as it comes up until answer says it is done; a file dialog of
        /// Mono (a form of CommonDialog) gets the path typed in its file name box and accepted.
        /// </summary>
        internal static Timer Answer(string path, Func<Form, bool> answer = null)
        {
            // The callback runs for each modal form and returns true once nothing more needs
            // answering.
            return FormDriver.Answer(dialog =>
            {
                // Mono's file dialog forms are types nested in CommonDialog, so any other form is
                // passed on to answer.
                if (dialog.GetType().DeclaringType != typeof(CommonDialog))
                {
                    return answer(dialog);
                }
                // The file name box is the dialog's combo box with the DropDown style, and
                // accepting closes the dialog with that path.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
                // With no answer given, the file dialog is the last form and the timer is done.
                // Otherwise it keeps going for the forms that follow.
                return answer == null;
            });
        }

        /// <summary>Gives the form a custom waveform as an import leaves it: one cycle of samples.</summary>
        internal static void AddCustom(MainForm form, string name, params double[] samples)
        {
            // The samples go straight into the form's private data with a sample rate of 0.25 and
            // an amplitude of 3. The second test expects both back after a save and an open.
            FormDriver.Field<Dictionary<string, List<double>>>(form, "data")[name] = samples.ToList();
            FormDriver.Field<Dictionary<string, double>>(form, "dataSampleRate")[name] = 0.25;
            FormDriver.Field<Dictionary<string, double>>(form, "dataAmplitude")[name] = 3;
            // Rebuilds the Custom menu so that the new name appears as an item.
            FormDriver.Call(form, "UpdateCustomMotionMenu");
        }

        internal static double Max(MainForm form, string curve)
        {
            ZedGraph.IPointList points = form.zedGraphControl.GraphPane.CurveList[curve].Points;
            // Returns the highest Y value of all points on the named graph curve.
            return Enumerable.Range(0, points.Count).Max(i => points[i].Y);
        }

        private static string Status(MainForm form)
        {
            return FormDriver.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text;
        }

        // A name as a user may type it in Import: the quote and the ampersand are written escaped.
        private const string Breath = "Breath & \"Hold\"";

        [Fact]
        public void SaveAsSaveNewOpenAndRecentKeepTheMotionAndABrokenFileIsReported()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mc");
            string broken = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mc");
            File.WriteAllText(broken, "<motionControl><motion>");
            MainForm form = FormDriver.Start();
            // Kept from before the save, so that each restore can compare the IS curve against it.
            double peak = 0;
            try
            {
                AddCustom(form, Breath, 0, 1, 0.5, -1);
                // Applying the custom waveform to all motions sets IS and AP to Custom, which
                // AssertRestored later checks.
                FormDriver.Call(form, "customAllMotionMenuItem_Click", Breath);
                peak = Max(form, "is");
                // Set up before the click, so that the timer can answer the Save As dialog the
                // click opens.
                Answer(path);
                FormDriver.Click(form, "saveAsToolStripMenuItem_Click");
                Assert.Equal(Path.GetFileName(path) + " - SYLEMEX Motion Control", form.Text);

                // Save writes the same file again without asking.
                form.GaAmplitude = 2m;
                FormDriver.Click(form, "saveToolStripMenuItem_Click");
                Assert.Contains("<parameter name=\"gaAmplitude\" value=\"2\" />", File.ReadAllText(path));
                // New resets the form to a sine waveform with no custom data, so the open that
                // follows must bring both back.
                FormDriver.Click(form, "newToolStripMenuItem_Click");
                Assert.Equal(MotionType.Sin, form.IsWaveform);
                Assert.Empty(form.Data);

                Answer(path);
                FormDriver.Click(form, "openToolStripMenuItem_Click");
                AssertRestored();

                FormDriver.Click(form, "newToolStripMenuItem_Click");
                ToolStripMenuItem recent = FormDriver.Field<ToolStripMenuItem>(form, "recentToolStripMenuItem");
                // The recent item's tooltip holds the full path, while its text is the file name
                // alone.
                Assert.Equal(path, recent.DropDownItems[0].ToolTipText);
                recent.DropDownItems[0].PerformClick();
                AssertRestored();

                // The opened file is let go: it can be saved again at once.
                form.GaAmplitude = 3m;
                FormDriver.Click(form, "saveToolStripMenuItem_Click");
                Assert.Contains("<parameter name=\"gaAmplitude\" value=\"3\" />", File.ReadAllText(path));

                // Called without Click's DoEvents: a mouse move over the graph writes the status.
                Answer(broken);
                FormDriver.Call(form, "openToolStripMenuItem_Click", form, EventArgs.Empty);
                string message = "Unable to open the motion file " + Path.GetFileName(broken) + ": ";
                Assert.StartsWith(message, Status(form));
                // The log's last line must contain the status text after an Error tag and a tab.
                Assert.Contains("Error\t" + Status(form), File.ReadAllLines(Application.UserAppDataPath + "/MotionControl.log").Last());
                // The failed open does not take first place in the recent list from the good file.
                Assert.Equal(Path.GetFileName(path), recent.DropDownItems[0].Text);
            }
            finally
            {
                form.Close();
                File.Delete(path);
                File.Delete(broken);
            }

            // A local function that reads path, form and peak from the test. It is called after
            // Open and after a recent-file click.
            void AssertRestored()
            {
                Assert.Equal(Path.GetFileName(path) + " - SYLEMEX Motion Control", form.Text);
                Assert.Equal(new[] { Breath }, form.Data.Keys);
                Assert.Equal(Breath, FormDriver.Field<ToolStripMenuItem>(form, "customToolStripMenuItem").DropDownItems[0].Text);
                Assert.Equal(new[] { MotionType.Custom, MotionType.Custom }, new[] { form.IsWaveform, form.ApWaveform });
                Assert.Equal(2m, form.GaAmplitude);
                // The custom samples reach the graph, not only the parameters.
                Assert.Equal(peak, Max(form, "is"));
            }
        }

        [Fact]
        public void AMotionFileBringsBackThePelvisWaveformAndTheCustomSamples()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mc");
            // Starts on the pelvis phantom, whose CosN waveform on IS and AP the opened file must
            // restore.
            MainForm form = FormDriver.Start("phantomDynamicPelvisToolStripMenuItem_Click");
            try
            {
                AddCustom(form, "Drift 2", 0.5, -0.25, 1);
                form.IsAmplitude = 3m;
                Answer(path);
                FormDriver.Click(form, "saveAsToolStripMenuItem_Click");
                FormDriver.Click(form, "newToolStripMenuItem_Click");
                Answer(path);
                FormDriver.Click(form, "openToolStripMenuItem_Click");

                Assert.Equal(new[] { MotionType.CosN, MotionType.CosN }, new[] { form.IsWaveform, form.ApWaveform });
                Assert.Equal(3m, form.IsAmplitude);
                Assert.Equal(new[] { 0.5, -0.25, 1 }, form.Data["Drift 2"]);
                Assert.Equal(0.25, form.DataSampleRate["Drift 2"]);
                Assert.Equal(3, form.DataAmplitude["Drift 2"]);
            }
            finally
            {
                form.Close();
                File.Delete(path);
            }
        }
    }
}
