/*
 * Edits the motion parameters of the cardiac dynamic phantom on five tabs: ECG rate and data
 * source, inferior/superior motion with optional breathing, anterior/posterior, lateral, and a
 * surrogate waveform. A control's change handler recomputes the values that depend on it, writes
 * the result into the matching MainForm property and enables the set button. Only the set button
 * sends the stored values to the phantom, through MainForm.UpdateDynamicPhantom. Cardiac timing
 * comes from the BPM and cycle time controls, or from the loaded file's duration when
 * CardiacDataCache.IsCustom is set. UpdateCombinedCycleTime writes the breathing cycle choices
 * into the floor and ceiling radio button texts and GetCycleTime reads them back, so the two must
 * run in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MotionControl.Classes;
using MotionControl.Classes.Cache;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;
using MotionControl.Classes.Controls;
using MotionControl.Classes.DynamicPhantom;

namespace MotionControl
{
    /// <summary>
    /// Every field is a control, so all edited values live in MainForm or in the static
    /// CardiacDataCache, and UpdateParameters can rebuild the controls from them.
    /// </summary>
    public class DynamicCardiacParametersForm : ParametersFormBase
    {
        private IContainer components;
        private TabPage apTabPage;
        private TabControl parametersTabControl;
        private Button setButton;
        private TabPage lrTabPage;
        private AmplitudeControl apAmplitudeControl;
        private AmplitudeControl lrAmplitudeControl;
        private TabPage bpmTabPage;
        private BPMControl bpmCtrl;
        private CycleTimeControl cardiacCycleTimeControl;
        private TabPage IsTabPage;
        private AmplitudeControl isAmplitudeControl;
        private GroupBox gbView;
        private RadioButton rbCenter;
        private RadioButton rbApex;
        private RadioButton rbAorta;
        private GroupBox gbIncludeBreathing;
        private Label lblBCTSec;
        private GroupBox gbCombinedCycleTime;
        /// <summary>
        /// The two buttons offer two whole-count choices for the breathing cycle. Their Text holds
        /// seconds, a space and "sec", and GetCycleTime parses that number back, so the text format
        /// carries data.
        /// </summary>
        private RadioButton rbCombinedCycleTimeCeiling;
        private RadioButton rbCombinedCycleTimeFloor;
        private Label lblBCT;
        /// <summary>
        /// Desired breathing cycle time, 1 to 45 seconds in steps of 0.001 as set up in
        /// InitializeComponent. The actual time is one of the two choices that
        /// UpdateCombinedCycleTime derives from it.
        /// </summary>
        private NumericUpDown nudBreathingCycleTime;
        private Label lblSignal;
        private CheckBox cbBreathing;
        /// <summary>
        /// Bound to the same five MotionTypeItem entries as the surrogate waveform control.
        /// SelectedValue is cast to MotionType wherever it is read.
        /// </summary>
        private ComboBox cmbSignal;
        /// <summary>
        /// Breathing amplitude for I/S motion when breathing is included, held apart from
        /// isAmplitudeControl, which holds the cardiac I/S amplitude.
        /// </summary>
        private AmplitudeControl isAmplitudeControlCombined;
        private Button btnLoadCustom;
        private Label lblCardiacFileLoaded;
        private Label lblCustomCardiacFile;
        private RadioButton btnUseDefaultCardiacFile;
        private GroupBox groupBox2;
        private RadioButton btnUseCustomCardiacFile;
        private GroupBox groupBox1;
        private Label lblCustomCardiacDurationLabel;
        private Label lblCustomCardiacDuration;
        private TabPage surTabPage;
        private CycleTimeControl gaCycleTimeControl;
        private AmplitudeControl gaAmplitudeControl;
        private WaveformControl gaWaveformControl;
        /// <summary>
        /// When checked, the surrogate waveform, amplitude and cycle time follow the breathing
        /// settings, and their own controls are disabled. It starts disabled in the designer and is
        /// enabled only by cbBreathing_CheckedChanged, so it can be checked only while breathing is
        /// included.
        /// </summary>
        private CheckBox cbSyncToBreathing;
        private PhaseShiftControl gaPhaseShiftControl;
        private GroupBox groupBox3;
        private GroupBox groupBox4;

        public DynamicCardiacParametersForm() : this(DynamicPhantomModel.Cardiac)
        {
        }

        public DynamicCardiacParametersForm(Form owner) : this(DynamicPhantomModel.Cardiac, owner)
        {
        }

        public DynamicCardiacParametersForm(DynamicPhantomModel dynamicPhantomModel, Form owner = null)
        {
            if (owner != null)
            {
                this.Owner = owner;
            }

            InitializeComponent();

            this.cardiacCycleTimeControl.Minimum = BpmCycleTimeRange.Minimum;
            this.cardiacCycleTimeControl.Maximum = BpmCycleTimeRange.Maximum;
            this.cardiacCycleTimeControl.ValueChanged += new EventHandler(this.cardiacCycleTimeControl_ValueChanged);

            this.apAmplitudeControl.Minimum = CardiacApAmplitudeRange.Minimum;
            this.apAmplitudeControl.Maximum = CardiacApAmplitudeRange.Maximum;
            this.apAmplitudeControl.ValueChanged += new EventHandler(this.apAmplitudeControl_ValueChanged);

            this.lrAmplitudeControl.Minimum = CardiacLATAmplitudeRange.Minimum;
            this.lrAmplitudeControl.Maximum = CardiacLATAmplitudeRange.Maximum;
            this.lrAmplitudeControl.ValueChanged += new EventHandler(this.lrAmplitudeControl_ValueChanged);

            this.isAmplitudeControl.Minimum = CardiacIsAmplitudeRange.Minimum;
            this.isAmplitudeControl.Maximum = CardiacIsAmplitudeRange.Maximum;
            this.isAmplitudeControl.ValueChanged += new EventHandler(this.isAmplitudeControl_ValueChanged);

            this.bpmCtrl.ValueChanged += new EventHandler(this.bpmCtrl_ValueChanged);
            this.bpmCtrl.Minimum = CardiacDataCache.BPMMinimum;
            this.bpmCtrl.Maximum = CardiacDataCache.BPMMaximum;

            this.LocationChanged += new EventHandler(this.ParametersForm_LocationChanged);
            this.FormClosed += new FormClosedEventHandler(this.ParametersForm_FormClosed);

            // Everything tied to breathing starts disabled to match cbBreathing, which starts
            // unchecked. cbBreathing_CheckedChanged later toggles the same set of controls.
            this.DisableSetButton();
            gbCombinedCycleTime.Enabled = false;
            cmbSignal.Enabled = false;
            isAmplitudeControlCombined.Enabled = false;
            nudBreathingCycleTime.Enabled = false;
            rbCombinedCycleTimeFloor.Enabled = false;
            rbCombinedCycleTimeCeiling.Enabled = false;
            lblSignal.Enabled = false;
            lblBCT.Enabled = false;
            lblBCTSec.Enabled = false;

            // One list feeds both the breathing signal combo and the surrogate waveform control,
            // so both offer the same five waveforms. Custom is not among them.
            var dataSource = new List<MotionTypeItem>()
            {
                new MotionTypeItem("Sin", MotionType.Sin),
                new MotionTypeItem("Cos4", MotionType.Cos4),
                new MotionTypeItem("Cos6", MotionType.Cos6),
                new MotionTypeItem("Sawtooth", MotionType.Sawtooth),
                new MotionTypeItem("Sharkfin", MotionType.Sharkfin)
            };

            isAmplitudeControlCombined.Minimum = CardiacIsCombinedAmplitudeRange.Minimum;
            isAmplitudeControlCombined.Maximum = CardiacIsCombinedAmplitudeRange.Maximum;
            isAmplitudeControlCombined.ValueChanged += new EventHandler(this.isAmplitudeControlCombined_ValueChanged);

            var bs = new BindingSource
            {
                DataSource = dataSource
            };
            cmbSignal.DataSource = bs.DataSource;
            cmbSignal.DisplayMember = "Name";
            cmbSignal.ValueMember = "Value";
            // The selection handler is attached after the binding, so populating the combo does
            // not run cmbSignal_SelectedValueChanged.
            cmbSignal.SelectedValueChanged += new EventHandler(this.cmbSignal_SelectedValueChanged);

            // A height of 0 means no height limit, so long file names wrap onto more lines within
            // 450 pixels instead of widening the label.
            lblCardiacFileLoaded.MaximumSize = new System.Drawing.Size(450, 0);
            lblCardiacFileLoaded.AutoSize = true;
            lblCardiacFileLoaded.Text = "";

            lblCustomCardiacDuration.AutoSize = true;
            lblCustomCardiacDuration.Text = "";

            // Checking the custom radio button unchecks the default one. The default button's
            // CheckedChanged handler then disables the BPM and cycle time controls, because the
            // file's duration sets the cardiac timing.
            if (CardiacDataCache.IsCustom)
            {
                btnUseCustomCardiacFile.Checked = true;
                SetCustomCardiacDuration();
                SetCustomCardiacFile();
            }

            // The handler is attached before SelectedValue is assigned, so the assignment below
            // can run gaWaveformControl_SelectedValueChanged, which writes back to MainForm.
            gaWaveformControl.SetDataSource(dataSource);
            gaWaveformControl.SelectedValueChanged += new EventHandler(this.gaWaveformControl_SelectedValueChanged);
            // Without a MainForm, the waveform falls back to the enum's default value, the
            // amplitude to 0 and the cycle time to 1 second.
            gaWaveformControl.SelectedValue = this.MainForm?.GaWaveform ?? default(MotionType);

            gaAmplitudeControl.Minimum = GaAmplitudeRange.Minimum;
            gaAmplitudeControl.Maximum = GaAmplitudeRange.Maximum;
            gaAmplitudeControl.ValueChanged += new EventHandler(this.gaAmplitudeControl_ValueChanged);
            gaAmplitudeControl.Value = this.MainForm?.GaAmplitude ?? 0;

            // The cycle time is assigned before its handler is attached, so loading it does not
            // run the slope check or write back to MainForm. The amplitude above is assigned after
            // its handler is attached, so it does both.
            gaCycleTimeControl.Minimum = GaCycleTimeRange.Minimum;
            gaCycleTimeControl.Maximum = GaCycleTimeRange.Maximum;
            gaCycleTimeControl.Value = this.MainForm?.GaCycleTime ?? 1;
            gaCycleTimeControl.ValueChanged += new EventHandler(this.gaCycleTimeControl_ValueChanged);

            // The phase shift control is given the surrogate cycle time here, and again on each
            // cycle time change.
            gaPhaseShiftControl.CycleTime = gaCycleTimeControl.Value;
            gaPhaseShiftControl.ValueChanged += new EventHandler(this.gaPhaseShiftControl_ValueChanged);
        }

        /// <summary>
        /// Stores the phase shift as soon as it changes. The phantom receives it only when the set
        /// button is pressed.
        /// </summary>
        private void gaPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            EnableSetButton();

            MainForm.GaPhaseShift = gaPhaseShiftControl.Value;
        }

        /// <summary>
        /// Builds the surrogate motion from the current waveform, amplitude and cycle time, loading
        /// the named data set for a Custom waveform, and takes its steepest slope over one cycle.
        /// When that slope exceeds 32, the cycle time becomes CalculatedSamples × maxDelta / 32,
        /// rounded to three places and normalized to the surrogate range. Writing the control runs
        /// gaCycleTimeControl_ValueChanged, which calls this method again.
        /// </summary>
        private void UpdateGaCycleTimeAndAmplitude()
        {
            MotionBase gaMotion;
            double maxDelta, interval;

            gaMotion = MotionFactory.Create(MainForm.GaWaveform);
            gaMotion.Amplitude = (double)gaAmplitudeControl.Value;
            gaMotion.CycleTime = (double)gaCycleTimeControl.Value;
            if (MainForm.GaWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.GaWaveformName) && MainForm.Data.ContainsKey(MainForm.GaWaveformName))
            {
                ((MotionCustom)gaMotion).Load(MainForm.Data[MainForm.GaWaveformName]);
            }

            if (gaMotion.GetMaxSlope(0, gaMotion.CycleTime, out maxDelta, out interval) > 32d)
            {
                // New cycle time = CalculatedSamples * maxDelta / 32. For example, 120 samples with
                // maxDelta 0.8 gives 120 * 0.8 / 32 = 3 seconds.
                var gaCycleTime = gaMotion.CalculatedSamples * maxDelta / 32d;
                // The tolerance check stops small differences, such as those from rounding to
                // three places, from rewriting the control and re-entering the handler chain.
                if (!IsWithinTolerance((double)gaCycleTimeControl.Value, gaCycleTime, 0.05))
                {
                    gaCycleTimeControl.Value = GaCycleTimeRange.Normalize((decimal)Math.Round(gaCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// The phase shift control gets the new cycle time first. The slope check may then change
        /// the cycle time again, which re-enters this handler.
        /// </summary>
        private void gaCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            gaPhaseShiftControl.CycleTime = gaCycleTimeControl.Value;
            UpdateGaCycleTimeAndAmplitude();

            EnableSetButton();

            MainForm.GaCycleTime = gaCycleTimeControl.Value;
        }

        /// <summary>
        /// A new amplitude changes the slope, so the cycle time check is repeated and may change
        /// the cycle time.
        /// </summary>
        private void gaAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateGaCycleTimeAndAmplitude();

            EnableSetButton();

            MainForm.GaAmplitude = gaAmplitudeControl.Value;
        }

        /// <summary>
        /// MainForm's waveform is stored before the Custom check, so the check uses the new choice.
        /// Loaded custom data supplies the amplitude and the cycle time, which is the
        /// DataSampleRate value times the sample count: 0.05 × 80 samples gives 4 seconds. Each
        /// assignment runs its own control's handler.
        /// </summary>
        private void gaWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            MainForm.GaWaveform = gaWaveformControl.SelectedValue;
            MainForm.GaWaveformName = gaWaveformControl.SelectedName;

            var customWaveformName = MainForm.GaWaveformName;
            if (MainForm.GaWaveform == MotionType.Custom && !string.IsNullOrEmpty(customWaveformName) && MainForm.Data.ContainsKey(customWaveformName))
            {
                gaAmplitudeControl.Value = (decimal)MainForm.DataAmplitude[customWaveformName];
                gaCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[customWaveformName] * MainForm.Data[customWaveformName].Count;
            }

            UpdateGaCycleTimeAndAmplitude();

            EnableSetButton();
        }

        /// <summary>
        /// Recomputes I/S timing and the rotation start angle. Both I/S amplitudes are then
        /// written, so MainForm holds both values whichever control changed.
        /// </summary>
        private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateIsCycleTime();

            UpdateRotStartPosition();

            EnableSetButton();

            MainForm.IsAmplitude = isAmplitudeControl.Value;
            MainForm.IsAmplitudeForBreathing = isAmplitudeControlCombined.Value;
        }

        /// <summary>
        /// Does the same work as the cardiac I/S handler. With the surrogate synced, the breathing
        /// amplitude is also copied to the surrogate amplitude, which runs that control's handler
        /// in turn.
        /// </summary>
        private void isAmplitudeControlCombined_ValueChanged(object sender, EventArgs e)
        {
            UpdateIsCycleTime();

            UpdateRotStartPosition();

            EnableSetButton();

            MainForm.IsAmplitude = isAmplitudeControl.Value;
            MainForm.IsAmplitudeForBreathing = isAmplitudeControlCombined.Value;

            if (cbSyncToBreathing.Checked)
            {
                gaAmplitudeControl.Value = isAmplitudeControlCombined.Value;
            }
        }

        /// <summary>
        /// The rotation start angle depends on the ratio of the AP and lateral amplitudes, so a
        /// change to either one recomputes it.
        /// </summary>
        private void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateApLrCycleTime();

            UpdateRotStartPosition();

            EnableSetButton();

            MainForm.ApAmplitude = apAmplitudeControl.Value;
        }

        private void lrAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateApLrCycleTime();

            UpdateRotStartPosition();

            EnableSetButton();

            MainForm.LrAmplitude = lrAmplitudeControl.Value;
        }

        /// <summary>
        /// BPM is CardiacDataCache.BPM divided by the cycle time, rounded to a whole number: a
        /// reference of 60 and 0.8 s give 75. Writing bpmCtrl runs bpmCtrl_ValueChanged, which
        /// recomputes the exact cycle time from the rounded BPM and writes it back if it differs.
        /// That second pass yields the same rounded BPM, so the exchange stops.
        /// </summary>
        private void cardiacCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            var cycleTime = cardiacCycleTimeControl.Value;
            var referenceBPM = CardiacDataCache.BPM;
            var currentBPM = bpmCtrl.Value;
            var calculatedBPM = (int)Math.Round(decimal.Divide(referenceBPM, cycleTime));
            if (currentBPM != calculatedBPM)
            {
                bpmCtrl.Value = calculatedBPM;
            }

            if (cbBreathing.Checked)
            {
                this.UpdateCombinedCycleTime();
            }
            else
            {
                this.UpdateCycleTime();
            }
        }

        /// <summary>
        /// Inverse of the cycle time handler: cycle time = CardiacDataCache.BPM / bpm, for example
        /// 60 / 75 = 0.8 seconds. The write is skipped when the values are already equal, which
        /// ends the exchange between the two handlers.
        /// </summary>
        private void bpmCtrl_ValueChanged(object sender, EventArgs e)
        {
            var bpm = bpmCtrl.Value;
            var currentCycleTime = cardiacCycleTimeControl.Value;
            var calculatedCycleTime = decimal.Divide((decimal)CardiacDataCache.BPM, (decimal)bpm);
            if (currentCycleTime != calculatedCycleTime)
            {
                cardiacCycleTimeControl.Value = calculatedCycleTime;
            }

            MainForm.BeatsPerMinute = bpm;
        }

        /// <summary>
        /// Enables or disables the breathing controls as a group. Disabling the sync checkbox also
        /// unchecks it, through cbSyncToBreathing_EnabledChanged. MainForm receives the breathing
        /// waveform and amplitude either way, and the cycle times are then recomputed with or
        /// without breathing.
        /// </summary>
        private void cbBreathing_CheckedChanged(object sender, EventArgs e)
        {
            this.cbSyncToBreathing.Enabled = cbBreathing.Checked;
            this.cmbSignal.Enabled = cbBreathing.Checked;
            this.nudBreathingCycleTime.Enabled = cbBreathing.Checked;
            this.rbCombinedCycleTimeFloor.Enabled = cbBreathing.Checked;
            this.rbCombinedCycleTimeCeiling.Enabled = cbBreathing.Checked;
            this.gbCombinedCycleTime.Enabled = cbBreathing.Checked;
            this.lblSignal.Enabled = cbBreathing.Checked;
            this.lblBCT.Enabled = cbBreathing.Checked;
            this.lblBCTSec.Enabled = cbBreathing.Checked;
            this.isAmplitudeControlCombined.Enabled = cbBreathing.Checked;

            MainForm.IsBreathingWaveform = (MotionType)cmbSignal.SelectedValue;
            MainForm.IsAmplitudeForBreathing = this.isAmplitudeControlCombined.Value;

            if (cbBreathing.Checked)
            {
                MainForm.IsBreathingCombinedWithCardiac = true;
                this.UpdateCombinedCycleTime();
            }
            else
            {
                MainForm.IsBreathingCombinedWithCardiac = false;
                this.UpdateCycleTime();
            }
        }

        private void cmbSignal_SelectedValueChanged(object sender, EventArgs e)
        {
            // When MainForm's I/S waveform is Custom and data is loaded under its name, the
            // breathing amplitude and desired cycle time come from that data, as the sample rate
            // value times the sample count. Each assignment runs its control's handler.
            if (MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.IsWaveformName) && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
            {
                this.isAmplitudeControlCombined.Value = (decimal)MainForm.DataAmplitude[MainForm.IsWaveformName];
                this.nudBreathingCycleTime.Value = (decimal)MainForm.DataSampleRate[MainForm.IsWaveformName] * MainForm.Data[MainForm.IsWaveformName].Count;
            }

            // The order matters: UpdateCombinedCycleTime rewrites the floor and ceiling texts,
            // which GetCycleTime inside UpdateIsCycleTime may parse.
            MainForm.IsBreathingWaveform = (MotionType)cmbSignal.SelectedValue;
            this.UpdateCombinedCycleTime();
            this.UpdateIsCycleTime();
            EnableSetButton();

            // Copying the signal to the surrogate waveform control runs that control's handler,
            // which stores it in MainForm.
            if (cbSyncToBreathing.Checked)
            {
                gaWaveformControl.SelectedValue = (MotionType)cmbSignal.SelectedValue;
            }
        }

        private void nudBreathingCycleTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateCombinedCycleTime();
        }

        /// <summary>
        /// Switching between the two options raises CheckedChanged on both buttons, so
        /// UpdateCombinedCycleTime runs twice. Nothing is recomputed while breathing is off.
        /// </summary>
        private void rbCombinedCycleTimeFloor_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBreathing.Checked)
            {
                this.UpdateCombinedCycleTime();
            }
        }

        private void rbCombinedCycleTimeCeiling_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBreathing.Checked)
            {
                this.UpdateCombinedCycleTime();
            }
        }

        /// <summary>
        /// Builds the I/S motion for the current heart region. With breathing included, it uses the
        /// combined cardiac and breathing motion with the breathing amplitude. Without breathing,
        /// it uses the cardiac-only motion with the cardiac amplitude. The cycle time comes from
        /// GetCycleTime.
        /// </summary>
        private void UpdateIsCycleTime()
        {
            var isMotion = cbBreathing.Checked
                ? MotionFactory.CreateCardiacISCombined(MainForm.IsCardiacView, (MotionType)cmbSignal.SelectedValue)
                : MotionFactory.CreateCardiacIS(MainForm.IsCardiacView);
            isMotion.Amplitude = (double)(cbBreathing.Checked ? isAmplitudeControlCombined.Value : isAmplitudeControl.Value);
            isMotion.CycleTime = GetCycleTime();
            if (MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.IsWaveformName) && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
            {
                ((MotionCustom)isMotion).Load(MainForm.Data[MainForm.IsWaveformName]);
            }
        }

        /// <summary>
        /// Builds the AP and lateral motions from MainForm's waveform choices. Each gets its
        /// amplitude from this form and the cycle time from the cardiac control, and named custom
        /// data is loaded where a waveform is Custom.
        /// </summary>
        private void UpdateApLrCycleTime()
        {
            var apMotion = MotionFactory.Create(MainForm.ApWaveform);
            apMotion.Amplitude = (double)apAmplitudeControl.Value;
            apMotion.CycleTime = (double)cardiacCycleTimeControl.Value;
            if (MainForm.ApWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.ApWaveformName) && MainForm.Data.ContainsKey(MainForm.ApWaveformName))
            {
                ((MotionCustom)apMotion).Load(MainForm.Data[MainForm.ApWaveformName]);
            }

            var lrMotion = MotionFactory.Create(MainForm.LrWaveform);
            lrMotion.Amplitude = (double)lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)cardiacCycleTimeControl.Value;
            if (MainForm.LrWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.LrWaveformName) && MainForm.Data.ContainsKey(MainForm.LrWaveformName))
            {
                ((MotionCustom)lrMotion).Load(MainForm.Data[MainForm.LrWaveformName]);
            }
        }

        /// <summary>
        /// Performs the same construction as UpdateApLrCycleTime. It is the variant called after
        /// the cycle times are written to MainForm.
        /// </summary>
        private void UpdateApLrAmplitude()
        {
            var apMotion = MotionFactory.Create(MainForm.ApWaveform);
            apMotion.Amplitude = (double)apAmplitudeControl.Value;
            apMotion.CycleTime = (double)cardiacCycleTimeControl.Value;
            if (MainForm.ApWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.ApWaveformName) && MainForm.Data.ContainsKey(MainForm.ApWaveformName))
            {
                ((MotionCustom)apMotion).Load(MainForm.Data[MainForm.ApWaveformName]);
            }

            var lrMotion = MotionFactory.Create(MainForm.LrWaveform);
            lrMotion.Amplitude = (double)lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)cardiacCycleTimeControl.Value;
            if (MainForm.LrWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.LrWaveformName) && MainForm.Data.ContainsKey(MainForm.LrWaveformName))
            {
                ((MotionCustom)lrMotion).Load(MainForm.Data[MainForm.LrWaveformName]);
            }
        }

        private void UpdateRotStartPosition()
        {
            double angle;
            // A zero lateral amplitude gives -90 directly instead of dividing by zero.
            if (lrAmplitudeControl.Value == 0)
            {
                angle = -90;
            }
            else
            {
                // The factors of 2 cancel, so the angle is -atan(AP / lateral) in degrees, rounded
                // to two places. For AP 3 and lateral 3, atan(1) = 45° gives -45.
                angle = Math.Round(Math.Atan(2 * (double)apAmplitudeControl.Value / (2 * (double)lrAmplitudeControl.Value)) * (180 / Math.PI), 2) * -1;
            }

            MainForm.RotStartPosition = (decimal)angle;
        }

        /// <summary>
        /// Without breathing, every axis shares one cycle time: the custom file's duration when a
        /// file is loaded, otherwise the value of the cycle time control.
        /// </summary>
        private void UpdateCycleTime()
        {
            var cycleTime = CardiacDataCache.IsCustom ? (decimal)CardiacDataCache.CardiacDataDuration : cardiacCycleTimeControl.Value;

            MainForm.ApCycleTime = cycleTime;
            MainForm.LrCycleTime = cycleTime;
            MainForm.EcgCycleTime = cycleTime;
            MainForm.IsCycleTime = cycleTime;
            MainForm.IsCardiacCycleTime = cycleTime;
            MainForm.IsBreathingCombinedWithCardiac = cbBreathing.Checked;

            UpdateApLrAmplitude();
            EnableSetButton();
        }

        /// <summary>
        /// With breathing, the cardiac axes keep the cardiac cycle time, while the I/S axis gets a
        /// breathing cycle fitted to whole counts. The two candidate values go into the radio
        /// button texts, and GetCycleTime reads the chosen one.
        /// </summary>
        private void UpdateCombinedCycleTime()
        {
            var cycleTime = CardiacDataCache.IsCustom ? Convert.ToDecimal(CardiacDataCache.CardiacDataDuration) : cardiacCycleTimeControl.Value;
            decimal currentIsCycleTime;
            // When the custom file runs longer than one breath, its duration is split into a whole
            // number of breaths. For a 10 s file and 4 s breaths the ratio is 2.5. Two breaths
            // give 5.000 s, shown on the ceiling button, and three breaths give 3.333 s, shown on
            // the floor button.
            if (CardiacDataCache.IsCustom && cycleTime > nudBreathingCycleTime.Value)
            {
                #region Set floor and ceiling text
                double ratio = (double)decimal.Divide(cycleTime, nudBreathingCycleTime.Value);
                double floor = Math.Floor(ratio);
                double ceiling = Math.Ceiling(ratio);
                decimal fIntervals = Convert.ToDecimal(floor);
                decimal cIntervals = Convert.ToDecimal(ceiling);
                decimal fCalculation = decimal.Divide(cycleTime, fIntervals);
                rbCombinedCycleTimeCeiling.Text = fCalculation.ToString("#.000") + " sec";
                decimal cCalculation = decimal.Divide(cycleTime, cIntervals);
                rbCombinedCycleTimeFloor.Text = cCalculation.ToString("#.000") + " sec";
                // A whole-number ratio makes both choices equal, so only the floor option stays
                // selectable and it is checked. If it was not already checked and breathing is on,
                // its CheckedChanged handler re-enters this method once.
                if (fCalculation == cCalculation)
                {
                    rbCombinedCycleTimeCeiling.Enabled = false;
                    rbCombinedCycleTimeFloor.Checked = true;
                }
                else
                {
                    rbCombinedCycleTimeCeiling.Enabled = true;
                }
                #endregion
            }
            else
            {
                #region Set floor and ceiling text
                // Otherwise the breath is made a whole number of cardiac cycles. For a 4 s breath
                // and a 0.75 s cycle the ratio is 5.333: five cycles give 3.750 s on the floor
                // button and six give 4.500 s on the ceiling button. A breath shorter than one
                // cycle gives a floor count of 0, so the floor option shows zero seconds.
                double ratio = (double)decimal.Divide(nudBreathingCycleTime.Value, cycleTime);
                double floor = Math.Floor(ratio);
                double ceiling = Math.Ceiling(ratio);
                decimal fIntervals = Convert.ToDecimal(floor);
                decimal cIntervals = Convert.ToDecimal(ceiling);
                decimal fCalculation = fIntervals * cycleTime;
                decimal cCalculation = cIntervals * cycleTime;
                rbCombinedCycleTimeFloor.Text = fCalculation.ToString("#.000") + " sec";
                rbCombinedCycleTimeCeiling.Text = cCalculation.ToString("#.000") + " sec";
                // An exact multiple, such as 4 s over 0.8 s = 5, leaves a single choice.
                if (floor == ceiling)
                {
                    rbCombinedCycleTimeCeiling.Enabled = false;
                    rbCombinedCycleTimeFloor.Checked = true;
                }
                else
                {
                    rbCombinedCycleTimeCeiling.Enabled = true;
                }
                #endregion
            }

            // This is read after the texts above are rewritten, because the custom branch of
            // GetCycleTime parses them.
            currentIsCycleTime = (decimal)GetCycleTime();

            MainForm.ApCycleTime = cycleTime;
            MainForm.LrCycleTime = cycleTime;
            MainForm.EcgCycleTime = cycleTime;
            MainForm.IsCardiacCycleTime = cycleTime;
            MainForm.IsCycleTime = currentIsCycleTime;
            MainForm.IsBreathingCombinedWithCardiac = cbBreathing.Checked;

            // With the surrogate synced, its cycle time follows the I/S breathing cycle. The
            // assignment runs the surrogate cycle time handler and its slope check.
            if (cbSyncToBreathing.Checked)
            {
                gaCycleTimeControl.Value = currentIsCycleTime;
            }

            UpdateApLrAmplitude();
            EnableSetButton();
        }

        /// <summary>
        /// Returns the I/S cycle time in seconds.
        /// </summary>
        private double GetCycleTime()
        {
            var cycleTime = CardiacDataCache.IsCustom ? Convert.ToDecimal(CardiacDataCache.CardiacDataDuration) : cardiacCycleTimeControl.Value;

            // This branch parses the seconds from the checked button's text, up to the first
            // space. It runs whether or not breathing is included.
            if (CardiacDataCache.IsCustom && cycleTime > nudBreathingCycleTime.Value)
            {
                return (double)(rbCombinedCycleTimeFloor.Checked
                    ? Convert.ToDecimal(rbCombinedCycleTimeFloor.Text.Substring(0, rbCombinedCycleTimeFloor.Text.IndexOf(" ")))
                    : Convert.ToDecimal(rbCombinedCycleTimeCeiling.Text.Substring(0, rbCombinedCycleTimeCeiling.Text.IndexOf(" "))));
            }

            double cycleTimeCurrent = 0;
            // The breathing case recomputes the same multiples as UpdateCombinedCycleTime instead
            // of parsing the texts. It rounds them to three places to match what the buttons
            // display.
            if (cbBreathing.Checked)
            {
                #region Set floor and ceiling text
                double ratio = (double)decimal.Divide(nudBreathingCycleTime.Value, cycleTime);
                double floor = Math.Floor(ratio);
                double ceiling = Math.Ceiling(ratio);
                decimal fRound = Math.Round((Convert.ToDecimal(floor) * cycleTime), 3);
                decimal cRound = Math.Round((Convert.ToDecimal(ceiling) * cycleTime), 3);
                cycleTimeCurrent = (rbCombinedCycleTimeFloor.Checked)
                    ? Convert.ToDouble(fRound)
                    : Convert.ToDouble(cRound);
                #endregion
            }
            else
            {
                cycleTimeCurrent = (double)cycleTime;
            }

            return cycleTimeCurrent;
        }

        /// <summary>
        /// Sends the stored values to the phantom. The change handlers above only store values in
        /// MainForm and enable this button.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            MainForm.UpdateDynamicPhantom();
        }

        public override void DisableSetButton()
        {
            this.setButton.Enabled = false;
        }

        public override void EnableSetButton()
        {
            this.setButton.Enabled = true;
        }

        public override void Disable()
        {
            this.Enabled = false;
        }

        public override void Enable()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Loads the controls from MainForm's stored values. Each assignment runs that control's
        /// handler, which writes back to MainForm, so any value a later step needs is read or saved
        /// before the assignment that would overwrite it.
        /// </summary>
        public override void UpdateParameters(bool dontRecalc)
        {
            // Setting the BPM below runs the cycle time handlers, which write the checkbox state
            // back to MainForm, so the saved breathing choice is read first.
            var isBreathingCombinedWithCardiac = MainForm.IsBreathingCombinedWithCardiac;
            this.apAmplitudeControl.Value = CardiacApAmplitudeRange.Normalize(MainForm.ApAmplitude);
            this.lrAmplitudeControl.Value = CardiacLATAmplitudeRange.Normalize(MainForm.LrAmplitude);
            // The breathing amplitude is saved first because setting the I/S amplitude runs
            // isAmplitudeControl_ValueChanged. That handler overwrites
            // MainForm.IsAmplitudeForBreathing with whatever the combined control holds at that
            // moment. A saved value of 0 is not restored.
            var tempIsAmplitudeForBreathing = MainForm.IsAmplitudeForBreathing;
            this.isAmplitudeControl.Value = CardiacIsAmplitudeRange.Normalize(MainForm.IsAmplitude);
            if (tempIsAmplitudeForBreathing != 0)
            {
                MainForm.IsAmplitudeForBreathing = tempIsAmplitudeForBreathing;
            }

            this.isAmplitudeControlCombined.Value = CardiacIsCombinedAmplitudeRange.Normalize(MainForm.IsAmplitudeForBreathing);
            this.bpmCtrl.Value = MainForm.BeatsPerMinute;
            // Assigning the checkbox runs cbBreathing_CheckedChanged only when the stored choice
            // differs from the current state.
            this.cbBreathing.Checked = isBreathingCombinedWithCardiac;
            // Of the three buttons, only the one that becomes checked runs ViewChanged to effect:
            // it stores the region and resets the I/S limits.
            this.rbAorta.Checked = (MainForm.IsCardiacView == CardiacIsView.Aorta);
            this.rbApex.Checked = (MainForm.IsCardiacView == CardiacIsView.Apex);
            this.rbCenter.Checked = (MainForm.IsCardiacView == CardiacIsView.Center);
        }

        private void ParametersForm_LocationChanged(object sender, EventArgs e)
        {
            MainForm.UpdateParametersFormLocation(this.Location);
        }

        private void ParametersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.MainForm.UncheckMotionParametersMenuItem();
        }

        /// <summary>
        /// Shared by the three region buttons. A region change also raises CheckedChanged on the
        /// button losing its check, so only a checked sender acts. The region is picked by the
        /// button's Text, so any text other than Aorta or Center maps to Apex. The limits are reset
        /// because custom data keeps a separate I/S table per region.
        /// </summary>
        private void ViewChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                switch (((RadioButton)sender).Text)
                {
                    case "Aorta":
                        MainForm.IsCardiacView = CardiacIsView.Aorta;
                        break;
                    case "Center":
                        MainForm.IsCardiacView = CardiacIsView.Center;
                        break;
                    default:
                        MainForm.IsCardiacView = CardiacIsView.Apex;
                        break;
                }
                this.UpdateIsCycleTime();
                this.UpdateRotStartPosition();

                MainForm.IsAmplitude = isAmplitudeControl.Value;
                MainForm.IsAmplitudeForBreathing = isAmplitudeControlCombined.Value;

                ResetControlLimits();
            }
        }

        private void btnLoadCustom_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Text Files (*.csv; *.txt)|*.csv;*.txt|All Files|*.*";
            dlg.Multiselect = false;
            dlg.Title = "Open Custom Cardiac File...";
            dlg.ShowDialog();
            // The dialog keeps its FileName once disposed.
            dlg.Dispose();
            // An empty FileName means no file was chosen, and nothing changes.
            if (dlg.FileName.Length == 0)
            {
                return;
            }

            // The file and the custom flag are set before validation, because ValidateData reads
            // them. On failure both are cleared, which puts back the default table.
            CardiacDataCache.CardiacFile = dlg.FileName;
            CardiacDataCache.IsCustom = true;

            if (!CardiacDataCache.ValidateData())
            {
                CardiacDataCache.CardiacFile = "";
                CardiacDataCache.IsCustom = false;
                MessageBox.Show("Invalid cardiac data file selected. The file must contain a header row and 30 rows per second of data.", "Motion Control", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            lblCardiacFileLoaded.Text = Path.GetFileNameWithoutExtension(dlg.FileName);

            SetCustomCardiacDuration();

            // After a successful load, both caches are cleared. The timing handlers are then
            // called directly with null arguments, which they do not read, so MainForm picks up
            // the file's duration through UpdateCycleTime or UpdateCombinedCycleTime.
            ApplicationCache.Purge();

            MainForm.DiscardCache();

            cardiacCycleTimeControl_ValueChanged(null, null);
            bpmCtrl_ValueChanged(null, null);

            // Each amplitude limit shrinks to the largest absolute value in the new file's data
            // for that axis.
            ResetControlLimits();
        }

        /// <summary>
        /// Fires on both checking and unchecking, because checking the custom button unchecks this
        /// one. The BPM and cycle time controls can be edited only while the default file is
        /// chosen. Choosing the default clears the custom file and reruns the timing handlers, as a
        /// load does.
        /// </summary>
        private void btnUseDefaultCardiacFile_CheckedChanged(object sender, EventArgs e)
        {
            bpmCtrl.Enabled = btnUseDefaultCardiacFile.Checked;
            cardiacCycleTimeControl.Enabled = btnUseDefaultCardiacFile.Checked;

            if (btnUseDefaultCardiacFile.Checked)
            {
                CardiacDataCache.CardiacFile = "";
                CardiacDataCache.IsCustom = false;

                lblCardiacFileLoaded.Text = "";
                lblCustomCardiacDuration.Text = "";

                cardiacCycleTimeControl_ValueChanged(null, null);
                bpmCtrl_ValueChanged(null, null);

                ResetControlLimits();
            }
        }

        /// <summary>
        /// The load button is usable only while the custom option is chosen. Choosing the option
        /// does not load anything by itself.
        /// </summary>
        private void btnUseCustomCardiacFile_CheckedChanged(object sender, EventArgs e)
        {
            btnLoadCustom.Enabled = btnUseCustomCardiacFile.Checked;
        }

        /// <summary>
        /// Durations under 120 seconds are shown in seconds and longer ones in minutes: 90 shows as
        /// 90 Seconds, 150 as 2.5 Minutes.
        /// </summary>
        private void SetCustomCardiacDuration()
        {
            lblCustomCardiacDuration.Text = "";
            if (CardiacDataCache.IsCustom)
            {
                lblCustomCardiacDuration.Text = CardiacDataCache.CardiacDataDuration < 120 ? CardiacDataCache.CardiacDataDuration.ToString() + " Seconds" : (CardiacDataCache.CardiacDataDuration / 60d).ToString() + " Minutes";
            }
        }

        private void SetCustomCardiacFile()
        {
            lblCardiacFileLoaded.Text = "";
            if (CardiacDataCache.IsCustom && CardiacDataCache.CardiacFile.Length > 0)
            {
                lblCardiacFileLoaded.Text = Path.GetFileNameWithoutExtension(CardiacDataCache.CardiacFile);
            }
        }

        /// <summary>
        /// Checking copies the breathing waveform, the breathing amplitude and MainForm's I/S cycle
        /// time to the surrogate controls, and each assignment runs its handler. Unchecking only
        /// re-enables the controls and leaves the copied values in place.
        /// </summary>
        private void cbSyncToBreathing_CheckedChanged(object sender, EventArgs e)
        {
            gaAmplitudeControl.Enabled = !cbSyncToBreathing.Checked;
            gaWaveformControl.Enabled = !cbSyncToBreathing.Checked;
            gaCycleTimeControl.Enabled = !cbSyncToBreathing.Checked;

            if (cbSyncToBreathing.Checked)
            {
                gaWaveformControl.SelectedValue = (MotionType)cmbSignal.SelectedValue;
                gaAmplitudeControl.Value = isAmplitudeControlCombined.Value;
                gaCycleTimeControl.Value = MainForm.IsCycleTime;
            }
        }

        /// <summary>
        /// Turning breathing off disables the sync checkbox, which also unchecks it here, so the
        /// surrogate controls become editable again.
        /// </summary>
        private void cbSyncToBreathing_EnabledChanged(object sender, EventArgs e)
        {
            if (!cbSyncToBreathing.Enabled)
            {
                cbSyncToBreathing.Checked = false;
            }
        }

        /// <summary>
        /// The largest displayed amplitude is the I/S amplitude, plus the breathing amplitude when
        /// breathing is included, or the surrogate amplitude if that is larger. The graph's
        /// symmetric Y range is the I/S range maximum, doubled when that is exceeded and tripled
        /// beyond twice it. With a maximum of 10, an amplitude of 15 gives ±20 and 25 gives ±30.
        /// </summary>
        private void CheckYAxisScale()
        {
            var fullAmplitude = (double)Math.Max(cbBreathing.Checked ? isAmplitudeControl.Value + isAmplitudeControlCombined.Value : isAmplitudeControl.Value, gaAmplitudeControl.Value);
            var yAxisMaximum = (double)CardiacIsAmplitudeRange.Maximum;
            if (fullAmplitude > yAxisMaximum)
            {
                yAxisMaximum *= fullAmplitude > (double)CardiacIsAmplitudeRange.Maximum * 2 ? 3 : 2;
            }

            // The axis is rescaled only when the maximum actually changes.
            if (MainForm.zedGraphControl.GraphPane.YAxis.Scale.Max != yAxisMaximum)
            {
                MainForm.zedGraphControl.GraphPane.YAxis.Scale.Max = yAxisMaximum;
                MainForm.zedGraphControl.GraphPane.YAxis.Scale.Min = yAxisMaximum * -1;
                MainForm.zedGraphControl.GraphPane.AxisChange();
            }
        }

        /// <summary>
        /// Restores the default amplitude maxima. For custom data, each maximum is then lowered to
        /// the largest absolute value in that axis's data, if that is smaller: AP data from -2.5 to
        /// 1.8 makes the AP maximum 2.5. The I/S data follows the selected heart region, with Aorta
        /// used for any view other than Apex or Center.
        /// </summary>
        private void ResetControlLimits()
        {
            this.apAmplitudeControl.Maximum = CardiacApAmplitudeRange.Maximum;
            this.lrAmplitudeControl.Maximum = CardiacLATAmplitudeRange.Maximum;
            this.isAmplitudeControl.Maximum = CardiacIsAmplitudeRange.Maximum;

            if (CardiacDataCache.IsCustom)
            {
                var apMaximum = Math.Max(CardiacDataCache.MaxValue(CardiacDataCache.APData), Math.Abs(CardiacDataCache.MinValue(CardiacDataCache.APData)));
                if (apMaximum < (double)CardiacApAmplitudeRange.Maximum)
                {
                    this.apAmplitudeControl.Maximum = (decimal)apMaximum;
                }

                var lrMaximum = Math.Max(CardiacDataCache.MaxValue(CardiacDataCache.LATData), Math.Abs(CardiacDataCache.MinValue(CardiacDataCache.LATData)));
                if (lrMaximum < (double)CardiacLATAmplitudeRange.Maximum)
                {
                    this.lrAmplitudeControl.Maximum = (decimal)lrMaximum;
                }

                var isData = CardiacDataCache.ISaortaData;
                switch (MainForm.IsCardiacView)
                {
                    case CardiacIsView.Apex:
                        isData = CardiacDataCache.ISapexData;
                        break;
                    case CardiacIsView.Center:
                        isData = CardiacDataCache.IScenterData;
                        break;
                }
                var isMaximum = Math.Max(CardiacDataCache.MaxValue(isData), Math.Abs(CardiacDataCache.MinValue(isData)));
                if (isMaximum < (double)CardiacIsAmplitudeRange.Maximum)
                {
                    this.isAmplitudeControl.Maximum = (decimal)isMaximum;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several minimum and maximum values set here are replaced in the constructor, and
        /// UpdateCombinedCycleTime overwrites the placeholder cycle time texts. Handlers for the
        /// file radio buttons, breathing controls, region buttons, sync checkbox and set button are
        /// attached here instead of in the constructor. The default file, Apex region and floor
        /// cycle option start checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicCardiacParametersForm));
            this.apTabPage = new TabPage();
            this.apAmplitudeControl = new AmplitudeControl();
            this.parametersTabControl = new TabControl();
            this.bpmTabPage = new TabPage();
            this.btnUseDefaultCardiacFile = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.lblCustomCardiacDuration = new Label();
            this.lblCustomCardiacDurationLabel = new Label();
            this.lblCustomCardiacFile = new Label();
            this.btnLoadCustom = new Button();
            this.lblCardiacFileLoaded = new Label();
            this.btnUseCustomCardiacFile = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.bpmCtrl = new BPMControl();
            this.cardiacCycleTimeControl = new CycleTimeControl();
            this.IsTabPage = new TabPage();
            this.gbIncludeBreathing = new GroupBox();
            this.isAmplitudeControlCombined = new AmplitudeControl();
            this.lblBCTSec = new Label();
            this.gbCombinedCycleTime = new GroupBox();
            this.rbCombinedCycleTimeCeiling = new RadioButton();
            this.rbCombinedCycleTimeFloor = new RadioButton();
            this.lblBCT = new Label();
            this.nudBreathingCycleTime = new NumericUpDown();
            this.lblSignal = new Label();
            this.cmbSignal = new ComboBox();
            this.cbBreathing = new CheckBox();
            this.gbView = new GroupBox();
            this.rbCenter = new RadioButton();
            this.rbApex = new RadioButton();
            this.rbAorta = new RadioButton();
            this.isAmplitudeControl = new AmplitudeControl();
            this.lrTabPage = new TabPage();
            this.lrAmplitudeControl = new AmplitudeControl();
            this.surTabPage = new TabPage();
            this.cbSyncToBreathing = new CheckBox();
            this.gaCycleTimeControl = new CycleTimeControl();
            this.gaAmplitudeControl = new AmplitudeControl();
            this.gaWaveformControl = new WaveformControl();
            this.groupBox3 = new GroupBox();
            this.gaPhaseShiftControl = new PhaseShiftControl();
            this.groupBox4 = new GroupBox();
            this.setButton = new Button();
            this.apTabPage.SuspendLayout();
            this.parametersTabControl.SuspendLayout();
            this.bpmTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.IsTabPage.SuspendLayout();
            this.gbIncludeBreathing.SuspendLayout();
            this.gbCombinedCycleTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreathingCycleTime)).BeginInit();
            this.gbView.SuspendLayout();
            this.lrTabPage.SuspendLayout();
            this.surTabPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();

            //
            // apTabPage
            //
            this.apTabPage.BackColor = SystemColors.Window;
            this.apTabPage.Controls.Add(this.apAmplitudeControl);
            this.apTabPage.Location = new System.Drawing.Point(4, 25);
            this.apTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.apTabPage.Name = "apTabPage";
            this.apTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.apTabPage.Size = new System.Drawing.Size(480, 519);
            this.apTabPage.TabIndex = 1;
            this.apTabPage.Text = "Anterior/Posterior";
            this.apTabPage.UseVisualStyleBackColor = true;
            //
            // apAmplitudeControl
            //
            this.apAmplitudeControl.BackColor = SystemColors.Window;
            this.apAmplitudeControl.LabelText = "Amplitude:";
            this.apAmplitudeControl.Location = new System.Drawing.Point(8, 11);
            this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apAmplitudeControl.Maximum = new decimal(new[] { 5, 0, 0, 0 });
            this.apAmplitudeControl.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            this.apAmplitudeControl.Name = "apAmplitudeControl";
            this.apAmplitudeControl.Size = new System.Drawing.Size(407, 78);
            this.apAmplitudeControl.TabIndex = 74;
            this.apAmplitudeControl.Value = new decimal(new[] { 0, 0, 0, 0 });
            //
            // parametersTabControl
            //
            this.parametersTabControl.Controls.Add(this.bpmTabPage);
            this.parametersTabControl.Controls.Add(this.IsTabPage);
            this.parametersTabControl.Controls.Add(this.apTabPage);
            this.parametersTabControl.Controls.Add(this.lrTabPage);
            this.parametersTabControl.Controls.Add(this.surTabPage);
            this.parametersTabControl.Location = new System.Drawing.Point(5, 7);
            this.parametersTabControl.Margin = new System.Windows.Forms.Padding(4);
            this.parametersTabControl.Name = "parametersTabControl";
            this.parametersTabControl.SelectedIndex = 0;
            this.parametersTabControl.Size = new System.Drawing.Size(488, 548);
            this.parametersTabControl.TabIndex = 0;
            //
            // bpmTabPage
            //
            this.bpmTabPage.Controls.Add(this.btnUseDefaultCardiacFile);
            this.bpmTabPage.Controls.Add(this.groupBox2);
            this.bpmTabPage.Controls.Add(this.btnUseCustomCardiacFile);
            this.bpmTabPage.Controls.Add(this.groupBox1);
            this.bpmTabPage.Location = new System.Drawing.Point(4, 25);
            this.bpmTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.bpmTabPage.Name = "bpmTabPage";
            this.bpmTabPage.Padding = new System.Windows.Forms.Padding(4);
            this.bpmTabPage.Size = new System.Drawing.Size(480, 519);
            this.bpmTabPage.TabIndex = 4;
            this.bpmTabPage.Text = "ECG";
            this.bpmTabPage.UseVisualStyleBackColor = true;
            //
            // btnUseDefaultCardiacFile
            //
            this.btnUseDefaultCardiacFile.AutoSize = true;
            this.btnUseDefaultCardiacFile.Checked = true;
            this.btnUseDefaultCardiacFile.Location = new System.Drawing.Point(11, 7);
            this.btnUseDefaultCardiacFile.Name = "btnUseDefaultCardiacFile";
            this.btnUseDefaultCardiacFile.Size = new System.Drawing.Size(181, 21);
            this.btnUseDefaultCardiacFile.TabIndex = 81;
            this.btnUseDefaultCardiacFile.TabStop = true;
            this.btnUseDefaultCardiacFile.Text = "Use Default Cardiac File";
            this.btnUseDefaultCardiacFile.UseVisualStyleBackColor = true;
            this.btnUseDefaultCardiacFile.CheckedChanged += new System.EventHandler(this.btnUseDefaultCardiacFile_CheckedChanged);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.lblCustomCardiacDuration);
            this.groupBox2.Controls.Add(this.lblCustomCardiacDurationLabel);
            this.groupBox2.Controls.Add(this.lblCustomCardiacFile);
            this.groupBox2.Controls.Add(this.btnLoadCustom);
            this.groupBox2.Controls.Add(this.lblCardiacFileLoaded);
            this.groupBox2.Location = new System.Drawing.Point(11, 262);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(462, 183);
            this.groupBox2.TabIndex = 84;
            this.groupBox2.TabStop = false;
            //
            // lblCustomCardiacDuration
            //
            this.lblCustomCardiacDuration.AutoSize = true;
            this.lblCustomCardiacDuration.Location = new System.Drawing.Point(158, 97);
            this.lblCustomCardiacDuration.Name = "lblCustomCardiacDuration";
            this.lblCustomCardiacDuration.Size = new System.Drawing.Size(98, 17);
            this.lblCustomCardiacDuration.TabIndex = 81;
            this.lblCustomCardiacDuration.Text = "XXXXXXXXXX";
            //
            // lblCustomCardiacDurationLabel
            //
            this.lblCustomCardiacDurationLabel.AutoSize = true;
            this.lblCustomCardiacDurationLabel.Location = new System.Drawing.Point(6, 97);
            this.lblCustomCardiacDurationLabel.Name = "lblCustomCardiacDurationLabel";
            this.lblCustomCardiacDurationLabel.Size = new System.Drawing.Size(118, 17);
            this.lblCustomCardiacDurationLabel.TabIndex = 80;
            this.lblCustomCardiacDurationLabel.Text = "Cardiac Duration:";
            //
            // lblCustomCardiacFile
            //
            this.lblCustomCardiacFile.AutoSize = true;
            this.lblCustomCardiacFile.Location = new System.Drawing.Point(6, 70);
            this.lblCustomCardiacFile.Name = "lblCustomCardiacFile";
            this.lblCustomCardiacFile.Size = new System.Drawing.Size(86, 17);
            this.lblCustomCardiacFile.TabIndex = 78;
            this.lblCustomCardiacFile.Text = "Cardiac File:";
            //
            // btnLoadCustom
            //
            this.btnLoadCustom.Enabled = false;
            this.btnLoadCustom.Location = new System.Drawing.Point(9, 22);
            this.btnLoadCustom.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadCustom.Name = "btnLoadCustom";
            this.btnLoadCustom.Size = new System.Drawing.Size(200, 28);
            this.btnLoadCustom.TabIndex = 2;
            this.btnLoadCustom.Text = "Load Custom Cardiac File";
            this.btnLoadCustom.UseVisualStyleBackColor = true;
            this.btnLoadCustom.Click += new System.EventHandler(this.btnLoadCustom_Click);
            //
            // lblCardiacFileLoaded
            //
            this.lblCardiacFileLoaded.AutoSize = true;
            this.lblCardiacFileLoaded.Location = new System.Drawing.Point(158, 70);
            this.lblCardiacFileLoaded.Name = "lblCardiacFileLoaded";
            this.lblCardiacFileLoaded.Size = new System.Drawing.Size(98, 17);
            this.lblCardiacFileLoaded.TabIndex = 79;
            this.lblCardiacFileLoaded.Text = "XXXXXXXXXX";
            //
            // btnUseCustomCardiacFile
            //
            this.btnUseCustomCardiacFile.AutoSize = true;
            this.btnUseCustomCardiacFile.Location = new System.Drawing.Point(11, 235);
            this.btnUseCustomCardiacFile.Name = "btnUseCustomCardiacFile";
            this.btnUseCustomCardiacFile.Size = new System.Drawing.Size(183, 21);
            this.btnUseCustomCardiacFile.TabIndex = 82;
            this.btnUseCustomCardiacFile.Text = "Use Custom Cardiac File";
            this.btnUseCustomCardiacFile.UseVisualStyleBackColor = true;
            this.btnUseCustomCardiacFile.CheckedChanged += new System.EventHandler(this.btnUseCustomCardiacFile_CheckedChanged);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.bpmCtrl);
            this.groupBox1.Controls.Add(this.cardiacCycleTimeControl);
            this.groupBox1.Location = new System.Drawing.Point(7, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(462, 183);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            //
            // bpmCtrl
            //
            this.bpmCtrl.BackColor = SystemColors.Window;
            this.bpmCtrl.Location = new System.Drawing.Point(15, 18);
            this.bpmCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.bpmCtrl.Maximum = 200;
            this.bpmCtrl.Minimum = 30;
            this.bpmCtrl.Name = "bpmCtrl";
            this.bpmCtrl.Size = new System.Drawing.Size(413, 101);
            this.bpmCtrl.TabIndex = 0;
            this.bpmCtrl.Value = 60;
            //
            // cardiacCycleTimeControl
            //
            this.cardiacCycleTimeControl.BackColor = SystemColors.Window;
            this.cardiacCycleTimeControl.Location = new System.Drawing.Point(13, 119);
            this.cardiacCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.cardiacCycleTimeControl.Maximum = new decimal(new[] { 1000, 0, 0, 0 });
            this.cardiacCycleTimeControl.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            this.cardiacCycleTimeControl.Name = "cardiacCycleTimeControl";
            this.cardiacCycleTimeControl.Size = new System.Drawing.Size(433, 25);
            this.cardiacCycleTimeControl.TabIndex = 77;
            this.cardiacCycleTimeControl.Value = new decimal(new[] { 1, 0, 0, 0 });
            //
            // IsTabPage
            //
            this.IsTabPage.Controls.Add(this.gbIncludeBreathing);
            this.IsTabPage.Controls.Add(this.gbView);
            this.IsTabPage.Controls.Add(this.isAmplitudeControl);
            this.IsTabPage.Location = new System.Drawing.Point(4, 25);
            this.IsTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.IsTabPage.Name = "IsTabPage";
            this.IsTabPage.Size = new System.Drawing.Size(480, 519);
            this.IsTabPage.TabIndex = 5;
            this.IsTabPage.Text = "Inferior/Superior";
            this.IsTabPage.UseVisualStyleBackColor = true;
            //
            // gbIncludeBreathing
            //
            this.gbIncludeBreathing.Controls.Add(this.isAmplitudeControlCombined);
            this.gbIncludeBreathing.Controls.Add(this.lblBCTSec);
            this.gbIncludeBreathing.Controls.Add(this.gbCombinedCycleTime);
            this.gbIncludeBreathing.Controls.Add(this.lblBCT);
            this.gbIncludeBreathing.Controls.Add(this.nudBreathingCycleTime);
            this.gbIncludeBreathing.Controls.Add(this.lblSignal);
            this.gbIncludeBreathing.Controls.Add(this.cmbSignal);
            this.gbIncludeBreathing.Controls.Add(this.cbBreathing);
            this.gbIncludeBreathing.Location = new System.Drawing.Point(8, 190);
            this.gbIncludeBreathing.Margin = new System.Windows.Forms.Padding(4);
            this.gbIncludeBreathing.Name = "gbIncludeBreathing";
            this.gbIncludeBreathing.Padding = new System.Windows.Forms.Padding(4);
            this.gbIncludeBreathing.Size = new System.Drawing.Size(435, 293);
            this.gbIncludeBreathing.TabIndex = 87;
            this.gbIncludeBreathing.TabStop = false;
            this.gbIncludeBreathing.Text = "Breathing";
            //
            // isAmplitudeControlCombined
            //
            this.isAmplitudeControlCombined.BackColor = SystemColors.Window;
            this.isAmplitudeControlCombined.LabelText = "Amplitude:";
            this.isAmplitudeControlCombined.Location = new System.Drawing.Point(7, 106);
            this.isAmplitudeControlCombined.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControlCombined.Maximum = new decimal(new[] { 20, 0, 0, 0 });
            this.isAmplitudeControlCombined.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            this.isAmplitudeControlCombined.Name = "isAmplitudeControlCombined";
            this.isAmplitudeControlCombined.Size = new System.Drawing.Size(407, 78);
            this.isAmplitudeControlCombined.TabIndex = 88;
            this.isAmplitudeControlCombined.Value = new decimal(new[] { 10, 0, 0, 0 });
            //
            // lblBCTSec
            //
            this.lblBCTSec.AutoSize = true;
            this.lblBCTSec.Location = new System.Drawing.Point(384, 192);
            this.lblBCTSec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBCTSec.Name = "lblBCTSec";
            this.lblBCTSec.Size = new System.Drawing.Size(30, 17);
            this.lblBCTSec.TabIndex = 6;
            this.lblBCTSec.Text = "sec";
            //
            // gbCombinedCycleTime
            //
            this.gbCombinedCycleTime.Controls.Add(this.rbCombinedCycleTimeCeiling);
            this.gbCombinedCycleTime.Controls.Add(this.rbCombinedCycleTimeFloor);
            this.gbCombinedCycleTime.Location = new System.Drawing.Point(12, 228);
            this.gbCombinedCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.gbCombinedCycleTime.Name = "gbCombinedCycleTime";
            this.gbCombinedCycleTime.Padding = new System.Windows.Forms.Padding(4);
            this.gbCombinedCycleTime.Size = new System.Drawing.Size(363, 50);
            this.gbCombinedCycleTime.TabIndex = 5;
            this.gbCombinedCycleTime.TabStop = false;
            this.gbCombinedCycleTime.Text = "Actual Breathing Cycle Time:";
            //
            // rbCombinedCycleTimeCeiling
            //
            this.rbCombinedCycleTimeCeiling.AutoSize = true;
            this.rbCombinedCycleTimeCeiling.Location = new System.Drawing.Point(137, 25);
            this.rbCombinedCycleTimeCeiling.Margin = new System.Windows.Forms.Padding(4);
            this.rbCombinedCycleTimeCeiling.Name = "rbCombinedCycleTimeCeiling";
            this.rbCombinedCycleTimeCeiling.Size = new System.Drawing.Size(91, 21);
            this.rbCombinedCycleTimeCeiling.TabIndex = 1;
            this.rbCombinedCycleTimeCeiling.Text = "4.000 sec";
            this.rbCombinedCycleTimeCeiling.UseVisualStyleBackColor = true;
            this.rbCombinedCycleTimeCeiling.CheckedChanged += new System.EventHandler(this.rbCombinedCycleTimeCeiling_CheckedChanged);
            //
            // rbCombinedCycleTimeFloor
            //
            this.rbCombinedCycleTimeFloor.AutoSize = true;
            this.rbCombinedCycleTimeFloor.Checked = true;
            this.rbCombinedCycleTimeFloor.Location = new System.Drawing.Point(9, 25);
            this.rbCombinedCycleTimeFloor.Margin = new System.Windows.Forms.Padding(4);
            this.rbCombinedCycleTimeFloor.Name = "rbCombinedCycleTimeFloor";
            this.rbCombinedCycleTimeFloor.Size = new System.Drawing.Size(91, 21);
            this.rbCombinedCycleTimeFloor.TabIndex = 0;
            this.rbCombinedCycleTimeFloor.TabStop = true;
            this.rbCombinedCycleTimeFloor.Text = "4.000 sec";
            this.rbCombinedCycleTimeFloor.UseVisualStyleBackColor = true;
            this.rbCombinedCycleTimeFloor.CheckedChanged += new System.EventHandler(this.rbCombinedCycleTimeFloor_CheckedChanged);
            //
            // lblBCT
            //
            this.lblBCT.AutoSize = true;
            this.lblBCT.Location = new System.Drawing.Point(8, 192);
            this.lblBCT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBCT.Name = "lblBCT";
            this.lblBCT.Size = new System.Drawing.Size(199, 17);
            this.lblBCT.TabIndex = 4;
            this.lblBCT.Text = "Desired Breathing Cycle Time:";
            //
            // nudBreathingCycleTime
            //
            this.nudBreathingCycleTime.Cursor = Cursors.Default;
            this.nudBreathingCycleTime.DecimalPlaces = 3;
            this.nudBreathingCycleTime.Increment = new decimal(new[] { 1, 0, 0, 196608 });
            this.nudBreathingCycleTime.Location = new System.Drawing.Point(307, 189);
            this.nudBreathingCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.nudBreathingCycleTime.Maximum = new decimal(new[] { 45, 0, 0, 0 });
            this.nudBreathingCycleTime.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            this.nudBreathingCycleTime.Name = "nudBreathingCycleTime";
            this.nudBreathingCycleTime.Size = new System.Drawing.Size(80, 22);
            this.nudBreathingCycleTime.TabIndex = 3;
            this.nudBreathingCycleTime.Value = new decimal(new[] { 4, 0, 0, 0 });
            this.nudBreathingCycleTime.ValueChanged += new System.EventHandler(this.nudBreathingCycleTime_ValueChanged);
            //
            // lblSignal
            //
            this.lblSignal.AutoSize = true;
            this.lblSignal.Location = new System.Drawing.Point(5, 49);
            this.lblSignal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSignal.Name = "lblSignal";
            this.lblSignal.Size = new System.Drawing.Size(51, 17);
            this.lblSignal.TabIndex = 2;
            this.lblSignal.Text = "Signal:";
            //
            // cmbSignal
            //
            this.cmbSignal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSignal.FormattingEnabled = true;
            this.cmbSignal.Location = new System.Drawing.Point(9, 69);
            this.cmbSignal.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSignal.Name = "cmbSignal";
            this.cmbSignal.Size = new System.Drawing.Size(364, 24);
            this.cmbSignal.TabIndex = 1;
            //
            // cbBreathing
            //
            this.cbBreathing.AutoSize = true;
            this.cbBreathing.Location = new System.Drawing.Point(9, 25);
            this.cbBreathing.Margin = new System.Windows.Forms.Padding(4);
            this.cbBreathing.Name = "cbBreathing";
            this.cbBreathing.Size = new System.Drawing.Size(140, 21);
            this.cbBreathing.TabIndex = 0;
            this.cbBreathing.Text = "Include Breathing";
            this.cbBreathing.UseVisualStyleBackColor = true;
            this.cbBreathing.CheckedChanged += new System.EventHandler(this.cbBreathing_CheckedChanged);
            //
            // gbView
            //
            this.gbView.Controls.Add(this.rbCenter);
            this.gbView.Controls.Add(this.rbApex);
            this.gbView.Controls.Add(this.rbAorta);
            this.gbView.Location = new System.Drawing.Point(8, 107);
            this.gbView.Margin = new System.Windows.Forms.Padding(4);
            this.gbView.Name = "gbView";
            this.gbView.Padding = new System.Windows.Forms.Padding(4);
            this.gbView.Size = new System.Drawing.Size(407, 75);
            this.gbView.TabIndex = 86;
            this.gbView.TabStop = false;
            this.gbView.Text = " Heart Region ";
            //
            // rbCenter
            //
            this.rbCenter.AutoSize = true;
            this.rbCenter.Location = new System.Drawing.Point(284, 31);
            this.rbCenter.Margin = new System.Windows.Forms.Padding(4);
            this.rbCenter.Name = "rbCenter";
            this.rbCenter.Size = new System.Drawing.Size(71, 21);
            this.rbCenter.TabIndex = 88;
            this.rbCenter.Text = "Center";
            this.rbCenter.UseVisualStyleBackColor = true;
            this.rbCenter.CheckedChanged += new System.EventHandler(this.ViewChanged);
            //
            // rbApex
            //
            this.rbApex.AutoSize = true;
            this.rbApex.Checked = true;
            this.rbApex.Location = new System.Drawing.Point(156, 31);
            this.rbApex.Margin = new System.Windows.Forms.Padding(4);
            this.rbApex.Name = "rbApex";
            this.rbApex.Size = new System.Drawing.Size(60, 21);
            this.rbApex.TabIndex = 87;
            this.rbApex.TabStop = true;
            this.rbApex.Text = "Apex";
            this.rbApex.UseVisualStyleBackColor = true;
            this.rbApex.CheckedChanged += new System.EventHandler(this.ViewChanged);
            //
            // rbAorta
            //
            this.rbAorta.AutoSize = true;
            this.rbAorta.Location = new System.Drawing.Point(24, 31);
            this.rbAorta.Margin = new System.Windows.Forms.Padding(4);
            this.rbAorta.Name = "rbAorta";
            this.rbAorta.Size = new System.Drawing.Size(63, 21);
            this.rbAorta.TabIndex = 86;
            this.rbAorta.Text = "Aorta";
            this.rbAorta.UseVisualStyleBackColor = true;
            this.rbAorta.CheckedChanged += new System.EventHandler(this.ViewChanged);
            //
            // isAmplitudeControl
            //
            this.isAmplitudeControl.BackColor = SystemColors.Window;
            this.isAmplitudeControl.LabelText = "Amplitude:";
            this.isAmplitudeControl.Location = new System.Drawing.Point(8, 11);
            this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControl.Maximum = new decimal(new[] { 10, 0, 0, 0 });
            this.isAmplitudeControl.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            this.isAmplitudeControl.Name = "isAmplitudeControl";
            this.isAmplitudeControl.Size = new System.Drawing.Size(407, 78);
            this.isAmplitudeControl.TabIndex = 48;
            this.isAmplitudeControl.Value = new decimal(new[] { 0, 0, 0, 0 });
            //
            // lrTabPage
            //
            this.lrTabPage.Controls.Add(this.lrAmplitudeControl);
            this.lrTabPage.Location = new System.Drawing.Point(4, 25);
            this.lrTabPage.Margin = new System.Windows.Forms.Padding(4);
            this.lrTabPage.Name = "lrTabPage";
            this.lrTabPage.Size = new System.Drawing.Size(480, 519);
            this.lrTabPage.TabIndex = 3;
            this.lrTabPage.Text = "Lateral";
            this.lrTabPage.UseVisualStyleBackColor = true;
            //
            // lrAmplitudeControl
            //
            this.lrAmplitudeControl.BackColor = SystemColors.Window;
            this.lrAmplitudeControl.LabelText = "Amplitude:";
            this.lrAmplitudeControl.Location = new System.Drawing.Point(8, 11);
            this.lrAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrAmplitudeControl.Maximum = new decimal(new[] { 5, 0, 0, 0 });
            this.lrAmplitudeControl.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            this.lrAmplitudeControl.Name = "lrAmplitudeControl";
            this.lrAmplitudeControl.Size = new System.Drawing.Size(407, 78);
            this.lrAmplitudeControl.TabIndex = 80;
            this.lrAmplitudeControl.Value = new decimal(new[] { 0, 0, 0, 0 });
            //
            // surTabPage
            //
            this.surTabPage.Controls.Add(this.cbSyncToBreathing);
            this.surTabPage.Controls.Add(this.gaCycleTimeControl);
            this.surTabPage.Controls.Add(this.gaAmplitudeControl);
            this.surTabPage.Controls.Add(this.gaWaveformControl);
            this.surTabPage.Controls.Add(this.groupBox3);
            this.surTabPage.Controls.Add(this.groupBox4);
            this.surTabPage.Location = new System.Drawing.Point(4, 25);
            this.surTabPage.Name = "surTabPage";
            this.surTabPage.Size = new System.Drawing.Size(480, 519);
            this.surTabPage.TabIndex = 6;
            this.surTabPage.Text = "Surrogate";
            this.surTabPage.UseVisualStyleBackColor = true;
            //
            // cbSyncToBreathing
            //
            this.cbSyncToBreathing.AutoSize = true;
            this.cbSyncToBreathing.Enabled = false;
            this.cbSyncToBreathing.Location = new System.Drawing.Point(28, 30);
            this.cbSyncToBreathing.Name = "cbSyncToBreathing";
            this.cbSyncToBreathing.Size = new System.Drawing.Size(293, 21);
            this.cbSyncToBreathing.TabIndex = 73;
            this.cbSyncToBreathing.Text = "Sync Surrogate waveform to I/S Breathing";
            this.cbSyncToBreathing.UseVisualStyleBackColor = true;
            this.cbSyncToBreathing.CheckedChanged += new System.EventHandler(this.cbSyncToBreathing_CheckedChanged);
            this.cbSyncToBreathing.EnabledChanged += new System.EventHandler(this.cbSyncToBreathing_EnabledChanged);
            //
            // gaCycleTimeControl
            //
            this.gaCycleTimeControl.BackColor = SystemColors.Window;
            this.gaCycleTimeControl.Location = new System.Drawing.Point(28, 232);
            this.gaCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaCycleTimeControl.Maximum = new decimal(new[] { 1000, 0, 0, 0 });
            this.gaCycleTimeControl.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            this.gaCycleTimeControl.Name = "gaCycleTimeControl";
            this.gaCycleTimeControl.Size = new System.Drawing.Size(413, 25);
            this.gaCycleTimeControl.TabIndex = 72;
            this.gaCycleTimeControl.Value = new decimal(new[] { 4, 0, 0, 0 });
            //
            // gaAmplitudeControl
            //
            this.gaAmplitudeControl.BackColor = SystemColors.Window;
            this.gaAmplitudeControl.LabelText = "Amplitude:";
            this.gaAmplitudeControl.Location = new System.Drawing.Point(28, 141);
            this.gaAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaAmplitudeControl.Maximum = new decimal(new[] { 20, 0, 0, 0 });
            this.gaAmplitudeControl.Minimum = new decimal(new[] { 0, 0, 0, 0 });
            this.gaAmplitudeControl.Name = "gaAmplitudeControl";
            this.gaAmplitudeControl.Size = new System.Drawing.Size(413, 78);
            this.gaAmplitudeControl.TabIndex = 71;
            this.gaAmplitudeControl.Value = new decimal(new[] { 0, 0, 0, 0 });
            //
            // gaWaveformControl
            //
            this.gaWaveformControl.BackColor = SystemColors.Window;
            this.gaWaveformControl.Location = new System.Drawing.Point(28, 77);
            this.gaWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaWaveformControl.Name = "gaWaveformControl";
            this.gaWaveformControl.SelectedValue = MotionType.Sin;
            this.gaWaveformControl.Size = new System.Drawing.Size(413, 46);
            this.gaWaveformControl.TabIndex = 70;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.gaPhaseShiftControl);
            this.groupBox3.Location = new System.Drawing.Point(15, 299);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(438, 162);
            this.groupBox3.TabIndex = 74;
            this.groupBox3.TabStop = false;
            //
            // gaPhaseShiftControl
            //
            this.gaPhaseShiftControl.BackColor = SystemColors.Window;
            this.gaPhaseShiftControl.CycleTime = new decimal(new[] { 4, 0, 0, 0 });
            this.gaPhaseShiftControl.Location = new System.Drawing.Point(13, 18);
            this.gaPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaPhaseShiftControl.Name = "gaPhaseShiftControl";
            this.gaPhaseShiftControl.Size = new System.Drawing.Size(413, 132);
            this.gaPhaseShiftControl.TabIndex = 53;
            this.gaPhaseShiftControl.Value = new decimal(new[] { 0, 0, 0, 0 });
            //
            // groupBox4
            //
            this.groupBox4.Location = new System.Drawing.Point(15, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(438, 265);
            this.groupBox4.TabIndex = 75;
            this.groupBox4.TabStop = false;
            //
            // setButton
            //
            this.setButton.Location = new System.Drawing.Point(293, 563);
            this.setButton.Margin = new System.Windows.Forms.Padding(4);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(200, 28);
            this.setButton.TabIndex = 1;
            this.setButton.Text = "Set Phantom Position";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            //
            // DynamicCardiacParametersForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 602);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.parametersTabControl);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DynamicCardiacParametersForm";
            this.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Motion Parameters";
            this.apTabPage.ResumeLayout(false);
            this.parametersTabControl.ResumeLayout(false);
            this.bpmTabPage.ResumeLayout(false);
            this.bpmTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.IsTabPage.ResumeLayout(false);
            this.gbIncludeBreathing.ResumeLayout(false);
            this.gbIncludeBreathing.PerformLayout();
            this.gbCombinedCycleTime.ResumeLayout(false);
            this.gbCombinedCycleTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBreathingCycleTime)).EndInit();
            this.gbView.ResumeLayout(false);
            this.gbView.PerformLayout();
            this.lrTabPage.ResumeLayout(false);
            this.surTabPage.ResumeLayout(false);
            this.surTabPage.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
