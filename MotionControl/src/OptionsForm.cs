/*
 * Shows a fixed options dialog that loads motion settings from a per-user registry key, lets the
 * user pick preset or custom values, and on OK writes them back and pushes them to the owning
 * MainForm. The constructor opens HKCU\Software\company\product, keeps that key in settingsKey,
 * and maps each stored value onto radio buttons and number boxes. The CheckedChanged handlers
 * enable each number box only for the Custom choice, and they write the preset into the box when a
 * preset is picked. okButton_Click saves the number boxes rather than the radio buttons, so the
 * two must stay in step. It then closes the form and raises OptionFormClosed, and Dispose closes
 * settingsKey.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using MotionControl.Classes.Validation;
using MotionControl.Classes.DynamicPhantom;

namespace MotionControl
{
    public class OptionsForm : Form
    {
        /// <summary>
        /// Casts Owner, so the form must be shown with a MainForm owner; with no owner this returns
        /// null and okButton_Click fails at its first MainForm assignment.
        /// </summary>
        public MainForm MainForm { get { return (MainForm)this.Owner; } }

        /// <summary>
        /// Open only inside the constructor, long enough to create or open the company and product
        /// subkeys beneath it.
        /// </summary>
        private RegistryKey softwareKey;
        /// <summary>
        /// Writable key for this product's settings: opened in the constructor, written by
        /// okButton_Click and closed in Dispose.
        /// </summary>
        private RegistryKey settingsKey;

        /// <summary>
        /// Constructor
        /// </summary>
        public OptionsForm(DynamicPhantomModel model)
        {
            this.InitializeComponent();
            // Opened writable so CreateSubKey below can add the company and product keys the first
            // time this user runs the program.
            this.softwareKey = Registry.CurrentUser.OpenSubKey("Software", true);
            using (RegistryKey companyKey = this.softwareKey.CreateSubKey(Application.CompanyName))
                this.settingsKey = companyKey.CreateSubKey(Application.ProductName);
            this.softwareKey.Close();

            // target distance
            decimal retrievedRodDistance;
            decimal rodDistance;
            // A missing value comes back as the default 0, and an unparseable string leaves
            // TryParse's output at 0, so both fall to the standard rod on the next line, as does a
            // stored 0.
            decimal.TryParse(this.settingsKey.GetValue("RotTargetDistance", 0).ToString(), out retrievedRodDistance);
            rodDistance = retrievedRodDistance == 0 ? RotTargetDistanceRange.RodStandard : RotTargetDistanceRange.Normalize(retrievedRodDistance);
            // The three choices are matched by exact equality; for example, a stored "12.5" that
            // normalizes to neither preset selects Custom with 12.5 in the box.
            if (rodDistance == RotTargetDistanceRange.RodStandard)
            {
                this.rodStandardRadioButton.Checked = true;
                this.rodCustomNumericUpDown.Enabled = false;
            }
            else if (rodDistance == RotTargetDistanceRange.Rod4DCT)
            {
                this.rod4DCTRadioButton.Checked = true;
                this.rodCustomNumericUpDown.Enabled = false;
            }
            else
            {
                this.rodCustomRadioButton.Checked = true;
                this.rodCustomNumericUpDown.Enabled = true;
            }
            // The range is set before Value because NumericUpDown throws when Value falls outside
            // its current Minimum and Maximum, and the designer leaves this box at its default
            // range.
            this.rodCustomNumericUpDown.Minimum = RotTargetDistanceRange.Minimum;
            this.rodCustomNumericUpDown.Maximum = RotTargetDistanceRange.Maximum;
            this.rodCustomNumericUpDown.Value = rodDistance;

            // target size
            decimal retrievedTargetSize;
            decimal targetSize;
            decimal.TryParse(this.settingsKey.GetValue("RotTargetSize", 0).ToString(), out retrievedTargetSize);
            // Same defaulting as the rod distance: a missing, unparseable or zero value gives the
            // standard target size.
            targetSize = retrievedTargetSize == 0 ? RotTargetSizeRange.TargetStandard : RotTargetSizeRange.Normalize(retrievedTargetSize);
            if (targetSize == RotTargetSizeRange.TargetStandard)
            {
                this.targetStandardRadioButton.Checked = true;
                this.targetCustomNumericUpDown.Enabled = false;
            }
            else
            {
                this.targetCustomRadioButton.Checked = true;
                this.targetCustomNumericUpDown.Enabled = true;
            }
            this.targetCustomNumericUpDown.Minimum = RotTargetSizeRange.Minimum;
            this.targetCustomNumericUpDown.Maximum = RotTargetSizeRange.Maximum;
            this.targetCustomNumericUpDown.Value = targetSize;

            // ga simulation multiplier
            if (Convert.ToInt32(this.settingsKey.GetValue("GaSimulationMultiplier", 1)) == 1)
            {
                this.gaSimulationChestRadioButton.Checked = true;
            }
            else
            {
                this.gaSimulationDiaphragmRadioButton.Checked = true;
            }

            // Hiding the group does not stop okButton_Click from saving the Chest or Diaphragm
            // choice.
            if (model == DynamicPhantomModel.Pizeo)
            {
                this.gaSimulationGroupBox.Visible = false;
            }

            // The angle boxes are visible only for this model, yet they are loaded here and saved
            // on OK for every model.
            if (model == DynamicPhantomModel.OO8PL)
            {
                this.oo8plHorizontalAngle.Visible = true;
                this.oo8plVerticalAngle.Visible = true;
            }
            else
            {
                this.oo8plHorizontalAngle.Visible = false;
                this.oo8plVerticalAngle.Visible = false;
            }

            // 008PLX angle values
            decimal verticalAngle;
            decimal horizontalAngle;
            // Missing or unparseable angles load as 0.
            decimal.TryParse(this.settingsKey.GetValue("008PLAPAngleOption", 0).ToString(), out verticalAngle);
            decimal.TryParse(this.settingsKey.GetValue("008PLLATAngleOption", 0).ToString(), out horizontalAngle);
            this.verticalDegrees.Value = verticalAngle;
            this.horizontalDegrees.Value = horizontalAngle;
        }

        /// <summary>
        /// Picking a preset disables the box and writes the preset into it, because okButton_Click
        /// saves whatever the box holds.
        /// </summary>
        private void rodStandardRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rodStandardRadioButton.Checked)
            {
                this.rodCustomNumericUpDown.Enabled = false;
                this.rodCustomNumericUpDown.Value = RotTargetDistanceRange.RodStandard;
            }
        }

        private void rod4DCTRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rod4DCTRadioButton.Checked)
            {
                this.rodCustomNumericUpDown.Enabled = false;
                this.rodCustomNumericUpDown.Value = RotTargetDistanceRange.Rod4DCT;
            }
        }

        /// <summary>
        /// Enables editing but keeps the box's current value, so switching from a preset to Custom
        /// starts from that preset's number.
        /// </summary>
        private void rodCustomRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rodCustomRadioButton.Checked)
            {
                this.rodCustomNumericUpDown.Enabled = true;
            }
        }

        private void targetStandardRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.targetStandardRadioButton.Checked)
            {
                this.targetCustomNumericUpDown.Enabled = false;
                this.targetCustomNumericUpDown.Value = RotTargetSizeRange.TargetStandard;
            }
        }

        private void targetCustomRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.targetCustomRadioButton.Checked)
            {
                this.targetCustomNumericUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// OK is the only path that saves. It writes each setting to the registry and hands it to
        /// the main window.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // save the target distance relative to the rod
            decimal rodDistance = this.rodCustomNumericUpDown.Value;
            // Stored as a string that the constructor parses back; each value is pushed to
            // MainForm right after it is written.
            this.settingsKey.SetValue("RotTargetDistance", rodDistance.ToString(), RegistryValueKind.String);
            this.MainForm.RotTargetDistance = rodDistance;

            // save the target size
            decimal targetSize = this.targetCustomNumericUpDown.Value;
            this.settingsKey.SetValue("RotTargetSize", targetSize.ToString(), RegistryValueKind.String);
            this.MainForm.RotTargetSize = targetSize;

            // save the ga simulation multiplier values
            int gaSimulationMultiplier = this.gaSimulationChestRadioButton.Checked ? 1 : -1;
            this.settingsKey.SetValue("GaSimulationMultiplier", gaSimulationMultiplier, RegistryValueKind.DWord);
            this.MainForm.GaSimulationMultiplier = gaSimulationMultiplier;

            // save the 008PLX angle values
            decimal verticalAngle = this.verticalDegrees.Value;
            decimal horizontalAngle = this.horizontalDegrees.Value;
            this.settingsKey.SetValue("008PLAPAngleOption", verticalAngle.ToString(), RegistryValueKind.String);
            this.settingsKey.SetValue("008PLLATAngleOption", horizontalAngle.ToString(), RegistryValueKind.String);
            this.MainForm.PLAPAngle = verticalAngle;
            this.MainForm.PLLATAngle = horizontalAngle;

            // OptionFormClosed is raised only here, after Close, so closing the form any other way
            // notifies no subscriber. Escape clicks okButton as well, since the designer makes it
            // both AcceptButton and CancelButton.
            this.Close();
            this.OnOptionFormClosed(EventArgs.Empty);
        }

        public event EventHandler OptionFormClosed;

        protected virtual void OnOptionFormClosed(EventArgs e)
        {
            // The delegate is copied to a local so a subscriber removed between the null check and
            // the call cannot leave a null to invoke.
            EventHandler handler = this.OptionFormClosed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Releases the registry handle kept open since the constructor.
                this.settingsKey.Close();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.okButton = new System.Windows.Forms.Button();
            this.optionsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.aboutPanel = new System.Windows.Forms.Panel();
            this.oo8plHorizontalAngle = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.horizontalDegrees = new System.Windows.Forms.NumericUpDown();
            this.oo8plVerticalAngle = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.verticalDegrees = new System.Windows.Forms.NumericUpDown();
            this.targetSizeGroupBox = new System.Windows.Forms.GroupBox();
            this.targetCustomUnitLabel = new System.Windows.Forms.Label();
            this.targetStandardRadioButton = new System.Windows.Forms.RadioButton();
            this.targetCustomNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.targetCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.gaSimulationGroupBox = new System.Windows.Forms.GroupBox();
            this.gaSimulationDiaphragmRadioButton = new System.Windows.Forms.RadioButton();
            this.gaSimulationChestRadioButton = new System.Windows.Forms.RadioButton();
            this.targetDistanceGroupBox = new System.Windows.Forms.GroupBox();
            this.rodCustomUnitLabel = new System.Windows.Forms.Label();
            this.rodCustomNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.rodCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.rod4DCTRadioButton = new System.Windows.Forms.RadioButton();
            this.rodStandardRadioButton = new System.Windows.Forms.RadioButton();
            this.optionsTableLayoutPanel.SuspendLayout();
            this.aboutPanel.SuspendLayout();
            this.oo8plHorizontalAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalDegrees)).BeginInit();
            this.oo8plVerticalAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalDegrees)).BeginInit();
            this.targetSizeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetCustomNumericUpDown)).BeginInit();
            this.gaSimulationGroupBox.SuspendLayout();
            this.targetDistanceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rodCustomNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(309, 284);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // optionsTableLayoutPanel
            // 
            this.optionsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsTableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            this.optionsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.optionsTableLayoutPanel.ColumnCount = 1;
            this.optionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.optionsTableLayoutPanel.Controls.Add(this.aboutPanel, 0, 0);
            this.optionsTableLayoutPanel.Location = new System.Drawing.Point(-1, -1);
            this.optionsTableLayoutPanel.Name = "optionsTableLayoutPanel";
            this.optionsTableLayoutPanel.RowCount = 1;
            this.optionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.optionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 362F));
            this.optionsTableLayoutPanel.Size = new System.Drawing.Size(399, 279);
            this.optionsTableLayoutPanel.TabIndex = 5;
            // 
            // aboutPanel
            // 
            this.aboutPanel.Controls.Add(this.oo8plHorizontalAngle);
            this.aboutPanel.Controls.Add(this.oo8plVerticalAngle);
            this.aboutPanel.Controls.Add(this.targetSizeGroupBox);
            this.aboutPanel.Controls.Add(this.gaSimulationGroupBox);
            this.aboutPanel.Controls.Add(this.targetDistanceGroupBox);
            this.aboutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutPanel.Location = new System.Drawing.Point(5, 5);
            this.aboutPanel.Name = "aboutPanel";
            this.aboutPanel.Size = new System.Drawing.Size(389, 269);
            this.aboutPanel.TabIndex = 0;
            // 
            // oo8plHorizontalAngle
            // 
            this.oo8plHorizontalAngle.Controls.Add(this.label2);
            this.oo8plHorizontalAngle.Controls.Add(this.horizontalDegrees);
            this.oo8plHorizontalAngle.Location = new System.Drawing.Point(201, 193);
            this.oo8plHorizontalAngle.Name = "oo8plHorizontalAngle";
            this.oo8plHorizontalAngle.Size = new System.Drawing.Size(178, 66);
            this.oo8plHorizontalAngle.TabIndex = 52;
            this.oo8plHorizontalAngle.TabStop = false;
            this.oo8plHorizontalAngle.Text = "008PLX Horizontal Angle (Lateral)";
            this.oo8plHorizontalAngle.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(91, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "degrees";
            // 
            // horizontalDegrees
            // 
            this.horizontalDegrees.DecimalPlaces = 3;
            this.horizontalDegrees.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.horizontalDegrees.Location = new System.Drawing.Point(12, 37);
            this.horizontalDegrees.Maximum = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.horizontalDegrees.Name = "horizontalDegrees";
            this.horizontalDegrees.Size = new System.Drawing.Size(73, 20);
            this.horizontalDegrees.TabIndex = 53;
            // 
            // oo8plVerticalAngle
            // 
            this.oo8plVerticalAngle.Controls.Add(this.label1);
            this.oo8plVerticalAngle.Controls.Add(this.verticalDegrees);
            this.oo8plVerticalAngle.Location = new System.Drawing.Point(8, 193);
            this.oo8plVerticalAngle.Name = "oo8plVerticalAngle";
            this.oo8plVerticalAngle.Size = new System.Drawing.Size(178, 66);
            this.oo8plVerticalAngle.TabIndex = 51;
            this.oo8plVerticalAngle.TabStop = false;
            this.oo8plVerticalAngle.Text = "008PLX Vertical Angle (Anterior/Posterior)";
            this.oo8plVerticalAngle.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(92, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "degrees";
            // 
            // verticalDegrees
            // 
            this.verticalDegrees.DecimalPlaces = 3;
            this.verticalDegrees.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.verticalDegrees.Location = new System.Drawing.Point(13, 35);
            this.verticalDegrees.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.verticalDegrees.Name = "verticalDegrees";
            this.verticalDegrees.Size = new System.Drawing.Size(76, 20);
            this.verticalDegrees.TabIndex = 51;
            // 
            // targetSizeGroupBox
            // 
            this.targetSizeGroupBox.Controls.Add(this.targetCustomUnitLabel);
            this.targetSizeGroupBox.Controls.Add(this.targetStandardRadioButton);
            this.targetSizeGroupBox.Controls.Add(this.targetCustomNumericUpDown);
            this.targetSizeGroupBox.Controls.Add(this.targetCustomRadioButton);
            this.targetSizeGroupBox.Location = new System.Drawing.Point(200, 4);
            this.targetSizeGroupBox.Name = "targetSizeGroupBox";
            this.targetSizeGroupBox.Size = new System.Drawing.Size(178, 100);
            this.targetSizeGroupBox.TabIndex = 6;
            this.targetSizeGroupBox.TabStop = false;
            this.targetSizeGroupBox.Text = "Target Size";
            // 
            // targetCustomUnitLabel
            // 
            this.targetCustomUnitLabel.AutoSize = true;
            this.targetCustomUnitLabel.Location = new System.Drawing.Point(132, 45);
            this.targetCustomUnitLabel.Name = "targetCustomUnitLabel";
            this.targetCustomUnitLabel.Size = new System.Drawing.Size(23, 13);
            this.targetCustomUnitLabel.TabIndex = 53;
            this.targetCustomUnitLabel.Text = "mm";
            // 
            // targetStandardRadioButton
            // 
            this.targetStandardRadioButton.AutoSize = true;
            this.targetStandardRadioButton.Checked = true;
            this.targetStandardRadioButton.Location = new System.Drawing.Point(13, 20);
            this.targetStandardRadioButton.Name = "targetStandardRadioButton";
            this.targetStandardRadioButton.Size = new System.Drawing.Size(68, 17);
            this.targetStandardRadioButton.TabIndex = 51;
            this.targetStandardRadioButton.TabStop = true;
            this.targetStandardRadioButton.Text = "Standard";
            this.targetStandardRadioButton.UseVisualStyleBackColor = true;
            this.targetStandardRadioButton.CheckedChanged += new System.EventHandler(this.targetStandardRadioButton_CheckedChanged);
            // 
            // targetCustomNumericUpDown
            // 
            this.targetCustomNumericUpDown.DecimalPlaces = 3;
            this.targetCustomNumericUpDown.Enabled = false;
            this.targetCustomNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.targetCustomNumericUpDown.Location = new System.Drawing.Point(77, 43);
            this.targetCustomNumericUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.targetCustomNumericUpDown.Name = "targetCustomNumericUpDown";
            this.targetCustomNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.targetCustomNumericUpDown.TabIndex = 52;
            // 
            // targetCustomRadioButton
            // 
            this.targetCustomRadioButton.AutoSize = true;
            this.targetCustomRadioButton.Location = new System.Drawing.Point(13, 43);
            this.targetCustomRadioButton.Name = "targetCustomRadioButton";
            this.targetCustomRadioButton.Size = new System.Drawing.Size(63, 17);
            this.targetCustomRadioButton.TabIndex = 51;
            this.targetCustomRadioButton.Text = "Custom:";
            this.targetCustomRadioButton.UseVisualStyleBackColor = true;
            this.targetCustomRadioButton.CheckedChanged += new System.EventHandler(this.targetCustomRadioButton_CheckedChanged);
            // 
            // gaSimulationGroupBox
            // 
            this.gaSimulationGroupBox.Controls.Add(this.gaSimulationDiaphragmRadioButton);
            this.gaSimulationGroupBox.Controls.Add(this.gaSimulationChestRadioButton);
            this.gaSimulationGroupBox.Location = new System.Drawing.Point(8, 112);
            this.gaSimulationGroupBox.Name = "gaSimulationGroupBox";
            this.gaSimulationGroupBox.Size = new System.Drawing.Size(178, 75);
            this.gaSimulationGroupBox.TabIndex = 5;
            this.gaSimulationGroupBox.TabStop = false;
            this.gaSimulationGroupBox.Text = "Surrogate Simulation";
            // 
            // gaSimulationDiaphragmRadioButton
            // 
            this.gaSimulationDiaphragmRadioButton.AutoSize = true;
            this.gaSimulationDiaphragmRadioButton.Location = new System.Drawing.Point(13, 43);
            this.gaSimulationDiaphragmRadioButton.Name = "gaSimulationDiaphragmRadioButton";
            this.gaSimulationDiaphragmRadioButton.Size = new System.Drawing.Size(76, 17);
            this.gaSimulationDiaphragmRadioButton.TabIndex = 1;
            this.gaSimulationDiaphragmRadioButton.Text = "Diaphragm";
            this.gaSimulationDiaphragmRadioButton.UseVisualStyleBackColor = true;
            // 
            // gaSimulationChestRadioButton
            // 
            this.gaSimulationChestRadioButton.AutoSize = true;
            this.gaSimulationChestRadioButton.Checked = true;
            this.gaSimulationChestRadioButton.Location = new System.Drawing.Point(13, 20);
            this.gaSimulationChestRadioButton.Name = "gaSimulationChestRadioButton";
            this.gaSimulationChestRadioButton.Size = new System.Drawing.Size(52, 17);
            this.gaSimulationChestRadioButton.TabIndex = 0;
            this.gaSimulationChestRadioButton.TabStop = true;
            this.gaSimulationChestRadioButton.Text = "Chest";
            this.gaSimulationChestRadioButton.UseVisualStyleBackColor = true;
            // 
            // targetDistanceGroupBox
            // 
            this.targetDistanceGroupBox.Controls.Add(this.rodCustomUnitLabel);
            this.targetDistanceGroupBox.Controls.Add(this.rodCustomNumericUpDown);
            this.targetDistanceGroupBox.Controls.Add(this.rodCustomRadioButton);
            this.targetDistanceGroupBox.Controls.Add(this.rod4DCTRadioButton);
            this.targetDistanceGroupBox.Controls.Add(this.rodStandardRadioButton);
            this.targetDistanceGroupBox.Location = new System.Drawing.Point(8, 4);
            this.targetDistanceGroupBox.Name = "targetDistanceGroupBox";
            this.targetDistanceGroupBox.Size = new System.Drawing.Size(178, 100);
            this.targetDistanceGroupBox.TabIndex = 4;
            this.targetDistanceGroupBox.TabStop = false;
            this.targetDistanceGroupBox.Text = "Target Distance";
            // 
            // rodCustomUnitLabel
            // 
            this.rodCustomUnitLabel.AutoSize = true;
            this.rodCustomUnitLabel.Location = new System.Drawing.Point(132, 68);
            this.rodCustomUnitLabel.Name = "rodCustomUnitLabel";
            this.rodCustomUnitLabel.Size = new System.Drawing.Size(23, 13);
            this.rodCustomUnitLabel.TabIndex = 50;
            this.rodCustomUnitLabel.Text = "mm";
            // 
            // rodCustomNumericUpDown
            // 
            this.rodCustomNumericUpDown.DecimalPlaces = 3;
            this.rodCustomNumericUpDown.Enabled = false;
            this.rodCustomNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.rodCustomNumericUpDown.Location = new System.Drawing.Point(77, 66);
            this.rodCustomNumericUpDown.Name = "rodCustomNumericUpDown";
            this.rodCustomNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.rodCustomNumericUpDown.TabIndex = 3;
            // 
            // rodCustomRadioButton
            // 
            this.rodCustomRadioButton.AutoSize = true;
            this.rodCustomRadioButton.Location = new System.Drawing.Point(13, 66);
            this.rodCustomRadioButton.Name = "rodCustomRadioButton";
            this.rodCustomRadioButton.Size = new System.Drawing.Size(63, 17);
            this.rodCustomRadioButton.TabIndex = 2;
            this.rodCustomRadioButton.Text = "Custom:";
            this.rodCustomRadioButton.UseVisualStyleBackColor = true;
            this.rodCustomRadioButton.CheckedChanged += new System.EventHandler(this.rodCustomRadioButton_CheckedChanged);
            // 
            // rod4DCTRadioButton
            // 
            this.rod4DCTRadioButton.AutoSize = true;
            this.rod4DCTRadioButton.Location = new System.Drawing.Point(13, 43);
            this.rod4DCTRadioButton.Name = "rod4DCTRadioButton";
            this.rod4DCTRadioButton.Size = new System.Drawing.Size(97, 17);
            this.rod4DCTRadioButton.TabIndex = 1;
            this.rod4DCTRadioButton.Text = "4D CT QA Rod";
            this.rod4DCTRadioButton.UseVisualStyleBackColor = true;
            this.rod4DCTRadioButton.CheckedChanged += new System.EventHandler(this.rod4DCTRadioButton_CheckedChanged);
            // 
            // rodStandardRadioButton
            // 
            this.rodStandardRadioButton.AutoSize = true;
            this.rodStandardRadioButton.Checked = true;
            this.rodStandardRadioButton.Location = new System.Drawing.Point(13, 20);
            this.rodStandardRadioButton.Name = "rodStandardRadioButton";
            this.rodStandardRadioButton.Size = new System.Drawing.Size(140, 17);
            this.rodStandardRadioButton.TabIndex = 0;
            this.rodStandardRadioButton.TabStop = true;
            this.rodStandardRadioButton.Text = "Standard Dosimetry Rod";
            this.rodStandardRadioButton.UseVisualStyleBackColor = true;
            this.rodStandardRadioButton.CheckedChanged += new System.EventHandler(this.rodStandardRadioButton_CheckedChanged);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(396, 318);
            this.ControlBox = false;
            this.Controls.Add(this.optionsTableLayoutPanel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.optionsTableLayoutPanel.ResumeLayout(false);
            this.aboutPanel.ResumeLayout(false);
            this.oo8plHorizontalAngle.ResumeLayout(false);
            this.oo8plHorizontalAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalDegrees)).EndInit();
            this.oo8plVerticalAngle.ResumeLayout(false);
            this.oo8plVerticalAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalDegrees)).EndInit();
            this.targetSizeGroupBox.ResumeLayout(false);
            this.targetSizeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetCustomNumericUpDown)).EndInit();
            this.gaSimulationGroupBox.ResumeLayout(false);
            this.gaSimulationGroupBox.PerformLayout();
            this.targetDistanceGroupBox.ResumeLayout(false);
            this.targetDistanceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rodCustomNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TableLayoutPanel optionsTableLayoutPanel;
        private System.Windows.Forms.Panel aboutPanel;
        private System.Windows.Forms.GroupBox gaSimulationGroupBox;
        private System.Windows.Forms.RadioButton gaSimulationDiaphragmRadioButton;
        private System.Windows.Forms.RadioButton gaSimulationChestRadioButton;
        private System.Windows.Forms.GroupBox targetDistanceGroupBox;
        private System.Windows.Forms.Label rodCustomUnitLabel;
        /// <summary>
        /// Rod distance in millimetres with three decimals, stepping by 0.001; the constructor
        /// replaces its range with RotTargetDistanceRange, and its value is saved whichever rod
        /// choice is checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown rodCustomNumericUpDown;
        private System.Windows.Forms.RadioButton rodCustomRadioButton;
        private System.Windows.Forms.RadioButton rod4DCTRadioButton;
        private System.Windows.Forms.RadioButton rodStandardRadioButton;
        private System.Windows.Forms.GroupBox targetSizeGroupBox;
        private System.Windows.Forms.Label targetCustomUnitLabel;
        private System.Windows.Forms.RadioButton targetStandardRadioButton;
        /// <summary>
        /// Target size in millimetres, stepping by 0.001; the constructor replaces its range with
        /// RotTargetSizeRange, and its value is saved whichever target choice is checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown targetCustomNumericUpDown;
        private System.Windows.Forms.RadioButton targetCustomRadioButton;
        private System.Windows.Forms.GroupBox oo8plHorizontalAngle;
        private System.Windows.Forms.GroupBox oo8plVerticalAngle;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Lateral angle in degrees, from 0 to 35 in steps of 5, shown with three decimals.
        /// </summary>
        private System.Windows.Forms.NumericUpDown horizontalDegrees;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Anterior/posterior angle in degrees, from 0 to 15 in steps of 5, shown with three
        /// decimals.
        /// </summary>
        private System.Windows.Forms.NumericUpDown verticalDegrees;
    }
}
