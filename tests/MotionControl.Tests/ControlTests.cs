/*
 * Tests three parameter controls on their own, created without the main form: the coverage label
 * of the rotational start position, how a start position is clamped when the amplitude shrinks,
 * and a waveform list that is given no items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MotionControl.Classes.Controls;
using MotionControl.Classes.Motion;
using Xunit;

namespace MotionControl.Tests
{
    public class ControlTests
    {
        [Fact]
        public void RotStartPositionCoverageCountsNothingOnceTheTargetIsADiameterAway()
        {
            // AP 5 mm and LR 2 mm give the four angles ±68.2 and ±111.8; at ±111.8 the 10 mm target
            // moves well beyond its own diameter.
            RotStartPositionControl control = new RotStartPositionControl();
            control.SetRotationalParameters(MotionType.Sin, null, 5, 4, 0, MotionType.Sin, null, 2, 4, 0, 100, 10, null);

            control.Value = -111.8m;
            // The label is private, so it is read by its field name.
            Label coverage = FormDriver.Field<Label>(control, "startPositionCoverageLabel");
            Assert.Equal("0% coverage", coverage.Text);
        }

        [Fact]
        public void StartPositionKeepsItsSignWhenTheAmplitudeShrinks()
        {
            StartPositionControl control = new StartPositionControl();
            control.Value = -8m;

            // Lowering the amplitude below the value's magnitude pulls -8 in to -5, not to +5.
            control.Amplitude = 5m;

            Assert.Equal(-5m, control.Value);
        }

        [Fact]
        public void WaveformSetDataSourceTakesAnEmptyList()
        {
            WaveformControl control = new WaveformControl();

            control.SetDataSource(new List<MotionTypeItem>(), "Sin");

            Assert.Equal(MotionType.Sin, control.SelectedValue);
        }
    }
}
