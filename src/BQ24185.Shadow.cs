/*
 * Keeps a per-register byte shadow of what was last written to the charger over I2C, and decides
 * for each edit whether to write it now or only flag it. The charge and termination current
 * handlers change register 4 and then call UpdateShadow. UpdateShadow writes only when Write On
 * Change is on or a write is forced, and only if the register differs from its shadow; it then
 * recolors the bits. DEFAULT means a bit matches the shadow and NOSYNC means an edit is still
 * pending. The sense-resistor box rebuilds the current lists from the parsed resistance, and the
 * address box sets the I2C target that every write uses.
 */
namespace BQ2415x11
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using global::LEDControl;
    using TI_Controls;
    using TI_Controls.Registers;
    using ClassLibrary1;

    public partial class BQ24185 : Form
    {
        /// <summary>
        /// Target address for every usb.WriteI2CByte call here; DeviceAddress_TextChanged replaces
        /// it whenever the address field parses as hex.
        /// </summary>
        int i2c_address = 0x6B;
        int ic = 56; //56 or 53. This value is used to separate
                     //bits and ranges that are different for each device.

        private void ChargeCurrentComboBox_MouseEnter(object sender, EventArgs e)
        {
            for (int i = 3; i < 7; i++)
            {
                // Highlights bits 3 through 6 of register 4, the bits
                // ChargeCurrentComboBox_SelectedIndexChanged compares against the selected index.
                UserRegs.ModifyBitColor(4, i, Registers.BitColor.MARK);
            }
        }

        /// <summary>
        /// Limits the address field to hex digits and folds a–f to upper case. Once the text
        /// already holds three or more characters, every key press is swallowed, so typing stops at
        /// three characters.
        /// </summary>
        private void DeviceAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (DeviceAddress.Text.Length > 2)
            {
                e.Handled = true;
            }
            else
            {
                switch (e.KeyChar)
                {
                    case 'a':
                        e.KeyChar = 'A';
                        break;

                    case 'b':
                        e.KeyChar = 'B';
                        break;

                    case 'c':
                        e.KeyChar = 'C';
                        break;

                    case 'd':
                        e.KeyChar = 'D';
                        break;

                    case 'e':
                        e.KeyChar = 'E';
                        break;

                    case 'f':
                        e.KeyChar = 'F';
                        break;

                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case 'A':
                    case 'B':
                    case 'C':
                    case 'D':
                    case 'E':
                    case 'F':
                        break;

                    default:
                        e.Handled = true;
                        break;
                }
            }
        }

        private void DeviceAddress_TextChanged(object sender, EventArgs e)
        {
            // A hex address typed into the field becomes the chip's I2C address.
            int address;
            // On a failed parse, such as an empty field or a non-hex string, the previous address
            // is kept; "6A" parses to 0x6A.
            if (int.TryParse(DeviceAddress.Text, System.Globalization.NumberStyles.HexNumber, null, out address))
                i2c_address = address;
        }

        /// <summary>
        /// These three overloads default force_update to false and the register set to UserRegs.
        /// </summary>
        private void UpdateShadow(int reg_num)
        {
            this.UpdateShadow(reg_num, false, this.UserRegs);
        }

        private void UpdateShadow(int reg_num, bool force_update)
        {
            this.UpdateShadow(reg_num, force_update, this.UserRegs);
        }

        private void UpdateShadow(int reg_num, Registers the_regs)
        {
            this.UpdateShadow(reg_num, false, the_regs);
        }

        private void UpdateShadow(int reg_num, bool force_update, Registers the_regs)
        {
            // The Tag of every register set passed here must be a RegistersTag, because its shadow
            // bytes and offset drive both the write and the recoloring.
            RegistersTag tag = (RegistersTag)the_regs.Tag;
            // Writes happen only when immediate updates are on and UpdateFromReg is false, or when
            // the caller forces it; otherwise the else branch just recolors the bits against the
            // shadow.
            if ((this.ImmediateUpdatesButton.Checked && !this.UpdateFromReg) || force_update)
            {
                //This section asks for confirmation before writing the quick mode bit. 
                //it stops you from entering into a mode that the adapter will not support.
                if ((the_regs == tm.TestModeRegs) && reg_num == 0)
                {
                    // Applies only to register 0 of tm.TestModeRegs with bit 0x20 set. Yes writes
                    // it as is, No clears the bit first, and Cancel returns with no write and no
                    // recoloring.
                    if ((the_regs.GetRegisterValue(reg_num) & 0x20L) != 0)
                    {
                        DialogResult answer = MessageBox.Show("This write will set the Quick I2C mode.\nThe USB to GPIO Adapter Firmware does not support this mode of operation.\nSetting this mode will cause all further I2C accesses to fail until the device is reset.\nDo you want to continue with this register write?\nYes Enters Quick I2C Mode.\nNo Clears the Quick I2C Mode bit before the write.\nCancel aborts the write all together.","Entering Quick I2C Mode...", MessageBoxButtons.YesNoCancel , MessageBoxIcon.Question);
                        if (answer == DialogResult.Cancel)
                        {
                            return;
                        }
                        else if (answer == DialogResult.No)
                        {
                            the_regs.SetRegisterValue(reg_num, the_regs.GetRegisterValue(reg_num) & ~0x20L);

                        }
                    }                
                }


                // Skips the bus write when the shadow already holds this value. The shadow is
                // updated before the write, so a failed write still leaves the shadow showing the
                // new value.
                if (tag.shadow[reg_num] != the_regs.GetRegisterValue(reg_num))
                {
                    tag.shadow[reg_num] = (byte)the_regs.GetRegisterValue(reg_num);
                    // The register number is shifted by tag.offset; with an offset of 3, register
                    // 2 is sent to address 5. The long register value is cut to its low byte.
                    usb.WriteI2CByte((byte)i2c_address, (byte)(reg_num + tag.offset), (byte)the_regs.GetRegisterValue(reg_num));
                }
                for (int i = 0; i < the_regs.BitCount; i++)
                {
                    // DEFAULT marks bits that match the device after a write.
                    the_regs.ModifyBitColor(reg_num, i, Registers.BitColor.DEFAULT);
                }
            }
            else
            {
                for (int i = 0; i < the_regs.BitCount; i++)
                {
                    int bit_comp = 0;
                    // Worked case, shadow 0x05: bit 1 set gives 2^5=7, &2 is nonzero, so NOSYNC;
                    // bit 2 set gives 4^5=1, &4 is zero, so DEFAULT; bit 0 clear gives 0^5=5, &1
                    // is nonzero, so NOSYNC.
                    if (the_regs.GetBitState(reg_num, i) == Registers.BitStates.Set)
                    {
                        bit_comp = 1 << i;
                    }
                    // NOSYNC marks a bit whose edited state differs from the shadow, that is, a
                    // change not yet written.
                    if (((bit_comp ^ tag.shadow[reg_num]) & (1 << i)) != 0)
                    {
                        the_regs.ModifyBitColor(reg_num, i, Registers.BitColor.NOSYNC);
                    }
                    else
                    {
                        the_regs.ModifyBitColor(reg_num, i, Registers.BitColor.DEFAULT);
                    }
                }
            }
        }

          
        /// <summary>
        /// Forces every register of the set out to the device, one ForceUpdate per register from 0
        /// to RegCount-1.
        /// </summary>
        private void ForceUpdateAll(Registers the_regs)
        {
            for (int i = 0; i < the_regs.RegCount; i++)
            {
                this.ForceUpdate(i, the_regs);
            }
        }

        /// <summary>
        /// Unlike UpdateShadow, this writes even when the shadow already matches, ignores the Write
        /// On Change setting, and skips the Quick I2C confirmation.
        /// </summary>
        private void ForceUpdate(int reg_num, Registers the_regs)
        {
            RegistersTag tag = (RegistersTag)the_regs.Tag;
            tag.shadow[reg_num] = (byte)the_regs.GetRegisterValue(reg_num);
            usb.WriteI2CByte((byte)i2c_address, (byte)(reg_num + tag.offset), (byte)the_regs.GetRegisterValue(reg_num));
            for (int i = 0; i < the_regs.BitCount; i++)
            {
                the_regs.ModifyBitColor(reg_num, i, Registers.BitColor.DEFAULT);
            }
        }

        private void TerminationCurrentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = ((ComboBox)sender).SelectedIndex;
            long reg_value = UserRegs.GetRegisterValue(4);
            // Compares the selection with bits 0 to 2 of register 4 and changes the register only
            // when they differ. UpdateShadow then writes it only if Write On Change is on.
            if ((reg_value & 0x7) != index)
            {
                setRegWithNewValue(4, index, 0, 0xF << 3);
                UpdateShadow(4, false);
            }
        }

        private void ChargeCurrentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.ChargeCurrentComboBox.SelectedIndex;
            long reg_value = UserRegs.GetRegisterValue(4);
            // Compares the selection with bits 3 to 6 of register 4, the same bits highlighted on
            // mouse-over.
            if (((reg_value >> 3) & 0xF) != index)
            {
                setRegWithNewValue(4, index, 3, 7);
                UpdateShadow(4, false);
            }
        }

        private void ImmediateUpdatesButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ImmediateUpdatesButton.Checked)
            {
                this.ImmediateUpdatesButton.Text = "Write On Change: ON";
                // Turning the mode on calls WriteAllRegs for UserRegs; turning it off only changes
                // the button label, and later edits are just marked NOSYNC.
                this.WriteAllRegs(this.UserRegs);
            }
            else
            {
                this.ImmediateUpdatesButton.Text = "Write On Change: OFF";
            }
        }

        private void RSenseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            double val = 0;
            // A negative result from ParseEngineeringNumber leaves the resistance, both lists and
            // the maximum-current labels unchanged.
            if (NumericParser.ParseEngineeringNumber(out val, this.RSenseComboBox.Text) >= 0)
            {
                this.RSenseParser.Value = val;
                this.ChargeCurrentFillSelectionList();
                this.TerminationCurrentFillSelectionList();
                double R_L;
                // The first resistor entry uses 68 for R_L and every other entry uses 100. Item i
                // becomes 100*(68i+374)/R_L: with 68, i=0 gives "550 mA" and i=10 gives 1550,
                // shown as "1.55 A". With 100, i=10 gives 1054, shown as "1.05 A".
                if (RSenseComboBox.SelectedIndex == 0)
                {
                    R_L = 68;
                }
                else
                {
                    R_L = 100;
                }
                if (ic == 56)
                {
                    for (int i = 0; i < 11; i++)
                    {
                        // Labels over 1000 mA are rewritten in amps with two decimals; the rest
                        // stay whole milliamps.
                        double new_val = 100 * ((i * 68.0) + 374) / R_L;


                        comboBoxMaximumChargeCurrent.Items[i] = new_val.ToString("f0") + " mA";
                        if (new_val > 1000) comboBoxMaximumChargeCurrent.Items[i] = (new_val / 1000).ToString("f2") + " A";

                    }
                }
                if (ic == 53)
                {

                    for (int i = 0; i < 11; i++)
                    {
                        double new_val = 100 * ((i * 68.0) + 374) / R_L;
                        comboBoxMaximumChargeCurrent.Items[i] = new_val.ToString("f0") + " mA";
                        if (new_val > 1000) comboBoxMaximumChargeCurrent.Items[i] = (new_val / 1000).ToString("f2") + " A";
                    }
                }
            }
        }

        private void RSenseComboBox_Validated(object sender, EventArgs e)
        {
            // Text typed into the box that is not yet an item is added to its list before the
            // tables are recomputed from it.
            if (this.RSenseComboBox.Items.IndexOf(this.RSenseComboBox.Text) < 0)
            {
                this.RSenseComboBox.Items.Add(this.RSenseComboBox.Text);
            }
            this.RSenseComboBox_SelectedIndexChanged(sender, e);
        }

        private void ChargeCurrentFillSelectionList()
        {
            // The selected index is saved before the list is cleared and restored afterward, so
            // the same step stays selected with relabeled values. A saved value of -1 leaves
            // nothing selected.
            int prev_selected = ChargeCurrentComboBox.SelectedIndex;
            this.ChargeCurrentComboBox.Items.Clear();
            for (int i = 0; i < 11; i++)
            {
                // Step i is (0.0374 + 0.0068i)/R amps; with R = 0.1 ohm, step 0 is 0.374 A and
                // step 10 is 1.054 A.
                double new_val = ((i * 0.0068) + 0.0374) / this.RSenseParser.Value;
                this.ChargeCurrentComboBox.Items.Add(NumericParser.FormatEngineeringNumber(new_val, 3, "A"));
            }
            this.ChargeCurrentComboBox.SelectedIndex = prev_selected;
        }

        private void TerminationCurrentFillSelectionList()
        {
            int prev_selected = this.TerminationCurrentComboBox.SelectedIndex;
            this.TerminationCurrentComboBox.Items.Clear();
            for (int i = 0; i < 8; i++)
            {
                // Step i is 0.0017(i+1)/R amps; with R = 0.1 ohm, the eight steps run from 0.017 A
                // to 0.136 A.
                double new_val = ((i + 1) * 0.0017) / this.RSenseParser.Value;
                this.TerminationCurrentComboBox.Items.Add(NumericParser.FormatEngineeringNumber(new_val, 4, "A"));
            }
            this.TerminationCurrentComboBox.SelectedIndex = prev_selected;
        }

        public void OpenURL(string URL)
        {
            // Hands the string to the shell through Process.Start, so both web addresses and
            // program names such as notepad.exe work here.
            try
            {
                Process.Start(URL);
            }
            catch
            {
                // Any failure to start the target is reported in a message box instead of being
                // thrown to the caller.
                MessageBox.Show(URL + " Not Found.", "URL not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void SpecSheetButton_Click(object sender, EventArgs e)
        {
            this.OpenURL("http://www.ti.com");
        }

        private void TIComButton_Click(object sender, EventArgs e)
        {
            this.OpenURL("http://www.ti.com");
        }

        private void NotePadButton_Click(object sender, EventArgs e)
        {
            // Starts Notepad through the same shell path as the web buttons.
            this.OpenURL("notepad.exe");
        }

        private void RunCalcButton_Click(object sender, EventArgs e)
        {
            this.OpenURL("calc.exe");
        }
    }
}
