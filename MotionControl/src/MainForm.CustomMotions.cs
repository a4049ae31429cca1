/*
 * Handles the user-defined waveforms kept in the data, amplitude and sample-rate dictionaries for
 * the main form. It builds the custom-motion menu from the keys of data, and the per-motion
 * submenu click applies the chosen waveform to a set of axes by setting waveform, name, amplitude
 * and cycle time, then redraws through UpdateParametersForm and UpdateDynamicPhantom. It also
 * keeps a five-entry recent-files list in the current user's registry and mirrors it in the Recent
 * menu. Other members toggle playback and motion-editing controls, switch between phantom models
 * with a fixed reinitialisation sequence, and write point tables to a local file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MotionControl.Classes;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Log;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl
{
    public partial class MainForm : Form
    {
        #region Properties

        public bool HideOtherSignals { get; set; }
        public bool IsBreathingCombinedWithCardiac { get; set; }
        public decimal IsAmplitudeForBreathing { get; set; }
        public decimal IsCardiacCycleTime { get; set; }
        /// <summary>
        /// Read by the IS and IS/AP/LR custom handlers when the model is OO8PL, where it is passed
        /// through ToRadians before the trig scaling.
        /// </summary>
        public decimal PLAPAngle { get; internal set; }
        public decimal PLLATAngle { get; internal set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes the points only when the SaveValuesToFile setting parses as true; bool.Parse
        /// throws on any text other than true or false, in any letter case. The file goes in a
        /// SYLEMEX folder under the local application data folder, which is created if absent, and
        /// any existing file of that name is overwritten.
        /// </summary>
        private void OutputTableValues(string filename, MotionPointList motionPoints)
        {
            if (bool.Parse(AppSettings.SaveValuesToFile))
            {
                var folderName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYLEMEX");
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }

                var file = Path.Combine(folderName, filename);
                var lines = new List<string>();

                // Each point is written as X,Y with nine decimals, with a dot as the decimal
                // separator whatever the culture, so the comma only separates the fields.
                motionPoints.ForEach(point => { lines.Add($"{point.X.ToString("F9", CultureInfo.InvariantCulture)},{point.Y.ToString("F9", CultureInfo.InvariantCulture)}"); });

                File.WriteAllLines(file, lines.ToArray());
            }
        }

        /// <summary>
        /// Builds a slash-separated key from the waveform label, amplitude, phase shift and start
        /// position. A custom waveform with a non-empty name uses that name, and any other case
        /// uses the enum name. For example, Sin with amplitude 10, phase shift 0.5 and start 0
        /// gives "Sin/10/0.5/0".
        /// </summary>
        private string CreateMotionKey(MotionBase motion, MotionType waveform, string waveformName)
        {
            string motionKey;

            if (waveform == MotionType.Custom && !string.IsNullOrEmpty(waveformName))
            {
                motionKey = $"{waveformName}/{motion.Amplitude}/{motion.PhaseShift}/{motion.StartPosition}";
            }
            else
            {
                motionKey = $"{waveform}/{motion.Amplitude}/{motion.PhaseShift}/{motion.StartPosition}";
            }

            return motionKey;
        }

        /// <summary>
        /// Puts the current filePath first in the recent list and follows it with earlier entries
        /// read from registry values "1" to "5". Empty entries and entries equal to filePath are
        /// skipped, and the list stops at five. For example, stored A, B, C with filePath B gives
        /// B, A, C, empty, empty. It then writes all five values back and rebuilds the Recent menu
        /// from them.
        /// </summary>
        private void UpdateRecentMotions()
        {
            var baseKey = Registry.CurrentUser.OpenSubKey("Software", true);

            // Registry failures are caught and logged rather than thrown, so the menu may be left
            // unchanged when the registry cannot be opened or written.
            try
            {
                var companyKey = baseKey.CreateSubKey(Application.CompanyName);
                var productKey = companyKey.CreateSubKey(Application.ProductName);
                var rootKey = productKey.CreateSubKey("RecentMotions");

                var recentMotions = new string[]
                {
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                };

                // n is the next free slot in recentMotions and m walks the stored values, so
                // skipped entries leave no gaps.
                int m, n = 0;

                if (filePath != null)
                {
                    recentMotions[n++] = filePath;
                }

                for (m = 0; (m < 5) && (n < 5); m++)
                {
                    var previousFilePath = (string) rootKey.GetValue((m + 1).ToString(), string.Empty);

                    if (previousFilePath != string.Empty && previousFilePath != filePath)
                    {
                        recentMotions[n++] = previousFilePath;
                    }
                }

                // All five slots are written, including empty ones, so stale values from a longer
                // earlier list are cleared.
                for (m = 0; m < 5; m++)
                {
                    rootKey.SetValue((m + 1).ToString(), recentMotions[m]);
                }
                rootKey.Close();
                productKey.Close();
                companyKey.Close();

                // Update the recently viewed menu items
                recentToolStripMenuItem.HideDropDown();
                recentToolStripMenuItem.DropDownItems.Clear();

                // Empty slots make no menu item. Each item shows the file name, keeps the full
                // path in its tooltip and shares one click handler.
                for (n = 0; n < 5; n++)
                {
                    if (recentMotions[n] != string.Empty)
                    {
                        var recentFilePath = recentMotions[n];
                        var recentFileName = Path.GetFileName(recentFilePath);

                        var recentMotionMenuItem = new ToolStripMenuItem
                        {
                            Text = recentFileName,
                            ToolTipText = recentFilePath
                        };

                        recentMotionMenuItem.Click += new EventHandler(recentToolStripMenuItem_Click);

                        this.recentToolStripMenuItem.DropDownItems.Add(recentMotionMenuItem);
                    }
                }

                // The menu is only ever enabled here, never disabled, so an empty list leaves its
                // enabled state as it was.
                if (recentToolStripMenuItem.DropDownItems.Count > 0)
                {
                    recentToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception e)
            {
                UpdateLog(LogType.Error, $"Unable to access the registry: {e.Message}");
            }
            finally
            {
                baseKey?.Close();
            }
        }

        /// <summary>
        /// Rebuilds the custom submenu with one entry per key in data, in dictionary order. The
        /// entry texts must match the case labels in customMotionMenuItem_DropDownItemClicked,
        /// which dispatches on the clicked text.
        /// </summary>
        private void UpdateCustomMotionMenu()
        {
            customToolStripMenuItem.HideDropDown();
            customToolStripMenuItem.DropDownItems.Clear();

            foreach (var key in data.Keys)
            {
                var customMotionMenuItem = new ToolStripMenuItem();
                customMotionMenuItem.Text = key;

                // The Pelvis model offers only the combined IS/AP application, while other models
                // offer IS, AP/LR and IS/AP/LR.
                if (dynamicPhantomModel == DynamicPhantomModel.Pelvis)
                {
                    customMotionMenuItem.DropDownItems.Add(new ToolStripMenuItem("IS/AP"));
                }
                else
                {
                    customMotionMenuItem.DropDownItems.Add(new ToolStripMenuItem("IS"));
                    customMotionMenuItem.DropDownItems.Add(new ToolStripMenuItem("AP/LR"));
                    customMotionMenuItem.DropDownItems.Add(new ToolStripMenuItem("IS/AP/LR"));
                }

                customMotionMenuItem.DropDownItems.Add(new ToolStripSeparator());
                customMotionMenuItem.DropDownItems.Add(new ToolStripMenuItem("Remove"));
                customMotionMenuItem.DropDownItemClicked +=
                    new ToolStripItemClickedEventHandler(customMotionMenuItem_DropDownItemClicked);

                customToolStripMenuItem.DropDownItems.Add(customMotionMenuItem);
            }

            // The parent menu is enabled exactly when at least one custom waveform exists.
            if (customToolStripMenuItem.DropDownItems.Count > 0)
            {
                customToolStripMenuItem.Enabled = true;
            }
            else
            {
                customToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// sender is the per-waveform menu item, so its Text is the key into data, dataAmplitude
        /// and dataSampleRate. Clicked items whose text matches no case do nothing.
        /// </summary>
        private void customMotionMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var parentMenuItem = (ToolStripMenuItem) sender;

            switch (e.ClickedItem.Text)
            {
                case "IS":
                    customLinMotionMenuItem_Click(parentMenuItem.Text);
                    break;
                case "IS/AP":
                    customIsApMotionMenuItem_Click(parentMenuItem.Text);
                    break;
                case "AP/LR":
                    customRotMotionMenuItem_Click(parentMenuItem.Text);
                    break;
                case "IS/AP/LR":
                    customAllMotionMenuItem_Click(parentMenuItem.Text);
                    break;
                case "Remove":
                {
                    // The entry is removed before the menu is rebuilt so it does not reappear.
                    data.Remove(parentMenuItem.Text);
                    UpdateCustomMotionMenu();

                    // Only axes currently using the removed waveform are reset: to CosN for Pelvis
                    // and Sin otherwise, with the name set to the enum name. The form and phantom
                    // are refreshed only when at least one axis was affected.
                    if (IsWaveformName == parentMenuItem.Text ||
                        ApWaveformName == parentMenuItem.Text ||
                        LrWaveformName == parentMenuItem.Text ||
                        GaWaveformName == parentMenuItem.Text)
                    {
                        if (IsWaveformName == parentMenuItem.Text)
                        {
                            IsWaveform = dynamicPhantomModel == DynamicPhantomModel.Pelvis ? MotionType.CosN : MotionType.Sin;
                            IsWaveformName = IsWaveform.ToString();
                        }

                        if (ApWaveformName == parentMenuItem.Text)
                        {
                            ApWaveform = dynamicPhantomModel == DynamicPhantomModel.Pelvis ? MotionType.CosN : MotionType.Sin;
                            ApWaveformName = ApWaveform.ToString();
                        }

                        if (LrWaveformName == parentMenuItem.Text)
                        {
                            LrWaveform = dynamicPhantomModel == DynamicPhantomModel.Pelvis ? MotionType.CosN : MotionType.Sin;
                            LrWaveformName = LrWaveform.ToString();
                        }

                        if (GaWaveformName == parentMenuItem.Text)
                        {
                            GaWaveform = dynamicPhantomModel == DynamicPhantomModel.Pelvis ? MotionType.CosN : MotionType.Sin;
                            GaWaveformName = GaWaveform.ToString();
                        }

                        UpdateParametersForm(false);
                        UpdateDynamicPhantom();
                    }
                }
                    break;
            }
        }

        /// <summary>
        /// The cycle time is the stored sample value times the point count. For example, 0.05 × 80
        /// points gives 4. All four axes get this waveform and cycle, and a zero stored amplitude
        /// falls back to 10 for IS and Ga and 2.5 for AP and LR.
        /// </summary>
        private void customLinMotionMenuItem_Click(string waveformName)
        {
            var amp = (decimal) dataAmplitude[waveformName];
            var cycle = (decimal) dataSampleRate[waveformName] * (decimal) data[waveformName].Count;

            // Runs before the amplitudes are computed, so the normalisation below reads Rod4DCT
            // and the angles as they stand after reinitialisation.
            InitializeParameters();

            IsWaveform = MotionType.Custom;
            IsWaveformName = waveformName;

            var isAmp = amp == decimal.Zero ? 10m : IsAmplitudeRange.Normalize(amp);
            var apAmp = amp == decimal.Zero ? 2.5m : ApAmplitudeRange.Normalize(amp, Rod4DCT);
            var lrAmp = amp == decimal.Zero ? 2.5m : LrAmplitudeRange.Normalize(amp, Rod4DCT);
            var anglesApplied = false;

            // For OO8PL the normalised amplitudes are scaled by the trig of the angle properties
            // through a double round trip. For example, PLLATAngle 30 turns isAmp 10 into about
            // 8.66 and lrAmp 2.5 into 1.25.
            if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
            {
                anglesApplied = true;
                isAmp = (decimal) ((double) isAmp * Math.Cos(PLLATAngle.ToRadians()));
                apAmp = (decimal) ((double) apAmp * Math.Tan(PLAPAngle.ToRadians()));
                lrAmp = (decimal) ((double) lrAmp * Math.Sin(PLLATAngle.ToRadians()));
            }

            IsAmplitude = isAmp;
            IsCycleTime = cycle;
            ApWaveform = MotionType.Custom;
            ApWaveformName = waveformName;

            // AP and LR amplitudes are assigned only when the angles were applied, and otherwise
            // stay as they are after InitializeParameters.
            if (anglesApplied)
            {
                ApAmplitude = apAmp;
            }

            ApCycleTime = cycle;
            LrWaveform = MotionType.Custom;
            LrWaveformName = waveformName;

            if (anglesApplied)
            {
                LrAmplitude = lrAmp;
            }

            LrCycleTime = cycle;
            GaWaveform = MotionType.Custom;
            GaWaveformName = waveformName;
            GaAmplitude = amp == decimal.Zero ? 10m : GaAmplitudeRange.Normalize(amp);
            GaCycleTime = cycle;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Used for the Pelvis model's IS/AP entry. A zero stored amplitude gives an IS amplitude
        /// of 2.5, and otherwise the amplitude is normalised between 0 and RotTargetDistance.
        /// </summary>
        private void customIsApMotionMenuItem_Click(string waveformName)
        {
            var amp = (decimal) dataAmplitude[waveformName];
            var cycle = (decimal) dataSampleRate[waveformName] * (decimal) data[waveformName].Count;

            InitializeParameters();

            IsWaveform = MotionType.Custom;
            IsWaveformName = waveformName;
            IsAmplitude = amp == 0 ? 2.5m : DynamicPelvisIsAmplitudeRange.Normalize(amp, 0, RotTargetDistance);
            IsCycleTime = cycle;
            ApWaveform = MotionType.Custom;
            ApWaveformName = waveformName;
            // Derived from IsAmplitude rather than the raw amplitude, so it must follow the
            // IsAmplitude assignment. LR and Ga get the waveform and cycle time but keep the
            // amplitudes left by InitializeParameters.
            ApAmplitude = DynamicPelvisApAmplitudeRange.Normalize(IsAmplitude, IsAmplitude, RotTargetDistance);
            ApCycleTime = cycle;
            LrWaveform = MotionType.Custom;
            LrWaveformName = waveformName;
            LrCycleTime = cycle;
            GaWaveform = MotionType.Custom;
            GaWaveformName = waveformName;
            GaCycleTime = cycle;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Applies the waveform to all axes but sets no IS amplitude. AP and Ga are normalised from
        /// the stored amplitude, with 2.5 and 10 as the zero fallbacks, and LR is fixed at 1.
        /// </summary>
        private void customRotMotionMenuItem_Click(string waveformName)
        {
            var amp = (decimal) dataAmplitude[waveformName];
            var cycle = (decimal) dataSampleRate[waveformName] * (decimal) data[waveformName].Count;

            InitializeParameters();

            IsWaveform = MotionType.Custom;
            IsWaveformName = waveformName;
            IsCycleTime = cycle;
            ApWaveform = MotionType.Custom;
            ApWaveformName = waveformName;
            ApAmplitude = amp == decimal.Zero ? 2.5m : ApAmplitudeRange.Normalize(amp, Rod4DCT);
            ApCycleTime = cycle;
            LrWaveform = MotionType.Custom;
            LrWaveformName = waveformName;
            LrAmplitude = 1;
            LrCycleTime = cycle;
            GaWaveform = MotionType.Custom;
            GaWaveformName = waveformName;
            GaAmplitude = amp == decimal.Zero ? 10m : GaAmplitudeRange.Normalize(amp);
            GaCycleTime = cycle;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Same amplitude rules as the IS handler, but here the amplitudes are computed before
        /// InitializeParameters runs, and AP and LR amplitudes are always assigned whether or not
        /// the OO8PL scaling applied.
        /// </summary>
        private void customAllMotionMenuItem_Click(string waveformName)
        {
            var amp = (decimal) dataAmplitude[waveformName];
            var cycle = (decimal) dataSampleRate[waveformName] * (decimal) data[waveformName].Count;
            var isAmp = amp == decimal.Zero ? 10m : IsAmplitudeRange.Normalize(amp);
            var apAmp = amp == decimal.Zero ? 2.5m : ApAmplitudeRange.Normalize(amp, Rod4DCT);
            var lrAmp = amp == decimal.Zero ? 2.5m : LrAmplitudeRange.Normalize(amp, Rod4DCT);

            if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
            {
                isAmp = (decimal) ((double) isAmp * Math.Cos(PLLATAngle.ToRadians()));
                apAmp = (decimal) ((double) apAmp * Math.Tan(PLAPAngle.ToRadians()));
                lrAmp = (decimal) ((double) lrAmp * Math.Sin(PLLATAngle.ToRadians()));
            }

            InitializeParameters();

            IsWaveform = MotionType.Custom;
            IsWaveformName = waveformName;
            IsAmplitude = isAmp;
            IsCycleTime = cycle;
            ApWaveform = MotionType.Custom;
            ApWaveformName = waveformName;
            ApAmplitude = apAmp;
            ApCycleTime = cycle;
            LrWaveform = MotionType.Custom;
            LrWaveformName = waveformName;
            LrAmplitude = lrAmp;
            LrCycleTime = cycle;
            GaWaveform = MotionType.Custom;
            GaWaveformName = waveformName;
            GaAmplitude = amp == decimal.Zero ? 10m : GaAmplitudeRange.Normalize(amp);
            GaCycleTime = cycle;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();
        }

        /// <summary>
        /// Playback and zoom buttons are switched as one group, and EnableButtons is the mirror.
        /// </summary>
        private void DisableButtons()
        {
            playButton.Enabled = false;
            stopButton.Enabled = false;
            loopButton.Enabled = false;
            zoomButton.Enabled = false;
            unzoomButton.Enabled = false;
        }

        private void EnableButtons()
        {
            playButton.Enabled = true;
            stopButton.Enabled = true;
            loopButton.Enabled = true;
            zoomButton.Enabled = true;
            unzoomButton.Enabled = true;
        }

        /// <summary>
        /// Locks every menu that could change the loaded motion and disables the parameters form.
        /// The custom menu is touched only when it has entries, so an empty custom menu stays
        /// disabled after EnableMotionChanges too.
        /// </summary>
        private void DisableMotionChanges()
        {
            newToolStripMenuItem.Enabled = false;
            openToolStripMenuItem.Enabled = false;
            recentToolStripMenuItem.Enabled = false;
            sinToolStripMenuItem.Enabled = false;
            cos4ToolStripMenuItem.Enabled = false;
            cos6ToolStripMenuItem.Enabled = false;
            sawtoothToolStripMenuItem.Enabled = false;
            sharkfinToolStripMenuItem.Enabled = false;
            hysteresisToolStripMenuItem.Enabled = false;
            continuousDriftToolStripMenuItem.Enabled = false;
            transientExcursionToolStripMenuItem.Enabled = false;
            persistentExcursionToolStripMenuItem.Enabled = false;
            highFrequencyExcursionToolStripMenuItem.Enabled = false;
            irregularMovementIsApToolStripMenuItem.Enabled = false;

            if (customToolStripMenuItem.HasDropDownItems)
            {
                customToolStripMenuItem.Enabled = false;
            }

            importToolStripMenuItem.Enabled = false;
            DisableParametersForm();
        }

        private void EnableMotionChanges()
        {
            newToolStripMenuItem.Enabled = true;
            openToolStripMenuItem.Enabled = true;
            recentToolStripMenuItem.Enabled = true;
            sinToolStripMenuItem.Enabled = true;
            cos4ToolStripMenuItem.Enabled = true;
            cos6ToolStripMenuItem.Enabled = true;
            sawtoothToolStripMenuItem.Enabled = true;
            sharkfinToolStripMenuItem.Enabled = true;
            hysteresisToolStripMenuItem.Enabled = true;
            continuousDriftToolStripMenuItem.Enabled = true;
            transientExcursionToolStripMenuItem.Enabled = true;
            persistentExcursionToolStripMenuItem.Enabled = true;
            highFrequencyExcursionToolStripMenuItem.Enabled = true;
            irregularMovementIsApToolStripMenuItem.Enabled = true;

            if (customToolStripMenuItem.HasDropDownItems)
            {
                customToolStripMenuItem.Enabled = true;
            }

            // Import is re-enabled for every model except Cardiac.
            importToolStripMenuItem.Enabled = DynamicPhantomModel != DynamicPhantomModel.Cardiac;
            EnableParametersForm();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Empties the shared cache so later lookups start from nothing.
        /// </summary>
        public void DiscardCache()
        {
            cache.Clear();
        }

        /// <summary>
        /// All five parameter view controls follow the one check box.
        /// </summary>
        private void ShowHideParameters_CheckedChanged(object sender, EventArgs e)
        {
            ecgParametersViewControl.Visible = ShowHideParameters.Checked;
            lrParametersViewControl.Visible = ShowHideParameters.Checked;
            apParametersViewControl.Visible = ShowHideParameters.Checked;
            isParametersViewControl.Visible = ShowHideParameters.Checked;
            gaParametersViewControl.Visible = ShowHideParameters.Checked;
        }

        private void timeDelayOnDetails_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed once closed, and it receives the stored on-delay
            // values.
            using (var td = new TimeDetails(_timeDelayOnValues))
            {
                td.ShowDialog();
            }
        }

        private void timeDelayOffDetails_Click(object sender, EventArgs e)
        {
            using (var td = new TimeDetails(_timeDelayOffValues))
            {
                td.ShowDialog();
            }
        }

        /// <summary>
        /// Acts only when Pizeo is not already the checked model. It switches the model, then
        /// reinitialises settings, parameters, data, menus and graph in that order. If the
        /// parameters form is open under either menu option, it is closed and recreated with the
        /// same option checked so that it reflects the new model.
        /// </summary>
        private void dynamicPizeoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dynamicPizeoToolStripMenuItem.Checked == false)
            {
                DynamicPhantomModel = DynamicPhantomModel.Pizeo;
                InitializeSettings();
                InitializeParameters();
                InitializeData();
                InitializeMenus();
                InitializeGraph();
                if (MotionParametersMenuItemIsChecked())
                {
                    CloseParametersForm();
                    CheckMotionParametersMenuItem();
                    CreateParametersForm();
                }
                else if (AdvancedMotionParametersMenuItemIsChecked())
                {
                    CloseParametersForm();
                    CheckAdvancedMotionParametersMenuItem();
                    CreateParametersForm();
                }
            }
        }

        /// <summary>
        /// Same sequence as the Pizeo handler, but it selects the OO8PL model.
        /// </summary>
        private void galteTiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (galteTiaToolStripMenuItem.Checked == false)
            {
                DynamicPhantomModel = DynamicPhantomModel.OO8PL;
                InitializeSettings();
                InitializeParameters();
                InitializeData();
                InitializeMenus();
                InitializeGraph();
                if (MotionParametersMenuItemIsChecked())
                {
                    CloseParametersForm();
                    CheckMotionParametersMenuItem();
                    CreateParametersForm();
                }
                else if (AdvancedMotionParametersMenuItemIsChecked())
                {
                    CloseParametersForm();
                    CheckAdvancedMotionParametersMenuItem();
                    CreateParametersForm();
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer component container when called from Dispose rather than a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
