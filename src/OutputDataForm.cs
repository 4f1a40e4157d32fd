/*
 * Builds a window that shows output registers 0x20-0x28 as a 9×8 register grid with
 * Read/Write/Revert buttons, plus a grid of 65 lamps, each with a text label. The lamps and their
 * names are two parallel arrays that a loop walks together, placing lamp i and its label by index.
 * This class wires no event handlers, so reading the chip and lighting lamps is done by whatever
 * code holds the public fields.
 */
namespace BQ2415x11
{
    /// <summary>Output Data window: read-only output registers 32-40, one lamp per bit (lamp k = register k / 8, bit k % 8).</summary>
    public class OutputDataForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public OutputDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container is disposed only when disposing is true, that is, from Dispose() and not
        /// from the finalizer; base.Dispose then releases the form and the controls it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The leds and ledNames arrays must stay the same length and in the same order, because
        /// index i gives a lamp its name, its label text and its grid cell. The cell is column i /
        /// 13 and row i % 13: for i = 40 that is column 3 and row 1, so x = 462 and y = 307, with
        /// the label at (482, 308). Tab order goes 5 + 2i for the lamp and 6 + 2i for its label.
        /// The labels are locals, reachable afterwards only through Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.OutputDataRegsLabel = new System.Windows.Forms.Label();
            this.OutputDataRegs = new TI_Controls.Registers.Registers();
            this.odReadAll = new System.Windows.Forms.Button();
            this.odWriteAll = new System.Windows.Forms.Button();
            this.odRevertAll = new System.Windows.Forms.Button();
            this.BoostOCPLED = new LEDControl.LEDControl();
            this.DPMActiveLED = new LEDControl.LEDControl();
            this.CmpBSTOCPLED = new LEDControl.LEDControl();
            this.CmpBatShortLED = new LEDControl.LEDControl();
            this.CmpChOVBatOVLED = new LEDControl.LEDControl();
            this.CmpBTSTRefLED = new LEDControl.LEDControl();
            this.CmpBusUVLOBLED = new LEDControl.LEDControl();
            this.CmpBusOVBSTOVLED = new LEDControl.LEDControl();
            this.CmpSleepLED = new LEDControl.LEDControl();
            this.CmpReChLED = new LEDControl.LEDControl();
            this.CmpPWMLED = new LEDControl.LEDControl();
            this.CmpPoorSrcLED = new LEDControl.LEDControl();
            this.CmpPFMLED = new LEDControl.LEDControl();
            this.CmpLowVBatMinLED = new LEDControl.LEDControl();
            this.CmpLSILimLED = new LEDControl.LEDControl();
            this.CmpHSILimLED = new LEDControl.LEDControl();
            this.CmpTermLED = new LEDControl.LEDControl();
            this.CmpReChValLED = new LEDControl.LEDControl();
            this.CmpPoorSrcValLED = new LEDControl.LEDControl();
            this.CmpChOVBatOVValLED = new LEDControl.LEDControl();
            this.CmpBusOVBSTOVValLED = new LEDControl.LEDControl();
            this.SinkGoLED = new LEDControl.LEDControl();
            this.EnPWMConfigLED = new LEDControl.LEDControl();
            this.EnPWMLED = new LEDControl.LEDControl();
            this.EnSleepCmpLED = new LEDControl.LEDControl();
            this.EnOscLPLED = new LEDControl.LEDControl();
            this.EnOscLED = new LEDControl.LEDControl();
            this.EnLinChgLED = new LEDControl.LEDControl();
            this.EnDACsLED = new LEDControl.LEDControl();
            this.En500mAFETLED = new LEDControl.LEDControl();
            this.En100mAFETLED = new LEDControl.LEDControl();
            this.EnBoostLED = new LEDControl.LEDControl();
            this.EnBGLED = new LEDControl.LEDControl();
            this.EnLDOLED = new LEDControl.LEDControl();
            this.EnChargeLED = new LEDControl.LEDControl();
            this.CmpTShutLED = new LEDControl.LEDControl();
            this.CmpTermValLED = new LEDControl.LEDControl();
            this.CmpSleepValLED = new LEDControl.LEDControl();
            this.CmpTermDGLED = new LEDControl.LEDControl();
            this.CmpSleepDGLED = new LEDControl.LEDControl();
            this.FaultSignalLED = new LEDControl.LEDControl();
            this.PreFaultLED = new LEDControl.LEDControl();
            this.OTGIntLED = new LEDControl.LEDControl();
            this.Alrm32sLED = new LEDControl.LEDControl();
            this.AlrmGenTmrLED = new LEDControl.LEDControl();
            this.DPMActDGLED = new LEDControl.LEDControl();
            this.BstOCPDGLED = new LEDControl.LEDControl();
            this.CmpTShutDGLED = new LEDControl.LEDControl();
            this.CmpReChDGLED = new LEDControl.LEDControl();
            this.CmpPoorSrcDGLED = new LEDControl.LEDControl();
            this.CmpLowVBatMinDGLED = new LEDControl.LEDControl();
            this.CmpBusOVBstOVDGLED = new LEDControl.LEDControl();
            this.CmpBatShortDGLED = new LEDControl.LEDControl();
            this.DPMActSyncLED = new LEDControl.LEDControl();
            this.BstOCPSyncLED = new LEDControl.LEDControl();
            this.CmpTShutSyncLED = new LEDControl.LEDControl();
            this.CmpTermSyncLED = new LEDControl.LEDControl();
            this.CmpSleepSyncLED = new LEDControl.LEDControl();
            this.CmpReChSyncLED = new LEDControl.LEDControl();
            this.CmpPoorSrcSyncLED = new LEDControl.LEDControl();
            this.CmpLowVBatMinSyncLED = new LEDControl.LEDControl();
            this.CmpChOVBstOVSyncLED = new LEDControl.LEDControl();
            this.CmpBusUVLOBSyncLED = new LEDControl.LEDControl();
            this.CmpBusOVBstOVSyncLED = new LEDControl.LEDControl();
            this.CmpBatShortSyncLED = new LEDControl.LEDControl();
            LEDControl.LEDControl[] leds = new LEDControl.LEDControl[]
            {
                this.BoostOCPLED, this.DPMActiveLED, this.CmpBSTOCPLED, this.CmpBatShortLED,
                this.CmpChOVBatOVLED, this.CmpBTSTRefLED, this.CmpBusUVLOBLED,
                this.CmpBusOVBSTOVLED, this.CmpSleepLED, this.CmpReChLED, this.CmpPWMLED,
                this.CmpPoorSrcLED, this.CmpPFMLED, this.CmpLowVBatMinLED, this.CmpLSILimLED,
                this.CmpHSILimLED, this.CmpTermLED, this.CmpReChValLED, this.CmpPoorSrcValLED,
                this.CmpChOVBatOVValLED, this.CmpBusOVBSTOVValLED, this.SinkGoLED,
                this.EnPWMConfigLED, this.EnPWMLED, this.EnSleepCmpLED, this.EnOscLPLED,
                this.EnOscLED, this.EnLinChgLED, this.EnDACsLED, this.En500mAFETLED,
                this.En100mAFETLED, this.EnBoostLED, this.EnBGLED, this.EnLDOLED, this.EnChargeLED,
                this.CmpTShutLED, this.CmpTermValLED, this.CmpSleepValLED, this.CmpTermDGLED,
                this.CmpSleepDGLED, this.FaultSignalLED, this.PreFaultLED, this.OTGIntLED,
                this.Alrm32sLED, this.AlrmGenTmrLED, this.DPMActDGLED, this.BstOCPDGLED,
                this.CmpTShutDGLED, this.CmpReChDGLED, this.CmpPoorSrcDGLED,
                this.CmpLowVBatMinDGLED, this.CmpBusOVBstOVDGLED, this.CmpBatShortDGLED,
                this.DPMActSyncLED, this.BstOCPSyncLED, this.CmpTShutSyncLED, this.CmpTermSyncLED,
                this.CmpSleepSyncLED, this.CmpReChSyncLED, this.CmpPoorSrcSyncLED,
                this.CmpLowVBatMinSyncLED, this.CmpChOVBstOVSyncLED, this.CmpBusUVLOBSyncLED,
                this.CmpBusOVBstOVSyncLED, this.CmpBatShortSyncLED
            };
            string[] ledNames = new string[]
            {
                "BoostOCP", "DPMActive", "CmpBSTOCP", "CmpBatShort", "CmpChOVBatOV", "CmpBTSTRef",
                "CmpBusUVLOB", "CmpBusOVBSTOV", "CmpSleep", "CmpReCh", "CmpPWM", "CmpPoorSrc",
                "CmpPFM", "CmpLowVBatMin", "CmpLSILim", "CmpHSILim", "CmpTerm", "CmpReChVal",
                "CmpPoorSrcVal", "CmpChOVBatOVVal", "CmpBusOVBSTOVVal", "SinkGo", "EnPWMConfig",
                "EnPWM", "EnSleepCmp", "EnOscLP", "EnOsc", "EnLinChg", "EnDACs", "En500mAFET",
                "En100mAFET", "EnBoost", "EnBG", "EnLDO", "EnCharge", "CmpTShut", "CmpTermVal",
                "CmpSleepVal", "CmpTermDG", "CmpSleepDG", "FaultSignal", "PreFault", "OTGInt",
                "Alrm32s", "AlrmGenTmr", "DPMActDG", "BstOCPDG", "CmpTShutDG", "CmpReChDG",
                "CmpPoorSrcDG", "CmpLowVBatMinDG", "CmpBusOVBstOVDG", "CmpBatShortDG",
                "DPMActSync", "BstOCPSync", "CmpTShutSync", "CmpTermSync", "CmpSleepSync",
                "CmpReChSync", "CmpPoorSrcSync", "CmpLowVBatMinSync", "CmpChOVBstOVSync",
                "CmpBusUVLOBSync", "CmpBusOVBstOVSync", "CmpBatShortSync"
            };
            this.SuspendLayout();
            // OutputDataRegsLabel
            this.OutputDataRegsLabel.AutoSize = true;
            this.OutputDataRegsLabel.Location = new System.Drawing.Point(12, 9);
            this.OutputDataRegsLabel.Name = "OutputDataRegsLabel";
            this.OutputDataRegsLabel.Size = new System.Drawing.Size(180, 13);
            this.OutputDataRegsLabel.TabIndex = 0;
            this.OutputDataRegsLabel.Text = "Output Data Registers (0x20-0x28)";
            // OutputDataRegs
            this.OutputDataRegs.Location = new System.Drawing.Point(12, 28);
            this.OutputDataRegs.Name = "OutputDataRegs";
            this.OutputDataRegs.Size = new System.Drawing.Size(330, 208);
            this.OutputDataRegs.RegCount = 9;
            this.OutputDataRegs.BitCount = 8;
            this.OutputDataRegs.TabIndex = 1;
            // odReadAll
            this.odReadAll.Location = new System.Drawing.Point(12, 244);
            this.odReadAll.Name = "odReadAll";
            this.odReadAll.Size = new System.Drawing.Size(85, 23);
            this.odReadAll.TabIndex = 2;
            this.odReadAll.Text = "Read All";
            this.odReadAll.UseVisualStyleBackColor = true;
            // odWriteAll
            this.odWriteAll.Location = new System.Drawing.Point(103, 244);
            this.odWriteAll.Name = "odWriteAll";
            this.odWriteAll.Size = new System.Drawing.Size(85, 23);
            this.odWriteAll.TabIndex = 3;
            this.odWriteAll.Text = "Write All";
            this.odWriteAll.UseVisualStyleBackColor = true;
            // odRevertAll
            this.odRevertAll.Location = new System.Drawing.Point(194, 244);
            this.odRevertAll.Name = "odRevertAll";
            this.odRevertAll.Size = new System.Drawing.Size(85, 23);
            this.odRevertAll.TabIndex = 4;
            this.odRevertAll.Text = "Revert All";
            this.odRevertAll.UseVisualStyleBackColor = true;
            // lamps: 5 columns of 13, each with its name label
            for (int i = 0; i < leds.Length; i++)
            {
                int x = 12 + (i / 13) * 150;
                int y = 285 + (i % 13) * 22;
                leds[i].Location = new System.Drawing.Point(x, y);
                leds[i].Name = ledNames[i] + "LED";
                leds[i].Size = new System.Drawing.Size(16, 16);
                leds[i].TabIndex = 5 + 2 * i;
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(x + 20, y + 1);
                label.Name = ledNames[i] + "Label";
                label.Size = new System.Drawing.Size(120, 13);
                label.TabIndex = 6 + 2 * i;
                label.Text = ledNames[i];
                this.Controls.Add(leds[i]);
                this.Controls.Add(label);
            }
            // OutputDataForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 577);
            this.Controls.Add(this.OutputDataRegsLabel);
            this.Controls.Add(this.OutputDataRegs);
            this.Controls.Add(this.odReadAll);
            this.Controls.Add(this.odWriteAll);
            this.Controls.Add(this.odRevertAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "OutputDataForm";
            this.ShowInTaskbar = false;
            this.Text = "Output Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label OutputDataRegsLabel;
        /// <summary>
        /// RegCount 9 with BitCount 8 gives one row per register from 0x20 to 0x28.
        /// </summary>
        public TI_Controls.Registers.Registers OutputDataRegs;
        public System.Windows.Forms.Button odReadAll;
        public System.Windows.Forms.Button odWriteAll;
        public System.Windows.Forms.Button odRevertAll;
        /// <summary>
        /// A lamp added here also needs an entry at the same index in both arrays. Five columns of
        /// 13 hold exactly 65, so a 66th lamp would start a sixth column at x = 762 and put its
        /// label at 782, past the 774-pixel client width.
        /// </summary>
        public LEDControl.LEDControl BoostOCPLED;
        public LEDControl.LEDControl DPMActiveLED;
        public LEDControl.LEDControl CmpBSTOCPLED;
        public LEDControl.LEDControl CmpBatShortLED;
        public LEDControl.LEDControl CmpChOVBatOVLED;
        public LEDControl.LEDControl CmpBTSTRefLED;
        public LEDControl.LEDControl CmpBusUVLOBLED;
        public LEDControl.LEDControl CmpBusOVBSTOVLED;
        public LEDControl.LEDControl CmpSleepLED;
        public LEDControl.LEDControl CmpReChLED;
        public LEDControl.LEDControl CmpPWMLED;
        public LEDControl.LEDControl CmpPoorSrcLED;
        public LEDControl.LEDControl CmpPFMLED;
        public LEDControl.LEDControl CmpLowVBatMinLED;
        public LEDControl.LEDControl CmpLSILimLED;
        public LEDControl.LEDControl CmpHSILimLED;
        public LEDControl.LEDControl CmpTermLED;
        public LEDControl.LEDControl CmpReChValLED;
        public LEDControl.LEDControl CmpPoorSrcValLED;
        public LEDControl.LEDControl CmpChOVBatOVValLED;
        public LEDControl.LEDControl CmpBusOVBSTOVValLED;
        public LEDControl.LEDControl SinkGoLED;
        public LEDControl.LEDControl EnPWMConfigLED;
        public LEDControl.LEDControl EnPWMLED;
        public LEDControl.LEDControl EnSleepCmpLED;
        public LEDControl.LEDControl EnOscLPLED;
        public LEDControl.LEDControl EnOscLED;
        public LEDControl.LEDControl EnLinChgLED;
        public LEDControl.LEDControl EnDACsLED;
        public LEDControl.LEDControl En500mAFETLED;
        public LEDControl.LEDControl En100mAFETLED;
        public LEDControl.LEDControl EnBoostLED;
        public LEDControl.LEDControl EnBGLED;
        public LEDControl.LEDControl EnLDOLED;
        public LEDControl.LEDControl EnChargeLED;
        public LEDControl.LEDControl CmpTShutLED;
        public LEDControl.LEDControl CmpTermValLED;
        public LEDControl.LEDControl CmpSleepValLED;
        public LEDControl.LEDControl CmpTermDGLED;
        public LEDControl.LEDControl CmpSleepDGLED;
        public LEDControl.LEDControl FaultSignalLED;
        public LEDControl.LEDControl PreFaultLED;
        public LEDControl.LEDControl OTGIntLED;
        public LEDControl.LEDControl Alrm32sLED;
        public LEDControl.LEDControl AlrmGenTmrLED;
        public LEDControl.LEDControl DPMActDGLED;
        public LEDControl.LEDControl BstOCPDGLED;
        public LEDControl.LEDControl CmpTShutDGLED;
        public LEDControl.LEDControl CmpReChDGLED;
        public LEDControl.LEDControl CmpPoorSrcDGLED;
        public LEDControl.LEDControl CmpLowVBatMinDGLED;
        public LEDControl.LEDControl CmpBusOVBstOVDGLED;
        public LEDControl.LEDControl CmpBatShortDGLED;
        public LEDControl.LEDControl DPMActSyncLED;
        public LEDControl.LEDControl BstOCPSyncLED;
        public LEDControl.LEDControl CmpTShutSyncLED;
        public LEDControl.LEDControl CmpTermSyncLED;
        public LEDControl.LEDControl CmpSleepSyncLED;
        public LEDControl.LEDControl CmpReChSyncLED;
        public LEDControl.LEDControl CmpPoorSrcSyncLED;
        public LEDControl.LEDControl CmpLowVBatMinSyncLED;
        public LEDControl.LEDControl CmpChOVBstOVSyncLED;
        public LEDControl.LEDControl CmpBusUVLOBSyncLED;
        public LEDControl.LEDControl CmpBusOVBstOVSyncLED;
        public LEDControl.LEDControl CmpBatShortSyncLED;
    }
}
