namespace BQ2415x11
{
    partial class BQ24185
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableTestModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeScriptFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showI2CCommandMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.i2C100kHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.i2C400kHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notSynchronizedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notSynchronizedTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightedNotSynchronizedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightedNotSynchronizedTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ReadAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AutoReadRateComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.AutoReadButton = new System.Windows.Forms.ToolStripButton();
            this.ImmediateUpdatesButton = new System.Windows.Forms.ToolStripButton();
            this.SpecSheetButton = new System.Windows.Forms.ToolStripButton();
            this.TIComButton = new System.Windows.Forms.ToolStripButton();
            this.NotePadButton = new System.Windows.Forms.ToolStripButton();
            this.RunCalcButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.FormStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.RevisionCodeStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.UserRegs = new TI_Controls.Registers.Registers();
            this.ReadAllButton = new System.Windows.Forms.Button();
            this.WriteAllButton = new System.Windows.Forms.Button();
            this.RevertAllButton = new System.Windows.Forms.Button();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.FaultStatus = new System.Windows.Forms.ListBox();
            this.StatusListBox = new System.Windows.Forms.ListBox();
            this.ChargeLED = new LEDControl.LEDControl();
            this.labelChargeCaption = new System.Windows.Forms.Label();
            this.BoostLED = new LEDControl.LEDControl();
            this.BoostActive = new System.Windows.Forms.Label();
            this.STATPin = new System.Windows.Forms.CheckBox();
            this.labelOTGCaption = new System.Windows.Forms.Label();
            this.labelOTG = new System.Windows.Forms.Label();
            this.labelDPMCaption = new System.Windows.Forms.Label();
            this.labelDPM = new System.Windows.Forms.Label();
            this.groupBoxControl = new System.Windows.Forms.GroupBox();
            this.HighImpedanceMode = new System.Windows.Forms.CheckBox();
            this.ChargerDisable = new System.Windows.Forms.CheckBox();
            this.ChargeCurrentTermination = new System.Windows.Forms.CheckBox();
            this.OTG = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableDCOUT = new System.Windows.Forms.CheckBox();
            this.EnableTSFunctioncheckBox = new System.Windows.Forms.CheckBox();
            this.SlowTimercheckBox = new System.Windows.Forms.CheckBox();
            this.panelBoostCharger = new System.Windows.Forms.Panel();
            this.rdoBoost = new System.Windows.Forms.RadioButton();
            this.rdoCharger = new System.Windows.Forms.RadioButton();
            this.panelOTGHighLow = new System.Windows.Forms.Panel();
            this.rdoOTGHigh = new System.Windows.Forms.RadioButton();
            this.rdoOTGLow = new System.Windows.Forms.RadioButton();
            this.panelVLIM = new System.Windows.Forms.Panel();
            this.radioButtonLow = new System.Windows.Forms.RadioButton();
            this.radioButtonHigh = new System.Windows.Forms.RadioButton();
            this.panelMode = new System.Windows.Forms.Panel();
            this.radioButtonChargerMode = new System.Windows.Forms.RadioButton();
            this.radioButtonBoostMode = new System.Windows.Forms.RadioButton();
            this.btnChargerReset = new System.Windows.Forms.Button();
            this.labelDeviceAddress = new System.Windows.Forms.Label();
            this.DeviceAddress = new System.Windows.Forms.TextBox();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.lblRSense = new System.Windows.Forms.Label();
            this.RSenseComboBox = new System.Windows.Forms.ComboBox();
            this.lblChargeCurrent = new System.Windows.Forms.Label();
            this.ChargeCurrentComboBox = new System.Windows.Forms.ComboBox();
            this.lblTerminationCurrent = new System.Windows.Forms.Label();
            this.TerminationCurrentComboBox = new System.Windows.Forms.ComboBox();
            this.labelDCOUTCurrentLimit = new System.Windows.Forms.Label();
            this.DCOUTCurrentLimitComboBox = new System.Windows.Forms.ComboBox();
            this.lblInputCurrentLimit = new System.Windows.Forms.Label();
            this.InputCurrentLimitComboBox = new System.Windows.Forms.ComboBox();
            this.lblBattRegulationVoltage = new System.Windows.Forms.Label();
            this.BattRegulationVoltageComboBox = new System.Windows.Forms.ComboBox();
            this.labelSpecialChargeVoltage = new System.Windows.Forms.Label();
            this.comboBoxSpecialChargeVoltage = new System.Windows.Forms.ComboBox();
            this.labelMaximumBatteryRegulationVoltage = new System.Windows.Forms.Label();
            this.comboBoxMaximumBatteryRegulationVoltage = new System.Windows.Forms.ComboBox();
            this.labelMaximumChargeCurrent = new System.Windows.Forms.Label();
            this.comboBoxMaximumChargeCurrent = new System.Windows.Forms.ComboBox();
            this.labelWeakBatteryVoltageThreshold = new System.Windows.Forms.Label();
            this.WeakBatteryVoltageThresholdComboBox = new System.Windows.Forms.ComboBox();
            this.labelSafetyTimerLimit = new System.Windows.Forms.Label();
            this.SafetyTimerLimitcomboBox = new System.Windows.Forms.ComboBox();
            this.labelTSFaultMode = new System.Windows.Forms.Label();
            this.TSFaultModelistBox = new System.Windows.Forms.ListBox();
            this.groupBoxTiming = new System.Windows.Forms.GroupBox();
            this.PeriodicUpdates = new System.Windows.Forms.CheckBox();
            this.PeriodicRate = new System.Windows.Forms.Label();
            this.PeriodicUpdateRate = new System.Windows.Forms.NumericUpDown();
            this.PeriodicStrobeLED = new LEDControl.LEDControl();
            this.SampleStatusNowButton = new System.Windows.Forms.Button();
            this.AutoResetEnable = new System.Windows.Forms.CheckBox();
            this.ResetRate = new System.Windows.Forms.Label();
            this.AutoResetRate = new System.Windows.Forms.NumericUpDown();
            this.ResetStrobeLED = new LEDControl.LEDControl();
            this.ResetTimerNowButton = new System.Windows.Forms.Button();
            this.StatusTimer = new System.Windows.Forms.Timer(this.components);
            this.StatusPulse = new System.Windows.Forms.Timer(this.components);
            this.ResetTimer = new System.Windows.Forms.Timer(this.components);
            this.ResetPulse = new System.Windows.Forms.Timer(this.components);
            this.tmAutoUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.tmAutoUpdatePulse = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxControl.SuspendLayout();
            this.panelBoostCharger.SuspendLayout();
            this.panelOTGHighLow.SuspendLayout();
            this.panelVLIM.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodicUpdateRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoResetRate)).BeginInit();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1100, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadConfigurationToolStripMenuItem,
            this.saveConfigurationToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            //
            // loadConfigurationToolStripMenuItem
            //
            this.loadConfigurationToolStripMenuItem.Name = "loadConfigurationToolStripMenuItem";
            this.loadConfigurationToolStripMenuItem.Text = "Load Configuration...";
            this.loadConfigurationToolStripMenuItem.Click += new System.EventHandler(this.loadConfigurationToolStripMenuItem_Click);
            //
            // saveConfigurationToolStripMenuItem
            //
            this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
            this.saveConfigurationToolStripMenuItem.Text = "Save Configuration...";
            this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationToolStripMenuItem_Click);
            //
            // toolsToolStripMenuItem
            //
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableTestModeToolStripMenuItem,
            this.executeScriptFileToolStripMenuItem,
            this.showI2CCommandMonitorToolStripMenuItem,
            this.i2C100kHzToolStripMenuItem,
            this.i2C400kHzToolStripMenuItem,
            this.colorsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            this.toolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
            //
            // enableTestModeToolStripMenuItem
            //
            this.enableTestModeToolStripMenuItem.CheckOnClick = true;
            this.enableTestModeToolStripMenuItem.Name = "enableTestModeToolStripMenuItem";
            this.enableTestModeToolStripMenuItem.Text = "Enable Test Mode";
            this.enableTestModeToolStripMenuItem.Click += new System.EventHandler(this.enableTestModeToolStripMenuItem_Click);
            //
            // executeScriptFileToolStripMenuItem
            //
            this.executeScriptFileToolStripMenuItem.Name = "executeScriptFileToolStripMenuItem";
            this.executeScriptFileToolStripMenuItem.Text = "Execute Script File...";
            this.executeScriptFileToolStripMenuItem.Click += new System.EventHandler(this.executeScriptFileToolStripMenuItem_Click);
            //
            // showI2CCommandMonitorToolStripMenuItem
            //
            this.showI2CCommandMonitorToolStripMenuItem.Name = "showI2CCommandMonitorToolStripMenuItem";
            this.showI2CCommandMonitorToolStripMenuItem.Text = "Show I2C Command Monitor";
            this.showI2CCommandMonitorToolStripMenuItem.Click += new System.EventHandler(this.showI2CCommandMonitorToolStripMenuItem_Click);
            //
            // i2C100kHzToolStripMenuItem
            //
            this.i2C100kHzToolStripMenuItem.Checked = true;
            this.i2C100kHzToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.i2C100kHzToolStripMenuItem.Name = "i2C100kHzToolStripMenuItem";
            this.i2C100kHzToolStripMenuItem.Text = "I2C 100 kHz";
            this.i2C100kHzToolStripMenuItem.Click += new System.EventHandler(this.i2C100kHzToolStripMenuItem_Click);
            //
            // i2C400kHzToolStripMenuItem
            //
            this.i2C400kHzToolStripMenuItem.Name = "i2C400kHzToolStripMenuItem";
            this.i2C400kHzToolStripMenuItem.Text = "I2C 400 kHz";
            this.i2C400kHzToolStripMenuItem.Click += new System.EventHandler(this.i2C400kHzToolStripMenuItem_Click);
            //
            // colorsToolStripMenuItem
            //
            this.colorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highLightToolStripMenuItem,
            this.highLightTextToolStripMenuItem,
            this.notSynchronizedToolStripMenuItem,
            this.notSynchronizedTextToolStripMenuItem,
            this.highLightedNotSynchronizedToolStripMenuItem,
            this.highLightedNotSynchronizedTextToolStripMenuItem});
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Text = "Colors";
            //
            // highLightToolStripMenuItem
            //
            this.highLightToolStripMenuItem.Name = "highLightToolStripMenuItem";
            this.highLightToolStripMenuItem.Text = "HighLight...";
            this.highLightToolStripMenuItem.Click += new System.EventHandler(this.highLightToolStripMenuItem_Click);
            //
            // highLightTextToolStripMenuItem
            //
            this.highLightTextToolStripMenuItem.Name = "highLightTextToolStripMenuItem";
            this.highLightTextToolStripMenuItem.Text = "HighLight Text...";
            this.highLightTextToolStripMenuItem.Click += new System.EventHandler(this.highLightTextToolStripMenuItem_Click);
            //
            // notSynchronizedToolStripMenuItem
            //
            this.notSynchronizedToolStripMenuItem.Name = "notSynchronizedToolStripMenuItem";
            this.notSynchronizedToolStripMenuItem.Text = "Not Synchronized...";
            this.notSynchronizedToolStripMenuItem.Click += new System.EventHandler(this.notSynchronizedToolStripMenuItem_Click);
            //
            // notSynchronizedTextToolStripMenuItem
            //
            this.notSynchronizedTextToolStripMenuItem.Name = "notSynchronizedTextToolStripMenuItem";
            this.notSynchronizedTextToolStripMenuItem.Text = "Not Synchronized Text...";
            this.notSynchronizedTextToolStripMenuItem.Click += new System.EventHandler(this.notSynchronizedTextToolStripMenuItem_Click);
            //
            // highLightedNotSynchronizedToolStripMenuItem
            //
            this.highLightedNotSynchronizedToolStripMenuItem.Name = "highLightedNotSynchronizedToolStripMenuItem";
            this.highLightedNotSynchronizedToolStripMenuItem.Text = "HighLighted Not Synchronized...";
            this.highLightedNotSynchronizedToolStripMenuItem.Click += new System.EventHandler(this.highLightedNotSynchronizedToolStripMenuItem_Click);
            //
            // highLightedNotSynchronizedTextToolStripMenuItem
            //
            this.highLightedNotSynchronizedTextToolStripMenuItem.Name = "highLightedNotSynchronizedTextToolStripMenuItem";
            this.highLightedNotSynchronizedTextToolStripMenuItem.Text = "HighLighted Not Synchronized Text...";
            this.highLightedNotSynchronizedTextToolStripMenuItem.Click += new System.EventHandler(this.highLightedNotSynchronizedTextToolStripMenuItem_Click);
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadAllToolStripButton,
            this.AutoReadRateComboBox,
            this.AutoReadButton,
            this.ImmediateUpdatesButton,
            this.SpecSheetButton,
            this.TIComButton,
            this.NotePadButton,
            this.RunCalcButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1100, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            //
            // ReadAllToolStripButton
            //
            this.ReadAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ReadAllToolStripButton.Name = "ReadAllToolStripButton";
            this.ReadAllToolStripButton.Text = "Read All";
            this.ReadAllToolStripButton.Click += new System.EventHandler(this.ReadAllToolStripButton_Click);
            //
            // AutoReadRateComboBox
            //
            this.AutoReadRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoReadRateComboBox.Items.AddRange(new object[] {
            "1 s",
            "5 s",
            "10 s",
            "20 s"});
            this.AutoReadRateComboBox.Name = "AutoReadRateComboBox";
            this.AutoReadRateComboBox.Size = new System.Drawing.Size(75, 25);
            this.AutoReadRateComboBox.Click += new System.EventHandler(this.AutoReadRateComboBox_Click);
            this.AutoReadRateComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoReadRateComboBox_SelectedIndexChanged);
            //
            // AutoReadButton
            //
            this.AutoReadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AutoReadButton.Name = "AutoReadButton";
            this.AutoReadButton.Text = "Auto Read: OFF";
            this.AutoReadButton.Click += new System.EventHandler(this.AutoReadButton_Click);
            this.AutoReadButton.CheckedChanged += new System.EventHandler(this.AutoReadButton_CheckedChanged);
            //
            // ImmediateUpdatesButton
            //
            this.ImmediateUpdatesButton.CheckOnClick = true;
            this.ImmediateUpdatesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ImmediateUpdatesButton.Name = "ImmediateUpdatesButton";
            this.ImmediateUpdatesButton.Text = "Write On Change: OFF";
            this.ImmediateUpdatesButton.Click += new System.EventHandler(this.ImmediateUpdatesButton_Click);
            this.ImmediateUpdatesButton.CheckedChanged += new System.EventHandler(this.ImmediateUpdatesButton_CheckedChanged);
            //
            // SpecSheetButton
            //
            this.SpecSheetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SpecSheetButton.Name = "SpecSheetButton";
            this.SpecSheetButton.Text = "Data Sheet";
            this.SpecSheetButton.Click += new System.EventHandler(this.SpecSheetButton_Click);
            //
            // TIComButton
            //
            this.TIComButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TIComButton.Name = "TIComButton";
            this.TIComButton.Text = "Web Site";
            this.TIComButton.Click += new System.EventHandler(this.TIComButton_Click);
            //
            // NotePadButton
            //
            this.NotePadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.NotePadButton.Name = "NotePadButton";
            this.NotePadButton.Text = "Notepad";
            this.NotePadButton.Click += new System.EventHandler(this.NotePadButton_Click);
            //
            // RunCalcButton
            //
            this.RunCalcButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.RunCalcButton.Name = "RunCalcButton";
            this.RunCalcButton.Text = "Calculator";
            this.RunCalcButton.Click += new System.EventHandler(this.RunCalcButton_Click);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FormStatusBar,
            this.RevisionCodeStatusBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 638);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1100, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            //
            // FormStatusBar
            //
            this.FormStatusBar.Name = "FormStatusBar";
            this.FormStatusBar.Spring = true;
            this.FormStatusBar.Text = "";
            this.FormStatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // RevisionCodeStatusBar
            //
            this.RevisionCodeStatusBar.Name = "RevisionCodeStatusBar";
            this.RevisionCodeStatusBar.Text = "Revision";
            //
            // UserRegs
            //
            this.UserRegs.Location = new System.Drawing.Point(12, 56);
            this.UserRegs.Name = "UserRegs";
            this.UserRegs.RegCount = 9;
            this.UserRegs.BitCount = 8;
            this.UserRegs.Size = new System.Drawing.Size(330, 220);
            this.UserRegs.TabIndex = 3;
            //
            // ReadAllButton
            //
            this.ReadAllButton.Location = new System.Drawing.Point(12, 284);
            this.ReadAllButton.Name = "ReadAllButton";
            this.ReadAllButton.Size = new System.Drawing.Size(100, 25);
            this.ReadAllButton.TabIndex = 4;
            this.ReadAllButton.Text = "Read All";
            this.ReadAllButton.Click += new System.EventHandler(this.ReadAll_Click);
            this.ReadAllButton.MouseEnter += new System.EventHandler(this.ReadAll_MouseEnter);
            this.ReadAllButton.MouseLeave += new System.EventHandler(this.General_MouseLeave);
            //
            // WriteAllButton
            //
            this.WriteAllButton.Location = new System.Drawing.Point(127, 284);
            this.WriteAllButton.Name = "WriteAllButton";
            this.WriteAllButton.Size = new System.Drawing.Size(100, 25);
            this.WriteAllButton.TabIndex = 5;
            this.WriteAllButton.Text = "Write All";
            this.WriteAllButton.Click += new System.EventHandler(this.WriteAll_Click);
            this.WriteAllButton.MouseEnter += new System.EventHandler(this.WriteAll_MouseEnter);
            this.WriteAllButton.MouseLeave += new System.EventHandler(this.General_MouseLeave);
            //
            // RevertAllButton
            //
            this.RevertAllButton.Location = new System.Drawing.Point(242, 284);
            this.RevertAllButton.Name = "RevertAllButton";
            this.RevertAllButton.Size = new System.Drawing.Size(100, 25);
            this.RevertAllButton.TabIndex = 6;
            this.RevertAllButton.Text = "Revert All";
            this.RevertAllButton.Click += new System.EventHandler(this.RevertAll_Click);
            this.RevertAllButton.MouseEnter += new System.EventHandler(this.RevertAll_MouseEnter);
            this.RevertAllButton.MouseLeave += new System.EventHandler(this.General_MouseLeave);
            //
            // groupBoxStatus
            //
            this.groupBoxStatus.Controls.Add(this.FaultStatus);
            this.groupBoxStatus.Controls.Add(this.StatusListBox);
            this.groupBoxStatus.Controls.Add(this.ChargeLED);
            this.groupBoxStatus.Controls.Add(this.labelChargeCaption);
            this.groupBoxStatus.Controls.Add(this.BoostLED);
            this.groupBoxStatus.Controls.Add(this.BoostActive);
            this.groupBoxStatus.Controls.Add(this.STATPin);
            this.groupBoxStatus.Controls.Add(this.labelOTGCaption);
            this.groupBoxStatus.Controls.Add(this.labelOTG);
            this.groupBoxStatus.Controls.Add(this.labelDPMCaption);
            this.groupBoxStatus.Controls.Add(this.labelDPM);
            this.groupBoxStatus.Location = new System.Drawing.Point(12, 318);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(330, 200);
            this.groupBoxStatus.TabIndex = 7;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Status";
            //
            // FaultStatus
            //
            this.FaultStatus.Items.AddRange(new object[] {
            "Normal",
            "Thermal Shutdown",
            "Battery Temperature Fault",
            "Watchdog Timer Expired",
            "Safety Timer Expired",
            "Supply Fault",
            "Battery Fault",
            "Battery Over Voltage"});
            this.FaultStatus.Location = new System.Drawing.Point(10, 20);
            this.FaultStatus.Name = "FaultStatus";
            this.FaultStatus.Size = new System.Drawing.Size(180, 110);
            this.FaultStatus.TabIndex = 0;
            this.FaultStatus.SelectedIndexChanged += new System.EventHandler(this.FaultStatus_SelectedIndexChanged);
            this.FaultStatus.Enter += new System.EventHandler(this.FaultStatus_Enter);
            this.FaultStatus.MouseEnter += new System.EventHandler(this.FaultStatus_MouseEnter);
            this.FaultStatus.MouseLeave += new System.EventHandler(this.FaultStatus_MouseLeave);
            //
            // StatusListBox
            //
            this.StatusListBox.Items.AddRange(new object[] {
            "Ready",
            "Charge in progress",
            "Charge done",
            "Fault"});
            this.StatusListBox.Location = new System.Drawing.Point(200, 20);
            this.StatusListBox.Name = "StatusListBox";
            this.StatusListBox.Size = new System.Drawing.Size(120, 58);
            this.StatusListBox.TabIndex = 1;
            this.StatusListBox.SelectedIndexChanged += new System.EventHandler(this.StatusListBox_SelectedIndexChanged);
            this.StatusListBox.Enter += new System.EventHandler(this.StatusListBox_Enter);
            this.StatusListBox.MouseEnter += new System.EventHandler(this.StatusListBox_MouseEnter);
            this.StatusListBox.MouseLeave += new System.EventHandler(this.StatusListBox_MouseLeave);
            //
            // ChargeLED
            //
            this.ChargeLED.Location = new System.Drawing.Point(200, 88);
            this.ChargeLED.Name = "ChargeLED";
            this.ChargeLED.Size = new System.Drawing.Size(16, 16);
            this.ChargeLED.TabIndex = 2;
            this.ChargeLED.MouseEnter += new System.EventHandler(this.ChargeLED_MouseEnter);
            this.ChargeLED.MouseLeave += new System.EventHandler(this.ChargeLED_MouseLeave);
            //
            // labelChargeCaption
            //
            this.labelChargeCaption.AutoSize = true;
            this.labelChargeCaption.Location = new System.Drawing.Point(222, 89);
            this.labelChargeCaption.Name = "labelChargeCaption";
            this.labelChargeCaption.Text = "Charge";
            //
            // BoostLED
            //
            this.BoostLED.Location = new System.Drawing.Point(200, 112);
            this.BoostLED.Name = "BoostLED";
            this.BoostLED.Size = new System.Drawing.Size(16, 16);
            this.BoostLED.TabIndex = 3;
            this.BoostLED.MouseEnter += new System.EventHandler(this.BoostLED_MouseEnter);
            this.BoostLED.MouseLeave += new System.EventHandler(this.BoostLED_MouseLeave);
            //
            // BoostActive
            //
            this.BoostActive.AutoSize = true;
            this.BoostActive.Location = new System.Drawing.Point(222, 113);
            this.BoostActive.Name = "BoostActive";
            this.BoostActive.Text = "Boost";
            //
            // STATPin
            //
            this.STATPin.AutoSize = true;
            this.STATPin.Location = new System.Drawing.Point(10, 140);
            this.STATPin.Name = "STATPin";
            this.STATPin.TabIndex = 4;
            this.STATPin.Text = "STAT Pin Enable";
            this.STATPin.CheckedChanged += new System.EventHandler(this.STATPin_CheckedChanged);
            this.STATPin.MouseEnter += new System.EventHandler(this.STATPin_MouseEnter);
            this.STATPin.MouseLeave += new System.EventHandler(this.STATPin_MouseLeave);
            //
            // labelOTGCaption
            //
            this.labelOTGCaption.AutoSize = true;
            this.labelOTGCaption.Location = new System.Drawing.Point(10, 170);
            this.labelOTGCaption.Name = "labelOTGCaption";
            this.labelOTGCaption.Text = "OTG Pin:";
            //
            // labelOTG
            //
            this.labelOTG.AutoSize = true;
            this.labelOTG.Location = new System.Drawing.Point(70, 170);
            this.labelOTG.Name = "labelOTG";
            this.labelOTG.Text = "Low";
            this.labelOTG.MouseEnter += new System.EventHandler(this.labelOTG_MouseEnter);
            this.labelOTG.MouseLeave += new System.EventHandler(this.labelOTG_MouseLeave);
            //
            // labelDPMCaption
            //
            this.labelDPMCaption.AutoSize = true;
            this.labelDPMCaption.Location = new System.Drawing.Point(160, 170);
            this.labelDPMCaption.Name = "labelDPMCaption";
            this.labelDPMCaption.Text = "DPM:";
            //
            // labelDPM
            //
            this.labelDPM.AutoSize = true;
            this.labelDPM.Location = new System.Drawing.Point(200, 170);
            this.labelDPM.Name = "labelDPM";
            this.labelDPM.Text = "Not Active";
            this.labelDPM.MouseEnter += new System.EventHandler(this.labelDPM_MouseEnter);
            this.labelDPM.MouseLeave += new System.EventHandler(this.labelDPM_MouseLeave);
            //
            // groupBoxControl
            //
            this.groupBoxControl.Controls.Add(this.HighImpedanceMode);
            this.groupBoxControl.Controls.Add(this.ChargerDisable);
            this.groupBoxControl.Controls.Add(this.ChargeCurrentTermination);
            this.groupBoxControl.Controls.Add(this.OTG);
            this.groupBoxControl.Controls.Add(this.checkBoxEnableDCOUT);
            this.groupBoxControl.Controls.Add(this.EnableTSFunctioncheckBox);
            this.groupBoxControl.Controls.Add(this.SlowTimercheckBox);
            this.groupBoxControl.Controls.Add(this.panelBoostCharger);
            this.groupBoxControl.Controls.Add(this.panelOTGHighLow);
            this.groupBoxControl.Controls.Add(this.panelVLIM);
            this.groupBoxControl.Controls.Add(this.panelMode);
            this.groupBoxControl.Controls.Add(this.btnChargerReset);
            this.groupBoxControl.Controls.Add(this.labelDeviceAddress);
            this.groupBoxControl.Controls.Add(this.DeviceAddress);
            this.groupBoxControl.Location = new System.Drawing.Point(354, 56);
            this.groupBoxControl.Name = "groupBoxControl";
            this.groupBoxControl.Size = new System.Drawing.Size(350, 392);
            this.groupBoxControl.TabIndex = 8;
            this.groupBoxControl.TabStop = false;
            this.groupBoxControl.Text = "Control";
            //
            // HighImpedanceMode
            //
            this.HighImpedanceMode.AutoSize = true;
            this.HighImpedanceMode.Location = new System.Drawing.Point(12, 22);
            this.HighImpedanceMode.Name = "HighImpedanceMode";
            this.HighImpedanceMode.TabIndex = 0;
            this.HighImpedanceMode.Text = "High Impedance Mode";
            this.HighImpedanceMode.CheckedChanged += new System.EventHandler(this.HighImpedanceMode_CheckedChanged);
            this.HighImpedanceMode.MouseEnter += new System.EventHandler(this.HighImpedanceMode_MouseEnter);
            this.HighImpedanceMode.MouseLeave += new System.EventHandler(this.HighImpedanceMode_MouseLeave);
            //
            // ChargerDisable
            //
            this.ChargerDisable.AutoSize = true;
            this.ChargerDisable.Location = new System.Drawing.Point(12, 46);
            this.ChargerDisable.Name = "ChargerDisable";
            this.ChargerDisable.TabIndex = 1;
            this.ChargerDisable.Text = "Charger Disable";
            this.ChargerDisable.CheckedChanged += new System.EventHandler(this.ChargerDisable_CheckedChanged);
            this.ChargerDisable.MouseEnter += new System.EventHandler(this.ChargerDisable_MouseEnter);
            this.ChargerDisable.MouseLeave += new System.EventHandler(this.ChargerDisable_MouseLeave);
            //
            // ChargeCurrentTermination
            //
            this.ChargeCurrentTermination.AutoSize = true;
            this.ChargeCurrentTermination.Location = new System.Drawing.Point(12, 70);
            this.ChargeCurrentTermination.Name = "ChargeCurrentTermination";
            this.ChargeCurrentTermination.TabIndex = 2;
            this.ChargeCurrentTermination.Text = "Charge Current Termination";
            this.ChargeCurrentTermination.CheckedChanged += new System.EventHandler(this.ChargeCurrentTermination_CheckedChanged);
            this.ChargeCurrentTermination.MouseEnter += new System.EventHandler(this.ChargeCurrentTermination_MouseEnter);
            this.ChargeCurrentTermination.MouseLeave += new System.EventHandler(this.ChargeCurrentTermination_MouseLeave);
            //
            // OTG
            //
            this.OTG.AutoSize = true;
            this.OTG.Location = new System.Drawing.Point(12, 94);
            this.OTG.Name = "OTG";
            this.OTG.TabIndex = 3;
            this.OTG.Text = "OTG Enable";
            this.OTG.CheckedChanged += new System.EventHandler(this.OTG_CheckedChanged);
            this.OTG.MouseEnter += new System.EventHandler(this.OTG_MouseEnter);
            this.OTG.MouseLeave += new System.EventHandler(this.OTG_MouseLeave);
            //
            // checkBoxEnableDCOUT
            //
            this.checkBoxEnableDCOUT.AutoSize = true;
            this.checkBoxEnableDCOUT.Location = new System.Drawing.Point(12, 118);
            this.checkBoxEnableDCOUT.Name = "checkBoxEnableDCOUT";
            this.checkBoxEnableDCOUT.TabIndex = 4;
            this.checkBoxEnableDCOUT.Text = "Enable DCOUT";
            this.checkBoxEnableDCOUT.CheckedChanged += new System.EventHandler(this.checkBoxEnableDCOUT_CheckedChanged);
            this.checkBoxEnableDCOUT.MouseEnter += new System.EventHandler(this.checkBoxEnableDCOUT_MouseEnter);
            this.checkBoxEnableDCOUT.MouseLeave += new System.EventHandler(this.checkBoxEnableDCOUT_MouseLeave);
            //
            // EnableTSFunctioncheckBox
            //
            this.EnableTSFunctioncheckBox.AutoSize = true;
            this.EnableTSFunctioncheckBox.Location = new System.Drawing.Point(12, 142);
            this.EnableTSFunctioncheckBox.Name = "EnableTSFunctioncheckBox";
            this.EnableTSFunctioncheckBox.TabIndex = 5;
            this.EnableTSFunctioncheckBox.Text = "Enable TS Function";
            this.EnableTSFunctioncheckBox.CheckedChanged += new System.EventHandler(this.EnableTSFunctioncheckBox_CheckedChanged);
            this.EnableTSFunctioncheckBox.MouseEnter += new System.EventHandler(this.EnableTSFunctioncheckBox_MouseEnter);
            this.EnableTSFunctioncheckBox.MouseLeave += new System.EventHandler(this.EnableTSFunctioncheckBox_MouseLeave);
            //
            // SlowTimercheckBox
            //
            this.SlowTimercheckBox.AutoSize = true;
            this.SlowTimercheckBox.Location = new System.Drawing.Point(12, 166);
            this.SlowTimercheckBox.Name = "SlowTimercheckBox";
            this.SlowTimercheckBox.TabIndex = 6;
            this.SlowTimercheckBox.Text = "Slow Timer (x2)";
            this.SlowTimercheckBox.CheckedChanged += new System.EventHandler(this.SlowTimercheckBox_CheckedChanged);
            this.SlowTimercheckBox.MouseEnter += new System.EventHandler(this.SlowTimercheckBox_MouseEnter);
            this.SlowTimercheckBox.MouseLeave += new System.EventHandler(this.EnableTSFunctioncheckBox_MouseLeave);
            //
            // panelBoostCharger
            //
            this.panelBoostCharger.Controls.Add(this.rdoBoost);
            this.panelBoostCharger.Controls.Add(this.rdoCharger);
            this.panelBoostCharger.Location = new System.Drawing.Point(8, 194);
            this.panelBoostCharger.Name = "panelBoostCharger";
            this.panelBoostCharger.Size = new System.Drawing.Size(334, 28);
            this.panelBoostCharger.TabIndex = 7;
            //
            // rdoBoost
            //
            this.rdoBoost.AutoSize = true;
            this.rdoBoost.Location = new System.Drawing.Point(4, 4);
            this.rdoBoost.Name = "rdoBoost";
            this.rdoBoost.TabIndex = 0;
            this.rdoBoost.Text = "Boost";
            this.rdoBoost.CheckedChanged += new System.EventHandler(this.rdoBoostCharger_CheckedChanged);
            this.rdoBoost.MouseEnter += new System.EventHandler(this.rdoBoostCharger_MouseEnter);
            this.rdoBoost.MouseLeave += new System.EventHandler(this.rdoBoostCharger_MouseLeave);
            //
            // rdoCharger
            //
            this.rdoCharger.AutoSize = true;
            this.rdoCharger.Checked = true;
            this.rdoCharger.Location = new System.Drawing.Point(170, 4);
            this.rdoCharger.Name = "rdoCharger";
            this.rdoCharger.TabIndex = 1;
            this.rdoCharger.TabStop = true;
            this.rdoCharger.Text = "Charger";
            this.rdoCharger.CheckedChanged += new System.EventHandler(this.rdoBoostCharger_CheckedChanged);
            this.rdoCharger.MouseEnter += new System.EventHandler(this.rdoBoostCharger_MouseEnter);
            this.rdoCharger.MouseLeave += new System.EventHandler(this.rdoBoostCharger_MouseLeave);
            //
            // panelOTGHighLow
            //
            this.panelOTGHighLow.Controls.Add(this.rdoOTGHigh);
            this.panelOTGHighLow.Controls.Add(this.rdoOTGLow);
            this.panelOTGHighLow.Location = new System.Drawing.Point(8, 224);
            this.panelOTGHighLow.Name = "panelOTGHighLow";
            this.panelOTGHighLow.Size = new System.Drawing.Size(334, 28);
            this.panelOTGHighLow.TabIndex = 8;
            //
            // rdoOTGHigh
            //
            this.rdoOTGHigh.AutoSize = true;
            this.rdoOTGHigh.Location = new System.Drawing.Point(4, 4);
            this.rdoOTGHigh.Name = "rdoOTGHigh";
            this.rdoOTGHigh.TabIndex = 0;
            this.rdoOTGHigh.Text = "OTG High";
            this.rdoOTGHigh.CheckedChanged += new System.EventHandler(this.rdoOTGHighLow_CheckedChanged);
            this.rdoOTGHigh.MouseEnter += new System.EventHandler(this.rdoOTGHighLow_MouseEnter);
            this.rdoOTGHigh.MouseLeave += new System.EventHandler(this.rdoOTGHighLow_MouseLeave);
            //
            // rdoOTGLow
            //
            this.rdoOTGLow.AutoSize = true;
            this.rdoOTGLow.Checked = true;
            this.rdoOTGLow.Location = new System.Drawing.Point(170, 4);
            this.rdoOTGLow.Name = "rdoOTGLow";
            this.rdoOTGLow.TabIndex = 1;
            this.rdoOTGLow.TabStop = true;
            this.rdoOTGLow.Text = "OTG Low";
            this.rdoOTGLow.CheckedChanged += new System.EventHandler(this.rdoOTGHighLow_CheckedChanged);
            this.rdoOTGLow.MouseEnter += new System.EventHandler(this.rdoOTGHighLow_MouseEnter);
            this.rdoOTGLow.MouseLeave += new System.EventHandler(this.rdoOTGHighLow_MouseLeave);
            //
            // panelVLIM
            //
            this.panelVLIM.Controls.Add(this.radioButtonLow);
            this.panelVLIM.Controls.Add(this.radioButtonHigh);
            this.panelVLIM.Location = new System.Drawing.Point(8, 254);
            this.panelVLIM.Name = "panelVLIM";
            this.panelVLIM.Size = new System.Drawing.Size(334, 28);
            this.panelVLIM.TabIndex = 9;
            //
            // radioButtonLow
            //
            this.radioButtonLow.AutoSize = true;
            this.radioButtonLow.Checked = true;
            this.radioButtonLow.Location = new System.Drawing.Point(4, 4);
            this.radioButtonLow.Name = "radioButtonLow";
            this.radioButtonLow.TabIndex = 0;
            this.radioButtonLow.TabStop = true;
            this.radioButtonLow.Text = "VLIM Low";
            this.radioButtonLow.CheckedChanged += new System.EventHandler(this.radioButtonLow_CheckedChanged);
            this.radioButtonLow.MouseEnter += new System.EventHandler(this.radioButtonLow_MouseEnter);
            this.radioButtonLow.MouseLeave += new System.EventHandler(this.radioButtonLow_MouseLeave);
            //
            // radioButtonHigh
            //
            this.radioButtonHigh.AutoSize = true;
            this.radioButtonHigh.Location = new System.Drawing.Point(170, 4);
            this.radioButtonHigh.Name = "radioButtonHigh";
            this.radioButtonHigh.TabIndex = 1;
            this.radioButtonHigh.Text = "VLIM High";
            this.radioButtonHigh.CheckedChanged += new System.EventHandler(this.radioButtonLow_CheckedChanged);
            this.radioButtonHigh.MouseEnter += new System.EventHandler(this.radioButtonLow_MouseEnter);
            this.radioButtonHigh.MouseLeave += new System.EventHandler(this.radioButtonLow_MouseLeave);
            //
            // panelMode
            //
            this.panelMode.Controls.Add(this.radioButtonChargerMode);
            this.panelMode.Controls.Add(this.radioButtonBoostMode);
            this.panelMode.Location = new System.Drawing.Point(8, 284);
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new System.Drawing.Size(334, 28);
            this.panelMode.TabIndex = 10;
            //
            // radioButtonChargerMode
            //
            this.radioButtonChargerMode.AutoSize = true;
            this.radioButtonChargerMode.Checked = true;
            this.radioButtonChargerMode.Location = new System.Drawing.Point(4, 4);
            this.radioButtonChargerMode.Name = "radioButtonChargerMode";
            this.radioButtonChargerMode.TabIndex = 0;
            this.radioButtonChargerMode.TabStop = true;
            this.radioButtonChargerMode.Text = "Charger Mode";
            this.radioButtonChargerMode.CheckedChanged += new System.EventHandler(this.radioButtonChargerMode_CheckedChanged);
            this.radioButtonChargerMode.MouseEnter += new System.EventHandler(this.radioButtonChargerMode_MouseEnter);
            this.radioButtonChargerMode.MouseLeave += new System.EventHandler(this.radioButtonChargerMode_MouseLeave);
            //
            // radioButtonBoostMode
            //
            this.radioButtonBoostMode.AutoSize = true;
            this.radioButtonBoostMode.Location = new System.Drawing.Point(170, 4);
            this.radioButtonBoostMode.Name = "radioButtonBoostMode";
            this.radioButtonBoostMode.TabIndex = 1;
            this.radioButtonBoostMode.Text = "Boost Mode";
            this.radioButtonBoostMode.CheckedChanged += new System.EventHandler(this.radioButtonChargerMode_CheckedChanged);
            this.radioButtonBoostMode.MouseEnter += new System.EventHandler(this.radioButtonChargerMode_MouseEnter);
            this.radioButtonBoostMode.MouseLeave += new System.EventHandler(this.radioButtonChargerMode_MouseLeave);
            //
            // btnChargerReset
            //
            this.btnChargerReset.Location = new System.Drawing.Point(12, 320);
            this.btnChargerReset.Name = "btnChargerReset";
            this.btnChargerReset.Size = new System.Drawing.Size(110, 25);
            this.btnChargerReset.TabIndex = 11;
            this.btnChargerReset.Text = "Reset Charger";
            this.btnChargerReset.Click += new System.EventHandler(this.btnChargerReset_Click);
            this.btnChargerReset.MouseEnter += new System.EventHandler(this.btnChargerReset_MouseEnter);
            this.btnChargerReset.MouseLeave += new System.EventHandler(this.btnChargerReset_MouseLeave);
            //
            // labelDeviceAddress
            //
            this.labelDeviceAddress.AutoSize = true;
            this.labelDeviceAddress.Location = new System.Drawing.Point(12, 359);
            this.labelDeviceAddress.Name = "labelDeviceAddress";
            this.labelDeviceAddress.Text = "I2C Address (hex):";
            //
            // DeviceAddress
            //
            this.DeviceAddress.Location = new System.Drawing.Point(130, 356);
            this.DeviceAddress.MaxLength = 3;
            this.DeviceAddress.Name = "DeviceAddress";
            this.DeviceAddress.Size = new System.Drawing.Size(50, 20);
            this.DeviceAddress.TabIndex = 12;
            this.DeviceAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DeviceAddress_KeyPress);
            this.DeviceAddress.TextChanged += new System.EventHandler(this.DeviceAddress_TextChanged);
            //
            // groupBoxSettings
            //
            this.groupBoxSettings.Controls.Add(this.lblRSense);
            this.groupBoxSettings.Controls.Add(this.RSenseComboBox);
            this.groupBoxSettings.Controls.Add(this.lblChargeCurrent);
            this.groupBoxSettings.Controls.Add(this.ChargeCurrentComboBox);
            this.groupBoxSettings.Controls.Add(this.lblTerminationCurrent);
            this.groupBoxSettings.Controls.Add(this.TerminationCurrentComboBox);
            this.groupBoxSettings.Controls.Add(this.labelDCOUTCurrentLimit);
            this.groupBoxSettings.Controls.Add(this.DCOUTCurrentLimitComboBox);
            this.groupBoxSettings.Controls.Add(this.lblInputCurrentLimit);
            this.groupBoxSettings.Controls.Add(this.InputCurrentLimitComboBox);
            this.groupBoxSettings.Controls.Add(this.lblBattRegulationVoltage);
            this.groupBoxSettings.Controls.Add(this.BattRegulationVoltageComboBox);
            this.groupBoxSettings.Controls.Add(this.labelSpecialChargeVoltage);
            this.groupBoxSettings.Controls.Add(this.comboBoxSpecialChargeVoltage);
            this.groupBoxSettings.Controls.Add(this.labelMaximumBatteryRegulationVoltage);
            this.groupBoxSettings.Controls.Add(this.comboBoxMaximumBatteryRegulationVoltage);
            this.groupBoxSettings.Controls.Add(this.labelMaximumChargeCurrent);
            this.groupBoxSettings.Controls.Add(this.comboBoxMaximumChargeCurrent);
            this.groupBoxSettings.Controls.Add(this.labelWeakBatteryVoltageThreshold);
            this.groupBoxSettings.Controls.Add(this.WeakBatteryVoltageThresholdComboBox);
            this.groupBoxSettings.Controls.Add(this.labelSafetyTimerLimit);
            this.groupBoxSettings.Controls.Add(this.SafetyTimerLimitcomboBox);
            this.groupBoxSettings.Controls.Add(this.labelTSFaultMode);
            this.groupBoxSettings.Controls.Add(this.TSFaultModelistBox);
            this.groupBoxSettings.Location = new System.Drawing.Point(716, 56);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(372, 392);
            this.groupBoxSettings.TabIndex = 9;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Settings";
            //
            // lblRSense
            //
            this.lblRSense.AutoSize = true;
            this.lblRSense.Location = new System.Drawing.Point(10, 25);
            this.lblRSense.Name = "lblRSense";
            this.lblRSense.Text = "Sense Resistor";
            //
            // RSenseComboBox
            //
            this.RSenseComboBox.Location = new System.Drawing.Point(210, 22);
            this.RSenseComboBox.Name = "RSenseComboBox";
            this.RSenseComboBox.Size = new System.Drawing.Size(150, 21);
            this.RSenseComboBox.TabIndex = 0;
            this.RSenseComboBox.MouseEnter += new System.EventHandler(this.RSenseComboBox_MouseEnter);
            this.RSenseComboBox.MouseLeave += new System.EventHandler(this.RSenseComboBox_MouseLeave);
            //
            // lblChargeCurrent
            //
            this.lblChargeCurrent.AutoSize = true;
            this.lblChargeCurrent.Location = new System.Drawing.Point(10, 52);
            this.lblChargeCurrent.Name = "lblChargeCurrent";
            this.lblChargeCurrent.Text = "Charge Current";
            //
            // ChargeCurrentComboBox
            //
            this.ChargeCurrentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChargeCurrentComboBox.Location = new System.Drawing.Point(210, 49);
            this.ChargeCurrentComboBox.Name = "ChargeCurrentComboBox";
            this.ChargeCurrentComboBox.Size = new System.Drawing.Size(150, 21);
            this.ChargeCurrentComboBox.TabIndex = 1;
            //
            // lblTerminationCurrent
            //
            this.lblTerminationCurrent.AutoSize = true;
            this.lblTerminationCurrent.Location = new System.Drawing.Point(10, 79);
            this.lblTerminationCurrent.Name = "lblTerminationCurrent";
            this.lblTerminationCurrent.Text = "Termination Current";
            //
            // TerminationCurrentComboBox
            //
            this.TerminationCurrentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TerminationCurrentComboBox.Location = new System.Drawing.Point(210, 76);
            this.TerminationCurrentComboBox.Name = "TerminationCurrentComboBox";
            this.TerminationCurrentComboBox.Size = new System.Drawing.Size(150, 21);
            this.TerminationCurrentComboBox.TabIndex = 2;
            this.TerminationCurrentComboBox.SelectedIndexChanged += new System.EventHandler(this.TerminationCurrentComboBox_SelectedIndexChanged);
            this.TerminationCurrentComboBox.MouseEnter += new System.EventHandler(this.TerminationCurrentComboBox_MouseEnter);
            this.TerminationCurrentComboBox.MouseLeave += new System.EventHandler(this.TerminationCurrentComboBox_MouseLeave);
            //
            // labelDCOUTCurrentLimit
            //
            this.labelDCOUTCurrentLimit.AutoSize = true;
            this.labelDCOUTCurrentLimit.Location = new System.Drawing.Point(10, 106);
            this.labelDCOUTCurrentLimit.Name = "labelDCOUTCurrentLimit";
            this.labelDCOUTCurrentLimit.Text = "DCOUT Current Limit";
            //
            // DCOUTCurrentLimitComboBox
            //
            this.DCOUTCurrentLimitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DCOUTCurrentLimitComboBox.Items.AddRange(new object[] {
            "100 mA",
            "500 mA",
            "800 mA",
            "1.8 A"});
            this.DCOUTCurrentLimitComboBox.Location = new System.Drawing.Point(210, 103);
            this.DCOUTCurrentLimitComboBox.Name = "DCOUTCurrentLimitComboBox";
            this.DCOUTCurrentLimitComboBox.Size = new System.Drawing.Size(150, 21);
            this.DCOUTCurrentLimitComboBox.TabIndex = 3;
            this.DCOUTCurrentLimitComboBox.SelectedIndexChanged += new System.EventHandler(this.DCOUTCurrentLimitComboBox_SelectedIndexChanged);
            this.DCOUTCurrentLimitComboBox.MouseEnter += new System.EventHandler(this.DCOUTCurrentLimitComboBox_MouseEnter);
            this.DCOUTCurrentLimitComboBox.MouseLeave += new System.EventHandler(this.DCOUTCurrentLimitComboBox_MouseLeave);
            //
            // lblInputCurrentLimit
            //
            this.lblInputCurrentLimit.AutoSize = true;
            this.lblInputCurrentLimit.Location = new System.Drawing.Point(10, 133);
            this.lblInputCurrentLimit.Name = "lblInputCurrentLimit";
            this.lblInputCurrentLimit.Text = "Input Current Limit";
            //
            // InputCurrentLimitComboBox
            //
            this.InputCurrentLimitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputCurrentLimitComboBox.Items.AddRange(new object[] {
            "100 mA",
            "500 mA",
            "800 mA",
            "No Limit"});
            this.InputCurrentLimitComboBox.Location = new System.Drawing.Point(210, 130);
            this.InputCurrentLimitComboBox.Name = "InputCurrentLimitComboBox";
            this.InputCurrentLimitComboBox.Size = new System.Drawing.Size(150, 21);
            this.InputCurrentLimitComboBox.TabIndex = 4;
            this.InputCurrentLimitComboBox.SelectedIndexChanged += new System.EventHandler(this.InputCurrentLimitComboBox_SelectedIndexChanged);
            this.InputCurrentLimitComboBox.MouseEnter += new System.EventHandler(this.InputCurrentLimitComboBox_MouseEnter);
            this.InputCurrentLimitComboBox.MouseLeave += new System.EventHandler(this.InputCurrentLimitComboBox_MouseLeave);
            //
            // lblBattRegulationVoltage
            //
            this.lblBattRegulationVoltage.AutoSize = true;
            this.lblBattRegulationVoltage.Location = new System.Drawing.Point(10, 160);
            this.lblBattRegulationVoltage.Name = "lblBattRegulationVoltage";
            this.lblBattRegulationVoltage.Text = "Battery Regulation Voltage";
            //
            // BattRegulationVoltageComboBox
            //
            this.BattRegulationVoltageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BattRegulationVoltageComboBox.Location = new System.Drawing.Point(210, 157);
            this.BattRegulationVoltageComboBox.Name = "BattRegulationVoltageComboBox";
            this.BattRegulationVoltageComboBox.Size = new System.Drawing.Size(150, 21);
            this.BattRegulationVoltageComboBox.TabIndex = 5;
            this.BattRegulationVoltageComboBox.SelectedIndexChanged += new System.EventHandler(this.BattRegulationVoltageComboBox_SelectedIndexChanged);
            this.BattRegulationVoltageComboBox.MouseEnter += new System.EventHandler(this.BattRegulationVoltageComboBox_MouseEnter);
            this.BattRegulationVoltageComboBox.MouseLeave += new System.EventHandler(this.BattRegulationVoltageComboBox_MouseLeave);
            //
            // labelSpecialChargeVoltage
            //
            this.labelSpecialChargeVoltage.AutoSize = true;
            this.labelSpecialChargeVoltage.Location = new System.Drawing.Point(10, 187);
            this.labelSpecialChargeVoltage.Name = "labelSpecialChargeVoltage";
            this.labelSpecialChargeVoltage.Text = "Special Charge Voltage";
            //
            // comboBoxSpecialChargeVoltage
            //
            this.comboBoxSpecialChargeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecialChargeVoltage.Items.AddRange(new object[] {
            "4.20 V",
            "4.28 V",
            "4.36 V",
            "4.44 V",
            "4.52 V",
            "4.60 V",
            "4.68 V",
            "4.76 V"});
            this.comboBoxSpecialChargeVoltage.Location = new System.Drawing.Point(210, 184);
            this.comboBoxSpecialChargeVoltage.Name = "comboBoxSpecialChargeVoltage";
            this.comboBoxSpecialChargeVoltage.Size = new System.Drawing.Size(150, 21);
            this.comboBoxSpecialChargeVoltage.TabIndex = 6;
            this.comboBoxSpecialChargeVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpecialChargeVoltage_SelectedIndexChanged);
            this.comboBoxSpecialChargeVoltage.MouseEnter += new System.EventHandler(this.comboBoxSpecialChargeVoltage_MouseEnter);
            this.comboBoxSpecialChargeVoltage.MouseLeave += new System.EventHandler(this.comboBoxSpecialChargeVoltage_MouseLeave);
            //
            // labelMaximumBatteryRegulationVoltage
            //
            this.labelMaximumBatteryRegulationVoltage.AutoSize = true;
            this.labelMaximumBatteryRegulationVoltage.Location = new System.Drawing.Point(10, 214);
            this.labelMaximumBatteryRegulationVoltage.Name = "labelMaximumBatteryRegulationVoltage";
            this.labelMaximumBatteryRegulationVoltage.Text = "Maximum Battery Regulation Voltage";
            //
            // comboBoxMaximumBatteryRegulationVoltage
            //
            this.comboBoxMaximumBatteryRegulationVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaximumBatteryRegulationVoltage.Items.AddRange(new object[] {
            "4.20 V",
            "4.22 V",
            "4.24 V",
            "4.26 V",
            "4.28 V",
            "4.30 V",
            "4.32 V",
            "4.34 V",
            "4.36 V",
            "4.38 V",
            "4.40 V",
            "4.42 V",
            "4.44 V"});
            this.comboBoxMaximumBatteryRegulationVoltage.Location = new System.Drawing.Point(210, 211);
            this.comboBoxMaximumBatteryRegulationVoltage.Name = "comboBoxMaximumBatteryRegulationVoltage";
            this.comboBoxMaximumBatteryRegulationVoltage.Size = new System.Drawing.Size(150, 21);
            this.comboBoxMaximumBatteryRegulationVoltage.TabIndex = 7;
            this.comboBoxMaximumBatteryRegulationVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaximumBatteryRegulationVoltage_SelectedIndexChanged);
            this.comboBoxMaximumBatteryRegulationVoltage.MouseEnter += new System.EventHandler(this.comboBoxMaximumBatteryRegulationVoltage_MouseEnter);
            this.comboBoxMaximumBatteryRegulationVoltage.MouseLeave += new System.EventHandler(this.comboBoxMaximumBatteryRegulationVoltage_MouseLeave);
            //
            // labelMaximumChargeCurrent
            //
            this.labelMaximumChargeCurrent.AutoSize = true;
            this.labelMaximumChargeCurrent.Location = new System.Drawing.Point(10, 241);
            this.labelMaximumChargeCurrent.Name = "labelMaximumChargeCurrent";
            this.labelMaximumChargeCurrent.Text = "Maximum Charge Current";
            //
            // comboBoxMaximumChargeCurrent
            //
            this.comboBoxMaximumChargeCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaximumChargeCurrent.Location = new System.Drawing.Point(210, 238);
            this.comboBoxMaximumChargeCurrent.Name = "comboBoxMaximumChargeCurrent";
            this.comboBoxMaximumChargeCurrent.Size = new System.Drawing.Size(150, 21);
            this.comboBoxMaximumChargeCurrent.TabIndex = 8;
            this.comboBoxMaximumChargeCurrent.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaximumChargeCurrent_SelectedIndexChanged);
            this.comboBoxMaximumChargeCurrent.MouseEnter += new System.EventHandler(this.comboBoxMaximumChargeCurrent_MouseEnter);
            this.comboBoxMaximumChargeCurrent.MouseLeave += new System.EventHandler(this.comboBoxMaximumChargeCurrent_MouseLeave);
            //
            // labelWeakBatteryVoltageThreshold
            //
            this.labelWeakBatteryVoltageThreshold.AutoSize = true;
            this.labelWeakBatteryVoltageThreshold.Location = new System.Drawing.Point(10, 268);
            this.labelWeakBatteryVoltageThreshold.Name = "labelWeakBatteryVoltageThreshold";
            this.labelWeakBatteryVoltageThreshold.Text = "Weak Battery Voltage Threshold";
            //
            // WeakBatteryVoltageThresholdComboBox
            //
            this.WeakBatteryVoltageThresholdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeakBatteryVoltageThresholdComboBox.Location = new System.Drawing.Point(210, 265);
            this.WeakBatteryVoltageThresholdComboBox.Name = "WeakBatteryVoltageThresholdComboBox";
            this.WeakBatteryVoltageThresholdComboBox.Size = new System.Drawing.Size(150, 21);
            this.WeakBatteryVoltageThresholdComboBox.TabIndex = 9;
            this.WeakBatteryVoltageThresholdComboBox.SelectedIndexChanged += new System.EventHandler(this.WeakBatteryVoltageThresholdComboBox_SelectedIndexChanged);
            this.WeakBatteryVoltageThresholdComboBox.MouseEnter += new System.EventHandler(this.WeakBatteryVoltageThresholdComboBox_MouseEnter);
            this.WeakBatteryVoltageThresholdComboBox.MouseLeave += new System.EventHandler(this.WeakBatteryVoltageThresholdComboBox_MouseLeave);
            //
            // labelSafetyTimerLimit
            //
            this.labelSafetyTimerLimit.AutoSize = true;
            this.labelSafetyTimerLimit.Location = new System.Drawing.Point(10, 295);
            this.labelSafetyTimerLimit.Name = "labelSafetyTimerLimit";
            this.labelSafetyTimerLimit.Text = "Safety Timer Limit";
            //
            // SafetyTimerLimitcomboBox
            //
            this.SafetyTimerLimitcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SafetyTimerLimitcomboBox.Items.AddRange(new object[] {
            "27 min",
            "6 hours",
            "9 hours",
            "Disabled"});
            this.SafetyTimerLimitcomboBox.Location = new System.Drawing.Point(210, 292);
            this.SafetyTimerLimitcomboBox.Name = "SafetyTimerLimitcomboBox";
            this.SafetyTimerLimitcomboBox.Size = new System.Drawing.Size(150, 21);
            this.SafetyTimerLimitcomboBox.TabIndex = 10;
            this.SafetyTimerLimitcomboBox.SelectedIndexChanged += new System.EventHandler(this.SafetyTimerLimitcomboBox_SelectedIndexChanged);
            this.SafetyTimerLimitcomboBox.MouseEnter += new System.EventHandler(this.SafetyTimerLimitcomboBox_MouseEnter);
            this.SafetyTimerLimitcomboBox.MouseLeave += new System.EventHandler(this.EnableTSFunctioncheckBox_MouseLeave);
            //
            // labelTSFaultMode
            //
            this.labelTSFaultMode.AutoSize = true;
            this.labelTSFaultMode.Location = new System.Drawing.Point(10, 322);
            this.labelTSFaultMode.Name = "labelTSFaultMode";
            this.labelTSFaultMode.Text = "TS Fault Mode";
            //
            // TSFaultModelistBox
            //
            this.TSFaultModelistBox.Items.AddRange(new object[] {
            "Normal",
            "Cold/Hot",
            "Cool",
            "Warm"});
            this.TSFaultModelistBox.Location = new System.Drawing.Point(210, 319);
            this.TSFaultModelistBox.Name = "TSFaultModelistBox";
            this.TSFaultModelistBox.Size = new System.Drawing.Size(150, 58);
            this.TSFaultModelistBox.TabIndex = 11;
            this.TSFaultModelistBox.SelectedIndexChanged += new System.EventHandler(this.TSFaultModelistBox_SelectedIndexChanged);
            this.TSFaultModelistBox.Enter += new System.EventHandler(this.TSFaultModelistBox_Enter);
            this.TSFaultModelistBox.MouseEnter += new System.EventHandler(this.TSFaultModelistBox_MouseEnter);
            this.TSFaultModelistBox.MouseLeave += new System.EventHandler(this.EnableTSFunctioncheckBox_MouseLeave);
            //
            // groupBoxTiming
            //
            this.groupBoxTiming.Controls.Add(this.PeriodicUpdates);
            this.groupBoxTiming.Controls.Add(this.PeriodicRate);
            this.groupBoxTiming.Controls.Add(this.PeriodicUpdateRate);
            this.groupBoxTiming.Controls.Add(this.PeriodicStrobeLED);
            this.groupBoxTiming.Controls.Add(this.SampleStatusNowButton);
            this.groupBoxTiming.Controls.Add(this.AutoResetEnable);
            this.groupBoxTiming.Controls.Add(this.ResetRate);
            this.groupBoxTiming.Controls.Add(this.AutoResetRate);
            this.groupBoxTiming.Controls.Add(this.ResetStrobeLED);
            this.groupBoxTiming.Controls.Add(this.ResetTimerNowButton);
            this.groupBoxTiming.Location = new System.Drawing.Point(354, 456);
            this.groupBoxTiming.Name = "groupBoxTiming";
            this.groupBoxTiming.Size = new System.Drawing.Size(350, 150);
            this.groupBoxTiming.TabIndex = 10;
            this.groupBoxTiming.TabStop = false;
            this.groupBoxTiming.Text = "Timing";
            //
            // PeriodicUpdates
            //
            this.PeriodicUpdates.AutoSize = true;
            this.PeriodicUpdates.Location = new System.Drawing.Point(12, 22);
            this.PeriodicUpdates.Name = "PeriodicUpdates";
            this.PeriodicUpdates.TabIndex = 0;
            this.PeriodicUpdates.Text = "Periodic Status Updates";
            this.PeriodicUpdates.CheckedChanged += new System.EventHandler(this.PeriodicUpdates_CheckedChanged);
            this.PeriodicUpdates.MouseEnter += new System.EventHandler(this.PeriodicUpdates_MouseEnter);
            this.PeriodicUpdates.MouseLeave += new System.EventHandler(this.PeriodicUpdates_MouseLeave);
            //
            // PeriodicRate
            //
            this.PeriodicRate.AutoSize = true;
            this.PeriodicRate.Enabled = false;
            this.PeriodicRate.Location = new System.Drawing.Point(190, 24);
            this.PeriodicRate.Name = "PeriodicRate";
            this.PeriodicRate.Text = "Rate (s)";
            //
            // PeriodicUpdateRate
            //
            this.PeriodicUpdateRate.Enabled = false;
            this.PeriodicUpdateRate.Location = new System.Drawing.Point(245, 21);
            this.PeriodicUpdateRate.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PeriodicUpdateRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PeriodicUpdateRate.Name = "PeriodicUpdateRate";
            this.PeriodicUpdateRate.Size = new System.Drawing.Size(55, 20);
            this.PeriodicUpdateRate.TabIndex = 1;
            this.PeriodicUpdateRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PeriodicUpdateRate.ValueChanged += new System.EventHandler(this.PeriodicUpdateRate_ValueChanged);
            //
            // PeriodicStrobeLED
            //
            this.PeriodicStrobeLED.Location = new System.Drawing.Point(315, 23);
            this.PeriodicStrobeLED.Name = "PeriodicStrobeLED";
            this.PeriodicStrobeLED.Size = new System.Drawing.Size(16, 16);
            this.PeriodicStrobeLED.TabIndex = 2;
            //
            // SampleStatusNowButton
            //
            this.SampleStatusNowButton.Location = new System.Drawing.Point(12, 48);
            this.SampleStatusNowButton.Name = "SampleStatusNowButton";
            this.SampleStatusNowButton.Size = new System.Drawing.Size(100, 25);
            this.SampleStatusNowButton.TabIndex = 3;
            this.SampleStatusNowButton.Text = "Sample Now";
            this.SampleStatusNowButton.Click += new System.EventHandler(this.SampleStatusNowButton_Click);
            this.SampleStatusNowButton.MouseEnter += new System.EventHandler(this.SampleStatusNowButton_MouseEnter);
            this.SampleStatusNowButton.MouseLeave += new System.EventHandler(this.SampleStatusNowButton_MouseLeave);
            //
            // AutoResetEnable
            //
            this.AutoResetEnable.AutoSize = true;
            this.AutoResetEnable.Location = new System.Drawing.Point(12, 88);
            this.AutoResetEnable.Name = "AutoResetEnable";
            this.AutoResetEnable.TabIndex = 4;
            this.AutoResetEnable.Text = "Auto Watchdog Reset";
            this.AutoResetEnable.CheckedChanged += new System.EventHandler(this.AutoResetEnable_CheckedChanged);
            this.AutoResetEnable.MouseEnter += new System.EventHandler(this.AutoResetEnable_MouseEnter);
            this.AutoResetEnable.MouseLeave += new System.EventHandler(this.AutoResetEnable_MouseLeave);
            //
            // ResetRate
            //
            this.ResetRate.AutoSize = true;
            this.ResetRate.Enabled = false;
            this.ResetRate.Location = new System.Drawing.Point(190, 90);
            this.ResetRate.Name = "ResetRate";
            this.ResetRate.Text = "Rate (s)";
            //
            // AutoResetRate
            //
            this.AutoResetRate.Enabled = false;
            this.AutoResetRate.Location = new System.Drawing.Point(245, 87);
            this.AutoResetRate.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.AutoResetRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AutoResetRate.Name = "AutoResetRate";
            this.AutoResetRate.Size = new System.Drawing.Size(55, 20);
            this.AutoResetRate.TabIndex = 5;
            this.AutoResetRate.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.AutoResetRate.ValueChanged += new System.EventHandler(this.AutoResetRate_ValueChanged);
            //
            // ResetStrobeLED
            //
            this.ResetStrobeLED.Location = new System.Drawing.Point(315, 89);
            this.ResetStrobeLED.Name = "ResetStrobeLED";
            this.ResetStrobeLED.Size = new System.Drawing.Size(16, 16);
            this.ResetStrobeLED.TabIndex = 6;
            //
            // ResetTimerNowButton
            //
            this.ResetTimerNowButton.Location = new System.Drawing.Point(12, 114);
            this.ResetTimerNowButton.Name = "ResetTimerNowButton";
            this.ResetTimerNowButton.Size = new System.Drawing.Size(100, 25);
            this.ResetTimerNowButton.TabIndex = 7;
            this.ResetTimerNowButton.Text = "Reset Now";
            this.ResetTimerNowButton.Click += new System.EventHandler(this.ResetTimerNowButton_Click);
            this.ResetTimerNowButton.MouseEnter += new System.EventHandler(this.ResetTimerNowButton_MouseEnter);
            this.ResetTimerNowButton.MouseLeave += new System.EventHandler(this.General_MouseLeave);
            //
            // StatusTimer
            //
            this.StatusTimer.Interval = 1000;
            this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            //
            // StatusPulse
            //
            this.StatusPulse.Interval = 200;
            this.StatusPulse.Tick += new System.EventHandler(this.StatusPulse_Tick);
            //
            // ResetTimer
            //
            this.ResetTimer.Interval = 10000;
            this.ResetTimer.Tick += new System.EventHandler(this.ResetTimer_Tick);
            //
            // ResetPulse
            //
            this.ResetPulse.Interval = 200;
            this.ResetPulse.Tick += new System.EventHandler(this.ResetPulse_Tick);
            //
            // tmAutoUpdateTimer
            //
            this.tmAutoUpdateTimer.Interval = 1000;
            this.tmAutoUpdateTimer.Tick += new System.EventHandler(this.tmAutoUpdateTimer_Tick);
            //
            // tmAutoUpdatePulse
            //
            this.tmAutoUpdatePulse.Interval = 200;
            this.tmAutoUpdatePulse.Tick += new System.EventHandler(this.tmAutoUpdatePulse_Tick);
            //
            // BQ24185
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 660);
            this.Controls.Add(this.UserRegs);
            this.Controls.Add(this.ReadAllButton);
            this.Controls.Add(this.WriteAllButton);
            this.Controls.Add(this.RevertAllButton);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxControl);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.groupBoxTiming);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BQ24185";
            this.Text = "BQ24185 Evaluation Software";
            this.Load += new System.EventHandler(this.BQ2415x11_Load);
            this.Shown += new System.EventHandler(this.BQ2415x11_Shown_2);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.groupBoxControl.ResumeLayout(false);
            this.groupBoxControl.PerformLayout();
            this.panelBoostCharger.ResumeLayout(false);
            this.panelBoostCharger.PerformLayout();
            this.panelOTGHighLow.ResumeLayout(false);
            this.panelOTGHighLow.PerformLayout();
            this.panelVLIM.ResumeLayout(false);
            this.panelVLIM.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.panelMode.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxTiming.ResumeLayout(false);
            this.groupBoxTiming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodicUpdateRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoResetRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableTestModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executeScriptFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showI2CCommandMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem i2C100kHzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem i2C400kHzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highLightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highLightTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notSynchronizedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notSynchronizedTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highLightedNotSynchronizedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highLightedNotSynchronizedTextToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ReadAllToolStripButton;
        private System.Windows.Forms.ToolStripComboBox AutoReadRateComboBox;
        private System.Windows.Forms.ToolStripButton AutoReadButton;
        private System.Windows.Forms.ToolStripButton ImmediateUpdatesButton;
        private System.Windows.Forms.ToolStripButton SpecSheetButton;
        private System.Windows.Forms.ToolStripButton TIComButton;
        private System.Windows.Forms.ToolStripButton NotePadButton;
        private System.Windows.Forms.ToolStripButton RunCalcButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel FormStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel RevisionCodeStatusBar;
        private TI_Controls.Registers.Registers UserRegs;
        private System.Windows.Forms.Button ReadAllButton;
        private System.Windows.Forms.Button WriteAllButton;
        private System.Windows.Forms.Button RevertAllButton;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.ListBox FaultStatus;
        private System.Windows.Forms.ListBox StatusListBox;
        private LEDControl.LEDControl ChargeLED;
        private System.Windows.Forms.Label labelChargeCaption;
        private LEDControl.LEDControl BoostLED;
        private System.Windows.Forms.Label BoostActive;
        private System.Windows.Forms.CheckBox STATPin;
        private System.Windows.Forms.Label labelOTGCaption;
        private System.Windows.Forms.Label labelOTG;
        private System.Windows.Forms.Label labelDPMCaption;
        private System.Windows.Forms.Label labelDPM;
        private System.Windows.Forms.GroupBox groupBoxControl;
        private System.Windows.Forms.CheckBox HighImpedanceMode;
        private System.Windows.Forms.CheckBox ChargerDisable;
        private System.Windows.Forms.CheckBox ChargeCurrentTermination;
        private System.Windows.Forms.CheckBox OTG;
        private System.Windows.Forms.CheckBox checkBoxEnableDCOUT;
        private System.Windows.Forms.CheckBox EnableTSFunctioncheckBox;
        private System.Windows.Forms.CheckBox SlowTimercheckBox;
        private System.Windows.Forms.Panel panelBoostCharger;
        private System.Windows.Forms.RadioButton rdoBoost;
        private System.Windows.Forms.RadioButton rdoCharger;
        private System.Windows.Forms.Panel panelOTGHighLow;
        private System.Windows.Forms.RadioButton rdoOTGHigh;
        private System.Windows.Forms.RadioButton rdoOTGLow;
        private System.Windows.Forms.Panel panelVLIM;
        private System.Windows.Forms.RadioButton radioButtonLow;
        private System.Windows.Forms.RadioButton radioButtonHigh;
        private System.Windows.Forms.Panel panelMode;
        private System.Windows.Forms.RadioButton radioButtonChargerMode;
        private System.Windows.Forms.RadioButton radioButtonBoostMode;
        private System.Windows.Forms.Button btnChargerReset;
        private System.Windows.Forms.Label labelDeviceAddress;
        private System.Windows.Forms.TextBox DeviceAddress;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label lblRSense;
        private System.Windows.Forms.ComboBox RSenseComboBox;
        private System.Windows.Forms.Label lblChargeCurrent;
        private System.Windows.Forms.ComboBox ChargeCurrentComboBox;
        private System.Windows.Forms.Label lblTerminationCurrent;
        private System.Windows.Forms.ComboBox TerminationCurrentComboBox;
        private System.Windows.Forms.Label labelDCOUTCurrentLimit;
        private System.Windows.Forms.ComboBox DCOUTCurrentLimitComboBox;
        private System.Windows.Forms.Label lblInputCurrentLimit;
        private System.Windows.Forms.ComboBox InputCurrentLimitComboBox;
        private System.Windows.Forms.Label lblBattRegulationVoltage;
        private System.Windows.Forms.ComboBox BattRegulationVoltageComboBox;
        private System.Windows.Forms.Label labelSpecialChargeVoltage;
        private System.Windows.Forms.ComboBox comboBoxSpecialChargeVoltage;
        private System.Windows.Forms.Label labelMaximumBatteryRegulationVoltage;
        private System.Windows.Forms.ComboBox comboBoxMaximumBatteryRegulationVoltage;
        private System.Windows.Forms.Label labelMaximumChargeCurrent;
        private System.Windows.Forms.ComboBox comboBoxMaximumChargeCurrent;
        private System.Windows.Forms.Label labelWeakBatteryVoltageThreshold;
        private System.Windows.Forms.ComboBox WeakBatteryVoltageThresholdComboBox;
        private System.Windows.Forms.Label labelSafetyTimerLimit;
        private System.Windows.Forms.ComboBox SafetyTimerLimitcomboBox;
        private System.Windows.Forms.Label labelTSFaultMode;
        private System.Windows.Forms.ListBox TSFaultModelistBox;
        private System.Windows.Forms.GroupBox groupBoxTiming;
        private System.Windows.Forms.CheckBox PeriodicUpdates;
        private System.Windows.Forms.Label PeriodicRate;
        private System.Windows.Forms.NumericUpDown PeriodicUpdateRate;
        private LEDControl.LEDControl PeriodicStrobeLED;
        private System.Windows.Forms.Button SampleStatusNowButton;
        private System.Windows.Forms.CheckBox AutoResetEnable;
        private System.Windows.Forms.Label ResetRate;
        private System.Windows.Forms.NumericUpDown AutoResetRate;
        private LEDControl.LEDControl ResetStrobeLED;
        private System.Windows.Forms.Button ResetTimerNowButton;
        private System.Windows.Forms.Timer StatusTimer;
        private System.Windows.Forms.Timer StatusPulse;
        private System.Windows.Forms.Timer ResetTimer;
        private System.Windows.Forms.Timer ResetPulse;
        private System.Windows.Forms.Timer tmAutoUpdateTimer;
        private System.Windows.Forms.Timer tmAutoUpdatePulse;
    }
}
