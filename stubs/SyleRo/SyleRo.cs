// Stand-in for the motion controller's ActiveX control that raises the _DSyleRoEvents events.
// There is no COM here: the control is a managed object that implements IConnectionPointContainer.
// Its connection point is a small native block whose first pointer is a vtable of managed delegates
// (IUnknown's 3 slots, then IConnectionPoint's 5), wrapped by Marshal.GetObjectForIUnknown into a
// real runtime-callable wrapper, so the event provider's Marshal.ReleaseComObject works on it.
// Fire() plays the control raising an event: it calls the event method on every advised sink.
namespace SyleRo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using TormeDor;

    public class SyleRoControl : IConnectionPointContainer
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int RefCountMethod(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int GetConnectionInterfaceMethod(IntPtr self, out Guid iid);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int NotImplementedMethod(IntPtr self, IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int AdviseMethod(IntPtr self, IntPtr pUnkSink, out int cookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int UnadviseMethod(IntPtr self, int cookie);

        private const int S_OK = 0;
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IConnectionPoint = typeof(IConnectionPoint).GUID;
        private static readonly Guid IID_Events = typeof(_DSyleRoEvents).GUID;

        // Each connection point block handed out, with the control it belongs to and its reference count.
        private static readonly Dictionary<IntPtr, SyleRoControl> owners = new Dictionary<IntPtr, SyleRoControl>();
        private static readonly Dictionary<IntPtr, int> references = new Dictionary<IntPtr, int>();
        private static readonly Delegate[] methods = {
            new QueryInterfaceMethod(QueryInterface), new RefCountMethod(AddRef), new RefCountMethod(Release),
            new GetConnectionInterfaceMethod(GetConnectionInterface), new NotImplementedMethod(NotImplemented),
            new AdviseMethod(Advise), new UnadviseMethod(Unadvise), new NotImplementedMethod(NotImplemented) };
        private static readonly IntPtr vtable = CreateVtable();

        private readonly Dictionary<int, _DSyleRoEvents> sinks = new Dictionary<int, _DSyleRoEvents>();
        private int nextCookie = 1;

        /// <summary>Connection points handed out and not yet released by every holder.</summary>
        public int OpenConnectionPoints
        {
            get { lock (owners) { int count = 0; foreach (SyleRoControl owner in owners.Values) if (owner == this) count++; return count; } }
        }

        /// <summary>Sinks advised and not unadvised.</summary>
        public int SinkCount
        {
            get { lock (owners) { return sinks.Count; } }
        }

        /// <summary>Raises one event on every advised sink, as the control does.</summary>
        public void Fire(Action<_DSyleRoEvents> raise)
        {
            List<_DSyleRoEvents> targets;
            lock (owners) { targets = new List<_DSyleRoEvents>(sinks.Values); }
            foreach (_DSyleRoEvents sink in targets) raise(sink);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != IID_Events) throw new COMException("No such connection point", CONNECT_E_NOCONNECTION);
            IntPtr block = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(block, vtable);
            lock (owners) { owners[block] = this; references[block] = 1; }
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(block);
            Release(block);
        }

        private static IntPtr CreateVtable()
        {
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * methods.Length);
            for (int i = 0; i < methods.Length; i++)
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[i]));
            return table;
        }

        private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (iid != IID_IUnknown && iid != IID_IConnectionPoint) return E_NOINTERFACE;
            AddRef(self);
            ppv = self;
            return S_OK;
        }

        private static int AddRef(IntPtr self)
        {
            lock (owners) { return ++references[self]; }
        }

        private static int Release(IntPtr self)
        {
            lock (owners)
            {
                int count = --references[self];
                if (count == 0) { owners.Remove(self); references.Remove(self); Marshal.FreeHGlobal(self); }
                return count;
            }
        }

        private static int GetConnectionInterface(IntPtr self, out Guid iid)
        {
            iid = IID_Events;
            return S_OK;
        }

        private static int NotImplemented(IntPtr self, IntPtr ppv)
        {
            return E_NOTIMPL;
        }

        private static int Advise(IntPtr self, IntPtr pUnkSink, out int cookie)
        {
            _DSyleRoEvents sink = (_DSyleRoEvents)Marshal.GetObjectForIUnknown(pUnkSink);
            lock (owners)
            {
                SyleRoControl control = owners[self];
                cookie = control.nextCookie++;
                control.sinks[cookie] = sink;
            }
            return S_OK;
        }

        private static int Unadvise(IntPtr self, int cookie)
        {
            lock (owners) { return owners[self].sinks.Remove(cookie) ? S_OK : CONNECT_E_NOCONNECTION; }
        }
    }
}
