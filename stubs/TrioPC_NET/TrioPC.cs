// Stand-in for the motion phantom's axis controller (the device) and its vendor's .NET library
// TrioPC_NET.dll, namespace TrioMotion.TrioPC_NET. No network and no USB: opening a port only
// marks it open. The controller's motion program (the BASIC code DynamicPhantom.cs refers to) is
// played in memory: VRs and TABLE memory are arrays, and the program's state in VR 0 is worked
// out from the time elapsed since the host ran one of its programs. Only the members that
// DynamicPhantom.cs calls are here.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TrioMotion.TrioPC_NET
{
    /// <summary>
    /// Kind of port to open.
    /// </summary>
    public enum PortType
    {
        ENET,
        USB
    }

    /// <summary>
    /// Port of the controller.
    /// </summary>
    public enum PortId
    {
        Ethernet,
        USB0
    }

    /// <summary>
    /// The controller as the host sees it, running the phantom's motion program.
    /// </summary>
    public class TrioPC
    {
        #region Program Constants
        // What the program reports at start-up: the axis numbers (VR 1..3) and the TABLE size (VR 7).
        const int LinAxis = 1;
        const int RotAxis = 2;
        const int GaAxis = 3;
        const int TableSize = 512000;
        const int AxisCount = 8;

        // Seconds the program spends moving to the start point, and waiting for start sync.
        const double MoveStartTime = 0.5;
        const double StartSyncTime = 0.1;

        // States in the low four bits of VR 0; bit 4 is the loop-sync flag.
        const int Idle = 0;
        const int MoveStart = 1;
        const int StartSync = 2;
        const int Running = 3;
        const int LoopSyncBit = 0x10;
        #endregion

        #region Private Members
        private double[] vr = new double[1024];
        private double[] table = new double[TableSize];
        private Dictionary<string, double> variables = new Dictionary<string, double>();
        private PortId? openPort;
        // Whether the USB cable is in; a test pulls it to see the USB port fail to open.
        private bool usbPlugged = true;
        private int baseAxis;

        private int state;
        private double cycleTime;
        private int loops;
        // Runs while the program is busy; M_PAUSE stops it and M_RESUME starts it again.
        private Stopwatch clock = new Stopwatch();
        #endregion

        #region Constructor
        public TrioPC()
        {
            Report();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Address of the controller for the Ethernet port.
        /// </summary>
        public string HostAddress { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens a port of its own type: Ethernet as ENET, with a host address; USB0 as USB, while
        /// the cable is plugged in.
        /// </summary>
        public bool Open(PortType type, PortId port)
        {
            if (port == PortId.Ethernet && (type != PortType.ENET || string.IsNullOrEmpty(HostAddress)))
                return false;

            if (port == PortId.USB0 && (type != PortType.USB || !usbPlugged))
                return false;

            openPort = port;
            return true;
        }

        public bool IsOpen(PortId port)
        {
            return openPort == port;
        }

        public void Close(PortId port)
        {
            if (openPort == port)
                openPort = null;
        }

        /// <summary>
        /// Type of the open connection: 0 USB, 2 Ethernet, -1 none.
        /// </summary>
        public int GetConnectionType()
        {
            if (openPort == null)
                return -1;

            return openPort == PortId.Ethernet ? 2 : 0;
        }

        /// <summary>
        /// Reads a system variable. MTYPE is nonzero while the BASE axis is moving.
        /// </summary>
        public bool GetVariable(string name, out double value)
        {
            value = 0;
            if (openPort == null)
                return false;

            if (name == "MTYPE")
            {
                Update();
                bool moving = clock.IsRunning && (state == MoveStart || state == Running);
                bool programAxis = baseAxis == vr[1] || baseAxis == vr[2] || baseAxis == vr[3];
                value = (moving && programAxis) ? 1 : 0;
                return true;
            }

            return variables.TryGetValue(name, out value);
        }

        public bool SetVariable(string name, double value)
        {
            if (openPort == null)
                return false;

            variables[name] = value;
            return true;
        }

        /// <summary>
        /// Reads a global variable (VR); VR 0 is the program's state.
        /// </summary>
        public bool GetVr(short num, out double value)
        {
            value = 0;
            if (openPort == null || num < 0 || num >= vr.Length)
                return false;

            Update();
            value = vr[num];
            return true;
        }

        public bool SetVr(short num, double value)
        {
            if (openPort == null || num < 0 || num >= vr.Length)
                return false;

            vr[num] = value;
            return true;
        }

        /// <summary>
        /// Writes count values into TABLE memory from index start.
        /// </summary>
        public bool SetTable(int start, int count, double[] values)
        {
            if (openPort == null || values == null || start < 0 || count < 0
                || count > values.Length || start + count > table.Length)
                return false;

            Array.Copy(values, 0, table, start, count);
            return true;
        }

        /// <summary>
        /// Selects the axes later axis commands and variables apply to.
        /// </summary>
        public bool Base(int count, double[] axes)
        {
            if (openPort == null || axes == null || count < 1 || count > axes.Length)
                return false;

            for (int i = 0; i < count; i++)
            {
                if (axes[i] < 0 || axes[i] >= AxisCount)
                    return false;
            }

            baseAxis = (int)axes[0];
            return true;
        }

        /// <summary>
        /// Runs one of the motion program's commands; the process number is not used here.
        /// </summary>
        public bool Run(string program, int process)
        {
            if (openPort == null)
                return false;

            Update();
            switch (program)
            {
                case "INITIALIZE":
                    Report();
                    Begin(Idle);
                    break;
                case "M_MOVESTART":
                    Begin(MoveStart);
                    break;
                case "M_START":
                    // The cycle time and loop count of the linear axis are read once, at start.
                    cycleTime = vr[12];
                    loops = (int)vr[13];
                    vr[56] = 0;
                    vr[57] = 0;
                    Begin(StartSync);
                    break;
                case "M_PAUSE":
                    clock.Stop();
                    break;
                case "M_RESUME":
                    if (state != Idle)
                        clock.Start();
                    break;
                case "M_STOP":
                    Begin(Idle);
                    break;
                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region Private Methods
        private void Report()
        {
            vr[1] = LinAxis;
            vr[2] = RotAxis;
            vr[3] = GaAxis;
            vr[7] = TableSize;
        }

        private void Begin(int newState)
        {
            state = newState;
            vr[0] = newState;
            clock.Reset();
            if (newState != Idle)
                clock.Start();
        }

        /// <summary>
        /// Brings VR 0 up to the time on the clock: move to start ends after MoveStartTime; a run
        /// waits StartSyncTime, then flips the loop-sync flag at the end of each cycle and goes
        /// idle after the loop count. With gating on (VR 34) each finished cycle counts one gate
        /// on and one gate off (VR 56, 57); their delays (VR 54, 55) stay 0 as nothing lags here.
        /// </summary>
        private void Update()
        {
            double t = clock.Elapsed.TotalSeconds;
            int loopSyncFlag = (int)vr[0] & LoopSyncBit;

            if (state == MoveStart && t >= MoveStartTime)
            {
                state = Idle;
            }
            else if ((state == StartSync || state == Running) && t >= StartSyncTime)
            {
                int cycles = loops;
                if (cycleTime > 0)
                    cycles = (int)Math.Min(Math.Floor((t - StartSyncTime) / cycleTime), loops);

                state = (cycles >= loops) ? Idle : Running;
                loopSyncFlag = (cycles % 2 == 1) ? LoopSyncBit : 0;
                if (vr[34] == 1 && cycles > 0)
                {
                    vr[56] = cycles;
                    vr[57] = cycles;
                }
            }

            if (state == Idle)
                clock.Reset();

            vr[0] = state | loopSyncFlag;
        }
        #endregion
    }
}
