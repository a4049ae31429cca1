/*
 * Wraps one TrioPC motion controller and exposes its numbered global variables (VRs) and system
 * variables as typed properties. Connect opens Ethernet or USB and then reads the axis numbers and
 * table memory size from fixed VRs, so most other members only give real values after a successful
 * Connect. Each property read or write goes straight to the controller through GetGlobalVariable
 * or SetGlobalVariable; nothing is cached here except the axis numbers and table size.
 * SetTableValues writes motion tables, and the Run-based methods start named controller programs.
 * DynamicPhantomStatus decodes the status VR, and DynamicPhantomTable pairs a value array with its
 * start index.
 */
using System;
using System.Configuration;
using TrioMotion.TrioPC_NET;
using MotionControl.Classes.Motion;

namespace MotionControl.Classes.DynamicPhantom
{
    public class DynamicPhantom
    {
        /// <summary>
        /// Public and static, so Connect can raise it for every instance once a controller reports
        /// a larger table size.
        /// </summary>
        public static int MinTableMemSize = 400000;
        public static int MinAxisMemSize = 100000;

        #region Private Members
        private int tableMemSize;
        /// <summary>
        /// Axis numbers come from VRs 1, 2 and 3 on Connect; a negative number means the axis is
        /// absent (see the Exists properties).
        /// </summary>
        private int linAxisNum;
        private int rotAxisNum;
        private int gaAxisNum;
        private int ecgAxisNum;
        #endregion

        #region VR Indices
        // GLOBAL VARIABLES
        // These numbers need to correspond to the ones in the controller’s BASIC code DynPhantom.bas !!!!
        // Global Status
        static short _varNoGatingEnabled = 34;
        static short _varNoInvertGating = 35;
        static short _varNoGateAmplitude = 36;
        static short _varSurrogateCardiac = 37;
        static short _varNoGateOnIncreasing = 44;
        static short _varNoGateOffIncreasing = 45;
        static short _varNoGateOffAmplitude = 46;
        static short _varTimeDelayOn = 54;
        static short _varTimeDelayOff = 55;
        static short _varTimeDelayOnCount = 56;
        static short _varTimeDelayOffCount = 57;
        #endregion

        #region Public Properties
        /// <summary>
        /// Reads VR 0 on every access; a failed read yields 0, which decodes as Idle.
        /// </summary>
        public DynamicPhantomStatus Status
        {
            get { return new DynamicPhantomStatus((int)GetGlobalVariable(0)); }
        }

        public int TableMemSize
        {
            get { return tableMemSize; }
        }

        public int AxisMemSize
        {
            // A quarter of the table memory, rounded down: the default 400000 gives 100000, the
            // same as MinAxisMemSize's starting value.
            get { return (int)System.Math.Floor(((double)tableMemSize) / 4.0); }
        }

        #region Respiratory Axis
        public int LinAxisNum
        {
            get { return linAxisNum; }
            set { linAxisNum = value; }
        }

        /// <summary>
        /// Each axis owns a block of four VRs, here 10 to 13 for start, stop, cycle time and loop
        /// count; the other axes use 20s, 30s and 40s the same way.
        /// </summary>
        public int LinTableStart
        {
            // The VR holds a double; the cast truncates toward zero, so 12.9 reads as 12.
            get { return (int)GetGlobalVariable(10); }
            set { SetGlobalVariable(10, value); }
        }

        public int LinTableStop
        {
            get { return (int)GetGlobalVariable(11); }
            set { SetGlobalVariable(11, value); }
        }

        public double LinCycleTime
        {
            get { return GetGlobalVariable(12); }
            set { SetGlobalVariable(12, value); }
        }

        public int LinLoops
        {
            get { return (int)GetGlobalVariable(13); }
            set { SetGlobalVariable(13, value); }
        }

        public bool LinAxisExists
        {
            // Only the locally stored number is checked; the controller is not queried.
            get { return linAxisNum >= 0; }
        }

        public bool LinAxisIsIdle
        {
            get
            {
                // Selects the axis as base; only if that succeeds and MTYPE reads above zero is
                // the axis busy. A failed Base call, or MTYPE of 0 or less (including a failed
                // read, which GetSystemVariable turns into 0), counts as idle.
                if ((controller.Base(1, new double[] { linAxisNum }))
                    && (GetSystemVariable("MTYPE") > 0))
                    return false;

                return true;
            }
        }
        #endregion

        #region Rotational Axis
        public int RotAxisNum
        {
            get { return rotAxisNum; }
            set { rotAxisNum = value; }
        }

        public int RotTableStart
        {
            get { return (int)GetGlobalVariable(20); }
            set { SetGlobalVariable(20, value); }
        }

        public int RotTableStop
        {
            get { return (int)GetGlobalVariable(21); }
            set { SetGlobalVariable(21, value); }
        }

        public double RotCycleTime
        {
            get { return GetGlobalVariable(22); }
            set { SetGlobalVariable(22, value); }
        }

        public int RotLoops
        {
            get { return (int)GetGlobalVariable(23); }
            set { SetGlobalVariable(23, value); }
        }

        public bool RotAxisExists
        {
            get { return rotAxisNum >= 0; }
        }

        public bool RotAxisIsIdle
        {
            get
            {
                if ((controller.Base(1, new double[] { rotAxisNum }))
                    && (GetSystemVariable("MTYPE") > 0))
                    return false;

                return true;
            }
        }
        #endregion

        #region Gantry Axis
        public int GaAxisNum
        {
            get { return gaAxisNum; }
            set { gaAxisNum = value; }
        }

        public int GaTableStart
        {
            get { return (int)GetGlobalVariable(30); }
            set { SetGlobalVariable(30, value); }
        }

        public int GaTableStop
        {
            get { return (int)GetGlobalVariable(31); }
            set { SetGlobalVariable(31, value); }
        }

        public double GaCycleTime
        {
            get { return GetGlobalVariable(32); }
            set { SetGlobalVariable(32, value); }
        }

        public int GaLoops
        {
            get { return (int)GetGlobalVariable(33); }
            set { SetGlobalVariable(33, value); }
        }

        public bool GaAxisExists
        {
            get { return gaAxisNum >= 0; }
        }

        public bool GaAxisIsIdle
        {
            get
            {
                if ((controller.Base(1, new double[] { gaAxisNum }))
                    && (GetSystemVariable("MTYPE") > 0))
                    return false;

                return true;
            }
        }
        #endregion

        #region ECG Axis
        public int EcgAxisNum
        {
            get { return ecgAxisNum; }
            set { ecgAxisNum = value; }
        }

        public int EcgTableStart
        {
            get { return (int)GetGlobalVariable(40); }
            set { SetGlobalVariable(40, value); }
        }

        public int EcgTableStop
        {
            get { return (int)GetGlobalVariable(41); }
            set { SetGlobalVariable(41, value); }
        }

        public double EcgCycleTime
        {
            get { return GetGlobalVariable(42); }
            set { SetGlobalVariable(42, value); }
        }

        public int EcgLoops
        {
            get { return (int)GetGlobalVariable(43); }
            set { SetGlobalVariable(43, value); }
        }

        public bool EcgAxisExists
        {
            get { return ecgAxisNum >= 0; }
        }

        public bool EcgAxisIsIdle
        {
            get
            {
                if ((controller.Base(1, new double[] { ecgAxisNum }))
                    && (GetSystemVariable("MTYPE") > 0))
                    return false;

                return true;
            }
        }
        #endregion

        #region General Settings
        public bool GatingEnabled
        {
            // Flags are stored as 1.0 or 0.0; the getter compares exactly with 1.0, so any other
            // stored value, such as 2.0, reads as false.
            get { return this.GetGlobalVariable(_varNoGatingEnabled).Equals(1.0); }
            set
            {
                double enabled = (value ? 1.0 : 0.0);
                this.SetGlobalVariable(_varNoGatingEnabled, enabled);
            }
        }

        public bool InvertGating
        {
            get { return this.GetGlobalVariable(_varNoInvertGating).Equals(1.0); }
            set
            {
                double invert = (value ? 1.0 : 0.0);
                this.SetGlobalVariable(_varNoInvertGating, invert);
            }
        }

        // If cardiac then is =1
        public bool IsCardiac
        {
            get { return this.GetGlobalVariable(_varSurrogateCardiac).Equals(1.0); }
            set
            {
                if (value == true)
                {
                    double isCardiac = (value ? 1.0 : 0.0);
                    this.SetGlobalVariable(_varSurrogateCardiac, isCardiac);
                }
            }
        }

        public double GateOnAmplitude
        {
            get { return this.GetGlobalVariable(_varNoGateAmplitude); }
            set { this.SetGlobalVariable(_varNoGateAmplitude, value); }
        }

        public double GateOffAmplitude
        {
            get { return this.GetGlobalVariable(_varNoGateOffAmplitude); }
            set { this.SetGlobalVariable(_varNoGateOffAmplitude, value); }
        }

        public bool GateOnIncreasing
        {
            get { return this.GetGlobalVariable(_varNoGateOnIncreasing).Equals(1.0); }
            set
            {
                double gateOnIncreasing = (value ? 1.0 : 0.0);
                this.SetGlobalVariable(_varNoGateOnIncreasing, gateOnIncreasing);
            }
        }

        public bool GateOffIncreasing
        {
            get { return this.GetGlobalVariable(_varNoGateOffIncreasing).Equals(1.0); }
            set
            {
                double gateOffIncreasing = (value ? 1.0 : 0.0);
                this.SetGlobalVariable(_varNoGateOffIncreasing, gateOffIncreasing);
            }
        }

        public int TimeDelayOn
        {
            get { return (int)this.GetGlobalVariable(_varTimeDelayOn); }
            set { this.SetGlobalVariable(_varTimeDelayOn, value); }
        }

        public int TimeDelayOff
        {
            get { return (int)this.GetGlobalVariable(_varTimeDelayOff); }
            set { this.SetGlobalVariable(_varTimeDelayOff, value); }
        }

        public int TimeDelayOnCount
        {
            get { return (int)this.GetGlobalVariable(_varTimeDelayOnCount); }
            set { this.SetGlobalVariable(_varTimeDelayOnCount, value); }
        }

        public int TimeDelayOffCount
        {
            get { return (int)this.GetGlobalVariable(_varTimeDelayOffCount); }
            set { this.SetGlobalVariable(_varTimeDelayOffCount, value); }
        }
        #endregion
        #endregion

        #region Private Members
        /// <summary>
        /// The single controller handle that every member of this instance talks through.
        /// </summary>
        private TrioPC controller = new TrioPC();
        #endregion

        public bool IsConnected
        {
            get
            {
                // Checks the Ethernet port when the controller reports the Ethernet type, and USB0
                // for any other type.
                return controller.IsOpen(
                    controller.GetConnectionType() == Classes.DynamicPhantom.ConnectionType.Ethernet
                        ? PortId.Ethernet
                        : PortId.USB0);
            }
        }

        #region Constructor
        public DynamicPhantom()
        {
            // All four axis numbers start at 0 (ECG by field default), so every Exists property
            // reports true until Connect reads the real numbers.
            linAxisNum = 0;
            rotAxisNum = 0;
            gaAxisNum = 0;
            tableMemSize = MinTableMemSize;
        }
        #endregion

        #region Public Methods
        public bool Connect()
        {
            bool success = true;

            try
            {
                // If the settings cannot be read, the ConfigurationErrorsException is swallowed
                // and the connection falls back to USB with no host address; a null setting also
                // becomes "USB".
                string connectionType = "USB";
                string ethernetAddress = null;
                try
                {
                    connectionType = (AppSettings.TrioConnectionType ?? "USB");
                    ethernetAddress = AppSettings.TrioHostAddress;
                }
                catch (ConfigurationErrorsException)
                {
                }
                // Case-insensitive, so "Ethernet" and "ETHERNET" both select the network port.
                if (connectionType.ToLower() == "ethernet")
                {
                    controller.HostAddress = ethernetAddress;

                    controller.Open(PortType.ENET, PortId.Ethernet);
                }

                // Runs whether Ethernet was tried and failed or never tried, so USB0 is always the
                // fallback.
                if (!IsConnected)
                {
                    controller.Open(PortType.USB, PortId.USB0);
                }

                // A failed connection returns false without throwing, and the stored axis numbers
                // and table size keep their previous values.
                if (!IsConnected)
                    return false;

                linAxisNum = (int)GetGlobalVariable(1);
                rotAxisNum = (int)GetGlobalVariable(2);
                gaAxisNum = (int)GetGlobalVariable(3);

                // VR 7 gives the table memory size; a failed read gives 0, which the clamp below
                // raises to the minimum.
                tableMemSize = (int)GetGlobalVariable(7);

                // Example: VR 7 = 800000 sets tableMemSize to 800000 and raises the static
                // minimums to 800000 and 200000 for all later instances; VR 7 = 300000 is clamped
                // up to the current minimum.
                if (tableMemSize < MinTableMemSize)
                {
                    tableMemSize = MinTableMemSize;
                }
                else
                {
                    MinAxisMemSize = AxisMemSize;
                    MinTableMemSize = tableMemSize;
                }
            }
            catch
            {
                // Any exception during opening or reading turns into a false result.
                success = false;
            }

            return success;
        }

        public bool Disconnect()
        {
            bool success = true;

            try
            {
                // Closes the same port that IsConnected checks; any exception gives false.
                controller.Close(
                    controller.GetConnectionType() == Classes.DynamicPhantom.ConnectionType.Ethernet
                        ? PortId.Ethernet
                        : PortId.USB0);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        public double GetSystemVariable(string name)
        {
            double value;
            // A failed read returns 0, so callers cannot tell a failure from a real zero.
            if (!controller.GetVariable(name, out value))
                value = 0;
                
            return value;
        }

        public void SetSystemVariable(string name, double value)
        {
            controller.SetVariable(name, value);
        }

        public double GetGlobalVariable(short num)
        {
            double value;
            // Same rule as GetSystemVariable: a failed VR read returns 0.
            if (!controller.GetVr(num, out value))
                value = 0;

            return value;
        }

        public void SetGlobalVariable(short num, double value)
        {
            controller.SetVr(num, value);
        }

        /// <summary>
        /// Only the Y of each point is written, as consecutive table entries from tableStart to
        /// tableStart + Count - 1.
        /// </summary>
        public void SetTableValues(int tableStart, MotionPointList points)
        {
            // First zero out old values then copy new ones in
            double[] values = new double[points.Count];


            for (int i = 0; i < points.Count; i++)
            {
                values[i] = points[i].Y;
            }

            double[] zeros = new double[values.Length];
            
            // Zeros go first over exactly the range that the values then overwrite.
            controller.SetTable(tableStart, zeros.Length, zeros);
            controller.SetTable(tableStart, values.Length, values);
        }

        public void SetTableValues(int tableStart, double[] values)
        {
            // First zero out old values then copy new ones in
            double[] zeros = new double[values.Length];

            controller.SetTable(tableStart, zeros.Length, zeros);
            controller.SetTable(tableStart, values.Length, values);
        }

        /// <summary>
        /// Writes one entry: a zero first, then the value, at tableStart.
        /// </summary>
        public void SetTableValues(int tableStart, double value)
        {
            // First zero out old values then copy new ones in
            controller.SetTable(tableStart, 1, new double[1]);
            controller.SetTable(tableStart, 1, new double[] {value});
        }

        public void Initialize()
        {
            // Each control method starts a named program on the controller via Run, passing the
            // name and 1.
            controller.Run("INITIALIZE", 1);
        }

        public void MoveToStart()
        {
            controller.Run("M_MOVESTART", 1);
        }

        public void Start()
        {
            controller.Run("M_START", 1);
        }

        public void Pause()
        {
            controller.Run("M_PAUSE", 1);
        }

        public void Resume()
        {
            controller.Run("M_RESUME", 1);
        }

        public void Stop()
        {
            controller.Run("M_STOP", 1);
        }
        #endregion
    }

    /// <summary>
    /// Decodes the integer read from VR 0: the low four bits hold a state code and bit 4 holds a
    /// loop-sync flag.
    /// </summary>
    public class DynamicPhantomStatus
    {
        private int status;

        public DynamicPhantomStatus(int status)
        {
            this.status = status;
        }

        public bool Idle
        {
            // Masks the low nibble: 0 is Idle, 1 MoveStart, 2 StartSync, 3 Run; e.g. status 0x13
            // (19) gives state 3.
            get { return (status & 0x0F) == 0; }
        }

        public bool MoveStart
        {
            get { return (status & 0x0F) == 1; }
        }

        public bool StartSync
        {
            get { return (status & 0x0F) == 2; }
        }

        public bool Run
        {
            get { return (status & 0x0F) == 3; }
        }

        public bool Pause
        {
            get { return (status & 0x0F) == 3; }
        }

        public int LoopSync
        {
            get
            {
                // Bit 0x10 set gives 1, so 0x13 gives LoopSync 1 and 0x03 gives 0.
                if ((status & 0x10) == 0)
                    return 0;
                else
                    return 1;
            }
        }
    }

    /// <summary>
    /// Pairs an array of table values with the controller table index where the first value goes.
    /// </summary>
    public class DynamicPhantomTable
    {
        #region Private Members
        double[] values;
        int start;
        #endregion

        #region Public Properties
        public double[] Values
        {
            get { return values; }
        }

        public int Start
        {
            get { return start; }
            set { start = value; }
        }

        public int Stop
        {
            // Index of the last value: start 1000 with 5 values gives 1004; an empty array gives
            // start - 1.
            get { return start + (values.Length - 1); }
        }
        #endregion

        #region Constructors
        public DynamicPhantomTable()
        {
            // Values stays null here, so Stop throws until one of the other constructors is used.
            values = null;
            start = 0;
        }

        public DynamicPhantomTable(int start, MotionPointList points)
        {
            values = new double[points.Count];

            for (int i = 0; i < points.Count; i++)
                values[i] = points[i].Y;

            this.start = start;
        }

        public DynamicPhantomTable(int start, double[] values)
        {
            // Keeps the caller's array reference, so later changes to that array show through
            // Values.
            this.values = values;
            this.start = start;
        }
        #endregion
    }
}
