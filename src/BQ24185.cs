using System;
using System.Windows.Forms;
using ClassLibrary1;
using TI_Controls.Registers;
using TI_Controls.Validatable;

namespace BQ2415x11
{
    public partial class BQ24185 : Form
    {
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
            DeviceAddress.Text = i2c_address.ToString("X2");
            usb = new usb_swiss_army_knife();
            tm = new TestModeForm();
            dt = new DigTestForm();
            mc = new MuxControlForm();
            od = new OutputDataForm();
            st = new SoftTrimForm();
            // Test mode is offered only when the program is started with -testmode.
            enable_test_mode_option = Array.IndexOf(Environment.GetCommandLineArgs(), "-testmode") > 0;

            RSenseParser = new NumericValidator();
            RSenseParser.Value = 0.068;
            RSenseParser.Digits = 3;
            RSenseParser.UnitList = new string[] { "Ω" };

            // Each grid's index plus its offset is the chip's register address.
            SetRegistersTag(UserRegs, 0);
            SetRegistersTag(tm.TestModeRegs, 7);
            SetRegistersTag(st.SoftTrimRegs, 9);
            SetRegistersTag(dt.DigTestRegs, 9);
            SetRegistersTag(mc.MuxControlRegs, 16);
            SetRegistersTag(dt.BistRegs, 16);
            SetRegistersTag(od.OutputDataRegs, 32);
            SetRegistersTag(st.EEPROMRegs, 41);

            DCOUTCurrentLimitComboBox.Tag = new ErrorProvider();
            InputCurrentLimitComboBox.Tag = new ErrorProvider();
            TerminationCurrentComboBox.Tag = new ErrorProvider();

            UserRegs.BitChanged += new EventHandler<BitEvent>(UserRegs_BitChanged);
            UserRegs.BitClicked += new EventHandler<BitEvent>(Registers_BitClicked);
            UserRegs.ReadRegister += new EventHandler<RegisterEvent>(UserRegs_ReadRegister);
            UserRegs.WriteRegister += new EventHandler<RegisterEvent>(UserRegs_WriteRegister);
            UserRegs.MouseEnteringBit += new EventHandler<BitEvent>(UserRegs_MouseEnteringBit);
            UserRegs.MouseLeavingBit += new EventHandler<BitEvent>(UserRegs_MouseLeavingBit);
        }

        private void SetRegistersTag(Registers the_regs, byte offset)
        {
            RegistersTag tag = new RegistersTag();
            tag.offset = offset;
            tag.shadow = new byte[the_regs.RegCount];
            tag.field_list = new ControlAssociation[the_regs.RegCount, the_regs.BitCount];
            the_regs.Tag = tag;
            if (the_regs == UserRegs)
                return;
            the_regs.BitChanged += new EventHandler<BitEvent>(Registers_BitChanged);
            the_regs.BitClicked += new EventHandler<BitEvent>(Registers_BitClicked);
            the_regs.ReadRegister += new EventHandler<RegisterEvent>(Registers_ReadRegister);
            the_regs.WriteRegister += new EventHandler<RegisterEvent>(Registers_WriteRegister);
        }

        public int IC
        {
            get { return ic; }
            set { ic = value; }
        }

        /// <summary>
        /// No validation here; callers must supply a valid bus address.
        /// </summary>
        public int I2C_Address
        {
            get { return i2c_address; }
            set { i2c_address = value; }
        }

    }

}
