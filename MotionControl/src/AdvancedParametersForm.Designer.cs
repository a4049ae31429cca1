using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MotionControl.Classes.Controls;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl
{
    public class AdvancedParametersForm : ParametersFormBase
    {
        #region   Data Members

        // designer...
        private System.ComponentModel.IContainer components = null;

        private TabControl parametersTabControl;
        private TabPage isTabPage;
        private TabPage apTabPage;
        private TabPage gaTabPage;
        
        private Button setButton;
        private TabPage lrTabPage;
        private StartPositionControl isStartPositionControl;
        private PhaseShiftControl isPhaseShiftControl;
        private CycleTimeControl isCycleTimeControl;
        private AmplitudeControl isAmplitudeControl;
        private WaveformControl isWaveformControl;
        private ResearchModeControl apResearchModeControl;
        private RotStartPositionControl apRotStartPositionControl;
        private PhaseShiftControl apPhaseShiftControl;
        private CycleTimeControl apCycleTimeControl;
        private AmplitudeControl apAmplitudeControl;
        private WaveformControl apWaveformControl;
        private ResearchModeControl lrResearchModeControl;
        private RotStartPositionControl lrRotStartPositionControl;
        private PhaseShiftControl lrPhaseShiftControl;
        private CycleTimeControl lrCycleTimeControl;
        private AmplitudeControl lrAmplitudeControl;
        private WaveformControl lrWaveformControl;
        private StartPositionControl gaStartPositionControl;
        private PhaseShiftControl gaPhaseShiftControl;
        private CycleTimeControl gaCycleTimeControl;
        private AmplitudeControl gaAmplitudeControl;
        private WaveformControl gaWaveformControl;
        private TabPage gatingTabPage;
        private StartPositionControl gateOffAmplitudeControl;
        private StartPositionControl gateOnAmplitudeControl;
        private RadioButton rbGateOffDecreasing;
        private RadioButton rbGateOffIncreasing;
        private RadioButton rbGateOnDecreasing;
        private RadioButton rbGateOnIncreasing;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox cbGatingOn;
        private CheckBox cbInvertGating;

        private Microsoft.Win32.RegistryKey softwareKey;
        private Microsoft.Win32.RegistryKey settingsKey;

        #endregion

        #region   Build/Destroy

        /// <summary>
        /// Creates new instance of AdvancedParametersForm using Thorax phantom model
        /// </summary>
        public AdvancedParametersForm()
            : this(DynamicPhantomModel.Thorax)
        {
        }

        private decimal rotTargetDistance
        {
            get
            {
                using (softwareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true))
                using (Microsoft.Win32.RegistryKey companyKey = softwareKey.CreateSubKey(Application.CompanyName))
                using (settingsKey = companyKey.CreateSubKey(Application.ProductName))
                {
                    decimal targetDistance = 0.0m;

                    decimal.TryParse(settingsKey.GetValue("RotTargetDistance", 0).ToString(), out targetDistance);

                    return targetDistance;
                }
            }
        }

        /// <summary>
        /// Creates new instance of AdvancedParametersForm using the specified phantom model
        /// </summary>
        public AdvancedParametersForm(DynamicPhantomModel dynamicPhantomModel)
        {
            this.InitializeComponent();

            List<MotionTypeItem> itemSource = new List<MotionTypeItem>();

            itemSource.Add(new MotionTypeItem("Sin", MotionType.Sin));
            itemSource.Add(new MotionTypeItem("Cos4", MotionType.Cos4));
            itemSource.Add(new MotionTypeItem("Cos6", MotionType.Cos6));
            itemSource.Add(new MotionTypeItem("Sawtooth", MotionType.Sawtooth));
            itemSource.Add(new MotionTypeItem("Sharkfin", MotionType.Sharkfin));

            this.isWaveformControl.SetDataSource(itemSource);
            this.isWaveformControl.SelectedValueChanged += new EventHandler(this.isWaveformControl_SelectedValueChanged);

            this.isAmplitudeControl.Minimum = IsAmplitudeRange.Minimum;
            this.isAmplitudeControl.Maximum = IsAmplitudeRange.Maximum;
            this.isAmplitudeControl.ValueChanged += new EventHandler(this.isAmplitudeControl_ValueChanged);

            this.isCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            this.isCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            this.isCycleTimeControl.ValueChanged += new EventHandler(this.isCycleTimeControl_ValueChanged);

            this.isPhaseShiftControl.CycleTime = this.isCycleTimeControl.Value;
            this.isPhaseShiftControl.ValueChanged += new EventHandler(this.isPhaseShiftControl_ValueChanged);

            this.isStartPositionControl.Amplitude = this.isAmplitudeControl.Maximum;
            this.isStartPositionControl.ValueChanged += new EventHandler(this.isStartPositionControl_ValueChanged);

            this.gateOnAmplitudeControl.ValueChanged += new EventHandler(gateOnAmplitudeControl_ValueChanged);
            this.gateOffAmplitudeControl.ValueChanged += new EventHandler(gateOffAmplitudeControl_ValueChanged);

            this.apWaveformControl.SetDataSource(itemSource);
            this.apWaveformControl.SelectedValueChanged += new EventHandler(this.apWaveformControl_SelectedValueChanged);

            this.apAmplitudeControl.Minimum = ApAmplitudeRange.Minimum;
            this.apAmplitudeControl.Maximum = ApAmplitudeRange.GetMaximum(this.Rod4DCT);
            this.apAmplitudeControl.ValueChanged += new EventHandler(this.apAmplitudeControl_ValueChanged);

            this.apCycleTimeControl.Minimum = RotCycleTimeRange.Minimum;
            this.apCycleTimeControl.Maximum = RotCycleTimeRange.Maximum;
            this.apCycleTimeControl.ValueChanged += new EventHandler(this.apCycleTimeControl_ValueChanged);

            this.apPhaseShiftControl.CycleTime = this.apCycleTimeControl.Value;
            this.apPhaseShiftControl.ValueChanged += new EventHandler(this.apPhaseShiftControl_ValueChanged);

            this.lrWaveformControl.SetDataSource(itemSource);
            this.lrWaveformControl.SelectedValueChanged += new EventHandler(this.lrWaveformControl_SelectedValueChanged);

            this.lrAmplitudeControl.Minimum = LrAmplitudeRange.Minimum;
            this.lrAmplitudeControl.Maximum = LrAmplitudeRange.GetMaximum(this.Rod4DCT);
            this.lrAmplitudeControl.ValueChanged += new EventHandler(this.lrAmplitudeControl_ValueChanged);

            this.lrCycleTimeControl.Minimum = RotCycleTimeRange.Minimum;
            this.lrCycleTimeControl.Maximum = RotCycleTimeRange.Maximum;
            this.lrCycleTimeControl.ValueChanged += new EventHandler(this.lrCycleTimeControl_ValueChanged);

            this.lrPhaseShiftControl.CycleTime = this.lrCycleTimeControl.Value;
            this.lrPhaseShiftControl.ValueChanged += new EventHandler(this.lrPhaseShiftControl_ValueChanged);

            this.apRotStartPositionControl.Minimum = RotStartPositionRange.Minimum;
            this.apRotStartPositionControl.Maximum = RotStartPositionRange.Maximum;
            this.apRotStartPositionControl.ValueChanged += new EventHandler(this.apRotStartPositionControl_ValueChanged);
            this.apRotStartPositionControl.LockedChanged += new EventHandler(this.apRotStartPositionControl_LockedChanged);

            this.lrRotStartPositionControl.Minimum = RotStartPositionRange.Minimum;
            this.lrRotStartPositionControl.Maximum = RotStartPositionRange.Maximum;
            this.lrRotStartPositionControl.ValueChanged += new EventHandler(this.lrRotStartPositionControl_ValueChanged);
            this.lrRotStartPositionControl.LockedChanged += new EventHandler(this.lrRotStartPositionControl_LockedChanged);

            this.apResearchModeControl.ResearchModeEnabledChanged += new EventHandler(this.apResearchModeControl_ResearchModeEnabledChanged);
            this.lrResearchModeControl.ResearchModeEnabledChanged += new EventHandler(this.lrResearchModeControl_ResearchModeEnabledChanged);

            this.gaWaveformControl.SetDataSource(itemSource);
            this.gaWaveformControl.SelectedValueChanged += new EventHandler(this.gaWaveformControl_SelectedValueChanged);

            this.gaAmplitudeControl.Minimum = GaAmplitudeRange.Minimum;
            this.gaAmplitudeControl.Maximum = GaAmplitudeRange.Maximum;
            this.gaAmplitudeControl.ValueChanged += new EventHandler(this.gaAmplitudeControl_ValueChanged);

            this.gaCycleTimeControl.Minimum = GaCycleTimeRange.Minimum;
            this.gaCycleTimeControl.Maximum = GaCycleTimeRange.Maximum;
            this.gaCycleTimeControl.ValueChanged += new EventHandler(this.gaCycleTimeControl_ValueChanged);

            this.gaPhaseShiftControl.CycleTime = this.gaCycleTimeControl.Value;
            this.gaPhaseShiftControl.ValueChanged += new EventHandler(this.gaPhaseShiftControl_ValueChanged);

            this.gaStartPositionControl.Amplitude = this.gaAmplitudeControl.Maximum;
            this.gaStartPositionControl.ValueChanged += new EventHandler(this.gaStartPositionControl_ValueChanged);

            this.LocationChanged += new EventHandler(this.AdvancedParametersForm_LocationChanged);
            this.FormClosed += new FormClosedEventHandler(this.AdvancedParametersForm_FormClosed);
            
            this.DisableSetButton();
        }

        public bool Rod4DCT
        {
            get { return this.rotTargetDistance == RotTargetDistanceRange.Rod4DCT; }
        }
        #endregion

        #region   Event Handlers

        private void isWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            this.MainForm.IsWaveform = this.isWaveformControl.SelectedValue;
            this.MainForm.IsWaveformName = this.isWaveformControl.SelectedName;

            if (this.MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.IsWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.IsWaveformName))
            {
                this.isAmplitudeControl.Value = (decimal)this.MainForm.DataAmplitude[this.MainForm.IsWaveformName];
                this.isCycleTimeControl.Value = (decimal)this.MainForm.DataSampleRate[this.MainForm.IsWaveformName] * this.MainForm.Data[this.MainForm.IsWaveformName].Count;
            }
            UpdateIsCycleTime();
            EnableSetButton();
        }

        private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateIsCycleTime();
            this.EnableSetButton();
            this.MainForm.IsAmplitude = this.isAmplitudeControl.Value;
        }

        private void UpdateIsCycleTime()
        {
            // update I/S cycle time based on amplitude
            MotionBase motion = MotionFactory.Create(this.MainForm.IsWaveform);
            motion.Amplitude = (double)this.isAmplitudeControl.Value;
            motion.CycleTime = (double)this.isCycleTimeControl.Value;

            if (this.MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.IsWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.IsWaveformName))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.IsWaveformName]);
            }

            double maxDelta;
            double interval;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32.0)
            {
                double cycleTime = motion.CalculatedSamples * maxDelta / 32.0;

                if (!IsWithinTolerance((double)this.isCycleTimeControl.Value, cycleTime, 0.05))
                {
                    this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize((decimal)Math.Round(cycleTime, 3));
                }
            }
        }

        private void isCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateIsAmplitude();
            this.UpdateIsPhaseShift();
            this.EnableSetButton();
            this.MainForm.IsCycleTime = this.isCycleTimeControl.Value;
        }

        private void UpdateIsAmplitude()
        {
            // update amplitude based on I/S velocity
            MotionBase motion = MotionFactory.Create(this.MainForm.IsWaveform);
            motion.Amplitude = (double)this.isAmplitudeControl.Value;
            motion.CycleTime = (double)this.isCycleTimeControl.Value;
            
            
            if (this.MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.IsWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.IsWaveformName))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.IsWaveformName]);
            }

            double maxDelta;
            double interval;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32.0)
            {
                double amplitude = (double)this.isAmplitudeControl.Value * (interval * 32.0 / maxDelta);

                if (!IsWithinTolerance((double)this.isAmplitudeControl.Value, amplitude, 0.5))
                {
                    this.isAmplitudeControl.Value = IsAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2));
                }
            }
        }

        private void UpdateIsPhaseShift()
        {
            this.isPhaseShiftControl.CycleTime = this.isCycleTimeControl.Value;
        }

        private void isPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            this.EnableSetButton();
            this.MainForm.IsPhaseShift = this.isPhaseShiftControl.Value;
        }

        private void isStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateIsAmplitudeRange();
            this.EnableSetButton();
            this.MainForm.IsStartPosition = this.isStartPositionControl.Value;
        }

        private void UpdateIsAmplitudeRange()
        {
            this.isAmplitudeControl.Maximum =
                IsAmplitudeRange.Maximum - Math.Abs(this.isStartPositionControl.Value);
        }
        private void gateOnAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            this.MainForm.GateOnAmplitude = this.gateOnAmplitudeControl.Value;
        }
        private void gateOffAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            this.MainForm.GateOffAmplitude = this.gateOffAmplitudeControl.Value;
        }
        private void apWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.apResearchModeControl.ResearchModeIsEnabled)
            {
                this.lrWaveformControl.SelectedValue = this.apWaveformControl.SelectedValue;
            }

            this.apRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.lrRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.MainForm.ApWaveform = this.apWaveformControl.SelectedValue;
            this.MainForm.ApWaveformName = this.apWaveformControl.SelectedName;

            if (this.MainForm.ApWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.ApWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.ApWaveformName))
            {
                this.apAmplitudeControl.Value = (decimal)this.MainForm.DataAmplitude[this.MainForm.ApWaveformName];
                this.apCycleTimeControl.Value = (decimal)this.MainForm.DataSampleRate[this.MainForm.ApWaveformName] * this.MainForm.Data[this.MainForm.ApWaveformName].Count;
            }

            UpdateApLrCycleTime();
            EnableSetButton();
        }

        private void lrWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.lrResearchModeControl.ResearchModeIsEnabled)
            {
                this.apWaveformControl.SelectedValue = this.lrWaveformControl.SelectedValue;
            }

            this.apRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.lrRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.MainForm.LrWaveform = this.lrWaveformControl.SelectedValue;
            this.MainForm.LrWaveformName = this.lrWaveformControl.SelectedName;

            if (this.MainForm.LrWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.LrWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.LrWaveformName))
            {
                this.lrAmplitudeControl.Value = (decimal)this.MainForm.DataAmplitude[this.MainForm.LrWaveformName];
                this.lrCycleTimeControl.Value = (decimal)this.MainForm.DataSampleRate[this.MainForm.LrWaveformName] * this.MainForm.Data[this.MainForm.LrWaveformName].Count;
            }

            UpdateApLrCycleTime();
            EnableSetButton();
        }

        private void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.apRotStartPositionControl.IsLocked)
            {
                UpdateLrAmplitude((double)this.apRotStartPositionControl.Value);
            }
            else
            {
                this.apRotStartPositionControl.SetRotationalParameters(
                    this.apWaveformControl.SelectedValue,
                    this.apWaveformControl.SelectedName,
                    this.apAmplitudeControl.Value,
                    this.apCycleTimeControl.Value,
                    this.apPhaseShiftControl.Value,
                    this.lrWaveformControl.SelectedValue,
                    this.lrWaveformControl.SelectedName,
                    this.lrAmplitudeControl.Value,
                    this.lrCycleTimeControl.Value,
                    this.lrPhaseShiftControl.Value,
                    this.MainForm.RotTargetDistance,
                    this.MainForm.RotTargetSize,
                    this.MainForm.Data);

                this.lrRotStartPositionControl.SetRotationalParameters(
                    this.apWaveformControl.SelectedValue,
                    this.apWaveformControl.SelectedName,
                    this.apAmplitudeControl.Value,
                    this.apCycleTimeControl.Value,
                    this.apPhaseShiftControl.Value,
                    this.lrWaveformControl.SelectedValue,
                    this.lrWaveformControl.SelectedName,
                    this.lrAmplitudeControl.Value,
                    this.lrCycleTimeControl.Value,
                    this.lrPhaseShiftControl.Value,
                    this.MainForm.RotTargetDistance,
                    this.MainForm.RotTargetSize,
                    this.MainForm.Data);
            }

            UpdateApLrCycleTime();
            EnableSetButton();
            this.MainForm.ApAmplitude = this.apAmplitudeControl.Value;
        }

        private void lrAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.lrRotStartPositionControl.IsLocked)
            {
                UpdateApAmplitude((double)this.lrRotStartPositionControl.Value);
            }
            else
            {
                this.apRotStartPositionControl.SetRotationalParameters(
                    this.apWaveformControl.SelectedValue,
                    this.apWaveformControl.SelectedName,
                    this.apAmplitudeControl.Value,
                    this.apCycleTimeControl.Value,
                    this.apPhaseShiftControl.Value,
                    this.lrWaveformControl.SelectedValue,
                    this.lrWaveformControl.SelectedName,
                    this.lrAmplitudeControl.Value,
                    this.lrCycleTimeControl.Value,
                    this.lrPhaseShiftControl.Value,
                    this.MainForm.RotTargetDistance,
                    this.MainForm.RotTargetSize,
                    this.MainForm.Data);

                this.lrRotStartPositionControl.SetRotationalParameters(
                    this.apWaveformControl.SelectedValue,
                    this.apWaveformControl.SelectedName,
                    this.apAmplitudeControl.Value,
                    this.apCycleTimeControl.Value,
                    this.apPhaseShiftControl.Value,
                    this.lrWaveformControl.SelectedValue,
                    this.lrWaveformControl.SelectedName,
                    this.lrAmplitudeControl.Value,
                    this.lrCycleTimeControl.Value,
                    this.lrPhaseShiftControl.Value,
                    this.MainForm.RotTargetDistance,
                    this.MainForm.RotTargetSize,
                    this.MainForm.Data);
            }

            this.UpdateApLrCycleTime();
            this.EnableSetButton();
            this.MainForm.LrAmplitude = this.lrAmplitudeControl.Value;
        }

        private void UpdateApLrCycleTime()
        {
            // update cycle time based on ap / lr velocity
            MotionBase apMotion = MotionFactory.Create(this.apWaveformControl.SelectedValue);
            apMotion.Amplitude = (double)this.apAmplitudeControl.Value;
            apMotion.CycleTime = (double)this.apCycleTimeControl.Value;
            apMotion.PhaseShift = (double)this.apPhaseShiftControl.Value;

            if (this.apWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(this.apWaveformControl.SelectedName) && this.MainForm.Data.ContainsKey(this.apWaveformControl.SelectedName))
            {
                ((MotionCustom)apMotion).Load(this.MainForm.Data[this.apWaveformControl.SelectedName]);
            }

            MotionBase lrMotion = MotionFactory.Create(this.lrWaveformControl.SelectedValue);
            lrMotion.Amplitude = (double)this.lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)this.lrCycleTimeControl.Value;
            lrMotion.PhaseShift = (double)this.lrPhaseShiftControl.Value;

            if (this.lrWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(this.lrWaveformControl.SelectedName) && this.MainForm.Data.ContainsKey(this.lrWaveformControl.SelectedName))
            {
                ((MotionCustom)lrMotion).Load(this.MainForm.Data[this.lrWaveformControl.SelectedName]);
            }

            MotionBase motion = MotionFactory.CreateRotational(apMotion, lrMotion, (double)this.MainForm.RotStartPosition, (double)this.MainForm.RotTargetDistance);

            double maxDelta;
            double interval;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 220.0)
            {
                double cycleTime = motion.CalculatedSamples * maxDelta / 220.0;

                if (!IsWithinTolerance((double)this.apCycleTimeControl.Value, cycleTime, 0.05))
                {
                    this.apCycleTimeControl.Value = RotCycleTimeRange.Normalize((decimal)Math.Round(cycleTime, 3));
                    this.lrCycleTimeControl.Value = this.apCycleTimeControl.Value;
                }
            }
        }

        private void UpdateApAmplitude(double beta)
        {
            double amplitude;

            if (beta == 0 || Math.Abs(beta) == 90)
            {
                amplitude = 0;
            }
            else if (Math.Abs(beta) < 90)
            {
                amplitude = Math.Round((double)this.lrAmplitudeControl.Value * Math.Tan(Math.Abs(beta) * Math.PI / 180.0), 2);
            }
            else
            {
                amplitude = Math.Round((double)this.lrAmplitudeControl.Value / Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180.0), 2);
            }

            this.apAmplitudeControl.Value = ApAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2), this.MainForm.Rod4DCT);
        }

        private void UpdateLrAmplitude(double beta)
        {
            double amplitude;

            if (beta == 0 || Math.Abs(beta) == 90)
            {
                amplitude = 0;
            }
            else if (Math.Abs(beta) < 90)
            {
                amplitude = Math.Round((double)this.apAmplitudeControl.Value / Math.Tan(Math.Abs(beta) * Math.PI / 180.0), 2);
            }
            else
            {
                amplitude = Math.Round((double)this.apAmplitudeControl.Value * Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180.0), 2);
            }

            this.lrAmplitudeControl.Value = LrAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2), this.MainForm.Rod4DCT);
        }

        private void apCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.lrCycleTimeControl.Value != this.apCycleTimeControl.Value)
            {
                this.lrCycleTimeControl.Value = RotCycleTimeRange.Normalize(this.apCycleTimeControl.Value);
            }

            this.apRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.lrRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.UpdateApLrAmplitude();
            this.UpdateApPhaseShift();
            this.EnableSetButton();
            this.MainForm.ApCycleTime = this.apCycleTimeControl.Value;
        }

        private void lrCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.apCycleTimeControl.Value != this.lrCycleTimeControl.Value)
            {
                this.apCycleTimeControl.Value = RotCycleTimeRange.Normalize(this.lrCycleTimeControl.Value);
            }

            this.apRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.lrRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.UpdateApLrAmplitude();
            this.UpdateLrPhaseShift();
            this.EnableSetButton();
            this.MainForm.LrCycleTime = this.lrCycleTimeControl.Value;
        }

        private void UpdateApLrAmplitude()
        {
            // update amplitude based on ap / lr velocity
            MotionBase apMotion = MotionFactory.Create(this.apWaveformControl.SelectedValue);
            apMotion.Amplitude = (double)this.apAmplitudeControl.Value;
            apMotion.CycleTime = (double)this.apCycleTimeControl.Value;
            apMotion.PhaseShift = (double)this.apPhaseShiftControl.Value;

            if (this.apWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(this.apWaveformControl.SelectedName) && this.MainForm.Data.ContainsKey(this.apWaveformControl.SelectedName))
            {
                ((MotionCustom)apMotion).Load(this.MainForm.Data[this.apWaveformControl.SelectedName]);
            }

            MotionBase lrMotion = MotionFactory.Create(this.lrWaveformControl.SelectedValue);
            lrMotion.Amplitude = (double)this.lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)this.lrCycleTimeControl.Value;
            lrMotion.PhaseShift = (double)this.lrPhaseShiftControl.Value;

            if (this.lrWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(this.lrWaveformControl.SelectedName) && this.MainForm.Data.ContainsKey(this.lrWaveformControl.SelectedName))
            {
                ((MotionCustom)lrMotion).Load(this.MainForm.Data[this.lrWaveformControl.SelectedName]);
            }

            MotionBase motion = MotionFactory.CreateRotational(
                apMotion,
                lrMotion,
                (double)this.MainForm.RotStartPosition,
                (double)this.MainForm.RotTargetDistance);

            double maxDelta;
            double interval;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) >
                220.0)
            {
                double beta = (double)this.MainForm.RotStartPosition;

                if (this.apAmplitudeControl.Value >= this.lrAmplitudeControl.Value)
                {
                    double amplitude = (double)this.apAmplitudeControl.Value * (interval * 220.0 / maxDelta);

                    if (!IsWithinTolerance((double)this.apAmplitudeControl.Value, amplitude, 0.5))
                    {
                        this.apAmplitudeControl.Value = ApAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2), this.MainForm.Rod4DCT);
                        this.UpdateLrAmplitude(beta);
                    }
                }
                else
                {
                    double amplitude = (double)this.lrAmplitudeControl.Value * (interval * 220.0 / maxDelta);

                    if (!IsWithinTolerance((double)this.lrAmplitudeControl.Value, amplitude, 0.5))
                    {
                        this.lrAmplitudeControl.Value = LrAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2), this.MainForm.Rod4DCT);
                        this.UpdateApAmplitude(beta);
                    }
                }
            }
        }

        private void UpdateApPhaseShift()
        {
            this.apPhaseShiftControl.CycleTime = this.apCycleTimeControl.Value;
        }

        private void UpdateLrPhaseShift()
        {
            this.lrPhaseShiftControl.CycleTime = this.lrCycleTimeControl.Value;
        }

        private void apPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            if (!this.apResearchModeControl.ResearchModeIsEnabled)
            {
                this.lrPhaseShiftControl.Value = this.apPhaseShiftControl.Value;
            }

            this.apRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.lrRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.EnableSetButton();
            this.MainForm.ApPhaseShift = this.apPhaseShiftControl.Value;
        }

        private void lrPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            if (!this.lrResearchModeControl.ResearchModeIsEnabled)
            {
                this.apPhaseShiftControl.Value = this.lrPhaseShiftControl.Value;
            }

            this.apRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.lrRotStartPositionControl.SetRotationalParameters(
                this.apWaveformControl.SelectedValue,
                this.apWaveformControl.SelectedName,
                this.apAmplitudeControl.Value,
                this.apCycleTimeControl.Value,
                this.apPhaseShiftControl.Value,
                this.lrWaveformControl.SelectedValue,
                this.lrWaveformControl.SelectedName,
                this.lrAmplitudeControl.Value,
                this.lrCycleTimeControl.Value,
                this.lrPhaseShiftControl.Value,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.EnableSetButton();
            this.MainForm.LrPhaseShift = this.lrPhaseShiftControl.Value;
        }

        private void apRotStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.lrRotStartPositionControl.Value != this.apRotStartPositionControl.Value)
            {
                this.lrRotStartPositionControl.ValueChanged -= new EventHandler(this.lrRotStartPositionControl_ValueChanged);
                this.lrRotStartPositionControl.SetRotationalParameters(
                    this.apWaveformControl.SelectedValue,
                    this.apWaveformControl.SelectedName,
                    this.apAmplitudeControl.Value,
                    this.apCycleTimeControl.Value,
                    this.apPhaseShiftControl.Value,
                    this.lrWaveformControl.SelectedValue,
                    this.lrWaveformControl.SelectedName,
                    this.lrAmplitudeControl.Value,
                    this.lrCycleTimeControl.Value,
                    this.lrPhaseShiftControl.Value,
                    this.MainForm.RotTargetDistance,
                    this.MainForm.RotTargetSize,
                    this.MainForm.Data);

                this.lrRotStartPositionControl.Value = this.apRotStartPositionControl.Value;
                this.lrRotStartPositionControl.ValueChanged += new EventHandler(this.lrRotStartPositionControl_ValueChanged);
            }

            if (this.apRotStartPositionControl.IsLocked &&
                this.apRotStartPositionControl.ApAmplitude == 0 &&
                this.apRotStartPositionControl.LrAmplitude == 0)
            {
                this.apAmplitudeControl.Value = 0;
                this.lrAmplitudeControl.Value = 0;
                this.UpdateApLrAmplitudeRanges();
            }

            this.EnableSetButton();
            this.MainForm.RotStartPosition = this.apRotStartPositionControl.Value;
        }

        private void lrRotStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.apRotStartPositionControl.Value != this.lrRotStartPositionControl.Value)
            {
                this.apRotStartPositionControl.ValueChanged -= new EventHandler(this.apRotStartPositionControl_ValueChanged);
                this.apRotStartPositionControl.SetRotationalParameters(
                    this.apWaveformControl.SelectedValue,
                    this.apWaveformControl.SelectedName,
                    this.apAmplitudeControl.Value,
                    this.apCycleTimeControl.Value,
                    this.apPhaseShiftControl.Value,
                    this.lrWaveformControl.SelectedValue,
                    this.lrWaveformControl.SelectedName,
                    this.lrAmplitudeControl.Value,
                    this.lrCycleTimeControl.Value,
                    this.lrPhaseShiftControl.Value,
                    this.MainForm.RotTargetDistance,
                    this.MainForm.RotTargetSize,
                    this.MainForm.Data);

                this.apRotStartPositionControl.Value = this.lrRotStartPositionControl.Value;
                this.apRotStartPositionControl.ValueChanged += new EventHandler(this.apRotStartPositionControl_ValueChanged);
            }

            if (this.lrRotStartPositionControl.IsLocked &&
                this.lrRotStartPositionControl.ApAmplitude == 0 &&
                this.lrRotStartPositionControl.LrAmplitude == 0)
            {
                this.apAmplitudeControl.Value = 0;
                this.lrAmplitudeControl.Value = 0;
                this.UpdateApLrAmplitudeRanges();
            }

            this.EnableSetButton();
            this.MainForm.RotStartPosition = this.lrRotStartPositionControl.Value;
        }

        private void apRotStartPositionControl_LockedChanged(object sender, EventArgs e)
        {
            this.lrRotStartPositionControl.Locked = this.apRotStartPositionControl.Locked;
            this.UpdateApLrAmplitudeRanges();
        }

        private void lrRotStartPositionControl_LockedChanged(object sender, EventArgs e)
        {
            this.apRotStartPositionControl.Locked = this.lrRotStartPositionControl.Locked;
            this.UpdateApLrAmplitudeRanges();
        }

        private void apResearchModeControl_ResearchModeEnabledChanged(object sender, EventArgs e)
        {
            this.lrResearchModeControl.ResearchModeEnabled = this.apResearchModeControl.ResearchModeEnabled;
            
            if (!this.apResearchModeControl.ResearchModeIsEnabled)
            {
                this.apWaveformControl.SelectedValue = this.lrWaveformControl.SelectedValue;
                this.apPhaseShiftControl.Value = this.lrPhaseShiftControl.Value;
            }

            this.MainForm.ResearchMode = this.apResearchModeControl.ResearchModeEnabled;
        }

        private void lrResearchModeControl_ResearchModeEnabledChanged(object sender, EventArgs e)
        {
            this.apResearchModeControl.ResearchModeEnabled = this.lrResearchModeControl.ResearchModeEnabled;
            
            if (!this.lrResearchModeControl.ResearchModeIsEnabled)
            {
                this.lrWaveformControl.SelectedValue = this.apWaveformControl.SelectedValue;
                this.lrPhaseShiftControl.Value = this.apPhaseShiftControl.Value;
            }

            this.MainForm.ResearchMode = this.lrResearchModeControl.ResearchModeEnabled;
        }

        private void UpdateApLrAmplitudeRanges()
        {
            if (this.apRotStartPositionControl.IsLocked)
            {
                double beta = (double)this.apRotStartPositionControl.Value;
                double lrMaxAmplitude;
                double apMaxAmplitude;

                if (Math.Abs(beta) <= 45)
                {
                    apMaxAmplitude = Math.Round(5.0 * Math.Tan(Math.Abs(beta * Math.PI / 180.0)), 2);
                    lrMaxAmplitude = 5.0;
                }
                else if (Math.Abs(beta) < 90)
                {
                    apMaxAmplitude = 5.0;
                    lrMaxAmplitude = Math.Round(5.0 / Math.Tan(Math.Abs(beta * Math.PI / 180.0)), 2);
                }
                else if (Math.Abs(beta) == 90)
                {
                    apMaxAmplitude = 5.0;
                    lrMaxAmplitude = 0;
                }
                else
                {
                    apMaxAmplitude = 5.0;
                    lrMaxAmplitude = Math.Round(5.0 * Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180.0), 2);
                }

                this.lrAmplitudeControl.Maximum = (decimal)lrMaxAmplitude;
                this.apAmplitudeControl.Maximum = (decimal)apMaxAmplitude;
            }
            else
            {
                this.lrAmplitudeControl.Maximum = LrAmplitudeRange.GetMaximum(this.MainForm.Rod4DCT);
                this.apAmplitudeControl.Maximum = ApAmplitudeRange.GetMaximum(this.MainForm.Rod4DCT);
            }
        }

        private void gaWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            this.MainForm.GaWaveform = this.gaWaveformControl.SelectedValue;
            this.MainForm.GaWaveformName = this.gaWaveformControl.SelectedName;

            if (this.MainForm.GaWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.GaWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.GaWaveformName))
            {
                this.gaAmplitudeControl.Value = (decimal)this.MainForm.DataAmplitude[this.MainForm.GaWaveformName];
                this.gaCycleTimeControl.Value = (decimal)this.MainForm.DataSampleRate[this.MainForm.GaWaveformName] * this.MainForm.Data[this.MainForm.GaWaveformName].Count;
            }

            UpdateGaCycleTime();
            EnableSetButton();
        }

        private void gaAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGaCycleTime();
            this.EnableSetButton();
            this.MainForm.GaAmplitude = this.gaAmplitudeControl.Value;
        }

        private void UpdateGaCycleTime()
        {
            // update surrogate cycle time based on amplitude
            MotionBase motion = MotionFactory.Create(this.MainForm.GaWaveform);
            motion.Amplitude = (double)this.gaAmplitudeControl.Value;
            motion.CycleTime = (double)this.gaCycleTimeControl.Value;

            if (this.MainForm.GaWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.GaWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.GaWaveformName))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.GaWaveformName]);
            }

            double maxDelta;
            double interval;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32.0)
            {
                double cycleTime = motion.CalculatedSamples * maxDelta / 32.0;

                if (!IsWithinTolerance((double)this.gaCycleTimeControl.Value, cycleTime, 0.05))
                {
                    this.gaCycleTimeControl.Value = GaCycleTimeRange.Normalize((decimal)Math.Round(cycleTime, 3));
                }
            }
        }

        private void gaCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGaAmplitude();
            this.UpdateGaPhaseShift();
            this.EnableSetButton();
            this.MainForm.GaCycleTime = this.gaCycleTimeControl.Value;
        }

        private void UpdateGaAmplitude()
        {
            // update amplitude based on surrogate velocity
            MotionBase motion = MotionFactory.Create(this.MainForm.GaWaveform);
            motion.Amplitude = (double)this.gaAmplitudeControl.Value;
            motion.CycleTime = (double)this.gaCycleTimeControl.Value;

            if (this.MainForm.GaWaveform == MotionType.Custom && !string.IsNullOrEmpty(this.MainForm.GaWaveformName) && this.MainForm.Data.ContainsKey(this.MainForm.GaWaveformName))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.GaWaveformName]);
            }

            double maxDelta;
            double interval;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32.0)
            {
                double amplitude = (double)this.gaAmplitudeControl.Value * (interval * 32.0 / maxDelta);

                if (!IsWithinTolerance((double)this.gaAmplitudeControl.Value, amplitude, 0.5))
                {
                    this.gaAmplitudeControl.Value = GaAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2));
                }
            }
        }

        private void UpdateGaPhaseShift()
        {
            this.gaPhaseShiftControl.CycleTime = this.gaCycleTimeControl.Value;
        }

        private void gaPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            this.EnableSetButton();
            this.MainForm.GaPhaseShift = this.gaPhaseShiftControl.Value;
        }

        private void gaStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGaAmplitudeRange();
            this.EnableSetButton();
            this.MainForm.GaStartPosition = this.gaStartPositionControl.Value;
        }

        private void UpdateGaAmplitudeRange()
        {
            this.gaAmplitudeControl.Maximum =
                GaAmplitudeRange.Maximum - Math.Abs(this.gaStartPositionControl.Value);
        }

        private void setButton_Click(object sender, EventArgs e)
        {
            this.MainForm.UpdateDynamicPhantom();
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

        public override void UpdateParameters(bool dontRecalc)
        {
            List<MotionTypeItem> itemSource = new List<MotionTypeItem>();

            itemSource.Add(new MotionTypeItem("Sin", MotionType.Sin));
            itemSource.Add(new MotionTypeItem("Cos4", MotionType.Cos4));
            itemSource.Add(new MotionTypeItem("Cos6", MotionType.Cos6));
            itemSource.Add(new MotionTypeItem("Sawtooth", MotionType.Sawtooth));
            itemSource.Add(new MotionTypeItem("Sharkfin", MotionType.Sharkfin));

            foreach (string name in this.MainForm.Data.Keys)
            {
                itemSource.Add(new MotionTypeItem(name, MotionType.Custom));
            }

            // store these before they are overidden
            decimal isAmplitude = this.MainForm.IsAmplitude;
            decimal isPhaseShift = this.MainForm.IsPhaseShift;
            decimal isStartPosition = this.MainForm.IsStartPosition;
            decimal gaAmplitude = this.MainForm.GaAmplitude;

            // I/S tab...
            this.isWaveformControl.SetDataSource(itemSource, this.MainForm.IsWaveformName);
            isCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.MainForm.IsCycleTime);
            isAmplitudeControl.Value = IsAmplitudeRange.Normalize(dontRecalc ? isAmplitude : this.MainForm.IsAmplitude);
            isPhaseShiftControl.Value = dontRecalc ? isPhaseShift : this.MainForm.IsPhaseShift;
            this.isStartPositionControl.Value = IsStartPositionRange.Normalize(dontRecalc ? isStartPosition : this.MainForm.IsStartPosition);

            // A/P tab...
            decimal apAmplitude = this.MainForm.ApAmplitude;
            decimal apPhaseShift = this.MainForm.ApPhaseShift;
            decimal lrAmplitude = this.MainForm.LrAmplitude;
            decimal lrPhaseShift = this.MainForm.LrPhaseShift;
            this.apWaveformControl.SetDataSource(itemSource, this.MainForm.ApWaveformName);
            this.apCycleTimeControl.Value = RotCycleTimeRange.Normalize(this.MainForm.ApCycleTime);
            apAmplitudeControl.Value = ApAmplitudeRange.Normalize(dontRecalc ? apAmplitude : this.MainForm.ApAmplitude, this.Rod4DCT);
            apPhaseShiftControl.Value = dontRecalc ? apPhaseShift : this.MainForm.ApPhaseShift;

            this.apRotStartPositionControl.SetRotationalParameters(
                this.MainForm.ApWaveform,
                this.MainForm.ApWaveformName,
                this.MainForm.ApAmplitude,
                this.MainForm.ApCycleTime,
                this.MainForm.ApPhaseShift,
                this.MainForm.LrWaveform,
                this.MainForm.LrWaveformName,
                this.MainForm.LrAmplitude,
                this.MainForm.LrCycleTime,
                this.MainForm.LrPhaseShift,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.apRotStartPositionControl.Value = RotStartPositionRange.Normalize(this.MainForm.RotStartPosition);
            this.apResearchModeControl.ResearchModeEnabled = this.MainForm.ResearchMode;

            // L/R tab...
            this.lrWaveformControl.SetDataSource(itemSource, this.MainForm.LrWaveformName);
            this.lrCycleTimeControl.Value = RotCycleTimeRange.Normalize(this.MainForm.LrCycleTime);
            this.lrAmplitudeControl.Value = LrAmplitudeRange.Normalize(dontRecalc ? lrAmplitude : this.MainForm.LrAmplitude, this.MainForm.Rod4DCT);
            this.lrPhaseShiftControl.Value = dontRecalc ? lrPhaseShift : this.MainForm.LrPhaseShift;

            this.lrRotStartPositionControl.SetRotationalParameters(
                this.MainForm.ApWaveform,
                this.MainForm.ApWaveformName,
                this.MainForm.ApAmplitude,
                this.MainForm.ApCycleTime,
                this.MainForm.ApPhaseShift,
                this.MainForm.LrWaveform,
                this.MainForm.LrWaveformName,
                this.MainForm.LrAmplitude,
                this.MainForm.LrCycleTime,
                this.MainForm.LrPhaseShift,
                this.MainForm.RotTargetDistance,
                this.MainForm.RotTargetSize,
                this.MainForm.Data);

            this.lrRotStartPositionControl.Value = RotStartPositionRange.Normalize(this.MainForm.RotStartPosition);
            this.lrResearchModeControl.ResearchModeEnabled = this.MainForm.ResearchMode;

            // G/A tab...
            this.gaWaveformControl.SetDataSource(itemSource, this.MainForm.GaWaveformName);
            decimal gaPhaseShift = this.MainForm.GaPhaseShift;
            decimal gaStartPosition = this.MainForm.GaStartPosition;
            gaCycleTimeControl.Value = GaCycleTimeRange.Normalize(this.MainForm.GaCycleTime);
            gaAmplitudeControl.Value = GaAmplitudeRange.Normalize(dontRecalc ? gaAmplitude : this.MainForm.GaAmplitude);
            gaPhaseShiftControl.Value = dontRecalc ? gaPhaseShift : this.MainForm.GaPhaseShift;
            this.gaStartPositionControl.Value = GaStartPositionRange.Normalize(dontRecalc ? gaStartPosition : this.MainForm.GaStartPosition);

            // gating tab
            this.cbGatingOn.Checked = this.MainForm.GatingEnabled;
            this.cbInvertGating.Checked = this.MainForm.InvertGating;
            this.gateOnAmplitudeControl.Value = this.MainForm.GateOnAmplitude;
            this.gateOffAmplitudeControl.Value = this.MainForm.GateOffAmplitude;
            bool isIncreasing = this.MainForm.GateOnIncreasing;
            this.rbGateOnIncreasing.Checked = isIncreasing;
            this.rbGateOnDecreasing.Checked = !isIncreasing;
            isIncreasing = this.MainForm.GateOffIncreasing;
            this.rbGateOffIncreasing.Checked = isIncreasing;
            this.rbGateOffDecreasing.Checked = !isIncreasing;
        }

        private void AdvancedParametersForm_LocationChanged(object sender, EventArgs e)
        {
            this.MainForm.UpdateParametersFormLocation(this.Location);
        }

        private void AdvancedParametersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.MainForm.UncheckAdvancedMotionParametersMenuItem();
        }

        private void rbGateOnIncreasing_CheckedChanged(object sender, EventArgs e)
        {
            this.MainForm.GateOnIncreasing = rbGateOnIncreasing.Checked;
        }
        private void rbGateOffIncreasing_CheckedChanged(object sender, EventArgs e)
        {
            this.MainForm.GateOffIncreasing = rbGateOffIncreasing.Checked;
        }

        private void cbGatingOn_CheckedChanged(object sender, EventArgs e)
        {
            this.MainForm.GatingEnabled = this.cbGatingOn.Checked;
        }

        private void cbInvertGating_CheckedChanged(object sender, EventArgs e)
        {
            this.MainForm.InvertGating = this.cbInvertGating.Checked;
        }
        #endregion

        #region   Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.setButton = new System.Windows.Forms.Button();
            this.parametersTabControl = new System.Windows.Forms.TabControl();
            this.isTabPage = new System.Windows.Forms.TabPage();
            this.isStartPositionControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.isPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.isWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.apTabPage = new System.Windows.Forms.TabPage();
            this.apResearchModeControl = new MotionControl.Classes.Controls.ResearchModeControl();
            this.apRotStartPositionControl = new MotionControl.Classes.Controls.RotStartPositionControl();
            this.apPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.apWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.lrTabPage = new System.Windows.Forms.TabPage();
            this.lrResearchModeControl = new MotionControl.Classes.Controls.ResearchModeControl();
            this.lrRotStartPositionControl = new MotionControl.Classes.Controls.RotStartPositionControl();
            this.lrPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.lrCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.lrAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.lrWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.gaTabPage = new System.Windows.Forms.TabPage();
            this.gaStartPositionControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.gaPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.gaCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.gaAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.gaWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.gatingTabPage = new System.Windows.Forms.TabPage();
            this.cbInvertGating = new System.Windows.Forms.CheckBox();
            this.cbGatingOn = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gateOnAmplitudeControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.rbGateOnIncreasing = new System.Windows.Forms.RadioButton();
            this.rbGateOnDecreasing = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbGateOffDecreasing = new System.Windows.Forms.RadioButton();
            this.gateOffAmplitudeControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.rbGateOffIncreasing = new System.Windows.Forms.RadioButton();
            this.parametersTabControl.SuspendLayout();
            this.isTabPage.SuspendLayout();
            this.apTabPage.SuspendLayout();
            this.lrTabPage.SuspendLayout();
            this.gaTabPage.SuspendLayout();
            this.gatingTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(188, 499);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(150, 23);
            this.setButton.TabIndex = 2;
            this.setButton.Text = "Set Phantom Position";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // parametersTabControl
            // 
            this.parametersTabControl.Controls.Add(this.isTabPage);
            this.parametersTabControl.Controls.Add(this.apTabPage);
            this.parametersTabControl.Controls.Add(this.lrTabPage);
            this.parametersTabControl.Controls.Add(this.gaTabPage);
            this.parametersTabControl.Controls.Add(this.gatingTabPage);
            this.parametersTabControl.Location = new System.Drawing.Point(6, 6);
            this.parametersTabControl.Name = "parametersTabControl";
            this.parametersTabControl.SelectedIndex = 0;
            this.parametersTabControl.Size = new System.Drawing.Size(332, 487);
            this.parametersTabControl.TabIndex = 1;
            // 
            // isTabPage
            // 
            this.isTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.isTabPage.Controls.Add(this.isStartPositionControl);
            this.isTabPage.Controls.Add(this.isPhaseShiftControl);
            this.isTabPage.Controls.Add(this.isCycleTimeControl);
            this.isTabPage.Controls.Add(this.isAmplitudeControl);
            this.isTabPage.Controls.Add(this.isWaveformControl);
            this.isTabPage.Location = new System.Drawing.Point(4, 22);
            this.isTabPage.Name = "isTabPage";
            this.isTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.isTabPage.Size = new System.Drawing.Size(324, 461);
            this.isTabPage.TabIndex = 0;
            this.isTabPage.Text = "Inferior/Superior";
            this.isTabPage.UseVisualStyleBackColor = true;
            // 
            // isStartPositionControl
            // 
            this.isStartPositionControl.Amplitude = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.isStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.isStartPositionControl.LabelText = "Start Position:";
            this.isStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.isStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.isStartPositionControl.Name = "isStartPositionControl";
            this.isStartPositionControl.Size = new System.Drawing.Size(310, 64);
            this.isStartPositionControl.TabIndex = 53;
            this.isStartPositionControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // isPhaseShiftControl
            // 
            this.isPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.isPhaseShiftControl.CycleTime = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.isPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.isPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.isPhaseShiftControl.Name = "isPhaseShiftControl";
            this.isPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.isPhaseShiftControl.TabIndex = 52;
            this.isPhaseShiftControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // isCycleTimeControl
            // 
            this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.isCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.isCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.isCycleTimeControl.Name = "isCycleTimeControl";
            this.isCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.isCycleTimeControl.TabIndex = 51;
            this.isCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // isAmplitudeControl
            // 
            this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isAmplitudeControl.LabelText = "Amplitude:";
            this.isAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControl.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.isAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.isAmplitudeControl.Name = "isAmplitudeControl";
            this.isAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.isAmplitudeControl.TabIndex = 50;
            this.isAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // isWaveformControl
            // 
            this.isWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.isWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.isWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.isWaveformControl.Name = "isWaveformControl";
            this.isWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.isWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.isWaveformControl.TabIndex = 49;
            // 
            // apTabPage
            // 
            this.apTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.apTabPage.Controls.Add(this.apResearchModeControl);
            this.apTabPage.Controls.Add(this.apRotStartPositionControl);
            this.apTabPage.Controls.Add(this.apPhaseShiftControl);
            this.apTabPage.Controls.Add(this.apCycleTimeControl);
            this.apTabPage.Controls.Add(this.apAmplitudeControl);
            this.apTabPage.Controls.Add(this.apWaveformControl);
            this.apTabPage.Location = new System.Drawing.Point(4, 22);
            this.apTabPage.Name = "apTabPage";
            this.apTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.apTabPage.Size = new System.Drawing.Size(324, 461);
            this.apTabPage.TabIndex = 1;
            this.apTabPage.Text = "Anterior/Posterior";
            this.apTabPage.UseVisualStyleBackColor = true;
            // 
            // apResearchModeControl
            // 
            this.apResearchModeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apResearchModeControl.Description = "Enable the anterior/posterior and lateral waveform and phase shift to be set independently";
            this.apResearchModeControl.Location = new System.Drawing.Point(6, 384);
            this.apResearchModeControl.Margin = new System.Windows.Forms.Padding(4);
            this.apResearchModeControl.Name = "apResearchModeControl";
            this.apResearchModeControl.ResearchModeEnabled = false;
            this.apResearchModeControl.Size = new System.Drawing.Size(310, 61);
            this.apResearchModeControl.TabIndex = 82;
            // 
            // apRotStartPositionControl
            // 
            this.apRotStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.apRotStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.apRotStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.apRotStartPositionControl.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.apRotStartPositionControl.Minimum = new decimal(new int[] {
            125,
            0,
            0,
            -2147483648});
            this.apRotStartPositionControl.Name = "apRotStartPositionControl";
            this.apRotStartPositionControl.Size = new System.Drawing.Size(310, 85);
            this.apRotStartPositionControl.TabIndex = 81;
            this.apRotStartPositionControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // apPhaseShiftControl
            // 
            this.apPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.apPhaseShiftControl.CycleTime = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.apPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.apPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.apPhaseShiftControl.Name = "apPhaseShiftControl";
            this.apPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.apPhaseShiftControl.TabIndex = 80;
            this.apPhaseShiftControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // apCycleTimeControl
            // 
            this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.apCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.apCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.apCycleTimeControl.Name = "apCycleTimeControl";
            this.apCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.apCycleTimeControl.TabIndex = 79;
            this.apCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // apAmplitudeControl
            // 
            this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apAmplitudeControl.LabelText = "Amplitude:";
            this.apAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apAmplitudeControl.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.apAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.apAmplitudeControl.Name = "apAmplitudeControl";
            this.apAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.apAmplitudeControl.TabIndex = 78;
            this.apAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // apWaveformControl
            // 
            this.apWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.apWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.apWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.apWaveformControl.Name = "apWaveformControl";
            this.apWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.apWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.apWaveformControl.TabIndex = 77;
            // 
            // lrTabPage
            // 
            this.lrTabPage.Controls.Add(this.lrResearchModeControl);
            this.lrTabPage.Controls.Add(this.lrRotStartPositionControl);
            this.lrTabPage.Controls.Add(this.lrPhaseShiftControl);
            this.lrTabPage.Controls.Add(this.lrCycleTimeControl);
            this.lrTabPage.Controls.Add(this.lrAmplitudeControl);
            this.lrTabPage.Controls.Add(this.lrWaveformControl);
            this.lrTabPage.Location = new System.Drawing.Point(4, 22);
            this.lrTabPage.Name = "lrTabPage";
            this.lrTabPage.Size = new System.Drawing.Size(324, 461);
            this.lrTabPage.TabIndex = 3;
            this.lrTabPage.Text = "Lateral";
            this.lrTabPage.UseVisualStyleBackColor = true;
            // 
            // lrResearchModeControl
            // 
            this.lrResearchModeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrResearchModeControl.Description = "Enable the anterior/posterior and lateral waveform and phase shift to be set independently";
            this.lrResearchModeControl.Location = new System.Drawing.Point(6, 384);
            this.lrResearchModeControl.Margin = new System.Windows.Forms.Padding(4);
            this.lrResearchModeControl.Name = "lrResearchModeControl";
            this.lrResearchModeControl.ResearchModeEnabled = false;
            this.lrResearchModeControl.Size = new System.Drawing.Size(310, 61);
            this.lrResearchModeControl.TabIndex = 96;
            // 
            // lrRotStartPositionControl
            // 
            this.lrRotStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrRotStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.lrRotStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrRotStartPositionControl.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.lrRotStartPositionControl.Minimum = new decimal(new int[] {
            125,
            0,
            0,
            -2147483648});
            this.lrRotStartPositionControl.Name = "lrRotStartPositionControl";
            this.lrRotStartPositionControl.Size = new System.Drawing.Size(310, 85);
            this.lrRotStartPositionControl.TabIndex = 95;
            this.lrRotStartPositionControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lrPhaseShiftControl
            // 
            this.lrPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrPhaseShiftControl.CycleTime = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.lrPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.lrPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrPhaseShiftControl.Name = "lrPhaseShiftControl";
            this.lrPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.lrPhaseShiftControl.TabIndex = 94;
            this.lrPhaseShiftControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lrCycleTimeControl
            // 
            this.lrCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.lrCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lrCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lrCycleTimeControl.Name = "lrCycleTimeControl";
            this.lrCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.lrCycleTimeControl.TabIndex = 93;
            this.lrCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // lrAmplitudeControl
            // 
            this.lrAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrAmplitudeControl.LabelText = "Amplitude:";
            this.lrAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.lrAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrAmplitudeControl.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lrAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lrAmplitudeControl.Name = "lrAmplitudeControl";
            this.lrAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.lrAmplitudeControl.TabIndex = 92;
            this.lrAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lrWaveformControl
            // 
            this.lrWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.lrWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrWaveformControl.Name = "lrWaveformControl";
            this.lrWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.lrWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.lrWaveformControl.TabIndex = 91;
            // 
            // gaTabPage
            // 
            this.gaTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.gaTabPage.Controls.Add(this.gaStartPositionControl);
            this.gaTabPage.Controls.Add(this.gaPhaseShiftControl);
            this.gaTabPage.Controls.Add(this.gaCycleTimeControl);
            this.gaTabPage.Controls.Add(this.gaAmplitudeControl);
            this.gaTabPage.Controls.Add(this.gaWaveformControl);
            this.gaTabPage.Location = new System.Drawing.Point(4, 22);
            this.gaTabPage.Name = "gaTabPage";
            this.gaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.gaTabPage.Size = new System.Drawing.Size(324, 461);
            this.gaTabPage.TabIndex = 2;
            this.gaTabPage.Text = "Surrogate";
            this.gaTabPage.UseVisualStyleBackColor = true;
            // 
            // gaStartPositionControl
            // 
            this.gaStartPositionControl.Amplitude = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.gaStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaStartPositionControl.LabelText = "Start Position:";
            this.gaStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.gaStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaStartPositionControl.Name = "gaStartPositionControl";
            this.gaStartPositionControl.Size = new System.Drawing.Size(310, 64);
            this.gaStartPositionControl.TabIndex = 71;
            this.gaStartPositionControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // gaPhaseShiftControl
            // 
            this.gaPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaPhaseShiftControl.CycleTime = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.gaPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.gaPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaPhaseShiftControl.Name = "gaPhaseShiftControl";
            this.gaPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.gaPhaseShiftControl.TabIndex = 70;
            this.gaPhaseShiftControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // gaCycleTimeControl
            // 
            this.gaCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.gaCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.gaCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gaCycleTimeControl.Name = "gaCycleTimeControl";
            this.gaCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.gaCycleTimeControl.TabIndex = 69;
            this.gaCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // gaAmplitudeControl
            // 
            this.gaAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaAmplitudeControl.LabelText = "Amplitude:";
            this.gaAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.gaAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaAmplitudeControl.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.gaAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gaAmplitudeControl.Name = "gaAmplitudeControl";
            this.gaAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.gaAmplitudeControl.TabIndex = 68;
            this.gaAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // gaWaveformControl
            // 
            this.gaWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.gaWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaWaveformControl.Name = "gaWaveformControl";
            this.gaWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.gaWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.gaWaveformControl.TabIndex = 67;
            // 
            // gatingTabPage
            // 
            this.gatingTabPage.Controls.Add(this.cbInvertGating);
            this.gatingTabPage.Controls.Add(this.cbGatingOn);
            this.gatingTabPage.Controls.Add(this.groupBox2);
            this.gatingTabPage.Controls.Add(this.groupBox1);
            this.gatingTabPage.Location = new System.Drawing.Point(4, 22);
            this.gatingTabPage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gatingTabPage.Name = "gatingTabPage";
            this.gatingTabPage.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gatingTabPage.Size = new System.Drawing.Size(324, 461);
            this.gatingTabPage.TabIndex = 4;
            this.gatingTabPage.Text = "Gating";
            this.gatingTabPage.UseVisualStyleBackColor = true;
            // 
            // cbInvertGating
            // 
            this.cbInvertGating.AutoSize = true;
            this.cbInvertGating.Location = new System.Drawing.Point(235, 36);
            this.cbInvertGating.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbInvertGating.Name = "cbInvertGating";
            this.cbInvertGating.Size = new System.Drawing.Size(53, 17);
            this.cbInvertGating.TabIndex = 10;
            this.cbInvertGating.Text = "Invert";
            this.cbInvertGating.UseVisualStyleBackColor = true;
            this.cbInvertGating.CheckedChanged += new System.EventHandler(this.cbInvertGating_CheckedChanged);
            // 
            // cbGatingOn
            // 
            this.cbGatingOn.AutoSize = true;
            this.cbGatingOn.Location = new System.Drawing.Point(13, 36);
            this.cbGatingOn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbGatingOn.Name = "cbGatingOn";
            this.cbGatingOn.Size = new System.Drawing.Size(93, 17);
            this.cbGatingOn.TabIndex = 9;
            this.cbGatingOn.Text = "Enable Gating";
            this.cbGatingOn.UseVisualStyleBackColor = true;
            this.cbGatingOn.CheckedChanged += new System.EventHandler(this.cbGatingOn_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gateOnAmplitudeControl);
            this.groupBox2.Controls.Add(this.rbGateOnIncreasing);
            this.groupBox2.Controls.Add(this.rbGateOnDecreasing);
            this.groupBox2.Location = new System.Drawing.Point(7, 79);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Size = new System.Drawing.Size(315, 127);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gate On";
            // 
            // gateOnAmplitudeControl
            // 
            this.gateOnAmplitudeControl.Amplitude = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.gateOnAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gateOnAmplitudeControl.LabelText = "Amplitude";
            this.gateOnAmplitudeControl.Location = new System.Drawing.Point(3, 23);
            this.gateOnAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gateOnAmplitudeControl.Name = "gateOnAmplitudeControl";
            this.gateOnAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.gateOnAmplitudeControl.TabIndex = 0;
            this.gateOnAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // rbGateOnIncreasing
            // 
            this.rbGateOnIncreasing.AutoSize = true;
            this.rbGateOnIncreasing.Checked = true;
            this.rbGateOnIncreasing.Location = new System.Drawing.Point(13, 98);
            this.rbGateOnIncreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOnIncreasing.Name = "rbGateOnIncreasing";
            this.rbGateOnIncreasing.Size = new System.Drawing.Size(74, 17);
            this.rbGateOnIncreasing.TabIndex = 3;
            this.rbGateOnIncreasing.TabStop = true;
            this.rbGateOnIncreasing.Text = "Increasing";
            this.rbGateOnIncreasing.UseVisualStyleBackColor = true;
            this.rbGateOnIncreasing.CheckedChanged += new System.EventHandler(this.rbGateOnIncreasing_CheckedChanged);
            // 
            // rbGateOnDecreasing
            // 
            this.rbGateOnDecreasing.AutoSize = true;
            this.rbGateOnDecreasing.Location = new System.Drawing.Point(124, 98);
            this.rbGateOnDecreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOnDecreasing.Name = "rbGateOnDecreasing";
            this.rbGateOnDecreasing.Size = new System.Drawing.Size(79, 17);
            this.rbGateOnDecreasing.TabIndex = 4;
            this.rbGateOnDecreasing.Text = "Decreasing";
            this.rbGateOnDecreasing.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbGateOffDecreasing);
            this.groupBox1.Controls.Add(this.gateOffAmplitudeControl);
            this.groupBox1.Controls.Add(this.rbGateOffIncreasing);
            this.groupBox1.Location = new System.Drawing.Point(7, 214);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Size = new System.Drawing.Size(315, 131);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gate Off";
            // 
            // rbGateOffDecreasing
            // 
            this.rbGateOffDecreasing.AutoSize = true;
            this.rbGateOffDecreasing.Location = new System.Drawing.Point(124, 105);
            this.rbGateOffDecreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOffDecreasing.Name = "rbGateOffDecreasing";
            this.rbGateOffDecreasing.Size = new System.Drawing.Size(79, 17);
            this.rbGateOffDecreasing.TabIndex = 6;
            this.rbGateOffDecreasing.Text = "Decreasing";
            this.rbGateOffDecreasing.UseVisualStyleBackColor = true;
            // 
            // gateOffAmplitudeControl
            // 
            this.gateOffAmplitudeControl.Amplitude = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.gateOffAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gateOffAmplitudeControl.LabelText = "Amplitude";
            this.gateOffAmplitudeControl.Location = new System.Drawing.Point(5, 23);
            this.gateOffAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gateOffAmplitudeControl.Name = "gateOffAmplitudeControl";
            this.gateOffAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.gateOffAmplitudeControl.TabIndex = 2;
            this.gateOffAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // rbGateOffIncreasing
            // 
            this.rbGateOffIncreasing.AutoSize = true;
            this.rbGateOffIncreasing.Checked = true;
            this.rbGateOffIncreasing.Location = new System.Drawing.Point(13, 105);
            this.rbGateOffIncreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOffIncreasing.Name = "rbGateOffIncreasing";
            this.rbGateOffIncreasing.Size = new System.Drawing.Size(74, 17);
            this.rbGateOffIncreasing.TabIndex = 5;
            this.rbGateOffIncreasing.TabStop = true;
            this.rbGateOffIncreasing.Text = "Increasing";
            this.rbGateOffIncreasing.UseVisualStyleBackColor = true;
            this.rbGateOffIncreasing.CheckedChanged += new System.EventHandler(this.rbGateOffIncreasing_CheckedChanged);
            // 
            // AdvancedParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 532);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.parametersTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AdvancedParametersForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced Motion Parameters";
            this.parametersTabControl.ResumeLayout(false);
            this.isTabPage.ResumeLayout(false);
            this.apTabPage.ResumeLayout(false);
            this.lrTabPage.ResumeLayout(false);
            this.gaTabPage.ResumeLayout(false);
            this.gatingTabPage.ResumeLayout(false);
            this.gatingTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
