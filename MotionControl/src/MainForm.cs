/*
 * Holds the main window's motion settings for each axis of a dynamic phantom (IS, AP, LR,
 * rotation, gating and ECG) and turns them into MotionBase objects when they are read. IS, AP and
 * LR parameters sit in private fields behind property setters. Most of these setters store the
 * value, remove the affected entries from the shared cache dictionary, write a formatted label to
 * that axis's parameters view control, and call the graph and table update methods. The motion
 * getters build a motion through MotionFactory only when the cache has no entry for it, copy the
 * parameters in, load named custom sample data from the data dictionary, and store the result.
 * RotMotion is built from the linear motions, so most linear setters discard it too. The selected
 * phantom model decides which start positions apply and how the rotation is composed, and it is
 * saved to the current user's registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MotionControl.Classes;
using MotionControl.Classes.Controls;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Log;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl
{
    /// <summary>
    /// Main form.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Read through DynamicPhantom; its AxisMemSize is passed to every custom waveform load, so
        /// it must be set before a motion getter builds a Custom waveform whose samples are present
        /// in data.
        /// </summary>
        private Classes.DynamicPhantom.DynamicPhantom dynamicPhantom;
           
        /// <summary>
        /// Backing value for DynamicPhantomModel; the motion getters and the rotational setters
        /// compare against it to choose start positions, the rotation factory, and which labels and
        /// graphs to refresh.
        /// </summary>
        private DynamicPhantomModel dynamicPhantomModel;

        
        /// <summary>
        /// Exposed only through the read-only ParametersForm property, so it can be replaced only
        /// from inside MainForm.
        /// </summary>
        private ParametersFormBase parametersForm;
     
        /// <summary>
        /// The parameters control form for the current model type.
        /// </summary>
        public ParametersFormBase ParametersForm
        {
            get { return parametersForm; }
        }


        /// <summary>
        /// Read through ParametersFormLocation; Point is a value type, so callers receive a copy
        /// and cannot move the stored location.
        /// </summary>
        private Point parametersFormLocation;

        /// <summary>
        /// Saved location of the options form when its closed.
        /// </summary>
        public Point ParametersFormLocation
        {
            get { return parametersFormLocation; }
        }


        private int motionLoopSync;
        private int motionLoop;

        private DateTime motionPreviousTime;
        private DateTime motionCurrentTime;
        private TimeSpan motionElapsedTime;

        private int graphCycles;

        private bool updateGraph;

        private bool updateTableLinValues;
        private bool updateTableRotValues;
        private bool updateTableGaValues;
        private bool updateTableEcgValues;

        private bool updateGatingValues;

        /// <summary>
        /// Private, so only MainForm writes these; outside code sees them through the four
        /// read-only properties below.
        /// </summary>
        private bool isPlaying;
        private bool isPaused;
        private bool isLooped;
        private int loops;

        /// <summary>
        /// Gets a value indicating whether the motion is playing.
        /// </summary>
        public bool IsPlaying
        {
            get { return isPlaying; }
        }


        /// <summary>
        /// Gets a value indicating whether the motion is paused.
        /// </summary>
        public bool IsPaused
        {
            get { return isPaused; }
        }


        /// <summary>
        /// Gets a value indicating whether the motion is looped.
        /// </summary>
        public bool IsLooped
        {
            get { return isLooped; }
        }


        /// <summary>
        /// Gets the number of loops.
        /// </summary>
        public int Loops
        {
            get { return loops; }
        }

        private string fileName;
        private string filePath;

        private double selectionStart;
        private double selectionEnd;
        private bool selectionMouseMove;
        private SelectionState selectionState;


        #region IS


        /// <summary>
        /// IS axis parameters. Except for isSinAmplitude, their setters store the value, drop
        /// cached motions and refresh the display, and IsMotion copies them into a new motion on
        /// its next read.
        /// </summary>
        private MotionType isWaveform;
        private string isWaveformName;
        private decimal isAmplitude;
        private decimal isSinAmplitude;
        private CardiacIsView isCardiacView;
        private decimal isCycleTime;
        private decimal isPhaseShift;
        private decimal isStartPosition;

        /// <summary>
        /// Gets a dynamic phantom.
        /// </summary>
        public Classes.DynamicPhantom.DynamicPhantom DynamicPhantom
        {
            get
            {
                return dynamicPhantom;
            }
        }


        /// <summary>
        /// Gets the dynamic phantom model type.
        /// </summary>
        public DynamicPhantomModel DynamicPhantomModel
        {
            get
            {
                return dynamicPhantomModel;
            }
            set
            {
                // OpenSubKey with writable set to true returns null when HKCU\Software is missing;
                // the NullReferenceException that CreateSubKey then raises inside the try is
                // caught and logged like any other registry failure.
                RegistryKey baseKey = Registry.CurrentUser.OpenSubKey("Software", true);

                // The field is updated before the registry write, so the in-memory model changes
                // even when saving it fails.
                dynamicPhantomModel = value;

                try
                {
                    // CreateSubKey opens a key that already exists and creates it otherwise, so
                    // first and later saves take the same path; the enum is stored as its integer
                    // value in a DWORD, and the using blocks close the company and product keys.
                    using (RegistryKey companyKey = baseKey.CreateSubKey(Application.CompanyName))
                    using (RegistryKey productKey = companyKey.CreateSubKey(Application.ProductName))
                        productKey.SetValue("DynamicPhantomModel", Convert.ToInt32(dynamicPhantomModel), RegistryValueKind.DWord);
                }
                catch (Exception ex)
                {
                    // Registry errors raised inside the try are logged here and do not escape the
                    // setter.
                    UpdateLog(LogType.Error, string.Format("Unable to access the registry: {0}", ex.Message));
                }
                finally
                {
                    // The null-conditional skips Close when OpenSubKey returned null.
                    baseKey?.Close();
                }
            }
        }


        /// <summary>
        /// Cache of IS motion calculation.
        /// </summary>
        public MotionBase IsMotion
        {
            get
            {
                // A cache hit returns the stored motion as it is; on a miss a new motion is built
                // below and stored under "isMotion", so repeated reads cost one dictionary lookup
                // until a setter removes the key.
                MotionBase isMotion = cache.ContainsKey("isMotion") ? cache["isMotion"] as MotionBase : null;

                if (isMotion == null)
                {
                    // Cardiac IS uses one of two cardiac factories depending on
                    // IsBreathingCombinedWithCardiac; every other waveform comes from the generic
                    // factory.
                    if ( isWaveform == MotionType.CardiacIS)
                    {
                        isMotion = IsBreathingCombinedWithCardiac ? MotionFactory.CreateCardiacISCombined(IsCardiacView, IsBreathingWaveform) : MotionFactory.CreateCardiacIS(IsCardiacView);
                    }
                    else
                    {
                        isMotion = MotionFactory.Create(IsWaveform);
                    }

                    // Decimal to double needs an explicit cast; any precision beyond what a double
                    // holds is lost here.
                    isMotion.Amplitude  = (double) isAmplitude;

                    // For OO8PL the sine amplitude is derived from the amplitude just set and
                    // PLLATAngle rather than taken from IsSinAmplitude.
                    if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
                    {
                        isMotion.SinAmplitude = (double) DynamicSunAmplitudeRange.GetISinValue(
                            (decimal) isMotion.Amplitude, PLLATAngle);
                    }

                    // These values go to the motion itself; for a combined cardiac motion the
                    // block below overrides CycleTime and fills the two inner signals.
                    isMotion.CycleTime     = (double) this.isCycleTime;
                    isMotion.PhaseShift    = (double) isPhaseShift;
                    isMotion.StartPosition = (double) isStartPosition;

                    // If breathing is combined with cardiac Aorta, Center, Apex... then use different
                    // values here otherwise default values from above will be used for both waveforms
                    // (cardiac + breathing)
                    if (IsBreathingCombinedWithCardiac && isMotion is MotionCardiacISCombined)
                    {
                        // Example: a breathing cycle of 4 s and a cardiac cycle of 1 s give an
                        // outer CycleTime of 4 s, while the cardiac signal keeps 1 s and the
                        // breathing signal 4 s. Both inner signals share the IS phase shift and
                        // start position; only the amplitudes differ, cardiac taking isAmplitude
                        // and breathing IsAmplitudeForBreathing.
                        isMotion.CycleTime = (double)Math.Max(isCycleTime, IsCardiacCycleTime);

                        ((MotionCardiacISCombined)isMotion).CardiacSignal.CycleTime = (double)IsCardiacCycleTime;
                        ((MotionCardiacISCombined)isMotion).CardiacSignal.PhaseShift = (double)isPhaseShift;
                        ((MotionCardiacISCombined)isMotion).CardiacSignal.StartPosition = (double)isStartPosition;
                        ((MotionCardiacISCombined)isMotion).CardiacSignal.Amplitude = (double)isAmplitude;

                        ((MotionCardiacISCombined)isMotion).BreathingSignal.CycleTime = (double)isCycleTime;
                        ((MotionCardiacISCombined)isMotion).BreathingSignal.PhaseShift = (double)isPhaseShift;
                        ((MotionCardiacISCombined)isMotion).BreathingSignal.StartPosition = (double)isStartPosition;
                        ((MotionCardiacISCombined)isMotion).BreathingSignal.Amplitude = (double)IsAmplitudeForBreathing;
                    }
            

                    // Custom samples are loaded only when a name is set and present in data;
                    // otherwise the motion keeps what MotionFactory gave it. The cast requires
                    // MotionFactory to return a MotionCustom for MotionType.Custom.
                    if (isWaveform == MotionType.Custom && isWaveformName != null && data.ContainsKey(isWaveformName))
                    {
                        ((MotionCustom) isMotion).Load(data[isWaveformName], dynamicPhantom.AxisMemSize);
                    }

                    // Stored so later reads, including RotMotion's composition for the Pelvis
                    // model, reuse this instance until a setter removes the key.
                    cache.Add("isMotion", isMotion);
                }

                return isMotion;
            }
        }

        /// <summary>
        /// Read by IsMotion when breathing is combined with cardiac; this auto-property clears no
        /// cache entry, so a new value reaches the motion only after another IS setter discards
        /// "isMotion".
        /// </summary>
        public MotionType IsBreathingWaveform { get; set; }

        /// <summary>
        /// Gets or sets the motion waveform type.
        /// </summary>
        public MotionType IsWaveform
        {
            get { return isWaveform; }
            set
            {
                // Both entries go: in the Pelvis model RotMotion is built from IsMotion, so
                // keeping it would leave the rotation holding the old IS motion.
                cache.Remove("isMotion");
                cache.Remove("rotMotion");

                isWaveform = value;
                // Names longer than 8 characters are cut to 8 plus an ellipsis, so a 12-character
                // friendly name shows as 11 characters; names of 8 or fewer show whole.
                isParametersViewControl.Waveform = isWaveform.ToFriendlyString().Length > 8 ? isWaveform.ToFriendlyString().Substring(0, 8) + "..." : isWaveform.ToFriendlyString();

                // Redraws the IS series and the linear table; the rotation graph is not redrawn by
                // this setter.
                UpdateGraphIsPoints(0);
                UpdateTableLinValues();
            }
        }


        /// <summary>
        /// Gets or sets the name of the selected custom waveform.
        /// </summary>
        public string IsWaveformName
        {
            get { return isWaveformName; }
            set
            {
                // The cache is cleared even when the waveform is not Custom, although IsMotion
                // reads the name only for Custom.
                cache.Remove("isMotion");
                cache.Remove("rotMotion");

                isWaveformName = value;

                UpdateGraphIsPoints(0);
                UpdateTableLinValues();
            }
        }


        /// <summary>
        /// Gets or sets the motion amplitude (i.e., ±peak-to-peak).
        /// </summary>
        public decimal IsAmplitude
        {
            get { return isAmplitude; }
            set
            {
                cache.Remove("isMotion");
                cache.Remove("rotMotion");

                isAmplitude = value;
                // Example: 5 shows as "±5.00 mm" and 2.3 as "±2.30 mm".
                isParametersViewControl.Amplitude = "±" + isAmplitude.ToString("0.00") + " mm";

                UpdateGraphIsPoints(0);
                UpdateTableLinValues();
            }
        }


        /// <summary>
        /// Gets or sets the sine amplitude.
        /// </summary>
        public decimal IsSinAmplitude
        {
            get { return isSinAmplitude; }
            set
            {
                // Only stores the value: no cache entry is removed and nothing is redrawn, and for
                // OO8PL IsMotion computes SinAmplitude from the amplitude instead of reading this
                // field.
                isSinAmplitude = value;   
            }
        }


        /// <summary>
        /// Gets or sets the cardiac IS view.
        /// </summary>
        public CardiacIsView IsCardiacView
        {
            get { return isCardiacView; }
            set
            {
                // Only the IS motion is discarded here; IsMotion reads the view only for the
                // CardiacIS waveform.
                cache.Remove("isMotion");

                isCardiacView = value;

                string cardiacIsView = "";

                // Any view other than Aorta, Apex or Center leaves the label empty.
                switch (isCardiacView)
                {
                    case CardiacIsView.Aorta:
                        cardiacIsView = "Aorta";
                        break;
                    case CardiacIsView.Apex:
                        cardiacIsView = "Apex";
                        break;
                    case CardiacIsView.Center:
                        cardiacIsView = "Center";
                        break;
                    default:
                        cardiacIsView = "";
                        break;
                }

                isParametersViewControl.View = cardiacIsView;

                UpdateGraphIsPoints(0);
                UpdateTableLinValues();
            }
        }


        /// <summary>
        /// Gets or sets the cycle time (T).
        /// </summary>
        public decimal IsCycleTime
        {
            get { return isCycleTime; }
            set
            {
                cache.Remove("isMotion");
                cache.Remove("rotMotion");

                isCycleTime = value;

                // Magnitudes of 1000 or more are shown in minutes: 1200 becomes "20.000 min" and
                // -1500 becomes "-25.000 min", while 999.5 stays "999.500 sec". Only the label is
                // scaled; the stored value is not converted.
                if (Math.Abs(isCycleTime) >= 1000)
                {
                    isParametersViewControl.CycleTime = (isCycleTime / 60m).ToString("0.000") + " min";
                }
                else
                {
                    isParametersViewControl.CycleTime = isCycleTime.ToString("0.000") + " sec";
                }

                // A cycle time change redraws every series, the axes and the selection, not just
                // IS, and then the linear table.
                UpdateGraphIsPoints(0);
                UpdateGraphApPoints(0);
                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateGraphGaPoints(0);
                UpdateGraphEcgPoints(0);
                UpdateGraphAxes(0);
                UpdateGraphSelection(0);
                UpdateTableLinValues();
            }
        }


        /// <summary>
        /// Gets or sets the phase shift (φ).
        /// </summary>
        public decimal IsPhaseShift
        {
            get { return isPhaseShift; }
            set
            {
                cache.Remove("isMotion");
                cache.Remove("rotMotion");

                isPhaseShift = value;

                // Same minute switch as the cycle time label, at an absolute value of 1000.
                if (Math.Abs(isPhaseShift) >= 1000)
                {
                    isParametersViewControl.PhaseShift = (isPhaseShift / 60m).ToString("0.000") + " min";
                }
                else
                {
                    isParametersViewControl.PhaseShift = isPhaseShift.ToString("0.000") + " sec";
                }

                UpdateGraphIsPoints(0);
                UpdateTableLinValues();
            }
        }


        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        public decimal IsStartPosition
        {
            get { return isStartPosition; }
            set
            {
                cache.Remove("isMotion");
                cache.Remove("rotMotion");

                isStartPosition = value;
                // Example: 12.5 shows as "12.50 mm".
                isParametersViewControl.StartPosition = isStartPosition.ToString("0.00") + " mm";

                UpdateGraphIsPoints(0);
                UpdateTableLinValues();
            }
        }


        #endregion

        #region LR


        private MotionType lrWaveform;
        private string lrWaveformName;
        private decimal lrAmplitude;
        private decimal lrCycleTime;
        private decimal lrPhaseShift;
        private decimal lrStartPosition;


        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        public decimal LrStartPosition
        {
            get { return lrStartPosition; }
            set
            {
                // RotMotion is built from LrMotion for every model except Pelvis, so the
                // rotational entry is removed along with the LR one.
                cache.Remove("lrMotion");
                cache.Remove("rotMotion");

                lrStartPosition = value;
                lrParametersViewControl.StartPosition = lrStartPosition.ToString("0.00") + " mm";

                // Redraws the LR and rotation graphs, then both the linear and rotational tables.
                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableLinValues();
                UpdateTableRotValues();
            }
        }


        #endregion

        #region AP


        /// <summary>
        /// Rotational parameters; RotMotion receives rotStartPosition and rotTargetDistance, while
        /// rotTargetSize is not passed to it.
        /// </summary>
        private decimal rotStartPosition;
        private decimal rotTargetDistance;
        private decimal rotTargetSize;

        /// <summary>
        /// AP axis parameters, handled like the IS ones: setters clear "apMotion" and "rotMotion",
        /// and ApMotion rebuilds from these fields.
        /// </summary>
        private MotionType apWaveform;
        private string apWaveformName;
        private decimal apAmplitude;
        private decimal apCycleTime;
        private decimal apPhaseShift;
        private decimal apStartPosition;

        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        public decimal ApStartPosition
        {
            get { return apStartPosition; }
            set
            {
                // ApMotion feeds RotMotion in all three branches of its getter, so both entries
                // are removed.
                cache.Remove("apMotion");
                cache.Remove("rotMotion");

                apStartPosition = value;
                apParametersViewControl.StartPosition = apStartPosition.ToString("0.00") + " mm";
       
                UpdateGraphApPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableLinValues();
                UpdateTableRotValues();
            }
        }
        /// <summary>
        /// Cache of AP motion calculation.
        /// </summary>
        public MotionBase ApMotion
        {
            get
            {
                // Same lazy pattern as IsMotion, under the key "apMotion".
                MotionBase apMotion = cache.ContainsKey("apMotion") ? cache["apMotion"] as MotionBase : null;

                if (apMotion == null)
                {
                    apMotion = MotionFactory.Create(apWaveform);
                    apMotion.Amplitude = (double) apAmplitude;
                    apMotion.CycleTime = (double) apCycleTime;
                    apMotion.PhaseShift = (double) apPhaseShift;
                
                    // The 8PL phantom has 2 stages and can move
                    // along the AP axis spanning half the stage.
                    if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
                    {
                        // Other models leave StartPosition as MotionFactory set it, so
                        // ApStartPosition does not reach their AP motion.
                        apMotion.StartPosition = (double) ApStartPosition;
                    }             
                    // Custom samples are loaded only for a named waveform present in data; the
                    // cast requires a MotionCustom from the factory.
                    if (apWaveform == MotionType.Custom && apWaveformName != null && data.ContainsKey(apWaveformName))
                    {
                        ((MotionCustom) apMotion).Load(data[apWaveformName], dynamicPhantom.AxisMemSize);
                    }

                    cache.Add("apMotion", apMotion);
                }

                return apMotion;
            }
        }


        /// <summary>
        /// Gets or sets the motion waveform type.
        /// </summary>
        public MotionType ApWaveform
        {
            get { return apWaveform; }
            set
            {
                cache.Remove("apMotion");
                cache.Remove("rotMotion");

                apWaveform = value;
                // Same 8-character cut as the IS waveform label.
                apParametersViewControl.Waveform = apWaveform.ToFriendlyString().Length > 8 ? apWaveform.ToFriendlyString().Substring(0, 8) + "..." : apWaveform.ToFriendlyString();

                // Unlike IsWaveform, an AP waveform change redraws the rotation graph and
                // rotational table but not the linear table.
                UpdateGraphApPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the name of the selected custom waveform.
        /// </summary>
        public string ApWaveformName
        {
            get { return apWaveformName; }
            set
            {
                cache.Remove("apMotion");
                cache.Remove("rotMotion");

                apWaveformName = value;

                UpdateGraphApPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the motion amplitude (i.e., ±peak-to-peak).
        /// </summary>
        public decimal ApAmplitude
        {
            get { return apAmplitude; }
            set
            {
                cache.Remove("apMotion");
                cache.Remove("rotMotion");

                apAmplitude = value;
                apParametersViewControl.Amplitude = "±" + apAmplitude.ToString("0.00") + " mm";

                UpdateGraphApPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the cycle time (T).
        /// </summary>
        public decimal ApCycleTime
        {
            get { return apCycleTime; }
            set
            {
                cache.Remove("apMotion");
                cache.Remove("rotMotion");

                apCycleTime = value;

                // Same minute switch as the IS cycle time: 1800 shows as "30.000 min".
                if (Math.Abs(apCycleTime) >= 1000)
                {
                    apParametersViewControl.CycleTime = (apCycleTime / 60m).ToString("0.000") + " min";
                }
                else
                {
                    apParametersViewControl.CycleTime = apCycleTime.ToString("0.000") + " sec";
                }

                // Like IsCycleTime, this redraws every series, the axes and the selection, but
                // then the rotational table.
                UpdateGraphIsPoints(0);
                UpdateGraphApPoints(0);
                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateGraphGaPoints(0);
                UpdateGraphEcgPoints(0);
                UpdateGraphAxes(0);
                UpdateGraphSelection(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the phase shift (φ).
        /// </summary>
        public decimal ApPhaseShift
        {
            get { return apPhaseShift; }
            set
            {
                cache.Remove("apMotion");
                cache.Remove("rotMotion");

                apPhaseShift = value;

                // Magnitudes of 1000 or more are shown in minutes, as with the cycle time.
                if (Math.Abs(apPhaseShift) >= 1000)
                {
                    apParametersViewControl.PhaseShift = (apPhaseShift / 60m).ToString("0.000") + " min";
                }
                else
                {
                    apParametersViewControl.PhaseShift = apPhaseShift.ToString("0.000") + " sec";
                }

                UpdateGraphApPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Cache of LR motion calculation.
        /// </summary>
        public MotionBase LrMotion
        {
            get
            {
                // Same lazy pattern as ApMotion, under the key "lrMotion".
                MotionBase lrMotion = cache.ContainsKey("lrMotion") ? cache["lrMotion"] as MotionBase : null;

                if (lrMotion == null)
                {
                    lrMotion = MotionFactory.Create(lrWaveform);
                    lrMotion.Amplitude = (double)lrAmplitude;
                    lrMotion.CycleTime = (double)lrCycleTime;
                    lrMotion.PhaseShift = (double)lrPhaseShift;

                    // The 8PL phantom has 2 stages and can move
                    // along the LR axis spanning half the stage.
                    if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
                    {
                        // Other models leave StartPosition as MotionFactory set it, so
                        // LrStartPosition does not reach their LR motion.
                        lrMotion.StartPosition = (double)LrStartPosition;
                    }

                    // Loads the named custom samples only when the waveform is Custom and the name
                    // is present in data.
                    if (lrWaveform == MotionType.Custom && lrWaveformName != null && data.ContainsKey(lrWaveformName))
                    {
                        ((MotionCustom)lrMotion).Load(data[lrWaveformName], dynamicPhantom.AxisMemSize);
                    }

                    cache.Add("lrMotion", lrMotion);
                }

                return lrMotion;
            }
        }


        /// <summary>
        /// Gets or sets the motion waveform type.
        /// </summary>
        public MotionType LrWaveform
        {
            get { return lrWaveform; }
            set
            {
                cache.Remove("lrMotion");
                cache.Remove("rotMotion");

                lrWaveform = value;
                // Same 8-character cut as the IS and AP waveform labels.
                lrParametersViewControl.Waveform = lrWaveform.ToFriendlyString().Length > 8 ? lrWaveform.ToFriendlyString().Substring(0, 8) + "..." : lrWaveform.ToFriendlyString();

                // Redraws LR and rotation and the rotational table, not the linear table.
                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the name of the selected custom waveform.
        /// </summary>
        public string LrWaveformName
        {
            get { return lrWaveformName; }
            set
            {
                cache.Remove("lrMotion");
                cache.Remove("rotMotion");

                lrWaveformName = value;

                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the motion amplitude (i.e., ±peak-to-peak).
        /// </summary>
        public decimal LrAmplitude
        {
            get { return lrAmplitude; }
            set
            {
                cache.Remove("lrMotion");
                cache.Remove("rotMotion");

                lrAmplitude = value;
                lrParametersViewControl.Amplitude = "±" + lrAmplitude.ToString("0.00") + " mm";

                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the cycle time (T).
        /// </summary>
        public decimal LrCycleTime
        {
            get { return lrCycleTime; }
            set
            {
                cache.Remove("lrMotion");
                cache.Remove("rotMotion");

                lrCycleTime = value;

                // Same minute switch as the other cycle time labels.
                if (Math.Abs(lrCycleTime) >= 1000)
                {
                    lrParametersViewControl.CycleTime = (lrCycleTime / 60m).ToString("0.000") + " min";
                }
                else
                {
                    lrParametersViewControl.CycleTime = lrCycleTime.ToString("0.000") + " sec";
                }

                // Redraws every series, the axes and the selection, then the rotational table.
                UpdateGraphIsPoints(0);
                UpdateGraphApPoints(0);
                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateGraphGaPoints(0);
                UpdateGraphEcgPoints(0);
                UpdateGraphAxes(0);
                UpdateGraphSelection(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the phase shift (φ).
        /// </summary>
        public decimal LrPhaseShift
        {
            get { return lrPhaseShift; }
            set
            {
                cache.Remove("lrMotion");
                cache.Remove("rotMotion");

                lrPhaseShift = value;

                // Same minute switch as the cycle time labels.
                if (Math.Abs(lrPhaseShift) >= 1000)
                {
                    lrParametersViewControl.PhaseShift = (lrPhaseShift / 60m).ToString("0.000") + " min";
                }
                else
                {
                    lrParametersViewControl.PhaseShift = lrPhaseShift.ToString("0.000") + " sec";
                }

                UpdateGraphLrPoints(0);
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }

        /// <summary>
        /// Cache of the rotational motion calculation.
        /// </summary>
        public MotionBase RotMotion
        {
            get
            {
                // On a miss this reads the component motion getters, so it can build and cache
                // IsMotion, ApMotion or LrMotion as a side effect.
                MotionBase rotMotion = cache.ContainsKey("rotMotion") ? cache["rotMotion"] as MotionBase : null;

                if (rotMotion == null)
                {
                    // Pelvis rotates from IS and AP, Pizeo uses its own rotational factory over AP
                    // and LR, and every other model, OO8PL included, uses the generic AP and LR
                    // rotation.
                    if (dynamicPhantomModel == DynamicPhantomModel.Pelvis)
                    {
                        rotMotion = MotionFactory.CreateDynamicPelvisRotational(IsMotion, ApMotion, (double)rotStartPosition, (double)rotTargetDistance);
                    }
                    else if (dynamicPhantomModel == DynamicPhantomModel.Pizeo)  
                    {
                        rotMotion = MotionFactory.CreateDynamicPizeoRotational(ApMotion, LrMotion, (double)rotStartPosition, (double)rotTargetDistance);
                    }
                    else
                    {
                          rotMotion = MotionFactory.CreateRotational(ApMotion, LrMotion, (double)rotStartPosition, (double)rotTargetDistance);
                    }
                    cache.Add("rotMotion", rotMotion);
                }

                return rotMotion;
            }
        }


        /// <summary>
        /// Gets or sets the rotational start position.
        /// </summary>
        public decimal RotStartPosition
        {
            get { return rotStartPosition; }
            set
            {
                // The component motions stay cached; only the rotation is rebuilt with the new
                // start angle.
                cache.Remove("rotMotion");

                rotStartPosition = value;

                // Pelvis shows the angle on the IS and AP controls, other models on AP and LR, the
                // second control copying the first one's label text. Example: 2.5 shows as "2.50
                // °".
                if (dynamicPhantomModel == DynamicPhantomModel.Pelvis)
                {
                    isParametersViewControl.StartPosition = rotStartPosition.ToString("0.00") + " °";
                    apParametersViewControl.StartPosition = isParametersViewControl.StartPosition;

                    UpdateGraphIsPoints(0);
                    UpdateGraphApPoints(0);
                }
                else
                {
                    // The 8PL Phantom's movement along OO axis is cross-coupled with AP and LR axis.
                    // Its not possible to define start angle separately for LR and AP.
                    if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
                    {
                        // Returns after storing the value and clearing "rotMotion", so for OO8PL
                        // no label changes and no graph or table is redrawn here.
                        return;
                    }

                    apParametersViewControl.StartPosition = rotStartPosition.ToString("0.00") + " °";
                    lrParametersViewControl.StartPosition = apParametersViewControl.StartPosition;

                    UpdateGraphApPoints(0);
                    UpdateGraphLrPoints(0);
                }

                // Reached for every model except OO8PL.
                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the rotational target distance.
        /// </summary>
        public decimal RotTargetDistance
        {
            get { return rotTargetDistance; }
            set
            {
                cache.Remove("rotMotion");

                rotTargetDistance = value;

                // No label carries the target distance; only the graphs of the two axes the
                // model's rotation is built from are redrawn.
                if (dynamicPhantomModel == DynamicPhantomModel.Pelvis)
                {
                    UpdateGraphIsPoints(0);
                    UpdateGraphApPoints(0);
                }
                else
                {
                    UpdateGraphApPoints(0);
                    UpdateGraphLrPoints(0);
                }

                UpdateGraphRotPoints(0);
                UpdateTableRotValues();
            }
        }


        /// <summary>
        /// Gets or sets the size of the rotational target.
        /// </summary>
        public decimal RotTargetSize
        {
            get { return rotTargetSize; }
            set
            {
                // Plain store: no cache entry is removed and nothing is redrawn, and RotMotion
                // does not read this value.
                rotTargetSize = value;
            }
        }


        /// <summary>
        /// Gets a value indicating whether if the Rod4DCT motion macros are selected.
        /// </summary>
        public bool Rod4DCT
        {
            // Exact decimal equality with RotTargetDistanceRange.Rod4DCT; any other distance,
            // however close, gives false.
            get { return rotTargetDistance == RotTargetDistanceRange.Rod4DCT; }
        }


        #endregion

        #region GA


        /// <summary>
        /// Gating parameters feed GaMotion, which, unlike AP and LR, always copies the start
        /// position whatever the phantom model.
        /// </summary>
        private MotionType gaWaveform;
        private string gaWaveformName;
        private decimal gaAmplitude;
        private decimal gaCycleTime;
        private decimal gaPhaseShift;
        private decimal gaStartPosition;
        private int gaSimulationMultiplier;
        /// <summary>
        /// Cache of gating motion calculation.
        /// </summary>
        public MotionBase GaMotion
        {
            get
            {
                // Same lazy pattern as the other motion getters, under the key "gaMotion"; it does
                // not feed RotMotion.
                MotionBase gaMotion = cache.ContainsKey("gaMotion") ? cache["gaMotion"] as MotionBase : null;

                if (gaMotion == null)
                {
                    gaMotion = MotionFactory.Create(gaWaveform);
                    gaMotion.Amplitude = (double) gaAmplitude;
                    gaMotion.CycleTime = (double) gaCycleTime;
                    gaMotion.PhaseShift = (double) gaPhaseShift;
                    gaMotion.StartPosition = (double) gaStartPosition;

                    // Loads the named custom samples only for a Custom waveform whose name is
                    // present in data.
                    if (gaWaveform == MotionType.Custom && gaWaveformName != null && data.ContainsKey(gaWaveformName))
                    {
                        ((MotionCustom) gaMotion).Load(data[gaWaveformName], dynamicPhantom.AxisMemSize);
                    }
                    cache.Add("gaMotion", gaMotion);
                }

                return gaMotion;
            }
        }


        #endregion

        #region ECG


        private MotionType ecgWaveform;
        private string ecgWaveformName;
        private decimal ecgAmplitude;
        private decimal ecgCycleTime;
        private int ecgSimulationMultiplier;

        #endregion

        #region Gating


        private bool gatingEnabled;
        private bool researchMode;
        private int bpm;

        private bool invertGating;
        private decimal gateOnAmplitude;
        private decimal gateOffAmplitude;
        private bool gateOnIncreasing;

        /// <summary>
        /// Sample lists keyed by waveform name; a motion getter passes data[name] to
        /// MotionCustom.Load when that axis's waveform is Custom.
        /// </summary>
        private Dictionary<string, List<double>> data;
        private Dictionary<string, double> dataSampleRate;
        private Dictionary<string, double> dataAmplitude;

        /// <summary>
        /// Shared lazy store for built motions under "isMotion", "apMotion", "lrMotion",
        /// "rotMotion" and "gaMotion". Getters add on a miss and setters remove keys;
        /// Dictionary.Remove on an absent key returns false without throwing, so setters clear
        /// unconditionally. It must exist before any motion property is read or set.
        /// </summary>
        private Dictionary<string, object> cache;

        #endregion

        private int _timeDelayOnCount;
        private int _timeDelayOffCount;

        #region Controls


        private IContainer components;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem motionToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem sinToolStripMenuItem;
        private ToolStripMenuItem cos4ToolStripMenuItem;
        private ToolStripMenuItem sawtoothToolStripMenuItem;
        private ToolStripMenuItem sharkfinToolStripMenuItem;
        private ToolStripMenuItem sinLinToolStripMenuItem;
        private ToolStripMenuItem sinRotToolStripMenuItem;
        private ToolStripMenuItem sinAllToolStripMenuItem;
        private ToolStripMenuItem recentToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private StatusStrip statusStrip;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem motionParametersToolStripMenuItem;
        private ToolStripMenuItem advancedMotionParametersToolStripMenuItem;
        private Button loopButton;
        private Label loopsLabel;
        private PictureBox logoPictureBox;
        private NumericUpDown loopsNumericUpDown;
        private Button stopButton;
        private Button playButton;
        private Panel controlPanel;
        private ToolStripMenuItem cos4LinToolStripMenuItem;
        private ToolStripMenuItem cos4RotToolStripMenuItem;
        private ToolStripMenuItem cos4AllToolStripMenuItem;
        private ToolStripMenuItem cos6ToolStripMenuItem;
        private ToolStripMenuItem cos6LinToolStripMenuItem;
        private ToolStripMenuItem cos6RotToolStripMenuItem;
        private ToolStripMenuItem cos6AllToolStripMenuItem;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and has its own Timer, which
        /// would make the short name ambiguous.
        /// </summary>
        private System.Windows.Forms.Timer graphUpdateTimer;
        private System.Windows.Forms.Timer motionUpdateTimer;
        private Panel graphPanel;
        private ToolStripMenuItem sawtoothLinToolStripMenuItem;
        private ToolStripMenuItem sawtoothRotToolStripMenuItem;
        private ToolStripMenuItem sawtoothAllToolStripMenuItem;
        private ToolStripMenuItem sharkfinLinToolStripMenuItem;
        private ToolStripMenuItem sharkfinRotToolStripMenuItem;
        private ToolStripMenuItem sharkfinAllToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private ToolStripMenuItem hysteresisToolStripMenuItem;
        private ToolStripMenuItem hysteresisAllToolStripMenuItem;
        private ToolStripMenuItem userManualToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private Button zoomButton;
        private Button unzoomButton;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ParametersViewControl isParametersViewControl;
        private ParametersViewControl apParametersViewControl;
        private ParametersViewControl lrParametersViewControl;
        private ParametersViewControl gaParametersViewControl;
        private ECGParametersViewControl ecgParametersViewControl;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripMenuItem phantomToolStripMenuItem;
        private ToolStripMenuItem phantomDynamicThoraxToolStripMenuItem;
        private ToolStripMenuItem phantomDynamicPelvisToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem continuousDriftToolStripMenuItem;
        private ToolStripMenuItem continuousDriftIsApToolStripMenuItem;
        private ToolStripMenuItem highFrequencyExcursionToolStripMenuItem;
        private ToolStripMenuItem highFrequencyExcursionIsApToolStripMenuItem;
        private ToolStripMenuItem irregularMovementToolStripMenuItem;
        private ToolStripMenuItem irregularMovementIsApToolStripMenuItem;
        private ToolStripMenuItem persistentExcursionToolStripMenuItem;
        private ToolStripMenuItem persistentExcursionIsApToolStripMenuItem;
        private ToolStripMenuItem transientExcursionToolStripMenuItem;
        private ToolStripMenuItem transientExcursionIsApToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorCustomTop;
        private ToolStripMenuItem phantomDynamicCardiacToolStripMenuItem;
        /// <summary>
        /// Public, unlike the other control fields, so code outside MainForm can reach the graph
        /// control directly.
        /// </summary>
        public ZedGraph.ZedGraphControl zedGraphControl;
        private CheckBox ShowHideParameters;
        private GroupBox timeDelay;
        private TextBox timeDelayOffAvg;
        private TextBox timeDelayOn;
        private Label label2;
        private Label label1;
        private Button timeDelayOffDetails;
        private Button timeDelayOnDetails;
        private ToolStripMenuItem dynamicPizeoToolStripMenuItem;
        private ToolStripMenuItem galteTiaToolStripMenuItem;

        #endregion
    }
}
