/*
 * Drives DynamicPhantom against the in-memory controller. Connecting reads the axis numbers and
 * TABLE size that the controller reports in VR 1 to 3 and VR 7. A pulled USB cable makes Connect
 * fail. TABLE writes land only where they are asked to. The tests reach the controller's private
 * fields by reflection, since it has no public member to unplug the cable or read TABLE back.
 */
using System;
using System.Linq;
using System.Reflection;
using MotionControl.Classes.DynamicPhantom;
using Xunit;

namespace MotionControl.Tests
{
    // DynamicPhantom against the controller stand-in (stubs/TrioPC_NET).
    public class DynamicPhantomTests : IDisposable
    {
        /// <summary>
        /// The shared minimums are copied per test instance so that Dispose can put them back.
        /// </summary>
        private readonly int minTableMemSize = DynamicPhantom.MinTableMemSize;
        private readonly int minAxisMemSize = DynamicPhantom.MinAxisMemSize;
        private readonly DynamicPhantom phantom = new DynamicPhantom();

        public void Dispose()
        {
            // Connect raises these shared minimums; other tests expect the shipped values.
            DynamicPhantom.MinTableMemSize = minTableMemSize;
            DynamicPhantom.MinAxisMemSize = minAxisMemSize;
        }

        [Fact]
        public void ConnectReadsAxisNumbersAndTableSizeFromTheController()
        {
            Assert.True(phantom.Connect());
            Assert.True(phantom.IsConnected);
            Assert.Equal(new[] { 1, 2, 3 }, new[] { phantom.LinAxisNum, phantom.RotAxisNum, phantom.GaAxisNum });
            Assert.Equal(512000, phantom.TableMemSize);
            // A size above the minimum raises the shared minimums.
            Assert.Equal(512000, DynamicPhantom.MinTableMemSize);
            Assert.Equal(128000, DynamicPhantom.MinAxisMemSize);
        }

        [Fact]
        public void ConnectFailsWhenNoPortComesUp()
        {
            // This is the phantom's private controller. Setting its usbPlugged to false makes its
            // Open refuse the USB port.
            object controller = typeof(DynamicPhantom).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(phantom);
            controller.GetType().GetField("usbPlugged", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controller, false);
            Assert.False(phantom.Connect());
            Assert.False(phantom.IsConnected);
        }

        [Fact]
        public void SetTableValuesOverwritesOnlyTheNewRange()
        {
            Assert.True(phantom.Connect());
            int start = phantom.AxisMemSize;
            phantom.SetTableValues(start, new double[] { 1, 2, 3, 4, 5 });
            // The second write starts at the same index with three values, so only the first three
            // of the five change.
            var table = new DynamicPhantomTable(start, new double[] { 7, 8, 9 });
            phantom.SetTableValues(table.Start, table.Values);
            phantom.RotTableStart = table.Start;
            phantom.RotTableStop = table.Stop;

            object controller = typeof(DynamicPhantom).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(phantom);
            var memory = (double[])controller.GetType().GetField("table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
            Assert.Equal(new double[] { 7, 8, 9, 4, 5 }, memory.Skip(start).Take(5));
            // The test expects VR 20 and 21 to hold the rotational table's start and stop: 128000
            // and 128002, the last index of the three values.
            Assert.Equal(new double[] { 128000, 128002 }, new[] { phantom.GetGlobalVariable(20), phantom.GetGlobalVariable(21) });
        }
    }
}
