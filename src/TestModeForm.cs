/*
 * Builds a window with a 2×8 register grid for registers 7-8, DIG_TEST and SOFT_TRIM checkboxes, a
 * clock group for strobing a set count (1-10000), and an auto-update group whose rate, start
 * register and count inputs start disabled. Only layout is done here; all actions come from code
 * using the public fields.
 */
namespace BQ2415x11
{
    /// <summary>Test Mode window: registers 7-8, DIG_TEST/SOFT_TRIM switches, clock strobing and auto update.</summary>
    public class TestModeForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public byte[] shadow_regs = new byte[2];

        public TestModeForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TestModeRegs = new TI_Controls.Registers.Registers();
            this.tmReadAll = new System.Windows.Forms.Button();
            this.tmWriteAll = new System.Windows.Forms.Button();
            this.tmRevertAll = new System.Windows.Forms.Button();
            this.DigTest = new System.Windows.Forms.CheckBox();
            this.SoftTrim = new System.Windows.Forms.CheckBox();
            this.ClockGroup = new System.Windows.Forms.GroupBox();
            this.HighState = new System.Windows.Forms.RadioButton();
            this.LowState = new System.Windows.Forms.RadioButton();
            this.ClockCountLabel = new System.Windows.Forms.Label();
            this.ClockCount = new System.Windows.Forms.NumericUpDown();
            this.ClockGo = new System.Windows.Forms.Button();
            this.ClearMemory = new System.Windows.Forms.Button();
            this.AutoUpdateGroup = new System.Windows.Forms.GroupBox();
            this.EnableAutoUpdates = new System.Windows.Forms.CheckBox();
            this.AutoUpdateStrobeLED = new LEDControl.LEDControl();
            this.AutoUpdateRateLabel = new System.Windows.Forms.Label();
            this.AutoUpdateRate = new System.Windows.Forms.NumericUpDown();
            this.AutoUpdateAddressLabel = new System.Windows.Forms.Label();
            this.AutoUpdateAddress = new System.Windows.Forms.NumericUpDown();
            this.AutoUpdateCountLabel = new System.Windows.Forms.Label();
            this.AutoUpdateCount = new System.Windows.Forms.NumericUpDown();
            this.ClockGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClockCount)).BeginInit();
            this.AutoUpdateGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUpdateRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUpdateAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUpdateCount)).BeginInit();
            this.SuspendLayout();
            // TestModeRegs
            this.TestModeRegs.Location = new System.Drawing.Point(12, 12);
            this.TestModeRegs.Name = "TestModeRegs";
            this.TestModeRegs.Size = new System.Drawing.Size(330, 54);
            this.TestModeRegs.RegCount = 2;
            this.TestModeRegs.BitCount = 8;
            this.TestModeRegs.TabIndex = 0;
            // tmReadAll
            this.tmReadAll.Location = new System.Drawing.Point(12, 74);
            this.tmReadAll.Name = "tmReadAll";
            this.tmReadAll.Size = new System.Drawing.Size(85, 23);
            this.tmReadAll.TabIndex = 1;
            this.tmReadAll.Text = "Read All";
            this.tmReadAll.UseVisualStyleBackColor = true;
            // tmWriteAll
            this.tmWriteAll.Location = new System.Drawing.Point(103, 74);
            this.tmWriteAll.Name = "tmWriteAll";
            this.tmWriteAll.Size = new System.Drawing.Size(85, 23);
            this.tmWriteAll.TabIndex = 2;
            this.tmWriteAll.Text = "Write All";
            this.tmWriteAll.UseVisualStyleBackColor = true;
            // tmRevertAll
            this.tmRevertAll.Location = new System.Drawing.Point(194, 74);
            this.tmRevertAll.Name = "tmRevertAll";
            this.tmRevertAll.Size = new System.Drawing.Size(85, 23);
            this.tmRevertAll.TabIndex = 3;
            this.tmRevertAll.Text = "Revert All";
            this.tmRevertAll.UseVisualStyleBackColor = true;
            // DigTest
            this.DigTest.AutoSize = true;
            this.DigTest.Location = new System.Drawing.Point(12, 107);
            this.DigTest.Name = "DigTest";
            this.DigTest.Size = new System.Drawing.Size(80, 17);
            this.DigTest.TabIndex = 4;
            this.DigTest.Text = "DIG_TEST";
            this.DigTest.UseVisualStyleBackColor = true;
            // SoftTrim
            this.SoftTrim.AutoSize = true;
            this.SoftTrim.Location = new System.Drawing.Point(130, 107);
            this.SoftTrim.Name = "SoftTrim";
            this.SoftTrim.Size = new System.Drawing.Size(85, 17);
            this.SoftTrim.TabIndex = 5;
            this.SoftTrim.Text = "SOFT_TRIM";
            this.SoftTrim.UseVisualStyleBackColor = true;
            // ClockGroup
            this.ClockGroup.Controls.Add(this.HighState);
            this.ClockGroup.Controls.Add(this.LowState);
            this.ClockGroup.Controls.Add(this.ClockCountLabel);
            this.ClockGroup.Controls.Add(this.ClockCount);
            this.ClockGroup.Controls.Add(this.ClockGo);
            this.ClockGroup.Controls.Add(this.ClearMemory);
            this.ClockGroup.Location = new System.Drawing.Point(12, 134);
            this.ClockGroup.Name = "ClockGroup";
            this.ClockGroup.Size = new System.Drawing.Size(330, 86);
            this.ClockGroup.TabIndex = 6;
            this.ClockGroup.TabStop = false;
            this.ClockGroup.Text = "Clock";
            // HighState
            this.HighState.AutoCheck = false;
            this.HighState.AutoSize = true;
            this.HighState.Location = new System.Drawing.Point(12, 22);
            this.HighState.Name = "HighState";
            this.HighState.Size = new System.Drawing.Size(47, 17);
            this.HighState.TabIndex = 0;
            this.HighState.Text = "High";
            this.HighState.UseVisualStyleBackColor = true;
            // LowState
            this.LowState.AutoCheck = false;
            this.LowState.AutoSize = true;
            this.LowState.Checked = true;
            this.LowState.Location = new System.Drawing.Point(72, 22);
            this.LowState.Name = "LowState";
            this.LowState.Size = new System.Drawing.Size(45, 17);
            this.LowState.TabIndex = 1;
            this.LowState.TabStop = true;
            this.LowState.Text = "Low";
            this.LowState.UseVisualStyleBackColor = true;
            // ClockCountLabel
            this.ClockCountLabel.AutoSize = true;
            this.ClockCountLabel.Location = new System.Drawing.Point(140, 24);
            this.ClockCountLabel.Name = "ClockCountLabel";
            this.ClockCountLabel.Size = new System.Drawing.Size(35, 13);
            this.ClockCountLabel.TabIndex = 2;
            this.ClockCountLabel.Text = "Count";
            // ClockCount
            this.ClockCount.Location = new System.Drawing.Point(190, 21);
            this.ClockCount.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.ClockCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ClockCount.Name = "ClockCount";
            this.ClockCount.Size = new System.Drawing.Size(80, 20);
            this.ClockCount.TabIndex = 3;
            this.ClockCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // ClockGo
            this.ClockGo.Location = new System.Drawing.Point(12, 52);
            this.ClockGo.Name = "ClockGo";
            this.ClockGo.Size = new System.Drawing.Size(90, 23);
            this.ClockGo.TabIndex = 4;
            this.ClockGo.Text = "Strobe";
            this.ClockGo.UseVisualStyleBackColor = true;
            // ClearMemory
            this.ClearMemory.Location = new System.Drawing.Point(110, 52);
            this.ClearMemory.Name = "ClearMemory";
            this.ClearMemory.Size = new System.Drawing.Size(100, 23);
            this.ClearMemory.TabIndex = 5;
            this.ClearMemory.Text = "Clear Memory";
            this.ClearMemory.UseVisualStyleBackColor = true;
            // AutoUpdateGroup
            this.AutoUpdateGroup.Controls.Add(this.EnableAutoUpdates);
            this.AutoUpdateGroup.Controls.Add(this.AutoUpdateStrobeLED);
            this.AutoUpdateGroup.Controls.Add(this.AutoUpdateRateLabel);
            this.AutoUpdateGroup.Controls.Add(this.AutoUpdateRate);
            this.AutoUpdateGroup.Controls.Add(this.AutoUpdateAddressLabel);
            this.AutoUpdateGroup.Controls.Add(this.AutoUpdateAddress);
            this.AutoUpdateGroup.Controls.Add(this.AutoUpdateCountLabel);
            this.AutoUpdateGroup.Controls.Add(this.AutoUpdateCount);
            this.AutoUpdateGroup.Location = new System.Drawing.Point(12, 228);
            this.AutoUpdateGroup.Name = "AutoUpdateGroup";
            this.AutoUpdateGroup.Size = new System.Drawing.Size(330, 134);
            this.AutoUpdateGroup.TabIndex = 7;
            this.AutoUpdateGroup.TabStop = false;
            this.AutoUpdateGroup.Text = "Auto Update";
            // EnableAutoUpdates
            this.EnableAutoUpdates.AutoSize = true;
            this.EnableAutoUpdates.Location = new System.Drawing.Point(12, 22);
            this.EnableAutoUpdates.Name = "EnableAutoUpdates";
            this.EnableAutoUpdates.Size = new System.Drawing.Size(125, 17);
            this.EnableAutoUpdates.TabIndex = 0;
            this.EnableAutoUpdates.Text = "Enable Auto Updates";
            this.EnableAutoUpdates.UseVisualStyleBackColor = true;
            // AutoUpdateStrobeLED
            this.AutoUpdateStrobeLED.Location = new System.Drawing.Point(200, 23);
            this.AutoUpdateStrobeLED.Name = "AutoUpdateStrobeLED";
            this.AutoUpdateStrobeLED.Size = new System.Drawing.Size(16, 16);
            this.AutoUpdateStrobeLED.TabIndex = 1;
            // AutoUpdateRateLabel
            this.AutoUpdateRateLabel.AutoSize = true;
            this.AutoUpdateRateLabel.Location = new System.Drawing.Point(12, 52);
            this.AutoUpdateRateLabel.Name = "AutoUpdateRateLabel";
            this.AutoUpdateRateLabel.Size = new System.Drawing.Size(47, 13);
            this.AutoUpdateRateLabel.TabIndex = 2;
            this.AutoUpdateRateLabel.Text = "Rate (s)";
            // AutoUpdateRate
            this.AutoUpdateRate.DecimalPlaces = 1;
            this.AutoUpdateRate.Enabled = false;
            this.AutoUpdateRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.AutoUpdateRate.Location = new System.Drawing.Point(110, 50);
            this.AutoUpdateRate.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.AutoUpdateRate.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.AutoUpdateRate.Name = "AutoUpdateRate";
            this.AutoUpdateRate.Size = new System.Drawing.Size(80, 20);
            this.AutoUpdateRate.TabIndex = 3;
            this.AutoUpdateRate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // AutoUpdateAddressLabel
            this.AutoUpdateAddressLabel.AutoSize = true;
            this.AutoUpdateAddressLabel.Location = new System.Drawing.Point(12, 79);
            this.AutoUpdateAddressLabel.Name = "AutoUpdateAddressLabel";
            this.AutoUpdateAddressLabel.Size = new System.Drawing.Size(74, 13);
            this.AutoUpdateAddressLabel.TabIndex = 4;
            this.AutoUpdateAddressLabel.Text = "Start Register";
            // AutoUpdateAddress
            this.AutoUpdateAddress.Enabled = false;
            this.AutoUpdateAddress.Location = new System.Drawing.Point(110, 77);
            this.AutoUpdateAddress.Maximum = new decimal(new int[] { 47, 0, 0, 0 });
            this.AutoUpdateAddress.Name = "AutoUpdateAddress";
            this.AutoUpdateAddress.Size = new System.Drawing.Size(80, 20);
            this.AutoUpdateAddress.TabIndex = 5;
            // AutoUpdateCountLabel
            this.AutoUpdateCountLabel.AutoSize = true;
            this.AutoUpdateCountLabel.Location = new System.Drawing.Point(12, 106);
            this.AutoUpdateCountLabel.Name = "AutoUpdateCountLabel";
            this.AutoUpdateCountLabel.Size = new System.Drawing.Size(35, 13);
            this.AutoUpdateCountLabel.TabIndex = 6;
            this.AutoUpdateCountLabel.Text = "Count";
            // AutoUpdateCount
            this.AutoUpdateCount.Enabled = false;
            this.AutoUpdateCount.Location = new System.Drawing.Point(110, 104);
            this.AutoUpdateCount.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.AutoUpdateCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.AutoUpdateCount.Name = "AutoUpdateCount";
            this.AutoUpdateCount.Size = new System.Drawing.Size(80, 20);
            this.AutoUpdateCount.TabIndex = 7;
            this.AutoUpdateCount.Value = new decimal(new int[] { 48, 0, 0, 0 });
            // TestModeForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 374);
            this.Controls.Add(this.TestModeRegs);
            this.Controls.Add(this.tmReadAll);
            this.Controls.Add(this.tmWriteAll);
            this.Controls.Add(this.tmRevertAll);
            this.Controls.Add(this.DigTest);
            this.Controls.Add(this.SoftTrim);
            this.Controls.Add(this.ClockGroup);
            this.Controls.Add(this.AutoUpdateGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "TestModeForm";
            this.ShowInTaskbar = false;
            this.Text = "Test Mode";
            this.ClockGroup.ResumeLayout(false);
            this.ClockGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClockCount)).EndInit();
            this.AutoUpdateGroup.ResumeLayout(false);
            this.AutoUpdateGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUpdateRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUpdateAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUpdateCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public TI_Controls.Registers.Registers TestModeRegs;
        public System.Windows.Forms.Button tmReadAll;
        public System.Windows.Forms.Button tmWriteAll;
        public System.Windows.Forms.Button tmRevertAll;
        public System.Windows.Forms.CheckBox DigTest;
        public System.Windows.Forms.CheckBox SoftTrim;
        private System.Windows.Forms.GroupBox ClockGroup;
        /// <summary>
        /// AutoCheck is false on both radio buttons, so clicking does not change them; only code
        /// setting Checked does, and Low starts checked.
        /// </summary>
        public System.Windows.Forms.RadioButton HighState;
        public System.Windows.Forms.RadioButton LowState;
        private System.Windows.Forms.Label ClockCountLabel;
        public System.Windows.Forms.NumericUpDown ClockCount;
        public System.Windows.Forms.Button ClockGo;
        public System.Windows.Forms.Button ClearMemory;
        private System.Windows.Forms.GroupBox AutoUpdateGroup;
        public System.Windows.Forms.CheckBox EnableAutoUpdates;
        public LEDControl.LEDControl AutoUpdateStrobeLED;
        private System.Windows.Forms.Label AutoUpdateRateLabel;
        /// <summary>
        /// The decimal flags value 65536 puts scale 1 in bits 16-23, so Increment and Minimum are
        /// 0.1; the rate runs 0.1 to 60 seconds and defaults to 1.
        /// </summary>
        public System.Windows.Forms.NumericUpDown AutoUpdateRate;
        private System.Windows.Forms.Label AutoUpdateAddressLabel;
        /// <summary>
        /// The start register goes from 0 to 47 and the count from 1 to 48, with a default count of
        /// 48.
        /// </summary>
        public System.Windows.Forms.NumericUpDown AutoUpdateAddress;
        private System.Windows.Forms.Label AutoUpdateCountLabel;
        public System.Windows.Forms.NumericUpDown AutoUpdateCount;
    }
}
