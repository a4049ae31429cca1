using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using MotionControl.Classes.DynamicPhantom;
using Xunit;

namespace MotionControl.Tests
{
    // DynamicPhantom against the controller stand-in (stubs/TrioPC_NET).
    public class DynamicPhantomTests : IDisposable
    {
        private readonly int minTableMemSize = DynamicPhantom.MinTableMemSize;
        private readonly int minAxisMemSize = DynamicPhantom.MinAxisMemSize;
        private readonly DynamicPhantom phantom = new DynamicPhantom();

        public void Dispose()
        {
            // Connect raises these shared minimums; other tests expect the shipped values.
            DynamicPhantom.MinTableMemSize = minTableMemSize;
            DynamicPhantom.MinAxisMemSize = minAxisMemSize;
        }

        private static string Name(DynamicPhantomStatus status)
        {
            if (status.Idle)
                return "Idle";
            if (status.StartSync)
                return "StartSync";
            return status.Run ? "Run" + status.LoopSync : "MoveStart";
        }

        // Polls Status every 20 ms until done or the time is up; gives each state once, in order.
        private List<string> Watch(Func<DynamicPhantomStatus, bool> done, double seconds)
        {
            var seen = new List<string>();
            var watch = Stopwatch.StartNew();
            DynamicPhantomStatus status;
            do
            {
                status = phantom.Status;
                if (seen.Count == 0 || seen[seen.Count - 1] != Name(status))
                    seen.Add(Name(status));
                Thread.Sleep(20);
            }
            while (!done(status) && watch.Elapsed.TotalSeconds < seconds);
            return seen;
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
        public void SetTableValuesOverwritesOnlyTheNewRange()
        {
            Assert.True(phantom.Connect());
            int start = phantom.AxisMemSize;
            phantom.SetTableValues(start, new double[] { 1, 2, 3, 4, 5 });
            var table = new DynamicPhantomTable(start, new double[] { 7, 8, 9 });
            phantom.SetTableValues(table.Start, table.Values);
            phantom.RotTableStart = table.Start;
            phantom.RotTableStop = table.Stop;

            object controller = typeof(DynamicPhantom).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(phantom);
            var memory = (double[])controller.GetType().GetField("table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
            Assert.Equal(new double[] { 7, 8, 9, 4, 5 }, memory.Skip(start).Take(5));
            Assert.Equal(new double[] { 128000, 128002 }, new[] { phantom.GetGlobalVariable(20), phantom.GetGlobalVariable(21) });
        }

        [Fact]
        public void StartRunsTheLoopCountWithLoopSyncFlippingEachCycleThenIdles()
        {
            Assert.True(phantom.Connect());
            phantom.LinCycleTime = 0.3;
            phantom.LinLoops = 2;
            phantom.Start();

            List<string> seen = Watch(status => status.Idle, 3);
            Assert.Equal(new[] { "Run0", "Run1", "Idle" }, seen.SkipWhile(s => s == "StartSync"));
        }

        [Fact]
        public void StopEndsAnEndlessRunAndFreesTheAxis()
        {
            Assert.True(phantom.Connect());
            phantom.LinCycleTime = 0.2;
            phantom.LinLoops = 1000000;
            phantom.Start();
            Watch(status => status.Run, 2);
            Assert.True(phantom.Status.Run);
            Assert.False(phantom.LinAxisIsIdle);

            phantom.Stop();
            Assert.True(phantom.Status.Idle);
            Assert.True(phantom.LinAxisIsIdle);
        }
    }
}
