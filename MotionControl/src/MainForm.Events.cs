/*
 * Holds the main form's menu and graph event handlers. Each waveform menu item calls
 * InitializeParameters and then writes a preset into the Is, Ap, Lr and Ga property groups:
 * waveform type, name, amplitude, cycle time and sometimes phase shift. It then pushes the result
 * to the parameters form and the dynamic phantom. The import handler reads a file, lets ImportForm
 * pick data, stores it under a "Custom N" name in the data, dataSampleRate and dataAmplitude
 * dictionaries, and applies it through a custom-motion handler chosen by phantom model. Three
 * graph mouse handlers share selectionState, selectionStart, selectionEnd and selectionMouseMove
 * to click or drag out a range on the graph's y values, and they ignore input while playing or
 * paused.
 */
namespace MotionControl
{
    using MotionControl.Classes.DynamicPhantom;
    using MotionControl.Classes.FileImports;
    using MotionControl.Classes.Log;
    using MotionControl.Classes.Motion;
    using MotionControl.Classes.Validation;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Main form for the motion control software.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Methods

        #region WAVEFORM MENU ITEM EVENTS

        /// <summary>
        /// SIN All menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sinAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resetting first means any value this preset does not assign gets whatever
            // InitializeParameters gives it, so the result does not depend on the preset chosen
            // before.
            InitializeParameters();

            IsWaveform = MotionType.Sin;
            // The name comes from the enum with ToString, so it always matches the waveform just
            // set, here "Sin".
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Sin;
            ApWaveformName = ApWaveform.ToString();
            // Convert.ToDecimal gives the decimal 2.5. The other amplitudes in the presets are
            // assigned from integer literals.
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Sin;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Sin;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            // Pushes the new values to the parameters form and then to the dynamic phantom. Every
            // preset handler in this region ends with these two calls in this order.
            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Cos4 LIN menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cos4LinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Lin variant sets no Ap or Lr amplitude, so those two keep the values
            // InitializeParameters leaves. Is and Ga get 10, and all four groups get a cycle time
            // of 4.
            InitializeParameters();

            IsWaveform = MotionType.Cos4;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Cos4;
            ApWaveformName = ApWaveform.ToString();
            ApCycleTime = 4;

            LrWaveform = MotionType.Cos4;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 4;

            GaWaveform = MotionType.Cos4;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Cos4 ROT menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cos4RotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Rot variant sets no Is amplitude, leaving its initialized value. Ap, Lr and Ga
            // get 2.5, 1 and 10, the same as in the ALL presets.
            InitializeParameters();

            IsWaveform = MotionType.Cos4;
            IsWaveformName = IsWaveform.ToString();
            IsCycleTime = 4;

            ApWaveform = MotionType.Cos4;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Cos4;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Cos4;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Cos4 ALL menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cos4AllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets all four amplitudes (Is 10, Ap 2.5, Lr 1, Ga 10), each group with Cos4 and a
            // cycle time of 4.
            InitializeParameters();

            IsWaveform = MotionType.Cos4;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Cos4;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Cos4;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Cos4;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Cos6 LIN menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cos6LinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same shape as the Cos4 Lin preset with Cos6: Ap and Lr amplitudes are left at their
            // initialized values.
            InitializeParameters();

            IsWaveform = MotionType.Cos6;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Cos6;
            ApWaveformName = ApWaveform.ToString();
            ApCycleTime = 4;

            LrWaveform = MotionType.Cos6;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 4;

            GaWaveform = MotionType.Cos6;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Cos6 ROT menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cos6RotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same shape as the Cos4 Rot preset with Cos6: only the Is amplitude is left at its
            // initialized value.
            InitializeParameters();

            IsWaveform = MotionType.Cos6;
            IsWaveformName = IsWaveform.ToString();
            IsCycleTime = 4;

            ApWaveform = MotionType.Cos6;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Cos6;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Cos6;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Cos6 ALL menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cos6AllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same values as the Cos4 ALL preset, with Cos6 as the waveform for every group.
            InitializeParameters();

            IsWaveform = MotionType.Cos6;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Cos6;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Cos6;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Cos6;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Sawtooth LIN menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sawtoothLinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sawtooth on all four groups. As in the other Lin presets, only Is and Ga amplitudes
            // are set.
            InitializeParameters();

            IsWaveform = MotionType.Sawtooth;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Sawtooth;
            ApWaveformName = ApWaveform.ToString();
            ApCycleTime = 4;

            LrWaveform = MotionType.Sawtooth;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 4;

            GaWaveform = MotionType.Sawtooth;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Sawtooth ROT menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sawtoothRotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sawtooth with the Rot amplitudes: Ap 2.5, Lr 1, Ga 10, and Is left at its
            // initialized value.
            InitializeParameters();

            IsWaveform = MotionType.Sawtooth;
            IsWaveformName = IsWaveform.ToString();
            IsCycleTime = 4;

            ApWaveform = MotionType.Sawtooth;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Sawtooth;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Sawtooth;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Sawtooth ALL menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sawtoothAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sawtooth with every amplitude set: Is 10, Ap 2.5, Lr 1, Ga 10.
            InitializeParameters();

            IsWaveform = MotionType.Sawtooth;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Sawtooth;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Sawtooth;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Sawtooth;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Sharkfin LIN menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sharkfinLinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sharkfin on all four groups, with Ap and Lr amplitudes left at their initialized
            // values.
            InitializeParameters();

            IsWaveform = MotionType.Sharkfin;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Sharkfin;
            ApWaveformName = ApWaveform.ToString();
            ApCycleTime = 4;

            LrWaveform = MotionType.Sharkfin;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 4;

            GaWaveform = MotionType.Sharkfin;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Sharkfin ROT menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sharkfinRotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sharkfin with the Rot amplitudes, leaving the Is amplitude at its initialized value.
            InitializeParameters();

            IsWaveform = MotionType.Sharkfin;
            IsWaveformName = IsWaveform.ToString();
            IsCycleTime = 4;

            ApWaveform = MotionType.Sharkfin;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Sharkfin;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Sharkfin;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Sharkfin ALL menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sharkfinAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sharkfin with all four amplitudes set, each group with a cycle time of 4.
            InitializeParameters();

            IsWaveform = MotionType.Sharkfin;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Sharkfin;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;

            LrWaveform = MotionType.Sharkfin;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;

            GaWaveform = MotionType.Sharkfin;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Hysteresis ALL menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void hysteresisAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the same waveform, amplitudes and cycle times as the Sin ALL preset, plus a
            // phase shift of 1 on Ap and Lr. Is and Ga phase shifts keep their initialized values.
            InitializeParameters();

            IsWaveform = MotionType.Sin;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10;
            IsCycleTime = 4;

            ApWaveform = MotionType.Sin;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = Convert.ToDecimal(2.5);
            ApCycleTime = 4;
            // Only Ap and Lr get a phase shift. This gives them a different phase shift from Is
            // and Ga, which no other preset in this region does.
            ApPhaseShift = 1;

            LrWaveform = MotionType.Sin;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1;
            LrCycleTime = 4;
            LrPhaseShift = 1;

            GaWaveform = MotionType.Sin;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10;
            GaCycleTime = 4;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// IS continuous drift menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void continuousDriftIsApToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The excursion and drift presets set Is and Ap amplitudes but leave Lr and Ga
            // amplitudes at their initialized values.
            InitializeParameters();

            IsWaveform = MotionType.ContinuousDrift;
            IsWaveformName = IsWaveform.ToString();
            // Half the maximum of the dynamic pelvis Is amplitude range; for example, a maximum of
            // 20 gives 10.
            IsAmplitude = DynamicPelvisIsAmplitudeRange.Maximum / 2;
            // The same cycle time, 2100, is given to all four groups in this preset.
            IsCycleTime = 2100;

            ApWaveform = MotionType.ContinuousDrift;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = DynamicPelvisApAmplitudeRange.Maximum / 2;
            ApCycleTime = 2100;

            LrWaveform = MotionType.ContinuousDrift;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 2100;

            GaWaveform = MotionType.ContinuousDrift;
            GaWaveformName = GaWaveform.ToString();
            GaCycleTime = 2100;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// IS transient excursion menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void transientExcursionIsApToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same shape as the continuous drift preset, with TransientExcursion and a cycle time
            // of 1600 for every group.
            InitializeParameters();

            IsWaveform = MotionType.TransientExcursion;
            IsWaveformName = IsWaveform.ToString();
            // Recomputed from the range on each click, so a different range maximum changes the
            // preset amplitude.
            IsAmplitude = DynamicPelvisIsAmplitudeRange.Maximum / 2;
            IsCycleTime = 1600;

            ApWaveform = MotionType.TransientExcursion;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = DynamicPelvisApAmplitudeRange.Maximum / 2;
            ApCycleTime = 1600;

            LrWaveform = MotionType.TransientExcursion;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 1600;

            GaWaveform = MotionType.TransientExcursion;
            GaWaveformName = GaWaveform.ToString();
            GaCycleTime = 1600;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// IS persistent excursion menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void persistentExcursionIsApToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PersistentExcursion on all groups, with Is and Ap amplitudes at half their range
            // maxima and a cycle time of 1200.
            InitializeParameters();

            IsWaveform = MotionType.PersistentExcursion;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = DynamicPelvisIsAmplitudeRange.Maximum / 2;
            IsCycleTime = 1200;

            ApWaveform = MotionType.PersistentExcursion;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = DynamicPelvisApAmplitudeRange.Maximum / 2;
            ApCycleTime = 1200;

            LrWaveform = MotionType.PersistentExcursion;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 1200;

            GaWaveform = MotionType.PersistentExcursion;
            GaWaveformName = GaWaveform.ToString();
            GaCycleTime = 1200;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// IS high frequency excursion menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void highFrequencyExcursionIsApToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // HighFrequencyExcursion on all groups, with a cycle time of 2000 and Is and Ap
            // amplitudes at half their range maxima.
            InitializeParameters();

            IsWaveform = MotionType.HighFrequencyExcursion;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = DynamicPelvisIsAmplitudeRange.Maximum / 2;
            IsCycleTime = 2000;

            ApWaveform = MotionType.HighFrequencyExcursion;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = DynamicPelvisApAmplitudeRange.Maximum / 2;
            ApCycleTime = 2000;

            LrWaveform = MotionType.HighFrequencyExcursion;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 2000;

            GaWaveform = MotionType.HighFrequencyExcursion;
            GaWaveformName = GaWaveform.ToString();
            GaCycleTime = 2000;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// IS irregular movement menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void irregularMovementIsApToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // IrregularMovement uses the same amplitudes and cycle time, 2000, as the high
            // frequency excursion preset; only the waveform differs.
            InitializeParameters();

            IsWaveform = MotionType.IrregularMovement;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = DynamicPelvisIsAmplitudeRange.Maximum / 2;
            IsCycleTime = 2000;

            ApWaveform = MotionType.IrregularMovement;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = DynamicPelvisApAmplitudeRange.Maximum / 2;
            ApCycleTime = 2000;

            LrWaveform = MotionType.IrregularMovement;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 2000;

            GaWaveform = MotionType.IrregularMovement;
            GaWaveformName = GaWaveform.ToString();
            GaCycleTime = 2000;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        #endregion

        #region FILE MENU ITEM EVENTS

        /// <summary>
        /// Import menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one file can be chosen, filtered to csv and txt with an all-files fallback.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Text Files (*.csv; *.txt)|*.csv;*.txt|All Files|*.*";
            ofd.Multiselect = false;
            ofd.Title = "Import Motion";
            ofd.ShowDialog();

            // The dialog result is not read. A cancelled dialog leaves FileName empty, and this
            // check turns that into an early return.
            if (ofd.FileName.Length == 0)
            {
                return;
            }

            ImportForm importForm;

            // Only the file name without its folder is used in status and log messages; the full
            // path goes to ImportFile.
            string fileName = Path.GetFileName(ofd.FileName);

            // An exception raised anywhere in this block, while reading the file, in the form or
            // while applying the motion, is caught below and reported.
            try
            {
                ImportFile importFile = new ImportFile(ofd.FileName);

                // ImportForm is given the phantom model and PLLATAngle. It is pre-filled with the
                // parsed table, a proposed "Custom N" name, and the file's scale factor and sample
                // rate.
                importForm = new ImportForm(DynamicPhantomModel, PLLATAngle);
                importForm.ImportTable = importFile.Data;
                importForm.SelectedName = GetCustomName();
                importForm.ScaleFactor = importFile.ScaleFactor;
                importForm.SampleRate = importFile.SampleRate;

                // A sample rate of 0 from the file is replaced with 30 in the form, and the status
                // bar says the file had none.
                if (importFile.SampleRate == 0)
                {
                    importForm.SampleRate = 30;
                    UpdateStatus(String.Format("No sample rate was found in {0}", fileName));
                }

                // Modal. After it closes, a null SelectedData is treated as nothing to import and
                // nothing is stored.
                importForm.ShowDialog();

                if (importForm.SelectedData != null)
                {
                    // The name may come back empty from the form. It is then replaced with a fresh
                    // "Custom N" so the dictionaries never get an empty key.
                    if (String.IsNullOrEmpty(importForm.SelectedName))
                    {
                        importForm.SelectedName = GetCustomName();
                    }

                    // GetRange over the whole list stores a new List, so later changes to the
                    // form's list do not alter the stored one. An existing name is overwritten in
                    // all three dictionaries.
                    data[importForm.SelectedName] = importForm.SelectedData.GetRange(0, importForm.SelectedData.Count);
                    dataSampleRate[importForm.SelectedName] = importForm.SampleRate;
                    dataAmplitude[importForm.SelectedName] = importForm.Amplitude;
                    // Rebuilds the custom motion menu so it lists the new name before the motion
                    // is applied.
                    UpdateCustomMotionMenu();

                    // Applies the new motion at once. The Pelvis model goes through the IsAp
                    // handler, a phantom without a rotation axis through the Lin handler, and any
                    // other through the All handler.
                    if (dynamicPhantomModel == DynamicPhantomModel.Pelvis)
                    {
                        customIsApMotionMenuItem_Click(importForm.SelectedName);
                    }
                    else if (!dynamicPhantom.RotAxisExists)
                    {
                        customLinMotionMenuItem_Click(importForm.SelectedName);
                    }
                    else
                    {
                        customAllMotionMenuItem_Click(importForm.SelectedName);
                    }
                }
                // Reached only when no exception was thrown before it.
                importForm.Dispose();
            }
            catch (Exception ex)
            {
                // The same message goes to the status bar and, at Error level, to the log.
                UpdateStatus(String.Format("Unable to import the motion data from {0}: {1}", fileName, ex.Message));
                UpdateLog(LogType.Error, String.Format("Unable to import the motion data from {0}: {1}", fileName, ex.Message));
            }
        }

        #endregion

        #region OPTIONS & ADVANCED MENU ITEM EVENTS

        /// <summary>
        /// Options menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OptionFormClosed is wired to refresh the parameters form when the options form
            // closes. The options form is modal, owned by this form, and disposed once ShowDialog
            // returns.
            OptionsForm optionsForm = new OptionsForm(dynamicPhantomModel);
            optionsForm.OptionFormClosed += new EventHandler(optionsForm_OptionFormClosed);
            optionsForm.Owner = this;
            optionsForm.ShowDialog();
            optionsForm.Dispose();
        }

        /// <summary>
        /// Option form closed event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void optionsForm_OptionFormClosed(object sender, EventArgs e)
        {
            // Calls UpdateParametersForm(false), the same call the waveform presets use after they
            // set their values.
            UpdateParametersForm(false);
        }

        /// <summary>
        /// Gets the new custom name.
        /// </summary>
        /// <returns>The new custom motion name.</returns>
        private string GetCustomName()
        {
            // The start value covers an empty dictionary and one with no "Custom N" keys: both
            // return "Custom 1".
            string newDataName = "Custom 1";
            int nameIndex = 1;

            foreach (string name in data.Keys)
            {
                // Only keys that are exactly "Custom", one space and digits count. "Custom 2a" and
                // "custom 2" are ignored.
                Match nameMatch = Regex.Match(name, @"^Custom ([0-9]+)$");

                if (nameMatch.Success)
                {
                    // A digit run too large for an int makes Convert.ToInt32 throw here.
                    int nameValue = Convert.ToInt32(nameMatch.Groups[1].Value);

                    // Keeps the highest number seen plus one, whatever the key order. For keys
                    // "Custom 3" and "Custom 1", nameIndex becomes 4 and stays there, so the
                    // result is "Custom 4"; gaps such as 2 are not reused. A key "Custom 0" leaves
                    // "Custom 1".
                    if (nameValue >= nameIndex)
                    {
                        nameIndex = nameValue + 1;
                        newDataName = String.Format("Custom {0}", nameIndex);
                    }
                }
            }

            return newDataName;
        }

        /// <summary>
        /// Motion parameters menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void motionParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Read before the form is closed and recreated, so a form that was disabled comes back
            // disabled.
            bool parametersFormEnabled = ParametersFormIsEnabled();

            // Clicking a checked item closes the form, so the item works as a toggle.
            if (MotionParametersMenuItemIsChecked()) // Users toggles Motion Parameters off.
            {
                UncheckMotionParametersMenuItem();
                CloseParametersForm();
            }
            else
            {
                // The two parameter menu items are kept exclusive: the advanced form is closed and
                // its item unchecked before the normal form is created.
                if (AdvancedMotionParametersMenuItemIsChecked()) // User has Advanced Motion Params checked and toggles to Motion Params.
                {
                    UncheckAdvancedMotionParametersMenuItem();
                    CloseParametersForm();
                }

                CheckMotionParametersMenuItem();
                // The menu item is checked before the form is created. The checks above read the
                // item's state to find out which form is showing.
                CreateParametersForm();

                if (!parametersFormEnabled)
                {
                    DisableParametersForm();
                }
            }

            // Returns focus to the main form in both the open and the close paths.
            this.Focus();
        }

        /// <summary>
        /// Advanced menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void advancedMotionParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the normal parameters handler, with the roles of the two menu items
            // swapped.
            bool parametersFormEnabled = ParametersFormIsEnabled();

            if (AdvancedMotionParametersMenuItemIsChecked()) // Users toggles Advanced Motion Parameters off.
            {
                UncheckAdvancedMotionParametersMenuItem();
                CloseParametersForm();
            }
            else
            {
                // Switching straight from the normal form closes it first, so at most one of the
                // two items ends up checked.
                if (MotionParametersMenuItemIsChecked()) // User has Motion Params checked and toggles to Advanced Motion Params.
                {
                    UncheckMotionParametersMenuItem();
                    CloseParametersForm();
                }

                CheckAdvancedMotionParametersMenuItem();
                CreateParametersForm();

                if (!parametersFormEnabled)
                {
                    DisableParametersForm();
                }
            }

            this.Focus();
        }

        /// <summary>
        /// Checks the motion parameters menu item.
        /// </summary>
        public void CheckMotionParametersMenuItem()
        {
            // Setting CheckState to Checked also makes Checked true, which
            // MotionParametersMenuItemIsChecked reads.
            this.motionParametersToolStripMenuItem.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Unchecks the motion parameters menu item.
        /// </summary>
        public void UncheckMotionParametersMenuItem()
        {
            this.motionParametersToolStripMenuItem.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Gets if the motion parameters menu item is checked.
        /// </summary>
        /// <returns>True if the motion parameters menu item is checked; otherwise, False.</returns>
        public bool MotionParametersMenuItemIsChecked()
        {
            return this.motionParametersToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Checks the Advanced Motion Parameters menu item.
        /// </summary>
        public void CheckAdvancedMotionParametersMenuItem()
        {
            // Same as CheckMotionParametersMenuItem for the advanced item.
            // AdvancedMotionParametersMenuItemIsChecked reads its Checked state.
            this.advancedMotionParametersToolStripMenuItem.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Unchecks the Advanced Motion Parameters menu item.
        /// </summary>
        public void UncheckAdvancedMotionParametersMenuItem()
        {
            this.advancedMotionParametersToolStripMenuItem.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Gets if the advanced menu item is checked.
        /// </summary>
        /// <returns>True if the Advanced Motion Parameters menu item is checked; otherwise, False.</returns>
        public bool AdvancedMotionParametersMenuItemIsChecked()
        {
            return this.advancedMotionParametersToolStripMenuItem.Checked;
        }

        #endregion

        #region HELP MENU ITEM EVENTS

        /// <summary>
        /// About menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal; the form is disposed as soon as it is closed.
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
            aboutForm.Dispose();
        }

        /// <summary>
        /// User manual menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the browser cannot be started, the failure is reported only in the status bar,
            // and the exception itself is discarded.
            try
            {
                Process.Start("https://www.phantomvendor.example/motion-control-user-guide/");
            }
            catch
            {
                UpdateStatus("Unable to open the user manual");
            }
        }

        /// <summary>
        /// Check for updates menu item click event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Failures are handled like the user manual: a status message and no log entry.
            try
            {
                Process.Start("http://www.phantomvendor.example/software/motion-control/");
            }
            catch
            {
                UpdateStatus("Unable to check for updates");
            }
        }

        #endregion

        #region ZEDGRAPH EVENTS

        /// <summary>
        /// ZedGraph control mouse down event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">MouseEventArgs e.</param>
        /// <returns>Event handled.</returns>
        private bool zedGraphControl_MouseDownEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {
            ZedGraph.GraphPane pane = zedGraphControl.GraphPane;

            // ignore while playing or paused
            if (isPlaying == true || isPaused == true)
            {
                return false;
            }

            // Only left clicks change the selection. ReverseTransform turns the pixel position
            // into graph coordinates, and only the y value is used.
            if (e.Button == MouseButtons.Left && e.Clicks > 0)
            {
                double xVal, yVal;
                pane.ReverseTransform(new PointF(e.X, e.Y), out xVal, out yVal);

                // A click moves None to StartSet, fixing the start that mouse move had been
                // tracking, and a second click moves StartSet to EndSet. In EndSet, a click near a
                // boundary grabs that boundary, and a click elsewhere clears the selection.
                switch (selectionState)
                {
                    case SelectionState.None:
                        selectionState = SelectionState.StartSet;
                        break;
                    case SelectionState.StartSet:
                        selectionState = SelectionState.EndSet;
                        break;
                    case SelectionState.EndSet:
                        // A boundary is hit when the click is within 0.2 of it on the y axis.
                        // Start is tested first, so with start 5.0 and end 5.1 a click at 5.05
                        // moves the start.
                        if (yVal > selectionStart - 0.2 && yVal < selectionStart + 0.2)
                        {
                            selectionState = SelectionState.StartMove;
                        }
                        else if (yVal > selectionEnd - 0.2 && yVal < selectionEnd + 0.2)
                        {
                            selectionState = SelectionState.EndMove;
                        }
                        else
                        {
                            // Back to None, where mouse move again drags the start with the
                            // cursor.
                            selectionState = SelectionState.None;
                        }
                        break;
                }

                // Cleared on every press so the mouse-up handler can tell a drag from a plain
                // click.
                selectionMouseMove = false;
            }

            // Every path returns false, which lets ZedGraph go on with its own mouse handling.
            return false;
        }

        /// <summary>
        /// ZedGraph control mouse up event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">MouseEventArgs e.</param>
        /// <returns>Event handled.</returns>
        private bool zedGraphControl_MouseUpEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {
            // ignore while playing or paused
            if (isPlaying == true || isPaused == true)
            {
                return false;
            }

            if (e.Button == MouseButtons.Left && e.Clicks > 0)
            {
                // In StartSet, a release after movement fixes the end, so a drag selects a range.
                // A release without movement leaves StartSet, so the next click sets the end.
                // Releasing a grabbed boundary returns to EndSet.
                switch (selectionState)
                {
                    case SelectionState.StartSet:
                        if (selectionMouseMove == true)
                        {
                            selectionState = SelectionState.EndSet;
                        }
                        break;
                    case SelectionState.StartMove:
                    case SelectionState.EndMove:
                        selectionState = SelectionState.EndSet;
                        break;
                }

                // Clears the coordinate readout that mouse move wrote to the status bar.
                UpdateStatus(String.Empty);
                // Reset so the flag only reflects movement between a press and its release.
                selectionMouseMove = false;
            }

            return false;
        }

        /// <summary>
        /// ZedGraph control mouse move event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">MouseEventArgs e.</param>
        /// <returns>Event handled.</returns>
        private bool zedGraphControl_MouseMoveEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {
            ZedGraph.GraphPane pane = zedGraphControl.GraphPane;

            // ignore while playing or paused
            if (isPlaying == true || isPaused == true)
            {
                return false;
            }

            double xVal, yVal;
            pane.ReverseTransform(new PointF(e.X, e.Y), out xVal, out yVal);

            // In None the start follows the cursor, in StartMove the start is dragged, and in
            // StartSet and EndMove the end follows. EndSet changes neither value.
            switch (selectionState)
            {
                case SelectionState.None:
                    selectionStart = yVal;
                    // Shown with two decimals. Only the start is shown, since no end has been set
                    // yet in this state.
                    UpdateStatus(String.Format("Selection start: {0} mm", yVal.ToString("0.00")));
                    break;
                case SelectionState.StartMove:
                    selectionStart = yVal;
                    UpdateStatus(String.Format("Selection start: {0} mm, Selection end: {1} mm", selectionStart.ToString("0.00"), selectionEnd.ToString("0.00")));
                    break;
                case SelectionState.StartSet:
                case SelectionState.EndMove:
                    selectionEnd = yVal;
                    UpdateStatus(String.Format("Selection start: {0} mm, Selection end: {1} mm", selectionStart.ToString("0.00"), selectionEnd.ToString("0.00")));
                    break;
            }

            // Set on every move, even with no button held. Mouse down clears it, so mouse up in
            // StartSet can see whether a drag happened.
            selectionMouseMove = true;

            // Every graph and the selection are redrawn on each move outside play and pause,
            // including in EndSet, where no value changed.
            UpdateGraphIsPoints(0);
            UpdateGraphApPoints(0);
            UpdateGraphLrPoints(0);
            UpdateGraphRotPoints(0);
            UpdateGraphGaPoints(0);
            UpdateGraphEcgPoints(0);
            UpdateGraphSelection(0);

            return false;
        }

        #endregion
        #endregion
    }
}
