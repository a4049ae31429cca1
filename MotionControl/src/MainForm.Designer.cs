using System.Collections.Generic;

namespace MotionControl
{
    partial class MainForm
    {
        /// <summary>
        /// Creates the main form: builds the controls, the phantom and the caches, then runs the
        /// same start-up sequence as the Phantom menu handlers (settings, parameters, data, menus,
        /// graph) for the model stored in the registry.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            dynamicPhantom = new Classes.DynamicPhantom.DynamicPhantom();
            cache = new Dictionary<string, object>();
            _timeDelayOnValues = new List<int>();
            _timeDelayOffValues = new List<int>();

            // One motion cycle is shown until the zoom buttons change it, and the loop count
            // starts from the loops box.
            graphCycles = 1;
            loops = (int) loopsNumericUpDown.Value;
            graphUpdateTimer.Start();

            InitializeSettings();
            InitializeParameters();
            InitializeData();
            InitializeMenus();
            InitializeGraph();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinLinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinRotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos4LinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos4RotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos4AllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos6LinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos6RotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cos6AllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sawtoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sawtoothLinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sawtoothRotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sawtoothAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharkfinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharkfinLinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharkfinRotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharkfinAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hysteresisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hysteresisAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.continuousDriftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continuousDriftIsApToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transientExcursionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transientExcursionIsApToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.persistentExcursionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.persistentExcursionIsApToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highFrequencyExcursionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highFrequencyExcursionIsApToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.irregularMovementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.irregularMovementIsApToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorCustomTop = new System.Windows.Forms.ToolStripSeparator();
            this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motionParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedMotionParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phantomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phantomDynamicThoraxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phantomDynamicPelvisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phantomDynamicCardiacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dynamicPizeoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.galteTiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.playButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.loopButton = new System.Windows.Forms.Button();
            this.loopsLabel = new System.Windows.Forms.Label();
            this.loopsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.zoomButton = new System.Windows.Forms.Button();
            this.unzoomButton = new System.Windows.Forms.Button();
            this.ShowHideParameters = new System.Windows.Forms.CheckBox();
            this.timeDelay = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timeDelayOn = new System.Windows.Forms.TextBox();
            this.timeDelayOnDetails = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.timeDelayOffAvg = new System.Windows.Forms.TextBox();
            this.timeDelayOffDetails = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.graphPanel = new System.Windows.Forms.Panel();
            this.isParametersViewControl = new MotionControl.Classes.Controls.ParametersViewControl();
            this.apParametersViewControl = new MotionControl.Classes.Controls.ParametersViewControl();
            this.lrParametersViewControl = new MotionControl.Classes.Controls.ParametersViewControl();
            this.gaParametersViewControl = new MotionControl.Classes.Controls.ParametersViewControl();
            this.ecgParametersViewControl = new MotionControl.Classes.Controls.ECGParametersViewControl();
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.graphUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.motionUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.mainMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.controlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loopsNumericUpDown)).BeginInit();
            this.timeDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.graphPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.motionToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.phantomToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(984, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStrip";
            this.mainMenuStrip.MouseEnter += new System.EventHandler(this.mainMenuStrip_MouseEnter);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.recentToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.importToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // recentToolStripMenuItem
            // 
            this.recentToolStripMenuItem.Enabled = false;
            this.recentToolStripMenuItem.Name = "recentToolStripMenuItem";
            this.recentToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.recentToolStripMenuItem.Text = "&Recent";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importToolStripMenuItem.Text = "&Import...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // motionToolStripMenuItem
            // 
            this.motionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sinToolStripMenuItem,
            this.cos4ToolStripMenuItem,
            this.cos6ToolStripMenuItem,
            this.sawtoothToolStripMenuItem,
            this.sharkfinToolStripMenuItem,
            this.hysteresisToolStripMenuItem,
            this.toolStripSeparator5,
            this.continuousDriftToolStripMenuItem,
            this.transientExcursionToolStripMenuItem,
            this.persistentExcursionToolStripMenuItem,
            this.highFrequencyExcursionToolStripMenuItem,
            this.irregularMovementToolStripMenuItem,
            this.toolStripSeparatorCustomTop,
            this.customToolStripMenuItem});
            this.motionToolStripMenuItem.Name = "motionToolStripMenuItem";
            this.motionToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.motionToolStripMenuItem.Text = "&Motion";
            // 
            // sinToolStripMenuItem
            // 
            this.sinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sinLinToolStripMenuItem,
            this.sinRotToolStripMenuItem,
            this.sinAllToolStripMenuItem});
            this.sinToolStripMenuItem.Name = "sinToolStripMenuItem";
            this.sinToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.sinToolStripMenuItem.Text = "Sin";
            // 
            // sinLinToolStripMenuItem
            // 
            this.sinLinToolStripMenuItem.Name = "sinLinToolStripMenuItem";
            this.sinLinToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sinLinToolStripMenuItem.Text = "Lin";
            this.sinLinToolStripMenuItem.Click += new System.EventHandler(this.sinLinToolStripMenuItem_Click);
            // 
            // sinRotToolStripMenuItem
            // 
            this.sinRotToolStripMenuItem.Name = "sinRotToolStripMenuItem";
            this.sinRotToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sinRotToolStripMenuItem.Text = "Rot";
            this.sinRotToolStripMenuItem.Click += new System.EventHandler(this.sinRotToolStripMenuItem_Click);
            // 
            // sinAllToolStripMenuItem
            // 
            this.sinAllToolStripMenuItem.Name = "sinAllToolStripMenuItem";
            this.sinAllToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sinAllToolStripMenuItem.Text = "All";
            this.sinAllToolStripMenuItem.Click += new System.EventHandler(this.sinAllToolStripMenuItem_Click);
            // 
            // cos4ToolStripMenuItem
            // 
            this.cos4ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cos4LinToolStripMenuItem,
            this.cos4RotToolStripMenuItem,
            this.cos4AllToolStripMenuItem});
            this.cos4ToolStripMenuItem.Name = "cos4ToolStripMenuItem";
            this.cos4ToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.cos4ToolStripMenuItem.Text = "Cos4";
            // 
            // cos4LinToolStripMenuItem
            // 
            this.cos4LinToolStripMenuItem.Name = "cos4LinToolStripMenuItem";
            this.cos4LinToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.cos4LinToolStripMenuItem.Text = "Lin";
            this.cos4LinToolStripMenuItem.Click += new System.EventHandler(this.cos4LinToolStripMenuItem_Click);
            // 
            // cos4RotToolStripMenuItem
            // 
            this.cos4RotToolStripMenuItem.Name = "cos4RotToolStripMenuItem";
            this.cos4RotToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.cos4RotToolStripMenuItem.Text = "Rot";
            this.cos4RotToolStripMenuItem.Click += new System.EventHandler(this.cos4RotToolStripMenuItem_Click);
            // 
            // cos4AllToolStripMenuItem
            // 
            this.cos4AllToolStripMenuItem.Name = "cos4AllToolStripMenuItem";
            this.cos4AllToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.cos4AllToolStripMenuItem.Text = "All";
            this.cos4AllToolStripMenuItem.Click += new System.EventHandler(this.cos4AllToolStripMenuItem_Click);
            // 
            // cos6ToolStripMenuItem
            // 
            this.cos6ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cos6LinToolStripMenuItem,
            this.cos6RotToolStripMenuItem,
            this.cos6AllToolStripMenuItem});
            this.cos6ToolStripMenuItem.Name = "cos6ToolStripMenuItem";
            this.cos6ToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.cos6ToolStripMenuItem.Text = "Cos6";
            // 
            // cos6LinToolStripMenuItem
            // 
            this.cos6LinToolStripMenuItem.Name = "cos6LinToolStripMenuItem";
            this.cos6LinToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.cos6LinToolStripMenuItem.Text = "Lin";
            this.cos6LinToolStripMenuItem.Click += new System.EventHandler(this.cos6LinToolStripMenuItem_Click);
            // 
            // cos6RotToolStripMenuItem
            // 
            this.cos6RotToolStripMenuItem.Name = "cos6RotToolStripMenuItem";
            this.cos6RotToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.cos6RotToolStripMenuItem.Text = "Rot";
            this.cos6RotToolStripMenuItem.Click += new System.EventHandler(this.cos6RotToolStripMenuItem_Click);
            // 
            // cos6AllToolStripMenuItem
            // 
            this.cos6AllToolStripMenuItem.Name = "cos6AllToolStripMenuItem";
            this.cos6AllToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.cos6AllToolStripMenuItem.Text = "All";
            this.cos6AllToolStripMenuItem.Click += new System.EventHandler(this.cos6AllToolStripMenuItem_Click);
            // 
            // sawtoothToolStripMenuItem
            // 
            this.sawtoothToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sawtoothLinToolStripMenuItem,
            this.sawtoothRotToolStripMenuItem,
            this.sawtoothAllToolStripMenuItem});
            this.sawtoothToolStripMenuItem.Name = "sawtoothToolStripMenuItem";
            this.sawtoothToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.sawtoothToolStripMenuItem.Text = "Sawtooth";
            // 
            // sawtoothLinToolStripMenuItem
            // 
            this.sawtoothLinToolStripMenuItem.Name = "sawtoothLinToolStripMenuItem";
            this.sawtoothLinToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sawtoothLinToolStripMenuItem.Text = "Lin";
            this.sawtoothLinToolStripMenuItem.Click += new System.EventHandler(this.sawtoothLinToolStripMenuItem_Click);
            // 
            // sawtoothRotToolStripMenuItem
            // 
            this.sawtoothRotToolStripMenuItem.Name = "sawtoothRotToolStripMenuItem";
            this.sawtoothRotToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sawtoothRotToolStripMenuItem.Text = "Rot";
            this.sawtoothRotToolStripMenuItem.Click += new System.EventHandler(this.sawtoothRotToolStripMenuItem_Click);
            // 
            // sawtoothAllToolStripMenuItem
            // 
            this.sawtoothAllToolStripMenuItem.Name = "sawtoothAllToolStripMenuItem";
            this.sawtoothAllToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sawtoothAllToolStripMenuItem.Text = "All";
            this.sawtoothAllToolStripMenuItem.Click += new System.EventHandler(this.sawtoothAllToolStripMenuItem_Click);
            // 
            // sharkfinToolStripMenuItem
            // 
            this.sharkfinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sharkfinLinToolStripMenuItem,
            this.sharkfinRotToolStripMenuItem,
            this.sharkfinAllToolStripMenuItem});
            this.sharkfinToolStripMenuItem.Name = "sharkfinToolStripMenuItem";
            this.sharkfinToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.sharkfinToolStripMenuItem.Text = "Sharkfin";
            // 
            // sharkfinLinToolStripMenuItem
            // 
            this.sharkfinLinToolStripMenuItem.Name = "sharkfinLinToolStripMenuItem";
            this.sharkfinLinToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sharkfinLinToolStripMenuItem.Text = "Lin";
            this.sharkfinLinToolStripMenuItem.Click += new System.EventHandler(this.sharkfinLinToolStripMenuItem_Click);
            // 
            // sharkfinRotToolStripMenuItem
            // 
            this.sharkfinRotToolStripMenuItem.Name = "sharkfinRotToolStripMenuItem";
            this.sharkfinRotToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sharkfinRotToolStripMenuItem.Text = "Rot";
            this.sharkfinRotToolStripMenuItem.Click += new System.EventHandler(this.sharkfinRotToolStripMenuItem_Click);
            // 
            // sharkfinAllToolStripMenuItem
            // 
            this.sharkfinAllToolStripMenuItem.Name = "sharkfinAllToolStripMenuItem";
            this.sharkfinAllToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.sharkfinAllToolStripMenuItem.Text = "All";
            this.sharkfinAllToolStripMenuItem.Click += new System.EventHandler(this.sharkfinAllToolStripMenuItem_Click);
            // 
            // hysteresisToolStripMenuItem
            // 
            this.hysteresisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hysteresisAllToolStripMenuItem});
            this.hysteresisToolStripMenuItem.Name = "hysteresisToolStripMenuItem";
            this.hysteresisToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.hysteresisToolStripMenuItem.Text = "Hysteresis";
            // 
            // hysteresisAllToolStripMenuItem
            // 
            this.hysteresisAllToolStripMenuItem.Name = "hysteresisAllToolStripMenuItem";
            this.hysteresisAllToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.hysteresisAllToolStripMenuItem.Text = "All";
            this.hysteresisAllToolStripMenuItem.Click += new System.EventHandler(this.hysteresisAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // continuousDriftToolStripMenuItem
            // 
            this.continuousDriftToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.continuousDriftIsApToolStripMenuItem});
            this.continuousDriftToolStripMenuItem.Name = "continuousDriftToolStripMenuItem";
            this.continuousDriftToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.continuousDriftToolStripMenuItem.Text = "Continuous Drift";
            // 
            // continuousDriftIsApToolStripMenuItem
            // 
            this.continuousDriftIsApToolStripMenuItem.Name = "continuousDriftIsApToolStripMenuItem";
            this.continuousDriftIsApToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.continuousDriftIsApToolStripMenuItem.Text = "IS/AP";
            this.continuousDriftIsApToolStripMenuItem.Click += new System.EventHandler(this.continuousDriftIsApToolStripMenuItem_Click);
            // 
            // transientExcursionToolStripMenuItem
            // 
            this.transientExcursionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transientExcursionIsApToolStripMenuItem});
            this.transientExcursionToolStripMenuItem.Name = "transientExcursionToolStripMenuItem";
            this.transientExcursionToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.transientExcursionToolStripMenuItem.Text = "Transient Excursion";
            // 
            // transientExcursionIsApToolStripMenuItem
            // 
            this.transientExcursionIsApToolStripMenuItem.Name = "transientExcursionIsApToolStripMenuItem";
            this.transientExcursionIsApToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.transientExcursionIsApToolStripMenuItem.Text = "IS/AP";
            this.transientExcursionIsApToolStripMenuItem.Click += new System.EventHandler(this.transientExcursionIsApToolStripMenuItem_Click);
            // 
            // persistentExcursionToolStripMenuItem
            // 
            this.persistentExcursionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.persistentExcursionIsApToolStripMenuItem});
            this.persistentExcursionToolStripMenuItem.Name = "persistentExcursionToolStripMenuItem";
            this.persistentExcursionToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.persistentExcursionToolStripMenuItem.Text = "Persistent Excursion";
            // 
            // persistentExcursionIsApToolStripMenuItem
            // 
            this.persistentExcursionIsApToolStripMenuItem.Name = "persistentExcursionIsApToolStripMenuItem";
            this.persistentExcursionIsApToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.persistentExcursionIsApToolStripMenuItem.Text = "IS/AP";
            this.persistentExcursionIsApToolStripMenuItem.Click += new System.EventHandler(this.persistentExcursionIsApToolStripMenuItem_Click);
            // 
            // highFrequencyExcursionToolStripMenuItem
            // 
            this.highFrequencyExcursionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highFrequencyExcursionIsApToolStripMenuItem});
            this.highFrequencyExcursionToolStripMenuItem.Name = "highFrequencyExcursionToolStripMenuItem";
            this.highFrequencyExcursionToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.highFrequencyExcursionToolStripMenuItem.Text = "High-Frequency Excursion";
            // 
            // highFrequencyExcursionIsApToolStripMenuItem
            // 
            this.highFrequencyExcursionIsApToolStripMenuItem.Name = "highFrequencyExcursionIsApToolStripMenuItem";
            this.highFrequencyExcursionIsApToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.highFrequencyExcursionIsApToolStripMenuItem.Text = "IS/AP";
            this.highFrequencyExcursionIsApToolStripMenuItem.Click += new System.EventHandler(this.highFrequencyExcursionIsApToolStripMenuItem_Click);
            // 
            // irregularMovementToolStripMenuItem
            // 
            this.irregularMovementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.irregularMovementIsApToolStripMenuItem});
            this.irregularMovementToolStripMenuItem.Name = "irregularMovementToolStripMenuItem";
            this.irregularMovementToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.irregularMovementToolStripMenuItem.Text = "Irregular Movement";
            // 
            // irregularMovementIsApToolStripMenuItem
            // 
            this.irregularMovementIsApToolStripMenuItem.Name = "irregularMovementIsApToolStripMenuItem";
            this.irregularMovementIsApToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.irregularMovementIsApToolStripMenuItem.Text = "IS/AP";
            this.irregularMovementIsApToolStripMenuItem.Click += new System.EventHandler(this.irregularMovementIsApToolStripMenuItem_Click);
            // 
            // toolStripSeparatorCustomTop
            // 
            this.toolStripSeparatorCustomTop.Name = "toolStripSeparatorCustomTop";
            this.toolStripSeparatorCustomTop.Size = new System.Drawing.Size(207, 6);
            // 
            // customToolStripMenuItem
            // 
            this.customToolStripMenuItem.Enabled = false;
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.customToolStripMenuItem.Text = "Custom";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.motionParametersToolStripMenuItem,
            this.advancedMotionParametersToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // motionParametersToolStripMenuItem
            // 
            this.motionParametersToolStripMenuItem.Name = "motionParametersToolStripMenuItem";
            this.motionParametersToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.motionParametersToolStripMenuItem.Text = "Motion Parameters";
            this.motionParametersToolStripMenuItem.Click += new System.EventHandler(this.motionParametersToolStripMenuItem_Click);
            // 
            // advancedMotionParametersToolStripMenuItem
            // 
            this.advancedMotionParametersToolStripMenuItem.Name = "advancedMotionParametersToolStripMenuItem";
            this.advancedMotionParametersToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.advancedMotionParametersToolStripMenuItem.Text = "Advanced Motion Parameters";
            this.advancedMotionParametersToolStripMenuItem.Click += new System.EventHandler(this.advancedMotionParametersToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.optionsToolStripMenuItem.Text = "Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // phantomToolStripMenuItem
            // 
            this.phantomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.phantomDynamicThoraxToolStripMenuItem,
            this.phantomDynamicPelvisToolStripMenuItem,
            this.phantomDynamicCardiacToolStripMenuItem,
            this.dynamicPizeoToolStripMenuItem,
            this.galteTiaToolStripMenuItem});
            this.phantomToolStripMenuItem.Name = "phantomToolStripMenuItem";
            this.phantomToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.phantomToolStripMenuItem.Text = "&Phantom";
            // 
            // phantomDynamicThoraxToolStripMenuItem
            // 
            this.phantomDynamicThoraxToolStripMenuItem.Name = "phantomDynamicThoraxToolStripMenuItem";
            this.phantomDynamicThoraxToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.phantomDynamicThoraxToolStripMenuItem.Text = "Dynamic Thorax";
            this.phantomDynamicThoraxToolStripMenuItem.Click += new System.EventHandler(this.phantomDynamicThoraxToolStripMenuItem_Click);
            // 
            // phantomDynamicPelvisToolStripMenuItem
            // 
            this.phantomDynamicPelvisToolStripMenuItem.Name = "phantomDynamicPelvisToolStripMenuItem";
            this.phantomDynamicPelvisToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.phantomDynamicPelvisToolStripMenuItem.Text = "Dynamic Pelvis";
            this.phantomDynamicPelvisToolStripMenuItem.Click += new System.EventHandler(this.phantomDynamicPelvisToolStripMenuItem_Click);
            // 
            // phantomDynamicCardiacToolStripMenuItem
            // 
            this.phantomDynamicCardiacToolStripMenuItem.Name = "phantomDynamicCardiacToolStripMenuItem";
            this.phantomDynamicCardiacToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.phantomDynamicCardiacToolStripMenuItem.Text = "Dynamic Cardiac";
            this.phantomDynamicCardiacToolStripMenuItem.Click += new System.EventHandler(this.phantomDynamicCardiacToolStripMenuItem_Click);
            // 
            // dynamicPizeoToolStripMenuItem
            // 
            this.dynamicPizeoToolStripMenuItem.Name = "dynamicPizeoToolStripMenuItem";
            this.dynamicPizeoToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.dynamicPizeoToolStripMenuItem.Text = "Dynamic Pizeo";
            this.dynamicPizeoToolStripMenuItem.Click += new System.EventHandler(this.dynamicPizeoToolStripMenuItem_Click);
            // 
            // galteTiaToolStripMenuItem
            // 
            this.galteTiaToolStripMenuItem.Name = "galteTiaToolStripMenuItem";
            this.galteTiaToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.galteTiaToolStripMenuItem.Text = "008PLX";
            this.galteTiaToolStripMenuItem.Click += new System.EventHandler(this.galteTiaToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // userManualToolStripMenuItem
            // 
            this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            this.userManualToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.userManualToolStripMenuItem.Text = "User Manual";
            this.userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBar});
            this.statusStrip.AutoSize = false;
            this.statusStrip.Location = new System.Drawing.Point(0, 639);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(984, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(969, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(200, 16);
            this.toolStripProgressBar.Visible = false;
            // 
            // controlPanel
            // 
            this.controlPanel.Controls.Add(this.playButton);
            this.controlPanel.Controls.Add(this.stopButton);
            this.controlPanel.Controls.Add(this.loopButton);
            this.controlPanel.Controls.Add(this.loopsLabel);
            this.controlPanel.Controls.Add(this.loopsNumericUpDown);
            this.controlPanel.Controls.Add(this.zoomButton);
            this.controlPanel.Controls.Add(this.unzoomButton);
            this.controlPanel.Controls.Add(this.ShowHideParameters);
            this.controlPanel.Controls.Add(this.timeDelay);
            this.controlPanel.Controls.Add(this.logoPictureBox);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlPanel.Location = new System.Drawing.Point(0, 569);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(984, 70);
            this.controlPanel.TabIndex = 2;
            // 
            // playButton
            // 
            this.playButton.Image = global::MotionControl.Properties.Resources.Play;
            this.playButton.Location = new System.Drawing.Point(12, 8);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(54, 54);
            this.playButton.TabIndex = 0;
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            this.playButton.MouseEnter += new System.EventHandler(this.playButton_MouseEnter);
            this.playButton.MouseLeave += new System.EventHandler(this.playButton_MouseLeave);
            // 
            // stopButton
            // 
            this.stopButton.Image = global::MotionControl.Properties.Resources.Stop;
            this.stopButton.Location = new System.Drawing.Point(72, 8);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(54, 54);
            this.stopButton.TabIndex = 1;
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            this.stopButton.MouseEnter += new System.EventHandler(this.stopButton_MouseEnter);
            this.stopButton.MouseLeave += new System.EventHandler(this.stopButton_MouseLeave);
            // 
            // loopButton
            // 
            this.loopButton.Image = global::MotionControl.Properties.Resources.Loop;
            this.loopButton.Location = new System.Drawing.Point(132, 8);
            this.loopButton.Name = "loopButton";
            this.loopButton.Size = new System.Drawing.Size(54, 54);
            this.loopButton.TabIndex = 2;
            this.loopButton.UseVisualStyleBackColor = true;
            this.loopButton.Click += new System.EventHandler(this.loopButton_Click);
            this.loopButton.MouseEnter += new System.EventHandler(this.loopButton_MouseEnter);
            this.loopButton.MouseLeave += new System.EventHandler(this.loopButton_MouseLeave);
            // 
            // loopsLabel
            // 
            this.loopsLabel.AutoSize = true;
            this.loopsLabel.Location = new System.Drawing.Point(196, 28);
            this.loopsLabel.Name = "loopsLabel";
            this.loopsLabel.Size = new System.Drawing.Size(39, 13);
            this.loopsLabel.TabIndex = 3;
            this.loopsLabel.Text = "Loops:";
            // 
            // loopsNumericUpDown
            // 
            this.loopsNumericUpDown.Location = new System.Drawing.Point(241, 25);
            this.loopsNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.loopsNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.loopsNumericUpDown.Name = "loopsNumericUpDown";
            this.loopsNumericUpDown.Size = new System.Drawing.Size(60, 20);
            this.loopsNumericUpDown.TabIndex = 4;
            this.loopsNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.loopsNumericUpDown.ValueChanged += new System.EventHandler(this.loopsNumericUpDown_ValueChanged);
            // 
            // zoomButton
            // 
            this.zoomButton.Location = new System.Drawing.Point(320, 23);
            this.zoomButton.Name = "zoomButton";
            this.zoomButton.Size = new System.Drawing.Size(60, 23);
            this.zoomButton.TabIndex = 5;
            this.zoomButton.Text = "Zoom";
            this.zoomButton.UseVisualStyleBackColor = true;
            this.zoomButton.Click += new System.EventHandler(this.zoomButton_Click);
            // 
            // unzoomButton
            // 
            this.unzoomButton.Location = new System.Drawing.Point(386, 23);
            this.unzoomButton.Name = "unzoomButton";
            this.unzoomButton.Size = new System.Drawing.Size(60, 23);
            this.unzoomButton.TabIndex = 6;
            this.unzoomButton.Text = "Unzoom";
            this.unzoomButton.UseVisualStyleBackColor = true;
            this.unzoomButton.Click += new System.EventHandler(this.unzoomButton_Click);
            // 
            // ShowHideParameters
            // 
            this.ShowHideParameters.AutoSize = true;
            this.ShowHideParameters.Checked = true;
            this.ShowHideParameters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowHideParameters.Location = new System.Drawing.Point(464, 27);
            this.ShowHideParameters.Name = "ShowHideParameters";
            this.ShowHideParameters.Size = new System.Drawing.Size(109, 17);
            this.ShowHideParameters.TabIndex = 7;
            this.ShowHideParameters.Text = "Show Parameters";
            this.ShowHideParameters.UseVisualStyleBackColor = true;
            this.ShowHideParameters.Visible = false;
            this.ShowHideParameters.CheckedChanged += new System.EventHandler(this.ShowHideParameters_CheckedChanged);
            // 
            // timeDelay
            // 
            this.timeDelay.Controls.Add(this.label1);
            this.timeDelay.Controls.Add(this.timeDelayOn);
            this.timeDelay.Controls.Add(this.timeDelayOnDetails);
            this.timeDelay.Controls.Add(this.label2);
            this.timeDelay.Controls.Add(this.timeDelayOffAvg);
            this.timeDelay.Controls.Add(this.timeDelayOffDetails);
            this.timeDelay.Location = new System.Drawing.Point(590, 1);
            this.timeDelay.Name = "timeDelay";
            this.timeDelay.Size = new System.Drawing.Size(262, 67);
            this.timeDelay.TabIndex = 8;
            this.timeDelay.TabStop = false;
            this.timeDelay.Text = "Time Delay";
            this.timeDelay.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gate On Avg:";
            // 
            // timeDelayOn
            // 
            this.timeDelayOn.Location = new System.Drawing.Point(90, 16);
            this.timeDelayOn.Name = "timeDelayOn";
            this.timeDelayOn.ReadOnly = true;
            this.timeDelayOn.Size = new System.Drawing.Size(80, 20);
            this.timeDelayOn.TabIndex = 1;
            this.timeDelayOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timeDelayOnDetails
            // 
            this.timeDelayOnDetails.Location = new System.Drawing.Point(176, 14);
            this.timeDelayOnDetails.Name = "timeDelayOnDetails";
            this.timeDelayOnDetails.Size = new System.Drawing.Size(75, 23);
            this.timeDelayOnDetails.TabIndex = 2;
            this.timeDelayOnDetails.Text = "Details...";
            this.timeDelayOnDetails.UseVisualStyleBackColor = true;
            this.timeDelayOnDetails.Click += new System.EventHandler(this.timeDelayOnDetails_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Gate Off Avg:";
            // 
            // timeDelayOffAvg
            // 
            this.timeDelayOffAvg.Location = new System.Drawing.Point(90, 41);
            this.timeDelayOffAvg.Name = "timeDelayOffAvg";
            this.timeDelayOffAvg.ReadOnly = true;
            this.timeDelayOffAvg.Size = new System.Drawing.Size(80, 20);
            this.timeDelayOffAvg.TabIndex = 4;
            this.timeDelayOffAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timeDelayOffDetails
            // 
            this.timeDelayOffDetails.Location = new System.Drawing.Point(176, 39);
            this.timeDelayOffDetails.Name = "timeDelayOffDetails";
            this.timeDelayOffDetails.Size = new System.Drawing.Size(75, 23);
            this.timeDelayOffDetails.TabIndex = 5;
            this.timeDelayOffDetails.Text = "Details...";
            this.timeDelayOffDetails.UseVisualStyleBackColor = true;
            this.timeDelayOffDetails.Click += new System.EventHandler(this.timeDelayOffDetails_Click);
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.logoPictureBox.Location = new System.Drawing.Point(866, 5);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(110, 60);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 9;
            this.logoPictureBox.TabStop = false;
            // 
            // graphPanel
            // 
            this.graphPanel.Controls.Add(this.isParametersViewControl);
            this.graphPanel.Controls.Add(this.apParametersViewControl);
            this.graphPanel.Controls.Add(this.lrParametersViewControl);
            this.graphPanel.Controls.Add(this.gaParametersViewControl);
            this.graphPanel.Controls.Add(this.ecgParametersViewControl);
            this.graphPanel.Controls.Add(this.zedGraphControl);
            this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphPanel.Location = new System.Drawing.Point(0, 24);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(984, 545);
            this.graphPanel.TabIndex = 1;
            // 
            // isParametersViewControl
            // 
            this.isParametersViewControl.BackColor = System.Drawing.Color.White;
            this.isParametersViewControl.Location = new System.Drawing.Point(70, 12);
            this.isParametersViewControl.Mode = MotionControl.Classes.Controls.ViewMode.Standard;
            this.isParametersViewControl.Name = "isParametersViewControl";
            this.isParametersViewControl.Size = new System.Drawing.Size(166, 139);
            this.isParametersViewControl.TabIndex = 0;
            this.isParametersViewControl.TextColor = System.Drawing.Color.Blue;
            this.isParametersViewControl.Title = "Inferior/Superior";
            // 
            // apParametersViewControl
            // 
            this.apParametersViewControl.BackColor = System.Drawing.Color.White;
            this.apParametersViewControl.Location = new System.Drawing.Point(236, 12);
            this.apParametersViewControl.Mode = MotionControl.Classes.Controls.ViewMode.Standard;
            this.apParametersViewControl.Name = "apParametersViewControl";
            this.apParametersViewControl.Size = new System.Drawing.Size(166, 139);
            this.apParametersViewControl.TabIndex = 1;
            this.apParametersViewControl.TextColor = System.Drawing.Color.Green;
            this.apParametersViewControl.Title = "Anterior/Posterior";
            // 
            // lrParametersViewControl
            // 
            this.lrParametersViewControl.BackColor = System.Drawing.Color.White;
            this.lrParametersViewControl.Location = new System.Drawing.Point(402, 12);
            this.lrParametersViewControl.Mode = MotionControl.Classes.Controls.ViewMode.Standard;
            this.lrParametersViewControl.Name = "lrParametersViewControl";
            this.lrParametersViewControl.Size = new System.Drawing.Size(166, 139);
            this.lrParametersViewControl.TabIndex = 2;
            this.lrParametersViewControl.TextColor = System.Drawing.Color.YellowGreen;
            this.lrParametersViewControl.Title = "Lateral";
            // 
            // gaParametersViewControl
            // 
            this.gaParametersViewControl.BackColor = System.Drawing.Color.White;
            this.gaParametersViewControl.Location = new System.Drawing.Point(568, 12);
            this.gaParametersViewControl.Mode = MotionControl.Classes.Controls.ViewMode.Standard;
            this.gaParametersViewControl.Name = "gaParametersViewControl";
            this.gaParametersViewControl.Size = new System.Drawing.Size(166, 139);
            this.gaParametersViewControl.TabIndex = 3;
            this.gaParametersViewControl.TextColor = System.Drawing.Color.Red;
            this.gaParametersViewControl.Title = "Surrogate";
            // 
            // ecgParametersViewControl
            // 
            this.ecgParametersViewControl.BackColor = System.Drawing.Color.White;
            this.ecgParametersViewControl.Location = new System.Drawing.Point(734, 12);
            this.ecgParametersViewControl.Name = "ecgParametersViewControl";
            this.ecgParametersViewControl.Size = new System.Drawing.Size(166, 117);
            this.ecgParametersViewControl.TabIndex = 4;
            this.ecgParametersViewControl.TextColor = System.Drawing.Color.Orange;
            this.ecgParametersViewControl.Title = "ECG";
            this.ecgParametersViewControl.Visible = false;
            // 
            // zedGraphControl
            // 
            this.zedGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl.IsEnableHPan = false;
            this.zedGraphControl.IsEnableHZoom = false;
            this.zedGraphControl.IsEnableVPan = false;
            this.zedGraphControl.IsEnableVZoom = false;
            this.zedGraphControl.IsEnableWheelZoom = false;
            this.zedGraphControl.Location = new System.Drawing.Point(0, 0);
            this.zedGraphControl.Name = "zedGraphControl";
            this.zedGraphControl.ScrollGrace = 0D;
            this.zedGraphControl.ScrollMaxX = 0D;
            this.zedGraphControl.ScrollMaxY = 0D;
            this.zedGraphControl.ScrollMaxY2 = 0D;
            this.zedGraphControl.ScrollMinX = 0D;
            this.zedGraphControl.ScrollMinY = 0D;
            this.zedGraphControl.ScrollMinY2 = 0D;
            this.zedGraphControl.Size = new System.Drawing.Size(984, 545);
            this.zedGraphControl.TabIndex = 5;
            this.zedGraphControl.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl_MouseDownEvent);
            this.zedGraphControl.MouseUpEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl_MouseUpEvent);
            this.zedGraphControl.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl_MouseMoveEvent);
            // 
            // graphUpdateTimer
            // 
            this.graphUpdateTimer.Interval = 100;
            this.graphUpdateTimer.Tick += new System.EventHandler(this.graphUpdateTimer_Tick);
            // 
            // motionUpdateTimer
            // 
            this.motionUpdateTimer.Interval = 100;
            this.motionUpdateTimer.Tick += new System.EventHandler(this.motionUpdateTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.graphPanel);
            this.Controls.Add(this.controlPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SYLEMEX Motion Control";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.controlPanel.ResumeLayout(false);
            this.controlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loopsNumericUpDown)).EndInit();
            this.timeDelay.ResumeLayout(false);
            this.timeDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.graphPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
