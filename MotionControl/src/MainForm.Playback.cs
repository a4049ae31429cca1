using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Log;
using MotionControl.Classes.Motion;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace MotionControl
{
    public partial class MainForm : Form
    {
        // Create the form and display it
        public void CreateParametersForm()
        {
            if (advancedMotionParametersToolStripMenuItem.Checked)
            {
                // Create the form as advanced
                switch (dynamicPhantomModel)
                {
                    case DynamicPhantomModel.Pelvis:
                        parametersForm = new DynamicPelvisAdvancedParametersForm();
                        break;
                    case DynamicPhantomModel.Pizeo:
                        parametersForm = new DynamicPizeoAdvancedParametersForm();
                        break;
                    case DynamicPhantomModel.OO8PL:
                        parametersForm = new DynamicSunAdvancedParametersForm(this);
                        break;
                    default:
                        parametersForm = new AdvancedParametersForm();
                        break;
                }
            }
            else
            {
                // Create the form as basic
                switch (dynamicPhantomModel)
                {
                    case DynamicPhantomModel.Pelvis:
                        parametersForm = new DynamicPelvisParametersForm();
                        // The pelvis basic form is the only model that starts rotation at 45. All
                        // other models start at 0.
                        RotStartPosition = 45;
                        break;
                    case DynamicPhantomModel.Cardiac:
                        parametersForm = new DynamicCardiacParametersForm(this);
                        RotStartPosition = 0;
                        break;
                    case DynamicPhantomModel.Pizeo:
                        parametersForm = new DynamicPizeoParametersForm();
                        RotStartPosition = 0;
                        break;
                    case DynamicPhantomModel.OO8PL:
                        parametersForm = new SunParametersForm(this);
                        RotStartPosition = 0;
                        break;
                    default:
                        parametersForm = new ParametersForm();
                        RotStartPosition = 0;
                        break;
                }
                // Basic forms do not expose these values, so they are zeroed to keep leftovers
                // from an advanced form out of the motion.
                IsPhaseShift = 0;
                IsStartPosition = 0;
                ApPhaseShift = 0;
                LrPhaseShift = 0;
            }

            // Set owner and location
            parametersForm.Owner = this;
            // A remembered location is reused. Otherwise the form is right-aligned with the main
            // form, 20 px in and 50 px below its top.
            if (parametersFormLocation.IsEmpty)
            {
                // If not previously set location, show underneath the main form
                parametersFormLocation = this.Location;
                parametersFormLocation.X = Right - parametersForm.Width - 20;
                parametersFormLocation.Y += 50;
            }
            parametersForm.Location = parametersFormLocation;

            // Show the parameters form
            parametersForm.Show();
            // Fills the new form from the current values before focus returns to the main form.
            UpdateParametersForm();

            // Change focus back to main form
            Focus();
        }

        // Close the form
        public void CloseParametersForm()
        {
            if (parametersForm != null && !parametersForm.IsDisposed)
            {
                parametersForm.Close();
            }
        }

        // Check if form is still active
        public bool ParametersFormIsEnabled()
        {
            // Returns true when there is no live form, so callers treat a closed form as not
            // blocking.
            return parametersForm == null || parametersForm.IsDisposed || parametersForm.Enabled;
        }

        // Deactivate form
        public void DisableParametersForm()
        {
            if (parametersForm != null && !parametersForm.IsDisposed)
            {
                parametersForm.Disable();
            }
        }

        // Activate form
        public void EnableParametersForm()
        {
            if (parametersForm != null && !parametersForm.IsDisposed)
            {
                parametersForm.Enable();
            }
        }

        // Deactivate form 'Set' Button Only (Keeps defaults and recalculations)
        public void DisableParametersFormSetButton()
        {
            if (parametersForm != null && !parametersForm.IsDisposed)
            {
                parametersForm.DisableSetButton();
            }
        }

        // Activate form 'Set' Button Only (Keeps defaults and recalculations)
        public void EnableParametersFormSetButton()
        {
            if (parametersForm != null && !parametersForm.IsDisposed)
            {
                parametersForm.EnableSetButton();
            }
        }


        // Update values on the form
        public void UpdateParametersForm(bool dontRecalc = false)
        {
            if (parametersForm != null && !parametersForm.IsDisposed)
            {
                parametersForm.UpdateParameters(dontRecalc);
            }
        }


        // Update the location of the form
        public void UpdateParametersFormLocation(Point location)
        {
            parametersFormLocation = location;
        }


        // Play, pause, or resume the motion based on current state
        private void playButton_MouseEnter(object sender, EventArgs e)
        {
            if (isPlaying)
            {
                playButton.Image = Properties.Resources.PauseHighlight;
            }
            else
            {
                playButton.Image = Properties.Resources.PlayHighlight;
            }
        }

        private void playButton_MouseLeave(object sender, EventArgs e)
        {
            if (isPlaying)
            {
                playButton.Image = Properties.Resources.Pause;
            }
            else
            {
                playButton.Image = Properties.Resources.Play;
            }
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            // Start from stopped (needs to be connected)
            if (!dynamicPhantom.IsConnected && !dynamicPhantom.Connect())
            {
                UpdateStatus("Unable to connect to the controller (check that the controller is plugged in and powered on)");
                UpdateLog(LogType.Error, "Unable to connect to the controller");
                return;
            }

            // Pause -> Resume or Start -> Pause
            if (isPlaying)
            {
                // The time is captured before pausing, so the status shows where the motion
                // stopped.
                UpdateStatus(string.Format("Paused, {0}/{1}, {2}:{3}:{4}", motionLoop, loops, motionElapsedTime.Hours.ToString("00"), motionElapsedTime.Minutes.ToString("00"), motionElapsedTime.Seconds.ToString("00")));
                UpdateLogMotionPaused();
                dynamicPhantom.Pause();
                motionUpdateTimer.Stop();
                playButton.Image = Properties.Resources.Play;
                isPlaying = false;
                isPaused = true;
            }
            else
            {
                // Stopped -> Start
                if (!isPaused)
                {
                    // Update table values, disable controls, and refresh parameters form
                    DisableMotionChanges();
                    UpdateDynamicPhantom();

                    // Check for hardware compatibility for cardiac model
                    if (DynamicPhantomModel == DynamicPhantomModel.Cardiac)
                    {
                        
                        // Any false return leaves the run unstarted and re-enables motion changes,
                        // so the user can edit the settings and press Play again.
                        if (!CheckCardiacSlopes(out bool refresh))
                        {
                            UpdateStatus("Unable to run current motion profile");
                            EnableMotionChanges();
                            UpdateLog(LogType.Error, "Unable to run current motion profile");
                            return;
                        }

                        // Things can change in the hardware compatibility check
                        // Reloading the values will repopulate all fields
                        if (refresh)
                        {
                            UpdateParametersForm();
                            UpdateDynamicPhantom();
                        }
                    }

                    // Wait for previous motion (if cardiac) to finish
                    Thread.Sleep(200);
                    DynamicPhantomStatus status;
                    do
                    {
                        Thread.Sleep(100);
                        status = dynamicPhantom.Status;
                    }
                    while (!status.Idle);

                    // Start the motion
                    UpdateStatus("Running");
                    UpdateLogMotionStarted();
                    // Every axis gets the same loop count, so they finish together.
                    dynamicPhantom.LinLoops = loops;
                    dynamicPhantom.RotLoops = loops;
                    dynamicPhantom.GaLoops = loops;
                    dynamicPhantom.EcgLoops = loops;
                    dynamicPhantom.Start();

                    // Initialize variables
                    motionLoopSync = 0;
                    motionLoop = 1;
                    motionPreviousTime = DateTime.MinValue;
                    motionCurrentTime = DateTime.MinValue;
                    motionElapsedTime = TimeSpan.Zero;

                    // Show time delays only when gated
                    if (dynamicPhantom.GatingEnabled)
                    {
                        ClearTimeDelay();
                        timeDelay.Visible = true;
                    }
                    else
                    {
                        timeDelay.Visible = false;
                    }

                    // Delay update timer until motion has started
                    Thread.Sleep(200);
                    // Leaves as soon as the controller is idle, waiting to start, or running.
                    // Without this wait the timer could see Idle before the motion begins and
                    // would treat the run as finished.
                    do
                    {
                        Thread.Sleep(100);
                        status = dynamicPhantom.Status;
                    }
                    while (!status.Idle && !status.StartSync && !status.Run);
                    motionUpdateTimer.Start();
                }
                else
                {
                    UpdateStatus(String.Format("Running, {0}/{1}, {2}:{3}:{4}", motionLoop, loops, motionElapsedTime.Hours.ToString("00"), motionElapsedTime.Minutes.ToString("00"), motionElapsedTime.Seconds.ToString("00")));
                    UpdateLogMotionResumed();
                    dynamicPhantom.Resume();

                    // Start tracking time
                    motionPreviousTime = DateTime.MinValue;
                    motionCurrentTime = DateTime.MinValue;
                    motionUpdateTimer.Start();
                }

                // Show Pause button
                playButton.Image = Properties.Resources.Pause;
                isPlaying = true;
                isPaused = false;
            }
        }


        private void ClearTimeDelay()
        {
            _timeDelayOnCount = 0;
            _timeDelayOffCount = 0;
            _timeDelayOffValues.Clear();
            _timeDelayOnValues.Clear();
            UpdateTimeDelay();
        }

        // Checks hardware capabilities for the cardiac phantom
        private bool CheckCardiacSlopes(out bool refresh)
        {
            refresh = false;

            // Current settings
            MotionBase isMotion = IsMotion;


            // Get all the points for the current wave form and 
            // put it into a dynamic phantom table to ge the 
            // correctly scaled values
            MotionPointList points = isMotion.GetPoints(0, isMotion.CycleTime, false);
            // Repeats the first point at the end so the step that wraps from the last sample back
            // to the first also counts toward the maximum slope.
            points.Add(new MotionPoint(points[0].X, points[0].Y));

            // size doesn't matter here... we just need the y values
            // scaled to dynamic phantom values
            var size = dynamicPhantom.AxisMemSize; 
            var phantomTable = new DynamicPhantomTable(0, points);

            // Determine slope in degrees/millisecond
            double maxSlope = 0.0;

            // This gets the max slope value of the
            // difference between any two points in the wave
            for(int i = 0; i < points.Count - 1; i++)
            {
                // This is the largest change between two neighbouring samples, not yet divided by
                // time. The division by the sample interval comes after the loop.
                var slope = Math.Abs(points[i].Y - points[i + 1].Y);
                if (slope > maxSlope)
                {
                    maxSlope = slope;
                }            }

            // we want slope in one second
            maxSlope /= isMotion.CycleTime / (points.Count - 1);

            // Calculate maximum slope based on beats per minute (needs to be in ms)
            // Values come from charting curve from acceptable accelerations
            int bpm = BeatsPerMinute;
            double amplitude = isMotion.Amplitude;
            double slopeLimit = 0.0;
            // The four fitted lines nearly meet at their borders, so the limit does not jump
            // between ranges. At 60 bpm the second line gives about 66.25, and at 59 bpm the first
            // gives about 66.65. At 100 bpm both the third and fourth lines give 83.6. At 70 bpm
            // the limit is 0.8663 * 70 + 14.272, about 74.9.
            if (bpm < 60)
            {
                // y = -0.3955x + 89.98 (R² = 0.9677) where x is 'bpm' and y is the slope
                slopeLimit = -0.3955 * bpm + 89.98;
            }
            else if (bpm < 80)
            {
                // y = 0.8663x + 14.272 (R² = 0.9919) where x is 'bpm' and y is the slope
                slopeLimit = 0.8663 * bpm + 14.272;
            }
            else if (bpm < 100)
            {
                // y = 0.0012x + 83.48 (R² = 0.9474) where x is 'bpm' and y is the slope
                slopeLimit = 0.0012 * bpm + 83.48;
            }
            else if (bpm >= 100)
            {
                // y = -0.42x + 125.6 (R² = 0.8983) where x is 'bpm' and y is the slope
                slopeLimit = -0.42 * bpm + 125.6;
            }

            // Check maximum slope against configuration, if exceeded adjust values
            if (slopeLimit < maxSlope)
            {
                // This figures out what our slope should be in respect to the maximum
                double suggestedAmp = slopeLimit / maxSlope * amplitude;
                double suggestedBpm = slopeLimit / maxSlope * bpm;

                // check against reasonable ranges
                var bpmOk = Classes.Cache.CardiacDataCache.BPMMinimum <= suggestedBpm && suggestedBpm <= Classes.Cache.CardiacDataCache.BPMMaximum;
                var ampOk = 0.0 <= suggestedAmp && suggestedAmp <= 20.0;

                // Grab the right settings
                bool updateBpm = false;
                bool updateAmp = false;

                if (bpmOk && ampOk)
                {
                    // Can adjust either bpm or amp... ask
                    var adjustAmplitude = MessageBox.Show(
                        "Hardware cannot support the current configuration. Do you wish to adjust the amplitude to support it? If no, the beats per minute will be adjusted",
                        "Modification Needed", MessageBoxButtons.YesNo);
                    // Yes adjusts the amplitude and No adjusts the bpm. There is no option to
                    // cancel here.
                    updateAmp = adjustAmplitude == DialogResult.Yes;
                    updateBpm = !updateAmp;
                }
                else if (ampOk)
                {
                    MessageBox.Show("Hardware cannot support the current configuration. Amplitude will be adjusted.", "Modification Needed", MessageBoxButtons.OK);
                    updateAmp = true;
                }
                else if (bpmOk)
                {
                    MessageBox.Show("Hardware cannot support the current configuration. Beats per minute will be adjusted.", "Modification Needed", MessageBoxButtons.OK);
                    updateBpm = true;
                }
                else
                {
                    // if there is nothing we can do to adjust, return false
                    return false;
                }

                if (updateAmp)
                {
                    IsAmplitude = (decimal)suggestedAmp;
                    // The breathing amplitude is scaled by the same ratio as IsAmplitude, so the
                    // two stay proportional.
                    IsAmplitudeForBreathing *= (decimal)(slopeLimit / maxSlope); // This is okay because I don't adjust off this value for breathing.
                }
                else if (updateBpm)
                {
                    // cannot have decimal beats per minute
                    BeatsPerMinute = (int)Math.Floor(suggestedBpm);
                    // The cardiac cycle times follow the new rate as the cardiac parameters form
                    // sets them, so they reach the controller with that form open or closed. With
                    // breathing, the IS cycle stays a whole number of heartbeats.
                    decimal cycleTime = Classes.Cache.CardiacDataCache.IsCustom ? Classes.Cache.CardiacDataCache.CardiacDataDuration : decimal.Divide(Classes.Cache.CardiacDataCache.BPM, BeatsPerMinute);
                    ApCycleTime = cycleTime;
                    LrCycleTime = cycleTime;
                    EcgCycleTime = cycleTime;
                    IsCardiacCycleTime = cycleTime;
                    IsCycleTime = IsBreathingCombinedWithCardiac ? Math.Max(1m, Math.Round(IsCycleTime / cycleTime)) * cycleTime : cycleTime;
                }

                // if either updated, refresh the parameters screen after this function
                refresh = updateAmp | updateBpm;
            }

            // At this point, it is safe to run with the current settings
            return true;
        }

        // Stop button image update
        private void stopButton_MouseEnter(object sender, EventArgs e)
        {
            stopButton.Image = Properties.Resources.StopHighlight;
        }

        private void stopButton_MouseLeave(object sender, EventArgs e)
        {
            stopButton.Image = Properties.Resources.Stop;
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Stop the motion 
            UpdateStatus("Stopped");
            UpdateLogMotionStopped();
            dynamicPhantom.Stop();

            // Wait for the motion to be idle
            Thread.Sleep(200);
            DynamicPhantomStatus status;
            do
            {
                Thread.Sleep(100);
                status = dynamicPhantom.Status;
            }
            while (!status.Idle);
            dynamicPhantom.MoveToStart();

            // Stop the update timer
            motionUpdateTimer.Stop();

            // Zero the graph (values, leaves cycle and zoom as is)
            UpdateGraphIsPoints(0);
            UpdateGraphApPoints(0);
            UpdateGraphLrPoints(0);
            UpdateGraphRotPoints(0);
            UpdateGraphGaPoints(0);
            UpdateGraphEcgPoints(0);
            UpdateGraphAxes(0);
            UpdateGraphCursor(0);
            UpdateGraphSelection(0);

            // Show Play button
            playButton.Image = Properties.Resources.Play;
            isPlaying = false;
            isPaused = false;

            // Enable controls
            EnableMotionChanges();
        }

        // Loop buttomn events
        private void loopButton_MouseEnter(object sender, EventArgs e)
        {
            if (!isLooped)
            {
                loopButton.Image = Properties.Resources.LoopHighlight;
            }
        }

        private void loopButton_MouseLeave(object sender, EventArgs e)
        {
            if (!isLooped)
            {
                loopButton.Image = Properties.Resources.Loop;
            }
        }

        private void loopButton_Click(object sender, EventArgs e)
        {
            // Disable number of loops
            if (isLooped)
            {
                loopsLabel.Enabled = true;
                loopsNumericUpDown.Enabled = true;
                loops = (int)loopsNumericUpDown.Value;
                isLooped = false;
            }
            else
            {
                loopsLabel.Enabled = false;
                loopsNumericUpDown.Enabled = false;
                // A very large loop count stands in for endless looping. Turning looping off
                // restores the count from the numeric box.
                loops = 1000000;
                isLooped = true;
            }
        }

        // Update loops variable
        private void loopsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            loops = (int) loopsNumericUpDown.Value;
        }

        // Zoom in
        private void zoomButton_Click(object sender, EventArgs e)
        {
            // Zoom steps through 1, 2, 4, 8 and 16 cycles. It stays at 16 here and at 1 when
            // zooming out.
            if (graphCycles == 1)
            {
                graphCycles = 2;
            }
            else if (graphCycles == 2)
            {
                graphCycles = 4;
            }
            else if (graphCycles == 4)
            {
                graphCycles = 8;
            }
            else if (graphCycles == 8)
            {
                graphCycles = 16;
            }
            UpdateGraphIsPoints(0);
            UpdateGraphApPoints(0);
            UpdateGraphLrPoints(0);
            UpdateGraphRotPoints(0);
            UpdateGraphGaPoints(0);
            UpdateGraphEcgPoints(0);
            UpdateGraphAxes(0);
            UpdateGraphSelection(0);
        }

        // Zoom out
        private void unzoomButton_Click(object sender, EventArgs e)
        {
            if (graphCycles == 4)
            {
                graphCycles = 2;
            }
            else if (graphCycles == 2)
            {
                graphCycles = 1;
            }
            else if (graphCycles == 8)
            {
                graphCycles = 4;
            }
            else if (graphCycles == 16)
            {
                graphCycles = 8;
            }
            UpdateGraphIsPoints(0);
            UpdateGraphApPoints(0);
            UpdateGraphLrPoints(0);
            UpdateGraphRotPoints(0);
            UpdateGraphGaPoints(0);
            UpdateGraphEcgPoints(0);
            UpdateGraphAxes(0);
            UpdateGraphSelection(0);
        }

        // Graph, status, and progress updating
        private void graphUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Timers and updates only set the flag. This tick redraws at most once per interval.
            if (updateGraph)
            {
                updateGraph = false;
                zedGraphControl.Refresh();
            }
        }

        private void motionUpdateTimer_Tick(object sender, EventArgs e)
        {
            DynamicPhantomStatus status = dynamicPhantom.Status;
            if (status.Run)
            {
                // Get current elapsed time
                if (motionCurrentTime == DateTime.MinValue)
                {
                    motionPreviousTime = DateTime.Now;
                    motionCurrentTime = DateTime.Now;
                }
                else
                {
                    motionPreviousTime = motionCurrentTime;
                    motionCurrentTime = DateTime.Now;
                }

                // Update loop values
                if (motionLoopSync != status.LoopSync)
                {
                    motionLoopSync = status.LoopSync;
                    // On each loop boundary the elapsed time snaps to whole cycles instead of
                    // adding measured ticks. This stops drift from building up. For example, with
                    // a MaxCycleTime of 4 s, finishing loop 3 gives 12000 ms.
                    motionElapsedTime = TimeSpan.FromMilliseconds((double)MaxCycleTime * motionLoop * 1000);
                    motionLoop++;
                }
                else
                {
                    motionElapsedTime += motionCurrentTime - motionPreviousTime;
                }

                // Update time delay numbers
                bool refreshTimeDelay = false;
                if (dynamicPhantom.GatingEnabled)
                {
                    // The controller counts grow only while gating is on. A value is recorded only
                    // when its count rises, so repeated ticks do not add the same delay twice.
                    if (_timeDelayOnCount < dynamicPhantom.TimeDelayOnCount)
                    {
                        _timeDelayOnCount = dynamicPhantom.TimeDelayOnCount;
                        _timeDelayOnValues.Add(dynamicPhantom.TimeDelayOn);
                        refreshTimeDelay = true;
                    }

                    if (_timeDelayOffCount < dynamicPhantom.TimeDelayOffCount)
                    {
                        _timeDelayOffCount = dynamicPhantom.TimeDelayOffCount;
                        _timeDelayOffValues.Add(dynamicPhantom.TimeDelayOff);
                        refreshTimeDelay = true;
                    }
                    
                    if (refreshTimeDelay)
                    {
                        UpdateTimeDelay();
                    }
                }

                // Update current graph points and status
                
                var totalSeconds = motionElapsedTime.TotalSeconds;
                UpdateGraphIsPoints(totalSeconds);

                UpdateGraphApPoints(totalSeconds);
                UpdateGraphLrPoints(totalSeconds); 

                UpdateGraphRotPoints(totalSeconds);
                UpdateGraphGaPoints(totalSeconds);
                UpdateGraphEcgPoints(totalSeconds);
                
                
                UpdateGraphAxes(totalSeconds);
                UpdateGraphCursor(totalSeconds);
                UpdateGraphSelection(totalSeconds);
                UpdateStatus(string.Format("Running, {0}/{1}, {2}:{3}:{4}", motionLoop, loops, motionElapsedTime.Hours.ToString("00"), motionElapsedTime.Minutes.ToString("00"), motionElapsedTime.Seconds.ToString("00")));
            }
            else if (status.Idle)
            {
                // Motion has completed, run the stop button code
                stopButton_Click(sender, e);
            }
        }

        // This causes redraw on the page
        private void UpdateTimeDelay()
        {
            // An empty list shows a blank field instead of dividing by zero.
            if (_timeDelayOnValues.Count > 0)
            {
                var sum = 0;
                _timeDelayOnValues.ForEach(x => sum += x);
                // Integer division truncates. For example, delays of 10 and 11 show as 10.
                timeDelayOn.Text = string.Format("{0}", sum / _timeDelayOnValues.Count);
            }
            else
            {
                timeDelayOn.Text = "";
            }

            if (_timeDelayOffValues.Count > 0)
            {
                var sum = 0;
                _timeDelayOffValues.ForEach(x => sum += x);
                timeDelayOffAvg.Text = string.Format("{0}", sum / _timeDelayOffValues.Count);
            }
            else
            {
                timeDelayOffAvg.Text = "";
            }
        }


        // Shutdown code
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stop the phantom
            if (dynamicPhantom.IsConnected)
            {
                dynamicPhantom.Stop();
                dynamicPhantom.Disconnect();
            }

            // Log application closed
            UpdateLog(LogType.Information, "Application closed");
        }


        // These writes out to the log file
        private void UpdateLogMotionStarted()
        {
            string logInfo = "Motion started: ";
            if (fileName != null)
            {
                logInfo += "fileName=" + fileName + ", ";
            }
            logInfo += "linWaveform=" + isWaveform.ToString() + ", ";
            logInfo += "linWaveformName=" + isWaveformName + ", ";
            logInfo += "isAmplitude=" + isAmplitude.ToString("0.#") + ", ";
            logInfo += "linCycleTime=" + isCycleTime.ToString("0.#") + ", ";
            logInfo += "linPhaseShift=" + isPhaseShift.ToString("0.#") + ", ";
            logInfo += "linStartPosition=" + isStartPosition.ToString("0.#") + ", ";
            logInfo += "apWaveform=" + apWaveform.ToString() + ", ";
            logInfo += "apWaveformName=" + apWaveformName + ", ";
            logInfo += "apAmplitude=" + apAmplitude.ToString("0.#") + ", ";
            logInfo += "apCycleTime=" + apCycleTime.ToString("0.#") + ", ";
            logInfo += "apPhaseShift=" + apPhaseShift.ToString("0.#") + ", ";
            logInfo += "lrWaveform=" + lrWaveform.ToString() + ", ";
            logInfo += "lrWaveformName=" + lrWaveformName + ", ";
            logInfo += "lrAmplitude=" + lrAmplitude.ToString("0.#") + ", ";
            logInfo += "lrCycleTime=" + lrCycleTime.ToString("0.#") + ", ";
            logInfo += "lrPhaseShift=" + lrPhaseShift.ToString("0.#") + ", ";
            logInfo += "rotStartPosition=" + rotStartPosition.ToString("0.#") + ", ";
            logInfo += "rotTargetDistance=" + rotTargetDistance.ToString("0.#") + ", ";
            logInfo += "gaWaveform=" + gaWaveform.ToString() + ", ";
            logInfo += "gaWaveformName=" + gaWaveformName + ", ";
            logInfo += "gaAmplitude=" + gaAmplitude.ToString("0.#") + ", ";
            logInfo += "gaCycleTime=" + gaCycleTime.ToString("0.#") + ", ";
            logInfo += "gaPhaseShift=" + gaPhaseShift.ToString("0.#") + ", ";
            logInfo += "gaStartPosition=" + gaStartPosition.ToString("0.#") + ", ";
            logInfo += "gatingEnabled=" + gatingEnabled.ToString() + ", ";
            logInfo += "invertGating=" + invertGating.ToString() + ", ";
            logInfo += "gateOnAmplitude=" + gateOnAmplitude.ToString("0.#") + ", ";
            logInfo += "gateOffAmplitude=" + gateOffAmplitude.ToString("0.#") + ", ";
            logInfo += "gateOnIncreasing=" + gateOnIncreasing.ToString() + ", ";
            logInfo += "gateOffIncreasing=" + gateOffIncreasing.ToString() + ", ";
            logInfo += "loops=" + loops.ToString();
            UpdateLog(LogType.Information, logInfo);
        }

        // Logs that the motion was paused
        private void UpdateLogMotionPaused()
        {
            UpdateLog(LogType.Information, "Motion paused");
        }

        // Logs that the motion was resumed
        private void UpdateLogMotionResumed()
        {
            UpdateLog(LogType.Information, "Motion resumed");
        }

        // Logs that the motion was stopped
        private void UpdateLogMotionStopped()
        {
            UpdateLog(LogType.Information, "Motion stopped");
        }

        // Updates the log file
        private void UpdateLog(LogType type, string message)
        {
            // A new writer is opened for every message. A write IOException is reported only on
            // the status bar and does not stop the motion.
            using (var log = new LogWriter())
            {
                try
                {
                    DateTime dt = DateTime.Now;
                    log.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}", dt.ToShortDateString(), dt.ToLongTimeString(), type.ToString(), message));
                }
                catch (IOException)
                {
                    UpdateStatus("Unable to write to the MotionControl log");
                }
            }
        }

        // Status bar/progress methods
        private void UpdateStatus(string text)
        {
            toolStripStatusLabel.Text = text;
            // Refresh forces a repaint, since the caller may block the UI thread right after.
            statusStrip.Refresh();
        }

        private void ShowProgressBar()
        {
            toolStripProgressBar.Minimum = 0;
            toolStripProgressBar.Maximum = 100;
            toolStripProgressBar.Value = 0;
            toolStripProgressBar.Visible = true;
            statusStrip.Refresh();
        }

        private void HideProgressBar()
        {
            toolStripProgressBar.Visible = false;
            statusStrip.Refresh();
        }

        private void UpdateProgressBar(int value)
        {
            toolStripProgressBar.Value = value;
            statusStrip.Refresh();
        }

        private void UpdateCursor(Cursor cursor)
        {
            Cursor = cursor;
        }


        // Update the dynamic phantom movement table
        public void UpdateDynamicPhantom()
        {
            // Exit if not updating
            if (!updateTableLinValues && !updateTableRotValues && !updateTableGaValues && !updateGatingValues && !updateTableEcgValues)
            {
                return;
            }

            Refresh();

            // Start from stopped (needs to be connected)
            if (!dynamicPhantom.IsConnected && !dynamicPhantom.Connect())
            {
                UpdateStatus("Unable to connect to the controller (check that the controller is plugged in and powered on)");
                UpdateLog(LogType.Error, "Unable to connect to the controller");
                return;
            }

            UpdateStatus("Loading motion data to the controller");
            UpdateLog(LogType.Information, "Loading motion data to the controller");
            UpdateCursor(Cursors.WaitCursor);
            ShowProgressBar();
            DisableButtons();
            DisableParametersFormSetButton();

            var motionBase = (dynamicPhantomModel == DynamicPhantomModel.Pelvis) ? RotMotion : IsMotion;
            MotionPointList list; 
            if (dynamicPhantomModel == DynamicPhantomModel.OO8PL)
            {
                // we need to do the dynamic conversion, but we still need to give the table entries in first quadrant.
                // this code only builds the table for starting x
                
                list = motionBase.GetPoints(0, motionBase.CycleTime, true); // invert x is true for the 008PL

                // This needs to be inconsistent with the rest.
                // we don't know why, but this is expected behaviour.
                if (!bool.Parse(AppSettings.StopInvert008PLXValues))
                {
                    foreach (var pt in list) pt.Y *= -1; // also Reflect the Y so we get consistent with original table.
                }
            }
            else
            {
                list = motionBase.GetPoints(0, motionBase.CycleTime, false);
            }
                      
            // Appending the first point makes the cycle close, so looping does not jump between
            // cycles.
            list.Add(new MotionPoint(list[0].X, list[0].Y));  // Make motion end where it begins

            // Linear can contain multiple blended waveforms
            DynamicPhantomTable ptTable;
            var dicLinear = new Dictionary<string, DynamicPhantomTable>();
            var linKey = CreateMotionKey(motionBase, isWaveform, isWaveformName);

            // note: we don't do anything to this size, just use it to calculate locations... we always download
            // the same total amount (linears at the beginning).
            var size = dynamicPhantom.AxisMemSize; 
            ptTable = new DynamicPhantomTable(0, list);
            dicLinear[linKey] = ptTable;

            // The table is rewritten when its values changed or when its start no longer matches
            // what the controller holds. Otherwise the download is skipped.
            if (updateTableLinValues || dynamicPhantom.LinTableStart != ptTable.Start)
            {
                OutputTableValues("LinTable.txt", list);
                dynamicPhantom.SetTableValues(ptTable.Start, ptTable.Values);
                dynamicPhantom.LinTableStart = ptTable.Start;
                dynamicPhantom.LinTableStop = ptTable.Stop;
                dynamicPhantom.LinCycleTime = motionBase.CycleTime;
                updateTableLinValues = false;
            }
            UpdateProgressBar(25);

            // All tables share one lookup with the linear table
            var dicRotational = dicLinear;

            // Rotational can contain multiple blended waveforms
            motionBase = (dynamicPhantomModel == DynamicPhantomModel.Pelvis) ? MotionFactory.Create(MotionType.Sin) : RotMotion;
            list = motionBase.GetPoints(0, motionBase.CycleTime, false);
            list.Add(new MotionPoint(list[0].X, list[0].Y));     // Make motion end where it begins

            var rotKey = CreateMotionKey(motionBase, MotionType.Custom, "Rotational");
            if (dicRotational.ContainsKey(rotKey))
            {
                // Add blend
                ptTable = dicRotational[rotKey];
            }
            else
            {
                // Full motion
                ptTable = new DynamicPhantomTable(dynamicPhantom.AxisMemSize, list);
                dicRotational[rotKey] = ptTable;
            }

            if (dynamicPhantomModel != DynamicPhantomModel.Pizeo)
            {
                if (updateTableRotValues || dynamicPhantom.RotTableStart != ptTable.Start)
                {
                    OutputTableValues("RotTable.txt", list);
                    dynamicPhantom.SetTableValues(ptTable.Start, ptTable.Values);
                    dynamicPhantom.RotTableStart = ptTable.Start;
                    dynamicPhantom.RotTableStop = ptTable.Stop;
                    dynamicPhantom.RotCycleTime = motionBase.CycleTime;
                    updateTableRotValues = false;
                }
            }
            UpdateProgressBar(50);

            // Gating amplitude table always contains exactly one movement
            motionBase = (dynamicPhantomModel == DynamicPhantomModel.Pelvis) ? MotionFactory.Create(MotionType.Sin) : GaMotion;
            if (dynamicPhantomModel == DynamicPhantomModel.Pizeo)
            {
                // Calculations are based off the rotational values rather than gating values
                motionBase = RotMotion;
                list = motionBase.GetPoints(0, motionBase.CycleTime, false);
                OutputTableValues("GaTable1.txt", list);
                for (int i = 0; i < list.Count; i++)
                {
                    // Converts degrees to radians, then scales by the configured Pizeo constant.
                    // For example, 90 becomes about 1.5708 * PizeoConstant.
                    list[i].Y = list[i].Y * Math.PI / 180 * (double)AppSettings.PizeoConstant;
                }
                OutputTableValues("GaTable2.txt", list);
            }
            else
            {
                // Add the simulation multiplier to the gating amplitude only
                motionBase.Amplitude = (double) gaAmplitude * gaSimulationMultiplier;
                list = motionBase.GetPoints(0, motionBase.CycleTime, false);
            }
            list.Add(new MotionPoint(list[0].X, list[0].Y));     // Make motion end where it begins

            var gaKey = CreateMotionKey(motionBase, gaWaveform, gaWaveformName);
            if (dicRotational.ContainsKey(gaKey))
            {
                // Add blend
                ptTable = dicRotational[gaKey];
            }
            else
            {
                // Full motion
                ptTable = new DynamicPhantomTable(dynamicPhantom.AxisMemSize * 2, list);
                dicRotational[gaKey] = ptTable;
            }

            // && binds tighter than ||, so the Pizeo test pairs only with updateTableRotValues.
            // Pizeo never writes the rotational table (see above). Its rotation data goes into
            // this gating table instead, which is why a rotational change must rewrite it here.
            if (updateTableGaValues || dynamicPhantom.GaTableStart != ptTable.Start || dynamicPhantomModel == DynamicPhantomModel.Pizeo && updateTableRotValues)
            {
                OutputTableValues("GaTable.txt", list);
                dynamicPhantom.SetTableValues(ptTable.Start, ptTable.Values);
                dynamicPhantom.GaTableStart = ptTable.Start;
                dynamicPhantom.GaTableStop = ptTable.Stop;
                dynamicPhantom.GaCycleTime = motionBase.CycleTime;
                updateTableGaValues = false;
                if (dynamicPhantomModel == DynamicPhantomModel.Pizeo)
                {
                    // For Pizeo the rotation data has now been written through the gating table,
                    // so the rotational flag is cleared as well.
                    updateTableRotValues = false;
                }
            }
            UpdateProgressBar(75);

            // Set the ECG table
            if (dynamicPhantomModel == DynamicPhantomModel.Cardiac)
            {
                // Add the simulation multiplier to the ecg amplitude only
                motionBase = EcgMotion;
                motionBase.Amplitude = (double) ecgAmplitude * ecgSimulationMultiplier;
                list = motionBase.GetPoints(0, motionBase.CycleTime, false);
                list.Add(new MotionPoint(list[0].X, list[0].Y));     // Make motion end where it begins

                var ecgKey = CreateMotionKey(motionBase, ecgWaveform, ecgWaveformName);
                if (dicRotational.ContainsKey(ecgKey))
                {
                    // Add blend
                    ptTable = dicRotational[ecgKey];
                }
                else
                {
                    // Full motion
                    ptTable = new DynamicPhantomTable(dynamicPhantom.AxisMemSize * 3, list);
                    dicRotational[ecgKey] = ptTable;
                }

                // Each pass divides again, so the table must be built fresh before this runs.
                if (dynamicPhantomModel == DynamicPhantomModel.Cardiac && ptTable != null && ptTable.Values != null)
                {
                    // Dividing by 50 scales the curve to be relative to Mech 2.5V outputs which are a max of 50AU
                    for (int i = 0; i < ptTable.Values.Length; ++i)
                    {
                        // The values are divided in place after the table is built. Only the
                        // values sent to the controller are scaled; the list written to
                        // EcgTable.txt is not.
                        ptTable.Values[i] /= MotionCardiacECG.AMPLITUDE_FACTOR;
                    }
                }

                // This check causes it to skip updating when it identifies it already has the value in the table
                if (updateTableEcgValues || dynamicPhantom.EcgTableStart != ptTable.Start)
                {
                    OutputTableValues("EcgTable.txt", list);
                    dynamicPhantom.SetTableValues(ptTable.Start, ptTable.Values);
                    dynamicPhantom.EcgTableStart = ptTable.Start;
                    dynamicPhantom.EcgTableStop = ptTable.Stop;
                    dynamicPhantom.EcgCycleTime = motionBase.CycleTime;
                    updateTableEcgValues = false;
                }

            }

            // Update gating settings
            if (updateGatingValues)
            {
                dynamicPhantom.GatingEnabled = GatingEnabled;
                dynamicPhantom.InvertGating = InvertGating;
                dynamicPhantom.GateOnAmplitude = (double) GateOnAmplitude;
                dynamicPhantom.GateOffAmplitude = (double) GateOffAmplitude;
                dynamicPhantom.GateOnIncreasing = GateOnIncreasing;
                dynamicPhantom.GateOffIncreasing = GateOffIncreasing;
                updateGatingValues = false;
            }

            // Set ECG or non ECG
            dynamicPhantom.IsCardiac = dynamicPhantomModel == DynamicPhantomModel.Cardiac;

            // Center back to original location (assumes the cardiac model starts at 0)
            UpdateProgressBar(100);
            // Returns the axes to their start position after loading, so a run begins from the
            // table's first point.
            dynamicPhantom.MoveToStart();

            // Reset status bar
            UpdateStatus(string.Empty);
            UpdateCursor(Cursors.Arrow);
            HideProgressBar();
            EnableButtons();
        }
    }
}
