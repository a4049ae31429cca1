/*
 * Connects events raised by a COM source object to .NET delegates. _DSyleRoEvents_EventProvider
 * gets the source's connection point container in its constructor, and on the first handler added
 * it looks up the connection point for the events interface. Each added handler gets its own
 * _DSyleRoEvents_SinkHelper, which is advised on that connection point and keeps the cookie that
 * comes back. When the source calls an event method on a sink, the sink passes the call on only if
 * the delegate for that event is set. Removing a handler unadvises its sink, and removing the last
 * sink releases the connection point, so the next add looks it up again.
 */
namespace TormeDor {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    /// <summary>
    /// Serves as the sink object handed to IConnectionPoint.Advise, implementing the events
    /// interface. The provider's add_ methods set one delegate field per instance and leave the
    /// rest null, so one instance stands for one subscription. ClassInterfaceType.None gives COM no
    /// class interface, so the source reaches the sink only through the implemented events
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DSyleRoEvents_SinkHelper : _DSyleRoEvents {
        /// <summary>
        /// The delegate fields are public so the provider can set the handler after Advise and read
        /// it back in its remove_ methods for matching. The channel receive and overrun callbacks
        /// below invoke their delegates with no arguments.
        /// </summary>
        public _DSyleRoEvents_OnReceiveChannel5EventHandler m_OnReceiveChannel5Delegate;
        public _DSyleRoEvents_OnReceiveChannel6EventHandler m_OnReceiveChannel6Delegate;
        public _DSyleRoEvents_OnReceiveChannel7EventHandler m_OnReceiveChannel7Delegate;
        public _DSyleRoEvents_OnReceiveChannel9EventHandler m_OnReceiveChannel9Delegate;
        /// <summary>
        /// Overrun delegates for channels 5, 6, 7 and 9 pair with the receive delegates above.
        /// Channel 0's pair comes after them, and the forwarding methods follow the same grouping.
        /// </summary>
        public _DSyleRoEvents_OnBufferOverrunChannel5EventHandler m_OnBufferOverrunChannel5Delegate;
        public _DSyleRoEvents_OnBufferOverrunChannel6EventHandler m_OnBufferOverrunChannel6Delegate;
        public _DSyleRoEvents_OnBufferOverrunChannel7EventHandler m_OnBufferOverrunChannel7Delegate;
        public _DSyleRoEvents_OnBufferOverrunChannel9EventHandler m_OnBufferOverrunChannel9Delegate;
        public _DSyleRoEvents_OnReceiveChannel0EventHandler m_OnReceiveChannel0Delegate;
        public _DSyleRoEvents_OnBufferOverrunChannel0EventHandler m_OnBufferOverrunChannel0Delegate;
        /// <summary>
        /// Receives the description text and the short percentage exactly as the source passes them
        /// to OnProgress. No range check or conversion is done on the way through.
        /// </summary>
        public _DSyleRoEvents_OnProgressEventHandler m_OnProgressDelegate;
        /// <summary>
        /// Receives the message string exactly as the source passes it to OnMessage. A null string
        /// is passed on unchanged.
        /// </summary>
        public _DSyleRoEvents_OnMessageEventHandler m_OnMessageDelegate;
        /// <summary>
        /// Holds the cookie returned by Advise. remove_ hands it to Unadvise so that exactly this
        /// sink is detached. It stays 0 until Advise has succeeded.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The source may call this on every sink advised on the connection point. Only sinks built
        /// by add_OnReceiveChannel5 hold this delegate, so each such subscription sees the event
        /// once.
        /// </summary>
        public void OnReceiveChannel5() {
            // With no handler set, the notification is dropped silently.
            if (m_OnReceiveChannel5Delegate != null) {
                m_OnReceiveChannel5Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnReceiveChannel6. Sinks made for other events have a
        /// null field here and do nothing.
        /// </summary>
        public void OnReceiveChannel6() {
            if (m_OnReceiveChannel6Delegate != null) {
                m_OnReceiveChannel6Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnReceiveChannel7. Any other sink returns without
        /// effect.
        /// </summary>
        public void OnReceiveChannel7() {
            if (m_OnReceiveChannel7Delegate != null) {
                m_OnReceiveChannel7Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnReceiveChannel9. Any other sink returns without
        /// effect.
        /// </summary>
        public void OnReceiveChannel9() {
            if (m_OnReceiveChannel9Delegate != null) {
                m_OnReceiveChannel9Delegate();
            }
        }
        /// <summary>
        /// Forwards an overrun notice for channel 5 to the handler set by
        /// add_OnBufferOverrunChannel5. No data comes with the call.
        /// </summary>
        public void OnBufferOverrunChannel5() {
            if (m_OnBufferOverrunChannel5Delegate != null) {
                m_OnBufferOverrunChannel5Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnBufferOverrunChannel6, if this sink has one.
        /// </summary>
        public void OnBufferOverrunChannel6() {
            if (m_OnBufferOverrunChannel6Delegate != null) {
                m_OnBufferOverrunChannel6Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnBufferOverrunChannel7, if this sink has one.
        /// </summary>
        public void OnBufferOverrunChannel7() {
            if (m_OnBufferOverrunChannel7Delegate != null) {
                m_OnBufferOverrunChannel7Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnBufferOverrunChannel9, if this sink has one.
        /// </summary>
        public void OnBufferOverrunChannel9() {
            if (m_OnBufferOverrunChannel9Delegate != null) {
                m_OnBufferOverrunChannel9Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnReceiveChannel0. The zero channel is handled the
        /// same way as the others.
        /// </summary>
        public void OnReceiveChannel0() {
            if (m_OnReceiveChannel0Delegate != null) {
                m_OnReceiveChannel0Delegate();
            }
        }
        /// <summary>
        /// Forwards to the handler set by add_OnBufferOverrunChannel0, if this sink has one.
        /// </summary>
        public void OnBufferOverrunChannel0() {
            if (m_OnBufferOverrunChannel0Delegate != null) {
                m_OnBufferOverrunChannel0Delegate();
            }
        }
        /// <summary>
        /// Passes both arguments through unchanged. Any exception thrown by the handler propagates
        /// back into the caller of this method.
        /// </summary>
        public void OnProgress(string description, short percentage) {
            if (m_OnProgressDelegate != null) {
                m_OnProgressDelegate(description, percentage);
            }
        }
        /// <summary>
        /// Passes the message through unchanged. As with every method here, the handler runs on
        /// whatever thread the source uses to make the call.
        /// </summary>
        public void OnMessage(string message) {
            if (m_OnMessageDelegate != null) {
                m_OnMessageDelegate(message);
            }
        }
        /// <summary>
        /// Being internal, the constructor lets only this assembly create sinks. Every delegate
        /// starts null and the cookie starts at 0, so a sink that is never completed forwards
        /// nothing.
        /// </summary>
        internal _DSyleRoEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnReceiveChannel5Delegate = null;
            m_OnReceiveChannel6Delegate = null;
            m_OnReceiveChannel7Delegate = null;
            m_OnReceiveChannel9Delegate = null;
            m_OnBufferOverrunChannel5Delegate = null;
            m_OnBufferOverrunChannel6Delegate = null;
            m_OnBufferOverrunChannel7Delegate = null;
            m_OnBufferOverrunChannel9Delegate = null;
            m_OnReceiveChannel0Delegate = null;
            m_OnBufferOverrunChannel0Delegate = null;
            m_OnProgressDelegate = null;
            m_OnMessageDelegate = null;
        }
    }
    internal sealed partial class _DSyleRoEvents_EventProvider : _DSyleRoEvents_Event, IDisposable {
        /// <summary>
        /// Set once in the constructor and kept for the provider's lifetime. Init asks it again for
        /// the connection point each time the previous one has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per successful add_ call, in the order they were added, mixing sinks of
        /// all event kinds. It is null before the first add and again after the last removal, and
        /// remove_ treats null as nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means no connection is held, and every add_ uses that as its cue to run
        /// Init. The field is released and reset together with the list when the last sink is
        /// removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the events interface and starts a new empty sink list.
        /// It runs only from add_ methods, with the provider lock held. If FindConnectionPoint
        /// throws, neither field is assigned and the exception leaves the add_ after the lock is
        /// released.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // This interface identifier is what FindConnectionPoint searches by. It has to name
            // the same events interface the sink implements, or Advise will be offered a sink of
            // the wrong type.
            Guid eventsGuid = new Guid(new byte[] { 102, 57, 147, 241, 176, 116, 211, 17, 138, 19, 0, 64, 51, 147, 178, 54 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            // Replacing the list here loses nothing. Init runs only while m_ConnectionPoint is
            // null, which happens before the first add or after the last removal, and the list is
            // null in both cases.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes a handler by creating and advising a new sink for it. Adding the same handler
        /// twice gives two sinks and two cookies, so it then runs twice per event, and it takes two
        /// removes to detach it.
        /// </summary>
        public void add_OnReceiveChannel5(_DSyleRoEvents_OnReceiveChannel5EventHandler handler) {
            // Locking on the provider itself makes adds and removes for every event run one at a
            // time. The locked steps are the lazy Init, Advise, and changes to the shared list.
            System.Threading.Monitor.Enter(this);
            try {
                // The first add creates the connection, and so does the first add after the last
                // removal.
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the sink never reaches the list, and the finally below still
                // releases the lock. A connection point obtained by Init stays in place for later
                // adds.
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                // The cookie is stored before the sink is listed, so every listed sink can be
                // unadvised.
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnReceiveChannel5Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes one earlier add of this handler. Nothing happens if the handler was never
        /// added or was already removed.
        /// </summary>
        public void remove_OnReceiveChannel5(_DSyleRoEvents_OnReceiveChannel5EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing is subscribed, for any event.
                if (null != m_aEventSinkHelpers) {
                    // eventCount is read before anything is removed, and it counts sinks of every
                    // event kind. The check below relies on that value to tell whether this sink
                    // was the last one.
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        // Delegate Equals compares target and method, so a new delegate made from
                        // the same instance method matches the one that was added. Sinks for other
                        // events have null here and are skipped, and a null handler matches
                        // nothing.
                        if (null != sinkHelper.m_OnReceiveChannel5Delegate && sinkHelper.m_OnReceiveChannel5Delegate.Equals(handler)) {
                            // The sink comes off the list before Unadvise, so it is already gone
                            // from the list even if Unadvise throws.
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with two sinks listed, removing one leaves eventCount at 2,
                            // so the connection is kept. Removing the other later sees eventCount
                            // 1, which releases the connection point.
                            if (eventCount <= 1) {
                                // Releasing the connection point and clearing both fields returns
                                // the provider to its starting state, so the next add calls Init
                                // again through the stored container.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed, so earlier duplicates are
                            // removed first.
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as add_OnReceiveChannel5, but stores the handler in the channel 6
        /// receive field.
        /// </summary>
        public void add_OnReceiveChannel6(_DSyleRoEvents_OnReceiveChannel6EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnReceiveChannel6Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches only against the channel 6 receive field, and shares the last-sink release with
        /// every other remove_.
        /// </summary>
        public void remove_OnReceiveChannel6(_DSyleRoEvents_OnReceiveChannel6EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnReceiveChannel6Delegate && sinkHelper.m_OnReceiveChannel6Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the other add_ methods, for the channel 7 receive event.
        /// </summary>
        public void add_OnReceiveChannel7(_DSyleRoEvents_OnReceiveChannel7EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnReceiveChannel7Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Searches for the first sink whose channel 7 receive delegate equals the handler.
        /// </summary>
        public void remove_OnReceiveChannel7(_DSyleRoEvents_OnReceiveChannel7EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnReceiveChannel7Delegate && sinkHelper.m_OnReceiveChannel7Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the other add_ methods, for the channel 9 receive event.
        /// </summary>
        public void add_OnReceiveChannel9(_DSyleRoEvents_OnReceiveChannel9EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnReceiveChannel9Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Searches the list for the channel 9 receive delegate. If nothing matches, nothing
        /// changes.
        /// </summary>
        public void remove_OnReceiveChannel9(_DSyleRoEvents_OnReceiveChannel9EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnReceiveChannel9Delegate && sinkHelper.m_OnReceiveChannel9Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the receive adds, storing the handler in the channel 5 overrun
        /// field.
        /// </summary>
        public void add_OnBufferOverrunChannel5(_DSyleRoEvents_OnBufferOverrunChannel5EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnBufferOverrunChannel5Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Compares only overrun delegates for channel 5. A receive handler for the same channel is
        /// never matched here.
        /// </summary>
        public void remove_OnBufferOverrunChannel5(_DSyleRoEvents_OnBufferOverrunChannel5EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnBufferOverrunChannel5Delegate && sinkHelper.m_OnBufferOverrunChannel5Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the other overrun adds, for channel 6.
        /// </summary>
        public void add_OnBufferOverrunChannel6(_DSyleRoEvents_OnBufferOverrunChannel6EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnBufferOverrunChannel6Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink holding this channel 6 overrun handler, then releases the
        /// connection if that sink was the last of any kind.
        /// </summary>
        public void remove_OnBufferOverrunChannel6(_DSyleRoEvents_OnBufferOverrunChannel6EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnBufferOverrunChannel6Delegate && sinkHelper.m_OnBufferOverrunChannel6Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the other overrun adds, for channel 7.
        /// </summary>
        public void add_OnBufferOverrunChannel7(_DSyleRoEvents_OnBufferOverrunChannel7EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnBufferOverrunChannel7Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink holding this channel 7 overrun handler.
        /// </summary>
        public void remove_OnBufferOverrunChannel7(_DSyleRoEvents_OnBufferOverrunChannel7EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnBufferOverrunChannel7Delegate && sinkHelper.m_OnBufferOverrunChannel7Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the other overrun adds, for channel 9.
        /// </summary>
        public void add_OnBufferOverrunChannel9(_DSyleRoEvents_OnBufferOverrunChannel9EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnBufferOverrunChannel9Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink holding this channel 9 overrun handler.
        /// </summary>
        public void remove_OnBufferOverrunChannel9(_DSyleRoEvents_OnBufferOverrunChannel9EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnBufferOverrunChannel9Delegate && sinkHelper.m_OnBufferOverrunChannel9Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the other receive adds, for channel 0.
        /// </summary>
        public void add_OnReceiveChannel0(_DSyleRoEvents_OnReceiveChannel0EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnReceiveChannel0Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink holding this channel 0 receive handler.
        /// </summary>
        public void remove_OnReceiveChannel0(_DSyleRoEvents_OnReceiveChannel0EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnReceiveChannel0Delegate && sinkHelper.m_OnReceiveChannel0Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Works the same way as the other overrun adds, for channel 0.
        /// </summary>
        public void add_OnBufferOverrunChannel0(_DSyleRoEvents_OnBufferOverrunChannel0EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnBufferOverrunChannel0Delegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink holding this channel 0 overrun handler.
        /// </summary>
        public void remove_OnBufferOverrunChannel0(_DSyleRoEvents_OnBufferOverrunChannel0EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnBufferOverrunChannel0Delegate && sinkHelper.m_OnBufferOverrunChannel0Delegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a progress handler, which gets the description and percentage of each
        /// OnProgress call.
        /// </summary>
        public void add_OnProgress(_DSyleRoEvents_OnProgressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnProgressDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matching compares the delegate only, never the arguments it was called with.
        /// </summary>
        public void remove_OnProgress(_DSyleRoEvents_OnProgressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnProgressDelegate && sinkHelper.m_OnProgressDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a message handler, which gets the string of each OnMessage call.
        /// </summary>
        public void add_OnMessage(_DSyleRoEvents_OnMessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null == m_ConnectionPoint) {
                    Init();
                }
                _DSyleRoEvents_SinkHelper eventSinkHelper = new _DSyleRoEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnMessageDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first sink holding this message handler. After the last sink of any kind is
        /// removed, the next add reconnects.
        /// </summary>
        public void remove_OnMessage(_DSyleRoEvents_OnMessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (null != m_aEventSinkHelpers) {
                    int eventCount = m_aEventSinkHelpers.Count; int counter = 0;
                    for (; counter < eventCount; counter = counter + 1) {
                        _DSyleRoEvents_SinkHelper sinkHelper = (_DSyleRoEvents_SinkHelper)m_aEventSinkHelpers[counter];
                        if (null != sinkHelper.m_OnMessageDelegate && sinkHelper.m_OnMessageDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (eventCount <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Stores the source's container but finds no connection point yet; the first add_ does
        /// that. The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _DSyleRoEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
        /// <summary>
        /// Runs Finalize directly and then calls GC.SuppressFinalize, so the garbage collector does
        /// not run the finalizer a second time for this provider.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
