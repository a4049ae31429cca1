/*
 * Checks that choices made in the modal options dialog reach MainForm at once and are read again
 * by a newly constructed MainForm. While the options menu click blocks, a timer finds the dialog
 * among the open forms, fills it and presses OK. The six setting names are given to SavedSettings
 * before anything changes, and it is disposed last, after the form closes.
 */
using System.Linq;
using System.Windows.Forms;
using MotionControl.Classes.Validation;
using Xunit;

namespace MotionControl.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// The setting names this test writes; each is handed to SavedSettings before the dialog
        /// changes any of them.
        /// </summary>
        private static readonly string[] Settings = { "DynamicPhantomModel", "RotTargetDistance", "RotTargetSize", "GaSimulationMultiplier", "008PLAPAngleOption", "008PLLATAngleOption" };

        [Fact]
        public void OptionsAreSavedAndReadBackByTheMainForm()
        {
            SavedSettings saved = new SavedSettings(Settings);
            MainForm form = FormDriver.Start("galteTiaToolStripMenuItem_Click");
            try
            {
                // The dialog is modal: the user's choices are made and OK pressed while it shows.
                Timer user = new Timer { Interval = 100 };
                user.Tick += (sender, e) =>
                {
                    // Polls every 100 ms until the dialog exists; a tick that finds no dialog
                    // returns and waits for the next.
                    OptionsForm options = Application.OpenForms.OfType<OptionsForm>().FirstOrDefault();
                    if (options == null)
                    {
                        return;
                    }
                    // Stopped before the changes so the dialog is filled and closed only once.
                    user.Stop();
                    FormDriver.Field<RadioButton>(options, "rod4DCTRadioButton").Checked = true;
                    FormDriver.Field<RadioButton>(options, "targetCustomRadioButton").Checked = true;
                    FormDriver.Field<NumericUpDown>(options, "targetCustomNumericUpDown").Value = 15m;
                    FormDriver.Field<RadioButton>(options, "gaSimulationDiaphragmRadioButton").Checked = true;
                    FormDriver.Field<NumericUpDown>(options, "verticalDegrees").Value = 10m;
                    FormDriver.Field<NumericUpDown>(options, "horizontalDegrees").Value = 30m;
                    FormDriver.Click(options, "okButton_Click");
                };
                user.Start();
                FormDriver.Click(form, "optionsToolStripMenuItem_Click");

                Assert.True(form.Rod4DCT);
                Assert.Equal(15m, form.RotTargetSize);
                // The diaphragm choice shows up as a multiplier of -1.
                Assert.Equal(-1, form.GaSimulationMultiplier);
                Assert.Equal(30m, form.PLLATAngle);
                form.Close();

                // A new start reads every option back.
                form = new MainForm();
                // Constructed directly, without a model click or dialog, so these values come from
                // the stored settings.
                Assert.Equal(RotTargetDistanceRange.Rod4DCT, form.RotTargetDistance);
                Assert.Equal(15m, form.RotTargetSize);
                Assert.Equal(-1, form.GaSimulationMultiplier);
                Assert.Equal(10m, form.PLAPAngle);
                Assert.Equal(30m, form.PLLATAngle);
            }
            finally
            {
                // Closes the second form, or the first when an assertion failed before the
                // restart.
                form.Close();
                saved.Dispose();
            }
        }
    }
}
