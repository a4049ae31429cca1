/*
 * Declares the control's event interface in a COM-invisible managed form and implements it on the
 * event provider, whose type the ComEventInterface attribute names so the interop can create it
 * over the control. Each interface event is implemented explicitly and forwards its handler to the
 * provider's own add_ or remove_ method for that event. Finalize tears down the provider's
 * connection while holding the monitor of the provider instance.
 */
namespace TormeDor {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of the control's event source, as the runtime's COM event interop sees them:
    /// it creates the provider named in ComEventInterface over the control to add and remove them.
    /// </summary>
    [ComEventInterface(typeof(_DSyleRoEvents), typeof(_DSyleRoEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DSyleRoEvents_Event {
        /// <summary>
        /// Channels 0, 5, 6, 7 and 9 each have a receive event and a buffer-overrun event, and
        /// progress and message events follow; every event has its own delegate type.
        /// </summary>
        event _DSyleRoEvents_OnReceiveChannel5EventHandler OnReceiveChannel5;
        event _DSyleRoEvents_OnReceiveChannel6EventHandler OnReceiveChannel6;
        event _DSyleRoEvents_OnReceiveChannel7EventHandler OnReceiveChannel7;
        event _DSyleRoEvents_OnReceiveChannel9EventHandler OnReceiveChannel9;
        event _DSyleRoEvents_OnBufferOverrunChannel5EventHandler OnBufferOverrunChannel5;
        event _DSyleRoEvents_OnBufferOverrunChannel6EventHandler OnBufferOverrunChannel6;
        event _DSyleRoEvents_OnBufferOverrunChannel7EventHandler OnBufferOverrunChannel7;
        event _DSyleRoEvents_OnBufferOverrunChannel9EventHandler OnBufferOverrunChannel9;
        event _DSyleRoEvents_OnReceiveChannel0EventHandler OnReceiveChannel0;
        event _DSyleRoEvents_OnBufferOverrunChannel0EventHandler OnBufferOverrunChannel0;
        event _DSyleRoEvents_OnProgressEventHandler OnProgress;
        event _DSyleRoEvents_OnMessageEventHandler OnMessage;
    }

    internal sealed partial class _DSyleRoEvents_EventProvider {
        /// <summary>
        /// Explicit implementations: these events are reachable only through a _DSyleRoEvents_Event
        /// reference, which is how the example uses the instance it gets from
        /// Activator.CreateInstance.
        /// </summary>
        event _DSyleRoEvents_OnReceiveChannel5EventHandler _DSyleRoEvents_Event.OnReceiveChannel5 {
            add { add_OnReceiveChannel5(value); }
            remove { remove_OnReceiveChannel5(value); }
        }
        event _DSyleRoEvents_OnReceiveChannel6EventHandler _DSyleRoEvents_Event.OnReceiveChannel6 {
            add { add_OnReceiveChannel6(value); }
            remove { remove_OnReceiveChannel6(value); }
        }
        event _DSyleRoEvents_OnReceiveChannel7EventHandler _DSyleRoEvents_Event.OnReceiveChannel7 {
            add { add_OnReceiveChannel7(value); }
            remove { remove_OnReceiveChannel7(value); }
        }
        event _DSyleRoEvents_OnReceiveChannel9EventHandler _DSyleRoEvents_Event.OnReceiveChannel9 {
            add { add_OnReceiveChannel9(value); }
            remove { remove_OnReceiveChannel9(value); }
        }
        event _DSyleRoEvents_OnBufferOverrunChannel5EventHandler _DSyleRoEvents_Event.OnBufferOverrunChannel5 {
            add { add_OnBufferOverrunChannel5(value); }
            remove { remove_OnBufferOverrunChannel5(value); }
        }
        event _DSyleRoEvents_OnBufferOverrunChannel6EventHandler _DSyleRoEvents_Event.OnBufferOverrunChannel6 {
            add { add_OnBufferOverrunChannel6(value); }
            remove { remove_OnBufferOverrunChannel6(value); }
        }
        event _DSyleRoEvents_OnBufferOverrunChannel7EventHandler _DSyleRoEvents_Event.OnBufferOverrunChannel7 {
            add { add_OnBufferOverrunChannel7(value); }
            remove { remove_OnBufferOverrunChannel7(value); }
        }
        event _DSyleRoEvents_OnBufferOverrunChannel9EventHandler _DSyleRoEvents_Event.OnBufferOverrunChannel9 {
            add { add_OnBufferOverrunChannel9(value); }
            remove { remove_OnBufferOverrunChannel9(value); }
        }
        event _DSyleRoEvents_OnReceiveChannel0EventHandler _DSyleRoEvents_Event.OnReceiveChannel0 {
            add { add_OnReceiveChannel0(value); }
            remove { remove_OnReceiveChannel0(value); }
        }
        event _DSyleRoEvents_OnBufferOverrunChannel0EventHandler _DSyleRoEvents_Event.OnBufferOverrunChannel0 {
            add { add_OnBufferOverrunChannel0(value); }
            remove { remove_OnBufferOverrunChannel0(value); }
        }
        event _DSyleRoEvents_OnProgressEventHandler _DSyleRoEvents_Event.OnProgress {
            add { add_OnProgress(value); }
            remove { remove_OnProgress(value); }
        }
        event _DSyleRoEvents_OnMessageEventHandler _DSyleRoEvents_Event.OnMessage {
            add { add_OnMessage(value); }
            remove { remove_OnMessage(value); }
        }
        /// <summary>
        /// Teardown: every sink still connected is unadvised by its cookie, then the connection
        /// point is released and the list dropped.
        /// </summary>
        public void Finalize() {
            // Monitor.Enter with try/finally works like lock(this), so the monitor is released
            // even if Unadvise or ReleaseComObject throws.
            System.Threading.Monitor.Enter(this);
            try {
                // Teardown runs only while a connection point is held; because the block sets the
                // field to null, a repeated call does nothing.
                if (null != m_ConnectionPoint) {
                    foreach (_DSyleRoEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                        // Each helper's m_dwCookie is the cookie Advise returned for that sink,
                        // and passing it back detaches only that sink.
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Clearing both fields marks teardown as done for the null check above and
                    // lets the sink helpers be collected.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
