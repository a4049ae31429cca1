/*
 * Loads and saves motion settings as XML and handles the form's file, phantom-model and preset
 * menu commands. On load, ParseMotion walks a motion element and hands its parameters and
 * waveforms children to ParseParameters and ParseWaveforms. ParseParameters routes each named
 * parameter, according to the current dynamicPhantomModel, to axis properties, passing many
 * numeric values through a model-specific range object's Normalize. Custom waveform samples,
 * sample rates and amplitudes are kept in the shared data, dataSampleRate and dataAmplitude
 * dictionaries, keyed by waveform name. SaveMotion writes those fields back to filePath, which the
 * Save and Save As handlers set together with fileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using MotionControl.Classes;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Dispatches the children of a motion element by tag name and ignores unknown tags.
        /// Children are handled in document order, so a parameters element that follows waveforms
        /// is still applied, only later.
        /// </summary>
        private void ParseMotion(XmlNode motionNode)
        {
            foreach (XmlNode node in motionNode.ChildNodes)
            {
                // Name comparison is exact and case-sensitive, so "Parameters" would be skipped.
                if (node.Name == "parameters")
                    ParseParameters(node);
                else if (node.Name == "waveforms")
                    ParseWaveforms(node);
            }

            return;
        }

        /// <summary>
        /// Applies each parameter element as a name/value pair to the form's properties. Names the
        /// model does not use, and unknown names, fall through the switch with no effect.
        /// Conversion calls are not wrapped, so a value that cannot be converted throws out of this
        /// method to its caller.
        /// </summary>
        private void ParseParameters(XmlNode parametersNode)
        {
            // Both strings are overwritten for every parameter element, so a value from one
            // element never carries over to the next.
            string name = string.Empty;
            string value = string.Empty;

            foreach (XmlNode node in parametersNode.ChildNodes)
            {
                if (node.Name == "parameter")
                {
                    // An absent attribute makes the indexer return null, and reading Value then
                    // throws; the catch turns any such element into an empty pair that the length
                    // check below skips.
                    try
                    {
                        name = node.Attributes["name"].Value;
                        value = node.Attributes["value"].Value;
                    }
                    catch
                    {
                        name = string.Empty;
                        value = string.Empty;
                    }

                    // An empty value attribute skips the parameter as well, leaving the property
                    // at its current value.
                    if (name.Length > 0 && value.Length > 0)
                    {
                        switch (name)
                        {
                            // The "lin" names are accepted as aliases for the "is" names and set
                            // the same properties.
                            case "isWaveform":
                            case "linWaveform":
                                IsWaveform = ParseWaveform(value);
                                break;
                            case "isWaveformName":
                            case "linWaveformName":
                                IsWaveformName = value;
                                break;
                            // Pelvis and Pizeo each use their own range; every other model uses
                            // the default IsAmplitudeRange.
                            case "isAmplitude":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    IsAmplitude = DynamicPelvisIsAmplitudeRange.Normalize(Convert.ToDecimal(value));
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    IsAmplitude = DynamicPizeoAmplitudeRange.Normalize(Convert.ToDecimal(value));
                                else
                                    IsAmplitude = IsAmplitudeRange.Normalize(Convert.ToDecimal(value));

                                break;
                            case "isCycleTime":
                            case "linCycleTime":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    IsCycleTime = DynamicPelvisRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    IsCycleTime = DynamicPizeoRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                else
                                    IsCycleTime = IsCycleTimeRange.Normalize(Convert.ToDecimal(value));

                                break;
                            // The shift is reduced modulo the cycle time already held, so a file
                            // must list the cycle time first for the shift to be reduced against
                            // the file's own value. SaveMotion writes cycle time before phase
                            // shift. For example, a value of 5 with a cycle time of 4 gives 1, and
                            // -5 gives -1, because decimal % keeps the sign of the dividend. With
                            // a cycle time of 0 or less, the value is kept unchanged.
                            case "isPhaseShift":
                            case "linPhaseShift":
                                IsPhaseShift = (IsCycleTime > 0m ? (Convert.ToDecimal(value) % IsCycleTime) : Convert.ToDecimal(value));
                                break;
                            case "isStartPosition":
                            case "linStartPosition":
                                // Pelvis ignores this parameter entirely, so IsStartPosition keeps
                                // its current value.
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    IsStartPosition = DynamicPizeoStartPositionRange.Normalize(Convert.ToDecimal(value));
                                else
                                    IsStartPosition = IsStartPositionRange.Normalize(Convert.ToDecimal(value));
                                break;
                            // AP and LR start positions are stored as given, with no range applied
                            // for any model.
                            case "apStartPosition":
                                ApStartPosition = Convert.ToDecimal(value);
                                break;
                            case "lrStartPosition":
                                LrStartPosition = Convert.ToDecimal(value);
                                break;
                            case "apWaveform":
                                ApWaveform = ParseWaveform(value);
                                break;
                            case "apWaveformName":
                                ApWaveformName = value;
                                break;
                            case "apAmplitude":
                                // For Pizeo and the default model, the AP range's Normalize also
                                // takes Rod4DCT, so the result for the same input can change with
                                // that setting.
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    ApAmplitude = DynamicPelvisApAmplitudeRange.Normalize(Convert.ToDecimal(value));
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    ApAmplitude = DynamicPizeoApAmplitudeRange.Normalize(Convert.ToDecimal(value), Rod4DCT);
                                else
                                    ApAmplitude = ApAmplitudeRange.Normalize(Convert.ToDecimal(value), Rod4DCT);

                                break;
                            // AP cycle time uses the rotation cycle-time range for every model,
                            // not a separate AP range.
                            case "apCycleTime":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    ApCycleTime = DynamicPelvisRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    ApCycleTime = DynamicPizeoRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                else
                                    ApCycleTime = RotCycleTimeRange.Normalize(Convert.ToDecimal(value));

                                break;
                            case "apPhaseShift":
                                ApPhaseShift = (ApCycleTime > 0m ? (Convert.ToDecimal(value) % ApCycleTime) : Convert.ToDecimal(value));
                                break;
                            // All lr parameters are ignored for Pelvis; that model's rotation
                            // values go to the IS and AP axes instead, as the rot cases below
                            // show.
                            case "lrWaveform":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                LrWaveform = ParseWaveform(value);
                                break;
                            case "lrWaveformName":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                LrWaveformName = value;
                                break;
                            case "lrAmplitude":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    LrAmplitude = DynamicPizeoLrAmplitudeRange.Normalize(Convert.ToDecimal(value), Rod4DCT);
                                else
                                    LrAmplitude = LrAmplitudeRange.Normalize(Convert.ToDecimal(value), Rod4DCT);

                                break;
                            case "lrCycleTime":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    LrCycleTime = DynamicPizeoRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                else
                                    LrCycleTime = RotCycleTimeRange.Normalize(Convert.ToDecimal(value));

                                break;
                            case "lrPhaseShift":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                LrPhaseShift = (LrCycleTime > 0m ? (Convert.ToDecimal(value) % LrCycleTime) : Convert.ToDecimal(value));
                                break;
                            // The rot parameters fan out to two axes, and which two depends on the
                            // model: IS and AP for Pelvis, AP and LR for all others. The same
                            // waveform is assigned to both axes.
                            case "rotWaveform":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                {
                                    IsWaveform = ParseWaveform(value);
                                    ApWaveform = ParseWaveform(value);
                                }
                                else
                                {
                                    ApWaveform = ParseWaveform(value);
                                    LrWaveform = ParseWaveform(value);
                                }

                                break;
                            case "rotWaveformName":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                {
                                    IsWaveformName = value;
                                    ApWaveformName = value;
                                }
                                else
                                {
                                    ApWaveformName = value;
                                    LrWaveformName = value;
                                }

                                break;
                            // Both axes receive the same normalized cycle time, and the range
                            // chosen follows the model, as in the single-axis cases.
                            case "rotCycleTime":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                {
                                    IsCycleTime = DynamicPelvisRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                    ApCycleTime = DynamicPelvisRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                }
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                {
                                    ApCycleTime = DynamicPizeoRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                    LrCycleTime = DynamicPizeoRotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                }
                                else
                                {
                                    ApCycleTime = RotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                    LrCycleTime = RotCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                }

                                break;
                            // Each axis reduces the shift modulo its own cycle time, so with cycle
                            // times of 4 and 3 a value of 5 becomes 1 on one axis and 2 on the
                            // other.
                            case "rotPhaseShift":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                {
                                    IsPhaseShift = (IsCycleTime > 0m ? (Convert.ToDecimal(value) % IsCycleTime) : Convert.ToDecimal(value));
                                    ApPhaseShift = (ApCycleTime > 0m ? (Convert.ToDecimal(value) % ApCycleTime) : Convert.ToDecimal(value));
                                }
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                {
                                    ApPhaseShift = (ApCycleTime > 0m ? (Convert.ToDecimal(value) % ApCycleTime) : Convert.ToDecimal(value));
                                    LrPhaseShift = (LrCycleTime > 0m ? (Convert.ToDecimal(value) % LrCycleTime) : Convert.ToDecimal(value));
                                }
                                else
                                {
                                    ApPhaseShift = (ApCycleTime > 0m ? (Convert.ToDecimal(value) % ApCycleTime) : Convert.ToDecimal(value));
                                    LrPhaseShift = (LrCycleTime > 0m ? (Convert.ToDecimal(value) % LrCycleTime) : Convert.ToDecimal(value));
                                }

                                break;
                            // Rotation start position and target distance apply to every model,
                            // each with a model-specific range.
                            case "rotStartPosition":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    RotStartPosition = DynamicPelvisRotStartPositionRange.Normalize(Convert.ToDecimal(value));
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    RotStartPosition = DynamicPizeoRotStartPositionRange.Normalize(Convert.ToDecimal(value));
                                else
                                    RotStartPosition = RotStartPositionRange.Normalize(Convert.ToDecimal(value));

                                break;
                            case "rotTargetDistance":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    RotTargetDistance = DynamicPelvisRotTargetDistanceRange.Normalize(Convert.ToDecimal(value));
                                else if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    RotTargetDistance = DynamicPizeoRotTargetDistanceRange.Normalize(Convert.ToDecimal(value));
                                else
                                    RotTargetDistance = RotTargetDistanceRange.Normalize(Convert.ToDecimal(value));

                                break;
                            // Gating-axis parameters are ignored for both Pelvis and Pizeo, so
                            // only the remaining models read them.
                            case "gaWaveform":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis ||
                                    dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    break;

                                GaWaveform = ParseWaveform(value);
                                break;
                            case "gaWaveformName":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis ||
                                    dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    break;

                                GaWaveformName = value;
                                break;
                            case "gaAmplitude":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis ||
                                    dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    break;

                                GaAmplitude = GaAmplitudeRange.Normalize(Convert.ToDecimal(value));
                                break;
                            case "gaCycleTime":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis ||
                                    dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    break;

                                GaCycleTime = GaCycleTimeRange.Normalize(Convert.ToDecimal(value));
                                break;
                            case "gaPhaseShift":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis ||
                                    dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    break;

                                GaPhaseShift = (GaCycleTime > 0m ? (Convert.ToDecimal(value) % GaCycleTime) : Convert.ToDecimal(value));
                                break;
                            case "gaStartPosition":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis ||
                                    dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pizeo)
                                    break;

                                GaStartPosition = GaStartPositionRange.Normalize(Convert.ToDecimal(value));
                                break;
                            // The gating flags and thresholds are skipped only for Pelvis.
                            // Convert.ToBoolean accepts "True" or "False" in any letter case,
                            // which is what bool.ToString writes on save.
                            case "gatingEnabled":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                GatingEnabled = Convert.ToBoolean(value);
                                break;
                            case "invertGating":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                InvertGating = Convert.ToBoolean(value);
                                break;
                            case "gateOnAmplitude":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                // Gate thresholds are taken as given, with no range applied.
                                GateOnAmplitude = Convert.ToDecimal(value);
                                break;
                            case "gateOffAmplitude":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                GateOffAmplitude = Convert.ToDecimal(value);
                                break;
                            case "gateOnIncreasing":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                GateOnIncreasing = Convert.ToBoolean(value);
                                break;
                            case "gateOffIncreasing":
                                if (dynamicPhantomModel == Classes.DynamicPhantom.DynamicPhantomModel.Pelvis)
                                    break;

                                GateOffIncreasing = Convert.ToBoolean(value);
                                break;
                            // The four cardiac parameters below apply only when the model is
                            // Cardiac, and are ignored for every other model.
                            case "isCardiacView":
                                if (dynamicPhantomModel != Classes.DynamicPhantom.DynamicPhantomModel.Cardiac)
                                    break;

                                // Enum.Parse is case-sensitive here and expects a CardiacIsView
                                // member name, matching what SaveMotion writes with ToString.
                                IsCardiacView = (CardiacIsView)Enum.Parse(typeof(CardiacIsView), value);
                                break;
                            case "IsBreathingCombinedWithCardiac":
                                if (dynamicPhantomModel != Classes.DynamicPhantom.DynamicPhantomModel.Cardiac)
                                    break;

                                IsBreathingCombinedWithCardiac = Convert.ToBoolean(value);
                                // Drops the cache entry under "isMotion" after the flag changes,
                                // so a value cached before the change is not reused.
                                cache.Remove("isMotion");
                                break;
                            case "isAmplitudeForBreathing":
                                if (dynamicPhantomModel != Classes.DynamicPhantom.DynamicPhantomModel.Cardiac)
                                    break;

                                // decimal.Parse and int.Parse use the current culture, so "72.5"
                                // is rejected for BeatsPerMinute and throws.
                                IsAmplitudeForBreathing = decimal.Parse(value);
                                break;
                            case "BeatsPerMinute":
                                if (dynamicPhantomModel != Classes.DynamicPhantom.DynamicPhantomModel.Cardiac)
                                    break;

                                BeatsPerMinute = int.Parse(value);
                                break;
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Maps a waveform name, compared in lower case, to a MotionType. Any name not listed
        /// returns Sin, including "sin" itself and unknown text. Names saved with
        /// MotionType.ToString, such as "Cos4", come back as the same member after lowering.
        /// </summary>
        private MotionType ParseWaveform(string value)
        {
            switch (value.ToLower())
            {
                case "continuousdrift":
                    return MotionType.ContinuousDrift;
                case "cos4":
                    return MotionType.Cos4;
                case "cos6":
                    return MotionType.Cos6;
                case "cosn":
                    return MotionType.CosN;
                case "highfrequencyexcursion":
                    return MotionType.HighFrequencyExcursion;
                case "irregularmovement":
                    return MotionType.IrregularMovement;
                case "persistentexcursion":
                    return MotionType.PersistentExcursion;
                case "sawtooth":
                    return MotionType.Sawtooth;
                case "sharkfin":
                    return MotionType.Sharkfin;
                case "transientexcursion":
                    return MotionType.TransientExcursion;
                case "cardiacis":
                    return MotionType.CardiacIS;
                case "cardiacap":
                    return MotionType.CardiacAP;
                case "cardiacecg":
                    return MotionType.CardiacECG;
                case "cardiaclat":
                    return MotionType.CardiacLAT;
                case "custom":
                    return MotionType.Custom;
                default:
                    return MotionType.Sin;
            }
        }

        /// <summary>
        /// Resets stored data through InitializeData, then reads each waveform child. Because the
        /// reset runs first, waveforms loaded earlier do not survive a waveforms element.
        /// </summary>
        private void ParseWaveforms(XmlNode waveformsNode)
        {
            InitializeData();

            foreach (XmlNode node in waveformsNode.ChildNodes)
            {
                if (node.Name == "waveform")
                    ParseWaveform(node);
            }

            return;
        }

        /// <summary>
        /// Reads one waveform element into the shared dictionaries under its name attribute. If any
        /// one of the three attributes is absent, all three fall back together: a name from
        /// GetCustomName and fixed defaults for sample rate and amplitude. In that case even a name
        /// present in the file is discarded.
        /// </summary>
        private void ParseWaveform(XmlNode waveformNode)
        {
            string name;
            string sampleRate;
            string amplitude;

            try
            {
                name = waveformNode.Attributes["name"].Value;
                sampleRate = waveformNode.Attributes["sampleRate"].Value;
                amplitude = waveformNode.Attributes["amplitude"].Value;
            }
            catch
            {
                name = GetCustomName();
                sampleRate = 0.03333333333333333.ToString();
                amplitude = 10.0.ToString();
            }

            // Assigning by index replaces any earlier entry of the same name, so when two
            // waveforms share a name, only the later one's samples and settings remain.
            data[name] = new List<double>();
            dataSampleRate[name] = Convert.ToDouble(sampleRate);
            dataAmplitude[name] = Convert.ToDouble(amplitude);

            string value;

            // Samples are appended in document order; data elements without a value attribute, or
            // with an empty one, are skipped, and other child tags are ignored.
            foreach (XmlNode node in waveformNode.ChildNodes)
            {
                if (node.Name == "data")
                {
                    try
                    {
                        value = node.Attributes["value"].Value;
                    }
                    catch
                    {
                        value = string.Empty;
                    }

                    if (value.Length > 0)
                        data[name].Add(Convert.ToDouble(value));
                }
            }

            // The custom-motion menu is refreshed only when the waveform has at least one sample;
            // an empty waveform is still stored but does not trigger the refresh.
            if (data[name].Count > 0)
                UpdateCustomMotionMenu();

            return;
        }

        /// <summary>
        /// Save reuses the last file name; when none is set, such as on first save or after a
        /// failed save, it defers to Save As.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fileName == null)
            {
                saveAsToolStripMenuItem_Click(sender, e);
                return;
            }

            SaveMotion();
        }

        /// <summary>
        /// Asks for a target file and saves there. A cancelled dialog leaves FileName empty, which
        /// the check below treats as "do nothing", so fileName and filePath stay unchanged.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveMotionAs = new SaveFileDialog();
            saveMotionAs.Filter = "Motion Control Files (*.mc)|*.mc";
            saveMotionAs.Title = "Save Motion As";
            saveMotionAs.ShowDialog();

            if (saveMotionAs.FileName.Length == 0)
                return;

            // fileName keeps only the leaf name for the title bar and messages, while filePath
            // holds the full path that SaveMotion writes to.
            fileName = Path.GetFileName(saveMotionAs.FileName);
            filePath = Path.GetFullPath(saveMotionAs.FileName);

            SaveMotion();
        }

        /// <summary>
        /// Builds the whole document as one string, parses it into an XmlDocument, and writes it
        /// indented to filePath. Any failure, whether from malformed text in LoadXml or from file
        /// access, is reported through UpdateStatus and UpdateLog. It also clears fileName and
        /// filePath, so the next Save goes through Save As.
        /// </summary>
        private void SaveMotion()
        {
            try
            {
                XmlDocument motionFile = new XmlDocument();
                XmlTextWriter writer;
                // Every parameter is written regardless of the current model, and parameters come
                // before waveforms. The cycle times precede their phase shifts, which lets
                // ParseParameters reduce each shift against the saved cycle time.
                string motionXml = "<motionControl>";
                motionXml += "<motion>";
                motionXml += "<parameters>";
                // Values are joined into raw XML text; the names are escaped, so quotes, ampersands
                // and angle brackets in them are kept.
                motionXml += "<parameter name=\"isWaveform\" value=\"" + isWaveform.ToString() + "\" />";
                motionXml += "<parameter name=\"isWaveformName\" value=\"" + SecurityElement.Escape(isWaveformName) + "\" />";
                motionXml += "<parameter name=\"isAmplitude\" value=\"" + isAmplitude.ToString() + "\" />";
                motionXml += "<parameter name=\"isCycleTime\" value=\"" + isCycleTime.ToString() + "\" />";
                motionXml += "<parameter name=\"isPhaseShift\" value=\"" + isPhaseShift.ToString() + "\" />";
                motionXml += "<parameter name=\"isStartPosition\" value=\"" + isStartPosition.ToString() + "\" />";
                motionXml += "<parameter name=\"apWaveform\" value=\"" + apWaveform.ToString() + "\" />";
                motionXml += "<parameter name=\"apWaveformName\" value=\"" + SecurityElement.Escape(apWaveformName) + "\" />";
                motionXml += "<parameter name=\"apAmplitude\" value=\"" + apAmplitude.ToString() + "\" />";
                motionXml += "<parameter name=\"apCycleTime\" value=\"" + apCycleTime.ToString() + "\" />";
                motionXml += "<parameter name=\"apPhaseShift\" value=\"" + apPhaseShift.ToString() + "\" />";
                motionXml += "<parameter name=\"apStartPosition\" value=\"" + apStartPosition.ToString() + "\" />";
                motionXml += "<parameter name=\"lrWaveform\" value=\"" + lrWaveform.ToString() + "\" />";
                motionXml += "<parameter name=\"lrWaveformName\" value=\"" + SecurityElement.Escape(lrWaveformName) + "\" />";
                motionXml += "<parameter name=\"lrAmplitude\" value=\"" + lrAmplitude.ToString() + "\" />";
                motionXml += "<parameter name=\"lrCycleTime\" value=\"" + lrCycleTime.ToString() + "\" />";
                motionXml += "<parameter name=\"lrPhaseShift\" value=\"" + lrPhaseShift.ToString() + "\" />";
                motionXml += "<parameter name=\"lrStartPosition\" value=\"" + lrStartPosition.ToString() + "\" />";
                motionXml += "<parameter name=\"rotStartPosition\" value=\"" + rotStartPosition.ToString() + "\" />";
                motionXml += "<parameter name=\"rotTargetDistance\" value=\"" + rotTargetDistance.ToString() + "\" />";
                motionXml += "<parameter name=\"gaWaveform\" value=\"" + gaWaveform.ToString() + "\" />";
                motionXml += "<parameter name=\"gaWaveformName\" value=\"" + SecurityElement.Escape(gaWaveformName) + "\" />";
                motionXml += "<parameter name=\"gaAmplitude\" value=\"" + gaAmplitude.ToString() + "\" />";
                motionXml += "<parameter name=\"gaCycleTime\" value=\"" + gaCycleTime.ToString() + "\" />";
                motionXml += "<parameter name=\"gaPhaseShift\" value=\"" + gaPhaseShift.ToString() + "\" />";
                motionXml += "<parameter name=\"gaStartPosition\" value=\"" + gaStartPosition.ToString() + "\" />";
                motionXml += "<parameter name=\"gatingEnabled\" value=\"" + gatingEnabled.ToString() + "\" />";
                motionXml += "<parameter name=\"invertGating\" value=\"" + invertGating.ToString() + "\" />";
                motionXml += "<parameter name=\"gateOnAmplitude\" value=\"" + gateOnAmplitude.ToString() + "\" />";
                motionXml += "<parameter name=\"gateOffAmplitude\" value=\"" + gateOffAmplitude.ToString() + "\" />";
                motionXml += "<parameter name=\"gateOnIncreasing\" value=\"" + gateOnIncreasing.ToString() + "\" />";
                motionXml += "<parameter name=\"gateOffIncreasing\" value=\"" + gateOffIncreasing.ToString() + "\" />";
                motionXml += "<parameter name=\"BeatsPerMinute\" value=\"" + BeatsPerMinute.ToString() + "\" />";
                motionXml += "<parameter name=\"isCardiacView\" value=\"" + isCardiacView.ToString() + "\" />";
                motionXml += "<parameter name=\"IsBreathingCombinedWithCardiac\" value=\"" + IsBreathingCombinedWithCardiac.ToString() + "\" />";
                motionXml += "<parameter name=\"isAmplitudeForBreathing\" value=\"" + IsAmplitudeForBreathing.ToString() + "\" />";
                motionXml += "</parameters>";

                // The waveforms element is written only when at least one custom waveform exists;
                // reading an empty file section is therefore never needed.
                if (data.Count > 0)
                {
                    motionXml += "<waveforms>";
                    foreach (string key in data.Keys)
                    {
                        motionXml += "<waveform name=\"" + SecurityElement.Escape(key) + "\"";

                        // A sample rate or amplitude of 0 or less is left out. On load, a missing
                        // attribute sends ParseWaveform into its fallback branch, which also
                        // replaces the saved name with a generated one.
                        if (dataSampleRate.ContainsKey(key) && dataSampleRate[key] > 0.0)
                            motionXml += " sampleRate=\"" + dataSampleRate[key].ToString() + "\"";

                        if (dataAmplitude.ContainsKey(key) && dataAmplitude[key] > 0.0)
                            motionXml += " amplitude=\"" + dataAmplitude[key].ToString() + "\"";

                        motionXml += ">";
                        foreach (double value in data[key])
                            motionXml += "<data value=\"" + value.ToString() + "\" />";

                        motionXml += "</waveform>";
                    }
                    motionXml += "</waveforms>";
                }

                motionXml += "</motion>";
                motionXml += "</motionControl>";

                // Parsing the assembled text here makes malformed XML fail before the file is
                // opened for writing.
                motionFile.LoadXml(motionXml);
                // A null encoding makes XmlTextWriter write UTF-8 without an encoding attribute in
                // the declaration.
                writer = new XmlTextWriter(filePath, null);
                writer.Formatting = Formatting.Indented;
                motionFile.Save(writer);
                writer.Close();
                // The title and recent-files list are updated only after the file is written, so a
                // failed save leaves them unchanged.
                Text = fileName + " - SYLEMEX Motion Control";
                UpdateRecentMotions();
            }
            catch (Exception error)
            {
                UpdateStatus(string.Format("Unable to save the motion file {0}: {1}", fileName, error.Message));
                UpdateLog(Classes.Log.LogType.Error, string.Format("Unable to save the motion file {0}: {1}", fileName, error.Message));
                fileName = null;
                filePath = null;
            }

            return;
        }

        /// <summary>
        /// A recent-file item stores the file name as its Text and the full path as its
        /// ToolTipText. Both are copied into fileName and filePath before OpenMotion runs, so a
        /// later Save writes back to the same file.
        /// </summary>
        private void recentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            fileName = menuItem.Text;
            filePath = menuItem.ToolTipText;
            OpenMotion();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches the phantom model to Thorax unless it is already selected, then reruns every
        /// Initialize step in a fixed order. The model is set first, so each step sees the new
        /// model.
        /// </summary>
        private void phantomDynamicThoraxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (phantomDynamicThoraxToolStripMenuItem.Checked)
                return;

            DynamicPhantomModel = Classes.DynamicPhantom.DynamicPhantomModel.Thorax;

            InitializeSettings();
            InitializeParameters();
            InitializeData();
            InitializeMenus();
            InitializeGraph();

            // If a parameters window is open, it is closed and recreated so it is built for the
            // new model. The matching menu item is rechecked so the same kind of window comes
            // back. When neither item is checked, no window is opened.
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

            return;
        }

        /// <summary>
        /// Same switch as the Thorax handler, for the Pelvis model.
        /// </summary>
        private void phantomDynamicPelvisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (phantomDynamicPelvisToolStripMenuItem.Checked)
                return;

            DynamicPhantomModel = Classes.DynamicPhantom.DynamicPhantomModel.Pelvis;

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

            return;
        }

        /// <summary>
        /// Same switch for the Cardiac model, except that the basic parameters window is always
        /// reopened and checked, even if none or the advanced one was showing before.
        /// </summary>
        private void phantomDynamicCardiacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (phantomDynamicCardiacToolStripMenuItem.Checked)
                return;

            DynamicPhantomModel = Classes.DynamicPhantom.DynamicPhantomModel.Cardiac;

            InitializeSettings();
            InitializeParameters();
            InitializeData();
            InitializeMenus();
            InitializeGraph();

            CloseParametersForm();
            CheckMotionParametersMenuItem();
            CreateParametersForm();

            return;
        }

        /// <summary>
        /// Loads a sine preset: InitializeParameters resets all parameters first, then waveforms,
        /// amplitudes and 4-unit cycle times are set for the IS, AP, LR and gating axes. AP and LR
        /// amplitudes are left at their reset values. The form is refreshed without the argument's
        /// true option, and the phantom is updated last, after all values are in place.
        /// </summary>
        private void sinLinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializeParameters();

            IsWaveform = MotionType.Sin;
            IsWaveformName = IsWaveform.ToString();
            IsAmplitude = 10m;
            IsCycleTime = 4m;
            ApWaveform = MotionType.Sin;
            ApWaveformName = ApWaveform.ToString();
            ApCycleTime = 4m;
            LrWaveform = MotionType.Sin;
            LrWaveformName = LrWaveform.ToString();
            LrCycleTime = 4m;
            GaWaveform = MotionType.Sin;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10m;
            GaCycleTime = 4m;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();

            return;
        }

        /// <summary>
        /// A rotation sine preset. It differs from the linear one by leaving IsAmplitude at its
        /// reset value and setting AP and LR amplitudes to 2.5 and 1. All four axes still use a
        /// 4-unit cycle time.
        /// </summary>
        private void sinRotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializeParameters();

            IsWaveform = MotionType.Sin;
            IsWaveformName = IsWaveform.ToString();
            IsCycleTime = 4m;
            ApWaveform = MotionType.Sin;
            ApWaveformName = ApWaveform.ToString();
            ApAmplitude = 2.5m;
            ApCycleTime = 4m;
            LrWaveform = MotionType.Sin;
            LrWaveformName = LrWaveform.ToString();
            LrAmplitude = 1m;
            LrCycleTime = 4m;
            GaWaveform = MotionType.Sin;
            GaWaveformName = GaWaveform.ToString();
            GaAmplitude = 10m;
            GaCycleTime = 4m;

            UpdateParametersForm(false);
            UpdateDynamicPhantom();

            return;
        }
    }
}
