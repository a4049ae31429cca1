using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MotionControl.Classes.Cache;
using MotionControl.Classes.Controls;
using MotionControl.Classes.Motion;
using Xunit;

namespace MotionControl.Tests
{
    // Phantom > Dynamic Cardiac: the default table by BPM and heart region, breathing on top, a custom cardiac file.
    public class CardiacTests : IDisposable
    {
        private const string Header = "BPM,AP,LAT,ECG,AORTA,CENTER,APEX";
        private readonly List<string> files = new List<string>();
        private MainForm form;

        public void Dispose()
        {
            form?.Close();
            files.ForEach(File.Delete);
            // The cardiac table is process-wide; other tests expect the default one.
            CardiacDataCache.CardiacFile = "";
            CardiacDataCache.IsCustom = false;
        }

        private DynamicCardiacParametersForm Start()
        {
            form = FormDriver.Start();
            FormDriver.Click(form, "phantomDynamicCardiacToolStripMenuItem_Click");
            return FormDriver.Field<DynamicCardiacParametersForm>(form, "parametersForm");
        }

        // Rows at 30 a second; AORTA rises, CENTER falls and APEX is lowest at row 10, so each column is known by its minimum.
        private string CardiacFile(int rows, string header = Header)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            files.Add(path);
            File.WriteAllLines(path, new[] { header }.Concat(Enumerable.Range(0, rows).Select(i =>
                string.Format("72,{0},{1},{2},{3},{4},{5}", i % 3, -(i % 5), i % 30 == 0 ? 40 : 0, i, -i, (i - 10) * (i - 10)))));
            return path;
        }

        // Picks the file in Mono's Open dialog: an empty file name box and an Open button; then
        // answers the message box that refuses it, where one comes.
        private static Timer Choose(string path, bool refused = false)
        {
            return FormDriver.Answer(dialog =>
            {
                Button ok = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                if (ok != null)
                {
                    ok.PerformClick();
                    return true;
                }
                dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                return !refused;
            });
        }

        [Fact]
        public void BpmSetsTheHeartbeatAndBreathingRidesOnWholeBeatsAndStaysOnWhenTheFormReopens()
        {
            DynamicCardiacParametersForm parameters = Start();
            // The graph spans one 1 s heartbeat, the surrogate included.
            Assert.Equal(1m, form.MaxCycleTime);
            FormDriver.Field<AmplitudeControl>(parameters, "isAmplitudeControl").Value = 4;
            FormDriver.Field<BPMControl>(parameters, "bpmCtrl").Value = 75;

            // The default table beats at 60 bpm: 75 bpm plays it in 0.8 s on every axis and the ECG.
            Assert.Equal(new[] { 0.8m, 0.8m, 0.8m }, new[] { form.IsCycleTime, form.ApCycleTime, form.EcgCycleTime });
            ZedGraph.IPointList curve = form.zedGraphControl.GraphPane.CurveList["is"].Points;
            Assert.Equal(4, Enumerable.Range(0, curve.Count).Max(i => curve[i].Y), 1);

            // A desired 4 s breath: 5 beats of 0.8 s; at 72 bpm 4.8 beats, so 4 (the floor) of 0.833 s.
            FormDriver.Field<CheckBox>(parameters, "cbBreathing").Checked = true;
            Assert.IsType<MotionCardiacISCombined>(form.IsMotion);
            Assert.Equal(4m, form.IsCycleTime);
            FormDriver.Field<BPMControl>(parameters, "bpmCtrl").Value = 72;
            Assert.Equal(3.333m, Math.Round(form.IsCycleTime, 3));
            Assert.Equal(0.833m, Math.Round(form.EcgCycleTime, 3));

            FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
            FormDriver.Click(form, "motionParametersToolStripMenuItem_Click");
            parameters = FormDriver.Field<DynamicCardiacParametersForm>(form, "parametersForm");
            Assert.True(FormDriver.Field<CheckBox>(parameters, "cbBreathing").Checked);
            Assert.True(form.IsBreathingCombinedWithCardiac);
            Assert.Equal(72, form.BeatsPerMinute);

            // The surrogate's phase shift spans the surrogate's cycle time as it is now.
            FormDriver.Field<CycleTimeControl>(parameters, "gaCycleTimeControl").Value = 4;
            FormDriver.Field<PhaseShiftControl>(parameters, "gaPhaseShiftControl").Value = 2;
            Assert.Equal(2m, form.GaPhaseShift);
        }

        [Fact]
        public void ACustomFileIsPlayedAtItsOwnLengthByRegion()
        {
            DynamicCardiacParametersForm parameters = Start();
            FormDriver.Field<RadioButton>(parameters, "btnUseCustomCardiacFile").Checked = true;
            Label loaded = FormDriver.Field<Label>(parameters, "lblCardiacFileLoaded");

            string path = CardiacFile(60);
            using (Choose(path))
            {
                FormDriver.Click(parameters, "btnLoadCustom_Click");
            }
            Assert.Equal(Path.GetFileNameWithoutExtension(path), loaded.Text);
            Assert.Equal("2 Seconds", FormDriver.Field<Label>(parameters, "lblCustomCardiacDuration").Text);
            Assert.Equal(new[] { 2m, 2m, 2m }, new[] { form.IsCycleTime, form.ApCycleTime, form.EcgCycleTime });

            foreach (var region in new[] { ("rbAorta", 0), ("rbCenter", 59), ("rbApex", 10) })
            {
                FormDriver.Field<RadioButton>(parameters, region.Item1).Checked = true;
                List<double> data = ((MotionDataBase)form.IsMotion).Data;
                Assert.Equal(region.Item2, data.IndexOf(data.Min()));
            }

            // A view set on the main window, as an opened motion file sets it, is the one played.
            form.IsCardiacView = CardiacIsView.Aorta;
            List<double> aorta = ((MotionDataBase)form.IsMotion).Data;
            Assert.Equal(0, aorta.IndexOf(aorta.Min()));

            // A refused file leaves the default table, not a custom one.
            using (Choose(CardiacFile(45), true))
            {
                FormDriver.Click(parameters, "btnLoadCustom_Click");
            }
            Assert.False(CardiacDataCache.IsCustom);
        }

        [Theory]
        [InlineData(60, Header, true)]
        [InlineData(45, Header, false)]
        [InlineData(0, Header, false)]
        [InlineData(60, "RATE,AP,LAT,ECG,AORTA,CENTER,APEX", false)]
        public void ValidateDataWantsWholeSecondsOf30RowsAndABpmColumn(int rows, string header, bool valid)
        {
            CardiacDataCache.CardiacFile = CardiacFile(rows, header);
            Assert.Equal(valid, CardiacDataCache.ValidateData());
        }
    }
}
