using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Log;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl
{
    // This part of MainForm holds the surrogate (GA), gating and ECG parameters, the custom data
    // and the start-up of settings, parameters, data and menus.
    public partial class MainForm : Form
    {
        private List<int> _timeDelayOnValues;
        private List<int> _timeDelayOffValues;

        private bool gateOffIncreasing;

        #region Data


        /// <summary>
        /// Gets the imported custom waveforms by name.
        /// </summary>
        public Dictionary<string, List<double>> Data
        {
            get { return data; }
        }


        /// <summary>
        /// Gets the sample interval of each custom waveform by name.
        /// </summary>
        public Dictionary<string, double> DataSampleRate
        {
            get { return dataSampleRate; }
        }


        /// <summary>
        /// Gets the amplitude of each custom waveform by name.
        /// </summary>
        public Dictionary<string, double> DataAmplitude
        {
            get { return dataAmplitude; }
        }


        /// <summary>
        /// Gets the longest cycle time of the axes the current model uses. The graph shows this
        /// span per cycle and a motion loop is counted at this length.
        /// </summary>
        public decimal MaxCycleTime
        {
            get
            {
                // IS and AP are used by every model. The Pelvis model leaves LR and GA unused,
                // Pizeo has no GA axis, and only Cardiac drives the ECG.
                decimal maxCycleTime = Math.Max(isCycleTime, apCycleTime);

                if (dynamicPhantomModel != DynamicPhantomModel.Pelvis)
                {
                    maxCycleTime = Math.Max(maxCycleTime, lrCycleTime);
                }

                if (dynamicPhantomModel != DynamicPhantomModel.Pelvis && dynamicPhantomModel != DynamicPhantomModel.Pizeo)
                {
                    maxCycleTime = Math.Max(maxCycleTime, gaCycleTime);
                }

                if (dynamicPhantomModel == DynamicPhantomModel.Cardiac)
                {
                    maxCycleTime = Math.Max(maxCycleTime, ecgCycleTime);
                }

                return maxCycleTime;
            }
        }


        #endregion

        #region GA


        /// <summary>
        /// Gets or sets the motion waveform type.
        /// </summary>
        public MotionType GaWaveform
        {
            get { return gaWaveform; }
            set
            {
                cache.Remove("gaMotion");

                gaWaveform = value;
                gaParametersViewControl.Waveform = gaWaveform.ToFriendlyString().Length > 8 ? gaWaveform.ToFriendlyString().Substring(0, 8) + "..." : gaWaveform.ToFriendlyString();

                UpdateGraphGaPoints(0);
                UpdateTableGaValues();
            }
        }


        /// <summary>
        /// Gets or sets the name of the selected custom waveform.
        /// </summary>
        public string GaWaveformName
        {
            get { return gaWaveformName; }
            set
            {
                cache.Remove("gaMotion");

                gaWaveformName = value;

                UpdateGraphGaPoints(0);
                UpdateTableGaValues();
            }
        }


        /// <summary>
        /// Gets or sets the motion amplitude (i.e., ±peak-to-peak).
        /// </summary>
        public decimal GaAmplitude
        {
            get { return gaAmplitude; }
            set
            {
                cache.Remove("gaMotion");

                gaAmplitude = value;
                gaParametersViewControl.Amplitude = "±" + gaAmplitude.ToString("0.00") + " mm";

                UpdateGraphGaPoints(0);
                UpdateTableGaValues();
            }
        }


        /// <summary>
        /// Gets or sets the cycle time (T).
        /// </summary>
        public decimal GaCycleTime
        {
            get { return gaCycleTime; }
            set
            {
                cache.Remove("gaMotion");

                gaCycleTime = value;

                if (Math.Abs(gaCycleTime) >= 1000)
                {
                    gaParametersViewControl.CycleTime = (gaCycleTime / 60m).ToString("0.000") + " min";
                }
                else
                {
                    gaParametersViewControl.CycleTime = gaCycleTime.ToString("0.000") + " sec";
                }

                // The GA cycle time takes part in MaxCycleTime, so every trace and the axes are
                // redrawn, as for the other cycle times.
                UpdateGraphIsPoints(0);
                UpdateGraphApPoints(0);
                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateGraphGaPoints(0);
                UpdateGraphEcgPoints(0);
                UpdateGraphAxes(0);
                UpdateGraphSelection(0);
                UpdateTableGaValues();
            }
        }


        /// <summary>
        /// Gets or sets the phase shift (φ).
        /// </summary>
        public decimal GaPhaseShift
        {
            get { return gaPhaseShift; }
            set
            {
                cache.Remove("gaMotion");

                gaPhaseShift = value;

                if (Math.Abs(gaPhaseShift) >= 1000)
                {
                    gaParametersViewControl.PhaseShift = (gaPhaseShift / 60m).ToString("0.000") + " min";
                }
                else
                {
                    gaParametersViewControl.PhaseShift = gaPhaseShift.ToString("0.000") + " sec";
                }

                UpdateGraphGaPoints(0);
                UpdateTableGaValues();
            }
        }


        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        public decimal GaStartPosition
        {
            get { return gaStartPosition; }
            set
            {
                cache.Remove("gaMotion");

                gaStartPosition = value;
                gaParametersViewControl.StartPosition = gaStartPosition.ToString("0.00") + " mm";

                UpdateGraphGaPoints(0);
                UpdateTableGaValues();
            }
        }


        /// <summary>
        /// Gets or sets the multiplier of the surrogate amplitude sent to the controller (1 for
        /// chest, -1 for diaphragm simulation).
        /// </summary>
        public int GaSimulationMultiplier
        {
            get { return gaSimulationMultiplier; }
            set
            {
                // The multiplier only changes the table sent to the controller, not the graph.
                gaSimulationMultiplier = value;

                UpdateTableGaValues();
            }
        }


        #endregion

        #region ECG


        /// <summary>
        /// Cache of ECG motion calculation.
        /// </summary>
        public MotionBase EcgMotion
        {
            get
            {
                // This is the same lazy-cache pattern, stored under the key "ecgMotion".
                MotionBase ecgMotion = cache.ContainsKey("ecgMotion") ? cache["ecgMotion"] as MotionBase : null;

                if (ecgMotion == null)
                {
                    ecgMotion = MotionFactory.Create(ecgWaveform);
                    ecgMotion.Amplitude = (double) ecgAmplitude;
                    ecgMotion.CycleTime = (double) ecgCycleTime;

                    if (ecgWaveform == MotionType.Custom && ecgWaveformName != null && data.ContainsKey(ecgWaveformName))
                    {
                        ((MotionCustom) ecgMotion).Load(data[ecgWaveformName], dynamicPhantom.AxisMemSize);
                    }

                    cache.Add("ecgMotion", ecgMotion);
                }

                return ecgMotion;
            }
        }


        /// <summary>
        /// Gets or sets the ECG cycle time (T).
        /// </summary>
        public decimal EcgCycleTime
        {
            get { return ecgCycleTime; }
            set
            {
                cache.Remove("ecgMotion");

                ecgCycleTime = value;

                // On the Cardiac model the ECG cycle time takes part in MaxCycleTime.
                UpdateGraphIsPoints(0);
                UpdateGraphApPoints(0);
                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateGraphGaPoints(0);
                UpdateGraphEcgPoints(0);
                UpdateGraphAxes(0);
                UpdateGraphSelection(0);
                UpdateTableEcgValues();
            }
        }


        /// <summary>
        /// Gets or sets the heart rate in beats per minute.
        /// </summary>
        public int BeatsPerMinute
        {
            get { return bpm; }
            set
            {
                // The rate is only shown; the cardiac cycle times are set on their own.
                bpm = value;

                UpdateBPM();
            }
        }


        #endregion

        #region Gating


        /// <summary>
        /// Gets or sets a value indicating whether gating is enabled.
        /// </summary>
        public bool GatingEnabled
        {
            get { return gatingEnabled; }
            set
            {
                gatingEnabled = value;

                // The gating trace is drawn with the IS trace.
                UpdateGraphIsPoints(0);
                updateGatingValues = true;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether the gating signal is inverted.
        /// </summary>
        public bool InvertGating
        {
            get { return invertGating; }
            set
            {
                invertGating = value;

                UpdateGraphIsPoints(0);
                updateGatingValues = true;
            }
        }


        /// <summary>
        /// Gets or sets the position at which the gate switches on.
        /// </summary>
        public decimal GateOnAmplitude
        {
            get { return gateOnAmplitude; }
            set
            {
                gateOnAmplitude = value;

                UpdateGraphIsPoints(0);
                updateGatingValues = true;
            }
        }


        /// <summary>
        /// Gets or sets the position at which the gate switches off.
        /// </summary>
        public decimal GateOffAmplitude
        {
            get { return gateOffAmplitude; }
            set
            {
                gateOffAmplitude = value;

                UpdateGraphIsPoints(0);
                updateGatingValues = true;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether the gate switches on while the position increases.
        /// </summary>
        public bool GateOnIncreasing
        {
            get { return gateOnIncreasing; }
            set
            {
                gateOnIncreasing = value;

                UpdateGraphIsPoints(0);
                updateGatingValues = true;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether the gate switches off while the position increases.
        /// </summary>
        public bool GateOffIncreasing
        {
            get { return gateOffIncreasing; }
            set
            {
                gateOffIncreasing = value;

                UpdateGraphIsPoints(0);
                updateGatingValues = true;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether research mode (the rotation trace) is on.
        /// </summary>
        public bool ResearchMode
        {
            get { return researchMode; }
            set
            {
                researchMode = value;

                UpdateGraphRotPoints(0);
            }
        }


        #endregion

        #region Initialize


        /// <summary>
        /// Reads back the settings that the Options form and the model setter store under
        /// Software\&lt;CompanyName&gt;\&lt;ProductName&gt;. Values that are missing or cannot be
        /// read fall back to the same defaults the Options form shows.
        /// </summary>
        private void InitializeSettings()
        {
            decimal storedRotTargetDistance = 0;
            decimal storedRotTargetSize = 0;
            decimal plApAngle = 0;
            decimal plLatAngle = 0;
            int simulationMultiplier = 1;

            try
            {
                RegistryKey settingsKey = Registry.CurrentUser.OpenSubKey("Software", true)
                    .CreateSubKey(Application.CompanyName)
                    .CreateSubKey(Application.ProductName);

                // Without a stored model the current one is kept.
                dynamicPhantomModel = (DynamicPhantomModel) Convert.ToInt32(settingsKey.GetValue("DynamicPhantomModel", Convert.ToInt32(dynamicPhantomModel)));

                decimal.TryParse(settingsKey.GetValue("RotTargetDistance", 0).ToString(), out storedRotTargetDistance);
                decimal.TryParse(settingsKey.GetValue("RotTargetSize", 0).ToString(), out storedRotTargetSize);
                simulationMultiplier = Convert.ToInt32(settingsKey.GetValue("GaSimulationMultiplier", 1));
                decimal.TryParse(settingsKey.GetValue("008PLAPAngleOption", 0).ToString(), out plApAngle);
                decimal.TryParse(settingsKey.GetValue("008PLLATAngleOption", 0).ToString(), out plLatAngle);
            }
            catch (Exception ex)
            {
                UpdateLog(LogType.Error, string.Format("Unable to access the registry: {0}", ex.Message));
            }

            // A stored 0 means nothing was saved, so the standard rod is used, as in the Options
            // form. The distance is then held to the range of the current model.
            rotTargetDistance = storedRotTargetDistance == 0 ? RotTargetDistanceRange.RodStandard : storedRotTargetDistance;

            if (dynamicPhantomModel == DynamicPhantomModel.Pelvis)
            {
                rotTargetDistance = DynamicPelvisRotTargetDistanceRange.Normalize(rotTargetDistance);
            }
            else if (dynamicPhantomModel == DynamicPhantomModel.Pizeo)
            {
                rotTargetDistance = DynamicPizeoRotTargetDistanceRange.Normalize(rotTargetDistance);
            }
            else
            {
                rotTargetDistance = RotTargetDistanceRange.Normalize(rotTargetDistance);
            }

            rotTargetSize = storedRotTargetSize == 0 ? RotTargetSizeRange.TargetStandard : RotTargetSizeRange.Normalize(storedRotTargetSize);
            gaSimulationMultiplier = simulationMultiplier;
            PLAPAngle = plApAngle;
            PLLATAngle = plLatAngle;

            // The model, the target distance and the angles go into the cached motions, so
            // they are all rebuilt.
            DiscardCache();
        }


        /// <summary>
        /// Resets every axis to the defaults of the current model: no amplitude, a cycle time of
        /// 4 s, no phase shift or start offset, gating off. Cardiac uses its own waveforms and a
        /// 1 s heartbeat at 60 bpm.
        /// </summary>
        private void InitializeParameters()
        {
            // The ECG has no setters; its values are set before any trace is redrawn below.
            cache.Remove("ecgMotion");
            ecgWaveform = MotionType.CardiacECG;
            ecgWaveformName = ecgWaveform.ToString();
            ecgAmplitude = dynamicPhantomModel == DynamicPhantomModel.Cardiac ? MotionCardiacECG.AMPLITUDE_FACTOR : 0m;
            ecgSimulationMultiplier = 1;

            // Cardiac settings, as the cardiac parameters form starts.
            IsBreathingCombinedWithCardiac = false;
            IsBreathingWaveform = MotionType.Sin;
            IsAmplitudeForBreathing = 10m;
            IsCardiacCycleTime = 1m;
            IsCardiacView = CardiacIsView.Apex;

            MotionType waveform = dynamicPhantomModel == DynamicPhantomModel.Pelvis ? MotionType.CosN : MotionType.Sin;
            decimal cycleTime = dynamicPhantomModel == DynamicPhantomModel.Cardiac ? 1m : 4m;

            IsWaveform = dynamicPhantomModel == DynamicPhantomModel.Cardiac ? MotionType.CardiacIS : waveform;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 0m;
            IsSinAmplitude = 0m;
            IsCycleTime = cycleTime;
            IsPhaseShift = 0m;
            IsStartPosition = 0m;

            ApWaveform = dynamicPhantomModel == DynamicPhantomModel.Cardiac ? MotionType.CardiacAP : waveform;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = 0m;
            ApCycleTime = cycleTime;
            ApPhaseShift = 0m;
            ApStartPosition = 0m;

            LrWaveform = dynamicPhantomModel == DynamicPhantomModel.Cardiac ? MotionType.CardiacLAT : waveform;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 0m;
            LrCycleTime = cycleTime;
            LrPhaseShift = 0m;
            LrStartPosition = 0m;

            // The Pelvis basic form starts rotation at 45 degrees, all other models at 0.
            RotStartPosition = dynamicPhantomModel == DynamicPhantomModel.Pelvis ? 45m : 0m;

            GaWaveform = waveform;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 0m;
            GaCycleTime = cycleTime;
            GaPhaseShift = 0m;
            GaStartPosition = 0m;

            // The Pizeo gating controls start on decreasing positions, the others on increasing.
            GatingEnabled = false;
            InvertGating = false;
            GateOnAmplitude = 0m;
            GateOffAmplitude = 0m;
            GateOnIncreasing = dynamicPhantomModel != DynamicPhantomModel.Pizeo;
            GateOffIncreasing = dynamicPhantomModel != DynamicPhantomModel.Pizeo;
            ResearchMode = false;

            BeatsPerMinute = 60;
            EcgCycleTime = cycleTime;
        }


        /// <summary>
        /// Drops all custom waveforms.
        /// </summary>
        private void InitializeData()
        {
            data = new Dictionary<string, List<double>>();
            dataSampleRate = new Dictionary<string, double>();
            dataAmplitude = new Dictionary<string, double>();

            // The custom menu lists the data, so it is emptied with it.
            UpdateCustomMotionMenu();
        }


        /// <summary>
        /// Checks the menu item of the current model, shows the motions that model offers and
        /// fills the recent menu; InitializeData, which always runs first, fills the custom menu.
        /// </summary>
        private void InitializeMenus()
        {
            phantomDynamicThoraxToolStripMenuItem.Checked = dynamicPhantomModel == DynamicPhantomModel.Thorax;
            phantomDynamicPelvisToolStripMenuItem.Checked = dynamicPhantomModel == DynamicPhantomModel.Pelvis;
            phantomDynamicCardiacToolStripMenuItem.Checked = dynamicPhantomModel == DynamicPhantomModel.Cardiac;
            dynamicPizeoToolStripMenuItem.Checked = dynamicPhantomModel == DynamicPhantomModel.Pizeo;
            galteTiaToolStripMenuItem.Checked = dynamicPhantomModel == DynamicPhantomModel.OO8PL;

            // Pelvis offers the IS/AP excursion motions, Cardiac sets its motion in its own form
            // only, and every other model offers the breathing motions.
            bool breathingMotions = dynamicPhantomModel != DynamicPhantomModel.Pelvis && dynamicPhantomModel != DynamicPhantomModel.Cardiac;
            bool pelvisMotions = dynamicPhantomModel == DynamicPhantomModel.Pelvis;

            sinToolStripMenuItem.Visible = breathingMotions;
            cos4ToolStripMenuItem.Visible = breathingMotions;
            cos6ToolStripMenuItem.Visible = breathingMotions;
            sawtoothToolStripMenuItem.Visible = breathingMotions;
            sharkfinToolStripMenuItem.Visible = breathingMotions;
            hysteresisToolStripMenuItem.Visible = breathingMotions;
            continuousDriftToolStripMenuItem.Visible = pelvisMotions;
            transientExcursionToolStripMenuItem.Visible = pelvisMotions;
            persistentExcursionToolStripMenuItem.Visible = pelvisMotions;
            highFrequencyExcursionToolStripMenuItem.Visible = pelvisMotions;
            irregularMovementToolStripMenuItem.Visible = pelvisMotions;
            motionToolStripMenuItem.Visible = dynamicPhantomModel != DynamicPhantomModel.Cardiac;

            // Cardiac has no import and no advanced parameters form.
            importToolStripMenuItem.Enabled = dynamicPhantomModel != DynamicPhantomModel.Cardiac;
            advancedMotionParametersToolStripMenuItem.Visible = dynamicPhantomModel != DynamicPhantomModel.Cardiac;

            UpdateRecentMotions();
        }


        #endregion
    }
}
