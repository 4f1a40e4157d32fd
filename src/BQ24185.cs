/*
 * Builds the main window: it creates the USB adapter and five test-mode windows, gives each
 * register grid an address offset and per-register storage, and routes grid events and the test
 * windows' buttons to handlers. The main window's UserRegs grid gets its own handlers here. All
 * other grids get a shared set of handlers from SetRegistersTag. Check boxes and lamps in the test
 * windows are each tied to one register bit through BindBit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibrary1;
using TI_Controls.Registers;
using TI_Controls.Validatable;

namespace BQ2415x11
{
    public partial class BQ24185 : Form
    {
        /// <summary>
        /// The five test windows are created once, in the constructor, before any grid or control
        /// in them is tagged or bound.
        /// </summary>
        TestModeForm tm;
        DigTestForm dt;
        MuxControlForm mc;
        OutputDataForm od;
        SoftTrimForm st;
        usb_swiss_army_knife usb;
        bool burst_read, in_test_mode, UpdateFromReg, always_allow_test_mode, enable_test_mode_option, tmr_timeout;
        System.IO.Stream logfile;
        NumericValidator RSenseParser;

        public BQ24185()
        {
            InitializeComponent();
            // X2 writes the address as at least two uppercase hex digits, so 107 shows as 6B and 5
            // as 05.
            DeviceAddress.Text = i2c_address.ToString("X2");
            usb = new usb_swiss_army_knife();
            tm = new TestModeForm();
            dt = new DigTestForm();
            mc = new MuxControlForm();
            od = new OutputDataForm();
            st = new SoftTrimForm();
            // Test mode is offered only when the program is started with -testmode.
            enable_test_mode_option = Array.IndexOf(Environment.GetCommandLineArgs(), "-testmode") > 0;

            // The validator starts at 0.068 with unit Ω and Digits set to 3.
            RSenseParser = new NumericValidator();
            RSenseParser.Value = 0.068;
            RSenseParser.Digits = 3;
            RSenseParser.UnitList = new string[] { "Ω" };

            // Each grid's index plus its offset is the chip's register address.
            SetRegistersTag(UserRegs, 0);
            // Grids may share an offset: SoftTrimRegs and DigTestRegs both start at 9, and
            // MuxControlRegs and BistRegs at 16. Index 1 of DigTestRegs is therefore address 10.
            SetRegistersTag(tm.TestModeRegs, 7);
            SetRegistersTag(st.SoftTrimRegs, 9);
            SetRegistersTag(dt.DigTestRegs, 9);
            SetRegistersTag(mc.MuxControlRegs, 16);
            SetRegistersTag(dt.BistRegs, 16);
            SetRegistersTag(od.OutputDataRegs, 32);
            SetRegistersTag(st.EEPROMRegs, 41);

            // Each combo box keeps its own ErrorProvider in Tag, so an error shown on one box does
            // not affect the others.
            DCOUTCurrentLimitComboBox.Tag = new ErrorProvider();
            InputCurrentLimitComboBox.Tag = new ErrorProvider();
            TerminationCurrentComboBox.Tag = new ErrorProvider();

            // SetRegistersTag attaches no handlers to UserRegs, so these are its only handlers.
            // BitClicked is the one it shares with the other grids.
            UserRegs.BitChanged += new EventHandler<BitEvent>(UserRegs_BitChanged);
            UserRegs.BitClicked += new EventHandler<BitEvent>(Registers_BitClicked);
            UserRegs.ReadRegister += new EventHandler<RegisterEvent>(UserRegs_ReadRegister);
            UserRegs.WriteRegister += new EventHandler<RegisterEvent>(UserRegs_WriteRegister);
            UserRegs.MouseEnteringBit += new EventHandler<BitEvent>(UserRegs_MouseEnteringBit);
            UserRegs.MouseLeavingBit += new EventHandler<BitEvent>(UserRegs_MouseLeavingBit);

            // The test-mode windows' buttons, clock, auto update and closing.
            tm.tmReadAll.Click += new EventHandler(tmReadAll_Click);
            tm.tmWriteAll.Click += new EventHandler(tmWriteAll_Click);
            tm.tmRevertAll.Click += new EventHandler(tmRevertAll_Click);
            st.stReadAll.Click += new EventHandler(stReadAll_Click);
            st.stWriteAll.Click += new EventHandler(stWriteAll_Click);
            st.stRevertAll.Click += new EventHandler(stRevertAll_Click);
            st.EEPROMReadAll.Click += new EventHandler(EEPROMReadAll_Click);
            st.EEPROMWriteAll.Click += new EventHandler(EEPROMWriteAll_Click);
            st.EEPROMRevertAll.Click += new EventHandler(EEPROMRevertAll_Click);
            st.EEPROMCopy.Click += new EventHandler(EEPROMCopy_Click);
            dt.dtReadAll.Click += new EventHandler(dtReadAll_Click);
            dt.dtWriteAll.Click += new EventHandler(dtWriteAll_Click);
            dt.dtRevertAll.Click += new EventHandler(dtRevertAll_Click);
            dt.BistReadAll.Click += new EventHandler(BistReadAll_Click);
            dt.BistWriteAll.Click += new EventHandler(BistWriteAll_Click);
            dt.BistRevertAll.Click += new EventHandler(BistRevertAll_Click);
            mc.mcReadAll.Click += new EventHandler(mcReadAll_Click);
            mc.mcWriteAll.Click += new EventHandler(mcWriteAll_Click);
            mc.mcRevertAll.Click += new EventHandler(mcRevertAll_Click);
            od.odReadAll.Click += new EventHandler(odReadAll_Click);
            od.odWriteAll.Click += new EventHandler(odWriteAll_Click);
            od.odRevertAll.Click += new EventHandler(odRevertAll_Click);
            tm.ClockGo.Click += new EventHandler(ClockGo_Click);
            tm.HighState.Click += new EventHandler(HighState_Click);
            tm.LowState.Click += new EventHandler(LowState_Click);
            tm.ClearMemory.Click += new EventHandler(ClearMemory_Click);
            tm.EnableAutoUpdates.CheckedChanged += new EventHandler(tmAutoUpdateEnable_CheckedChanged);
            tm.AutoUpdateRate.ValueChanged += new EventHandler(tmAutoUpdateRate_ValueChanged);
            tm.Closing += new CancelEventHandler(tm_Closing);
            dt.Closing += new CancelEventHandler(dt_Closing);
            mc.Closing += new CancelEventHandler(mc_Closing);
            od.Closing += new CancelEventHandler(od_Closing);
            st.Closing += new CancelEventHandler(st_Closing);

            // DIG_TEST and SOFT_TRIM are bits 0 and 1 of test-mode register 7, each mirrored in
            // four windows.
            foreach (CheckBox c in new CheckBox[] { tm.DigTest, dt.DigTestCheckBox, mc.DigTestCheckBox, st.DigTest })
                BindBit(tm.TestModeRegs, 0, 0, new ControlAction(DigTestCheckBox_Click), new ControlResponse(CheckBox_BitChanged), c);
            foreach (CheckBox c in new CheckBox[] { tm.SoftTrim, dt.UseSoftTrimCheckBox, mc.UseSoftTrimCheckBox, st.UseSoftTrim })
                BindBit(tm.TestModeRegs, 0, 1, new ControlAction(SoftTrimCheckBox_Click), new ControlResponse(CheckBox_BitChanged), c);
            // The deglitch box takes bit 4 of DigTestRegs index 1 (address 10). The dependent
            // boxes below take the other bits of that register.
            BindBit(dt.DigTestRegs, 1, 4, new ControlAction(BistDeglitchCheckBox_Click), new ControlResponse(CheckBox_BitChanged), dt.BistDeglitchCheckBox);
            CheckBox[] dependents = { dt.UVLoBCheckBox, dt.BGGoodCheckBox, dt.ValidCheckBox, dt.EnClkCheckBox, dt.SignalInCheckBox };
            // Pairs with dependents by position, so UVLoB is bit 0 and SignalIn is bit 5. Bit 4 is
            // skipped because the deglitch box holds it. Both arrays must stay the same length.
            int[] dependent_bits = { 0, 1, 2, 3, 5 };
            for (int i = 0; i < dependents.Length; i++)
                BindBit(dt.DigTestRegs, 1, dependent_bits[i], new ControlAction(BistDeglitchDependentCheckBox_Click), new ControlResponse(CheckBox_BitChanged), dependents[i]);

            // The k-th output-data lamp, in the order of the configuration file, shows bit k % 8
            // of register k / 8.
            LEDControl.LEDControl[] leds = { od.BoostOCPLED, od.DPMActiveLED, od.CmpBSTOCPLED, od.CmpBatShortLED, od.CmpChOVBatOVLED, od.CmpBTSTRefLED, od.CmpBusUVLOBLED, od.CmpBusOVBSTOVLED,
                od.CmpSleepLED, od.CmpReChLED, od.CmpPWMLED, od.CmpPoorSrcLED, od.CmpPFMLED, od.CmpLowVBatMinLED, od.CmpLSILimLED, od.CmpHSILimLED,
                od.CmpTermLED, od.CmpReChValLED, od.CmpPoorSrcValLED, od.CmpChOVBatOVValLED, od.CmpBusOVBSTOVValLED, od.SinkGoLED, od.EnPWMConfigLED, od.EnPWMLED,
                od.EnSleepCmpLED, od.EnOscLPLED, od.EnOscLED, od.EnLinChgLED, od.EnDACsLED, od.En500mAFETLED, od.En100mAFETLED, od.EnBoostLED,
                od.EnBGLED, od.EnLDOLED, od.EnChargeLED, od.CmpTShutLED, od.CmpTermValLED, od.CmpSleepValLED, od.CmpTermDGLED, od.CmpSleepDGLED,
                od.FaultSignalLED, od.PreFaultLED, od.OTGIntLED, od.Alrm32sLED, od.AlrmGenTmrLED, od.DPMActDGLED, od.BstOCPDGLED, od.CmpTShutDGLED,
                od.CmpReChDGLED, od.CmpPoorSrcDGLED, od.CmpLowVBatMinDGLED, od.CmpBusOVBstOVDGLED, od.CmpBatShortDGLED, od.DPMActSyncLED, od.BstOCPSyncLED, od.CmpTShutSyncLED,
                od.CmpTermSyncLED, od.CmpSleepSyncLED, od.CmpReChSyncLED, od.CmpPoorSrcSyncLED, od.CmpLowVBatMinSyncLED, od.CmpChOVBstOVSyncLED, od.CmpBusUVLOBSyncLED, od.CmpBusOVBstOVSyncLED,
                od.CmpBatShortSyncLED };
            // There are 65 lamps, so k runs from 0 to 64. For example, k = 13 (CmpLowVBatMinLED)
            // is bit 5 of index 1, address 33. The last lamp, k = 64, is bit 0 of index 8, address
            // 40.
            for (int k = 0; k < leds.Length; k++)
                BindBit(od.OutputDataRegs, k / 8, k % 8, new ControlAction(LED_MouseClick), new ControlResponse(LEDControl_BitChanged), leds[k]);
        }

        /// <summary>
        /// Joins a test-window control to one bit: the control's action writes it, the bit's
        /// changes update the control, and the pointer on the control highlights the bit.
        /// </summary>
        private void BindBit(Registers the_regs, int reg, int bit, ControlAction ctrl_act, ControlResponse ctrl_rspns, Control c)
        {
            // Sets the action the control runs when used, which writes the bound bit.
            SetControlAction(the_regs, reg, bit, ctrl_act, c);
            // AddBitResponse takes a table of (register, bit) pairs. Here it holds only the one
            // bound bit, so the control reacts to that bit alone.
            AddBitResponse(the_regs, reg, bit, ctrl_rspns, c, new int[,] { { reg, bit } });
            // Sets up highlighting of the bound bit while the pointer is over the control.
            SetRegHighlights(the_regs, reg, bit, c);
        }

        /// <summary>
        /// Gives a grid a tag with its address offset, one shadow byte per register, and one
        /// control-association cell per bit. BindBit relies on this table, so each grid must be
        /// tagged before its bits are bound.
        /// </summary>
        private void SetRegistersTag(Registers the_regs, byte offset)
        {
            RegistersTag tag = new RegistersTag();
            tag.offset = offset;
            tag.shadow = new byte[the_regs.RegCount];
            tag.field_list = new ControlAssociation[the_regs.RegCount, the_regs.BitCount];
            the_regs.Tag = tag;
            // UserRegs returns here because the constructor attaches its own handlers to it.
            // Attaching the shared ones too would run two handlers for each event.
            if (the_regs == UserRegs)
                return;
            // Every other grid shares these four handlers. They tell grids apart by the sender and
            // the offset in its tag.
            the_regs.BitChanged += new EventHandler<BitEvent>(Registers_BitChanged);
            the_regs.BitClicked += new EventHandler<BitEvent>(Registers_BitClicked);
            the_regs.ReadRegister += new EventHandler<RegisterEvent>(Registers_ReadRegister);
            the_regs.WriteRegister += new EventHandler<RegisterEvent>(Registers_WriteRegister);
        }

        /// <summary>
        /// Gets and sets ic directly, with no range check.
        /// </summary>
        public int IC
        {
            get { return ic; }
            set { ic = value; }
        }

        public int I2C_Address
        {
            get { return i2c_address; }
            // Changing the address here does not refresh DeviceAddress.Text, which the constructor
            // sets only once.
            set { i2c_address = value; }
        }

    }

}
