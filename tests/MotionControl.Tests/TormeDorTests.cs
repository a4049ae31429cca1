/*
 * Checks the COM event adapter the interop layer builds for SyleRoControl: handlers added through
 * it receive the events the control fires, and removal or disposal unadvises its sinks. The
 * adapter is the EventProvider type named on the event interface's ComEventInterfaceAttribute,
 * created with the control as its connection point source. SinkCount and OpenConnectionPoints on
 * the control show how many sinks are advised and how many connection points stay open.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using SyleRo;
using TormeDor;
using Xunit;

namespace MotionControl.Tests
{
    public class TormeDorTests
    {
        private readonly SyleRoControl control = new SyleRoControl();
        private readonly List<string> received = new List<string>();
        private readonly _DSyleRoEvents_Event events;

        public TormeDorTests()
        {
            Type provider = typeof(_DSyleRoEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            events = (_DSyleRoEvents_Event)Activator.CreateInstance(provider, control);
        }

        private void FireAll()
        {
            // Fires one event of each of two kinds through every advised sink.
            control.Fire(sink => sink.OnReceiveChannel0());
            control.Fire(sink => sink.OnProgress("upload", 40));
        }

        [Fact]
        public void EventsReachAddedHandlersAndStopAfterRemoval()
        {
            _DSyleRoEvents_OnReceiveChannel0EventHandler onReceive = () => received.Add("channel0");
            _DSyleRoEvents_OnProgressEventHandler onProgress = (text, percent) => received.Add(text + " " + percent);
            events.OnReceiveChannel0 += onReceive;
            events.OnProgress += onProgress;
            FireAll();
            Assert.Equal(new[] { "channel0", "upload 40" }, received);

            events.OnReceiveChannel0 -= onReceive;
            FireAll();
            // Only the progress handler remains, so one more upload 40 is recorded.
            Assert.Equal(new[] { "channel0", "upload 40", "upload 40" }, received);

            events.OnProgress -= onProgress;
            // Removing the last handler unadvises its sink and releases the connection point.
            Assert.Equal(0, control.SinkCount);
            Assert.Equal(0, control.OpenConnectionPoints);

            // An add after the last remove looks the connection point up again.
            events.OnProgress += onProgress;
            FireAll();
            // Three earlier entries plus one upload 40, since the channel 0 handler stays removed.
            Assert.Equal(4, received.Count);
            Assert.Equal(1, control.OpenConnectionPoints);
        }

        [Fact]
        public void RemovingAHandlerNeverAddedChangesNothing()
        {
            // Each lambda is a new delegate, so the first and third removals match no handler that
            // was added.
            events.OnMessage -= message => received.Add(message);
            events.OnMessage += message => received.Add(message);
            events.OnMessage -= message => received.Add("other");
            control.Fire(sink => sink.OnMessage("kept"));
            Assert.Equal(new[] { "kept" }, received);
            Assert.Equal(1, control.SinkCount);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkAndReleasesTheConnectionPoint()
        {
            events.OnReceiveChannel0 += () => received.Add("channel0");
            events.OnMessage += message => received.Add(message);
            ((IDisposable)events).Dispose();
            Assert.Equal(0, control.SinkCount);
            Assert.Equal(0, control.OpenConnectionPoints);
            FireAll();
            Assert.Empty(received);
        }
    }
}
