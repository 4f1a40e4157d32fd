/*
 * Ties the form's controls to bit fields of the UserRegs register model. Hovering a control marks
 * the register bits it drives with BitColor.MARK. Leaving restores them and usually calls
 * SetStatusDefault. Checking or selecting writes those bits, mostly by a read-modify-write that
 * keeps the register's other bits, and then calls UpdateShadow for that register. The Shown_2
 * handler fills the combo boxes, binds controls to bits with AddControl, reads the registers back
 * in plain or burst mode as burst_read selects, and sets the auto-read timer state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TI_Controls;
using TI_Controls.Registers;
using TI_Controls.Validatable;
using LEDControl;

namespace BQ2415x11
{
    public partial class BQ24185 : System.Windows.Forms.Form
    {
        #region "Class Private Fields"


        #endregion

        #region "Events"

        #region "STATPins"

        /// <summary>
        /// Form.ProcessTabKey(false) moves focus to the previous control in tab order, so this list
        /// box hands focus straight back and never keeps keyboard focus.
        /// </summary>
        private void StatusListBox_Enter(object sender, EventArgs e)
        {
            ProcessTabKey(false);
        }

        /// <summary>
        /// Hands focus back in the same way as StatusListBox_Enter.
        /// </summary>
        private void FaultStatus_Enter(object sender, EventArgs e)
        {
            ProcessTabKey(false);
        }

        /// <summary>
        /// Mirrors the check box into register 0 bit 6: checked sets it and unchecked clears it.
        /// The bit is written only when it differs from the box, but UpdateShadow(0) runs in either
        /// case.
        /// </summary>
        private void STATPin_CheckedChanged(object sender, EventArgs e)
        {
            if (STATPin.Checked == true)
            {

                if (UserRegs.GetBitState(0, 6) == Registers.BitStates.Clear)
                {
                    UserRegs.SetBitState(0, 6, Registers.BitStates.Set);

                }
            }
            else
                if (UserRegs.GetBitState(0, 6) == Registers.BitStates.Set)
                {
                    UserRegs.SetBitState(0, 6, Registers.BitStates.Clear);
                }

            UpdateShadow(0);
        }

        /// <summary>
        /// Marks register 0 bit 6 while the pointer is over the check box; STATPin_MouseLeave
        /// restores it.
        /// </summary>
        private void STATPin_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(0, 6, Registers.BitColor.MARK);
        }

        private void STATPin_MouseLeave(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(0, 6, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        #endregion

        #region "BQ2415x_0x01: Reset"

        /// <summary>
        /// The bit is set in the model first, so ForceUpdate(4, UserRegs) sees register 4 with the
        /// reset bit already set.
        /// </summary>
        private void btnChargerReset_Click(object sender, EventArgs e)
        {
            UserRegs.SetBitState(4, 7, Registers.BitStates.Set); //Reset To Default is register 4 bit 7

            ForceUpdate(4, UserRegs);
        }
        #endregion

        #region "BQ24105_0x02"

        #region "USB Current Limit"

        /// <summary>
        /// Read-modify-write of one field: keeps the bits of the current value selected by mask,
        /// ORs in index shifted left by offset, and writes the byte back. Example: register 0xA5,
        /// mask 0x0F, index 3, offset 4 gives 0x05 | 0x30 = 0x35. Convert.ToByte throws
        /// OverflowException if index &lt;&lt; offset exceeds 255, so index must fit above offset.
        /// Unlike the combo handlers, it neither skips unchanged values nor calls UpdateShadow.
        /// </summary>
        private void setRegWithNewValue(int reg, int index, int offset, int mask)
        {
            Int64 val = UserRegs.GetRegisterValue(reg);

            byte bval = Convert.ToByte(val & mask);
            byte zindex = Convert.ToByte(index << offset);
            zindex = Convert.ToByte(zindex | bval);
            UserRegs.SetRegisterValue(reg, zindex);
        }

        #endregion

        #endregion

        #region "BQ2415x_0x05"

        /// <summary>
        /// Marks register 5 bits 0 to 2, the field written by
        /// comboBoxSpecialChargeVoltage_SelectedIndexChanged.
        /// </summary>
        private void comboBoxSpecialChargeVoltage_MouseEnter(object sender, System.EventArgs e)
        {
            int i;
            for (i = 0; i < 3; i++)
            {
                UserRegs.ModifyBitColor(5, i, Registers.BitColor.MARK);
            }
        }

        /// <summary>
        /// Marks register 6 bits 4 to 7, the high nibble that holds the maximum charge current
        /// index.
        /// </summary>
        private void comboBoxMaximumChargeCurrent_MouseEnter(object sender, System.EventArgs e)
        {
            int i;
            for (i = 4; i < 8; i++)
            {
                UserRegs.ModifyBitColor(6, i, Registers.BitColor.MARK);
            }
        }

        /// <summary>
        /// Marks register 6 bits 0 to 3, the low nibble that holds the battery regulation voltage
        /// index.
        /// </summary>
        private void comboBoxMaximumBatteryRegulationVoltage_MouseEnter(object sender, System.EventArgs e)
        {
            int i;
            for (i = 0; i < 4; i++)
            {
                UserRegs.ModifyBitColor(6, i, Registers.BitColor.MARK);
            }
        }


        /// <summary>
        /// Restores the same three bits marked on enter, then calls SetStatusDefault.
        /// </summary>
        private void comboBoxSpecialChargeVoltage_MouseLeave(object sender, System.EventArgs e)
        {
            int i;
            for (i = 0; i < 3; i++)
            {
                UserRegs.ModifyBitColor(5, i, Registers.BitColor.NORMAL);
            }
            SetStatusDefault();
        }

        private void comboBoxMaximumChargeCurrent_MouseLeave(object sender, System.EventArgs e)
        {
            int i;
            for (i = 4; i < 8; i++)
            {
                UserRegs.ModifyBitColor(6, i, Registers.BitColor.NORMAL);
            }
            SetStatusDefault();
        }

        private void comboBoxMaximumBatteryRegulationVoltage_MouseLeave(object sender, System.EventArgs e)
        {

            int i;
            for (i = 0; i < 4; i++)
            {
                UserRegs.ModifyBitColor(6, i, Registers.BitColor.NORMAL);
            }
            SetStatusDefault();
        }

        /// <summary>
        /// Writes the selected index into bits 0 to 2 of register 5 and keeps bits 3 to 7 with mask
        /// 0xF8. The write and UpdateShadow are skipped when the field already holds the index.
        /// Example: register 0x2C with index 5 gives (0x2C &amp; 0xF8) | 5 = 0x2D. An index above 7
        /// would spill into bit 3 and beyond, so the list must stay at eight entries or fewer.
        /// </summary>
        private void comboBoxSpecialChargeVoltage_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            Int64 val = UserRegs.GetRegisterValue(5);

            if ((val & 7) != comboBoxSpecialChargeVoltage.SelectedIndex)
            {
                val = (val & 0XF8) | ((Byte)comboBoxSpecialChargeVoltage.SelectedIndex);
                UserRegs.SetRegisterValue(5, val);
                UpdateShadow(5);
            }

        }

        /// <summary>
        /// Follows the same pattern on the low nibble of register 6, keeping the charge current
        /// nibble with mask 0xF0. Example: 0x53 with index 9 becomes 0x50 | 0x09 = 0x59.
        /// </summary>
        private void comboBoxMaximumBatteryRegulationVoltage_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            Int64 val = UserRegs.GetRegisterValue(6);
            if ((val & 0XF) != comboBoxMaximumBatteryRegulationVoltage.SelectedIndex)
            {
                val = (val & 0XF0) | ((Byte)comboBoxMaximumBatteryRegulationVoltage.SelectedIndex);
                UserRegs.SetRegisterValue(6, val);
                UpdateShadow(6);
            }

        }

        /// <summary>
        /// Compares the high nibble (val &gt;&gt; 4) with the index. If they differ, it keeps only
        /// the low nibble and ORs in index &lt;&lt; 4. Example: 0x53 with index 2 becomes 0x03 |
        /// 0x20 = 0x23. This box shares register 6 with the voltage box, so each mask must preserve
        /// the other box's nibble.
        /// </summary>
        private void comboBoxMaximumChargeCurrent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Int64 val = UserRegs.GetRegisterValue(6);
            if ((((val >> 4) & 0XF)) != comboBoxMaximumChargeCurrent.SelectedIndex)
            {
                val = (val & 0XF) | ((Byte)(comboBoxMaximumChargeCurrent.SelectedIndex << 4));
                UserRegs.SetRegisterValue(6, val);
                UpdateShadow(6);
            }
        }

        #endregion

        #region "BQ2415x_0x05"

        #region "Charge Complete"

        /// <summary>
        /// Marks register 5 bit 4 while the pointer is over the label.
        /// </summary>
        private void labelDPM_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(5, 4, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Marks register 5 bit 3, the bit the Low/High radio buttons write.
        /// </summary>
        private void labelCD_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(5, 3, Registers.BitColor.MARK);
        }

        private void labelDPM_MouseLeave(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(5, 4, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        private void labelCD_MouseLeave(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(5, 3, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        /// <summary>
        /// radioButtonLow highlights the same register 5 bit 3 as labelCD.
        /// </summary>
        private void radioButtonLow_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(5, 3, Registers.BitColor.MARK);
        }

        private void radioButtonLow_MouseLeave(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(5, 3, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }


        /// <summary>
        /// Bit 3 of register 5 follows radioButtonHigh: it is set when High is checked and cleared
        /// otherwise. The write is skipped when the bit already matches, and UpdateShadow(5) runs
        /// either way.
        /// </summary>
        private void radioButtonLow_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonHigh.Checked == true)
            {

                if (UserRegs.GetBitState(5, 3) == Registers.BitStates.Clear)
                {
                    UserRegs.SetBitState(5, 3, Registers.BitStates.Set);

                }
            }
            else
                if (UserRegs.GetBitState(5, 3) == Registers.BitStates.Set)
                {
                    UserRegs.SetBitState(5, 3, Registers.BitStates.Clear);
                }

            UpdateShadow(5);
        }

        #endregion

        #endregion

        #region "BQ2415x_0x06"

        /// <summary>
        /// Marks register 0 bit 7 while the pointer is over the OTG label.
        /// </summary>
        private void labelOTG_MouseEnter(object sender, System.EventArgs e)
        {

            UserRegs.ModifyBitColor(0, 7, Registers.BitColor.MARK);
        }

        private void labelOTG_MouseLeave(object sender, System.EventArgs e)
        {

            UserRegs.ModifyBitColor(0, 7, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        #region "Sense Resistor Selector"

        private void RSenseComboBox_MouseEnter(object sender, System.EventArgs e)
        {
        }

        private void RSenseComboBox_MouseLeave(object sender, System.EventArgs e)
        {
            SetStatusDefault();
        }

        #endregion
        #endregion

        #region "BQ2415x_0x07"

        private void BQ2415x11_Shown(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region "BQ2415x_0x0B" 

        #region "LOW Power Mode Select"
        /// <summary>
        /// Marks register 8 bit 3; the leave handler restores it without calling SetStatusDefault.
        /// </summary>
        private void radioButtonChargerMode_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(8, 3, Registers.BitColor.MARK);
        }

        private void radioButtonChargerMode_MouseLeave(object sender, System.EventArgs e)
        {

            UserRegs.ModifyBitColor(8, 3, Registers.BitColor.NORMAL);
        }

        /// <summary>
        /// The mapping is inverted: bit 3 of register 8 is set when the charger-mode button is
        /// unchecked and cleared when it is checked. UpdateShadow(8) runs after either branch.
        /// </summary>
        private void radioButtonChargerMode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonChargerMode.Checked == false)
            {

                if (UserRegs.GetBitState(8, 3) == Registers.BitStates.Clear)
                {
                    UserRegs.SetBitState(8, 3, Registers.BitStates.Set);

                }
            }
            else
                if (UserRegs.GetBitState(8, 3) == Registers.BitStates.Set)
                {
                    UserRegs.SetBitState(8, 3, Registers.BitStates.Clear);
                }

            UpdateShadow(8);
        }

        #endregion

        #endregion

        #region "DCOUT Control Events"

        /// <summary>
        /// Marks register 1 bit 0, the bit that checkBoxEnableDCOUT writes.
        /// </summary>
        private void checkBoxEnableDCOUT_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(1, 0, Registers.BitColor.MARK);
        }

        private void checkBoxEnableDCOUT_MouseLeave(object sender, System.EventArgs e)
        {

            UserRegs.ModifyBitColor(1, 0, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        /// <summary>
        /// Checked sets register 1 bit 0 and unchecked clears it, writing only on a mismatch;
        /// UpdateShadow(1) follows in both cases.
        /// </summary>
        private void checkBoxEnableDCOUT_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBoxEnableDCOUT.Checked == true)
            {

                if (UserRegs.GetBitState(1, 0) == Registers.BitStates.Clear)
                {
                    UserRegs.SetBitState(1, 0, Registers.BitStates.Set);

                }
            }
            else
                if (UserRegs.GetBitState(1, 0) == Registers.BitStates.Set)
                {
                    UserRegs.SetBitState(1, 0, Registers.BitStates.Clear);
                }

            UpdateShadow(1);
        }
        #endregion

        #region "Periodic Auto Read Events"

        private void AutoReadButton_CheckedChanged(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// Toggles periodic reading, using the button text as the only on/off state. The comparison
        /// with "Auto READ: ON" is exact and case sensitive, so any other text counts as off.
        /// </summary>
        private void AutoReadButton_Click(object sender, EventArgs e)
        {

            // Off branch: disables both rate controls and stops StatusTimer so no more ticks
            // arrive.
            if (AutoReadButton.Text == "Auto READ: ON")
            {
                AutoReadButton.Text = "Auto Read: OFF";

                PeriodicUpdateRate.Enabled = false;

                PeriodicRate.Enabled = false;
                StatusTimer.Stop();
            }
            else
            {
                // On branch: re-enables the rate controls, starts the timer and calls
                // StatusTimer_Tick once directly with ResetTimer as sender. A read therefore
                // happens at once instead of after the first interval.
                AutoReadButton.Text = "Auto READ: ON";

                PeriodicUpdateRate.Enabled = true;

                PeriodicRate.Enabled = true;

                StatusTimer.Start();

                StatusTimer_Tick(ResetTimer, null);
            }
        }

        #endregion

        #region "Misc Events"
        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }
        #endregion
        #region "BQ2415X_0x07/08/09 TS Fault Mode Listbox"

        /// <summary>
        /// Marks register 7 bit 3, the TS enable bit.
        /// </summary>
        private void EnableTSFunctioncheckBox_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(7, 3, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Marks register 7 bit 7, the bit SlowTimercheckBox writes.
        /// </summary>
        private void SlowTimercheckBox_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(7, 7, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Marks register 7 bits 5 and 6, the two-bit safety timer field.
        /// </summary>
        private void SafetyTimerLimitcomboBox_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(7, 5, Registers.BitColor.MARK);
            UserRegs.ModifyBitColor(7, 6, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Marks register 7 bits 0 to 2, the bits bound to TSFaultModelistBox in Shown_2.
        /// </summary>
        private void TSFaultModelistBox_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(7, 0, Registers.BitColor.MARK);
            UserRegs.ModifyBitColor(7, 1, Registers.BitColor.MARK);
            UserRegs.ModifyBitColor(7, 2, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Restores all eight bits of register 7, which also clears marks set by the other register
        /// 7 enter handlers, then calls SetStatusDefault.
        /// </summary>
        private void EnableTSFunctioncheckBox_MouseLeave(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(7, 0, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(7, 1, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(7, 2, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(7, 3, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(7, 4, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(7, 5, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(7, 6, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(7, 7, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        /// <summary>
        /// Checked sets register 7 bit 3 and unchecked clears it, writing only on a mismatch;
        /// UpdateShadow(7) follows in both cases.
        /// </summary>
        private void EnableTSFunctioncheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EnableTSFunctioncheckBox.Checked == true)
            {

                if (UserRegs.GetBitState(7, 3) == Registers.BitStates.Clear)
                {
                    UserRegs.SetBitState(7, 3, Registers.BitStates.Set);

                }
            }
            else
                if (UserRegs.GetBitState(7, 3) == Registers.BitStates.Set)
                {
                    UserRegs.SetBitState(7, 3, Registers.BitStates.Clear);
                }

            UpdateShadow(7);
        }

        /// <summary>
        /// Applies the same pattern to register 7 bit 7.
        /// </summary>
        private void SlowTimercheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (SlowTimercheckBox.Checked == true)
            {

                if (UserRegs.GetBitState(7, 7) == Registers.BitStates.Clear)
                {
                    UserRegs.SetBitState(7, 7, Registers.BitStates.Set);

                }
            }
            else
                if (UserRegs.GetBitState(7, 7) == Registers.BitStates.Set)
                {
                    UserRegs.SetBitState(7, 7, Registers.BitStates.Clear);
                }

            UpdateShadow(7);
        }

        /// <summary>
        /// Writes the two-bit field at bits 5 and 6 of register 7; mask 0x9F keeps bits 0 to 4 and
        /// bit 7. Example: 0xFF with index 1 becomes 0x9F | 0x20 = 0xBF. Indexes 0 to 3 fit, and
        /// the write is skipped when the field already matches.
        /// </summary>
        private void SafetyTimerLimitcomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Int64 val = UserRegs.GetRegisterValue(7);

            if (((val >> 5) & 0X03) != SafetyTimerLimitcomboBox.SelectedIndex)
            {
                val = (val & 0X9F) | ((Byte)(SafetyTimerLimitcomboBox.SelectedIndex << 5));
                UserRegs.SetRegisterValue(7, val);
                UpdateShadow(7);
            }
        }

        /// <summary>
        /// Hands focus back in the same way as StatusListBox_Enter.
        /// </summary>
        private void TSFaultModelistBox_Enter(object sender, EventArgs e)
        {
            ProcessTabKey(false);
        }

        #endregion

        private void TSFaultModelistBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ImmediateUpdatesButton_Click(object sender, EventArgs e)
        {

        }

        #region toolStrip1

        private void AutoReadRateComboBox_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Maps the four rate choices to timer intervals of 1, 5, 10 and 20 seconds. Any other
        /// index, including -1, leaves the interval unchanged.
        /// </summary>
        private void AutoReadRateComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (AutoReadRateComboBox.SelectedIndex == 0) StatusTimer.Interval = 1000;
            else if (AutoReadRateComboBox.SelectedIndex == 1) StatusTimer.Interval = 5000;
            else if (AutoReadRateComboBox.SelectedIndex == 2) StatusTimer.Interval = 10000;
            else if (AutoReadRateComboBox.SelectedIndex == 3) StatusTimer.Interval = 20000;
        }
        #endregion

        /// <summary>
        /// Runs the same path as the Read All button, passing a null sender and null args.
        /// </summary>
        private void ReadAllToolStripButton_Click(object sender, System.EventArgs e)
        {
            ReadAll_Click(null, null);
        }
        #endregion

        #region "New 2415x Events"

        #region "Weak Battery Voltage Events"

        /// <summary>
        /// Marks register 8 bits 4 and 5, the weak battery threshold field; the leave handler
        /// restores them without calling SetStatusDefault.
        /// </summary>
        private void WeakBatteryVoltageThresholdComboBox_MouseEnter(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(8, 4, Registers.BitColor.MARK);
            UserRegs.ModifyBitColor(8, 5, Registers.BitColor.MARK);
        }

        private void WeakBatteryVoltageThresholdComboBox_MouseLeave(object sender, System.EventArgs e)
        {
            UserRegs.ModifyBitColor(8, 4, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(8, 5, Registers.BitColor.NORMAL);
        }

        /// <summary>
        /// Writes the index into bits 4 and 5 of register 8 and keeps the rest with mask 0xCF.
        /// Example: 0x38 with index 2 becomes 0x08 | 0x20 = 0x28. The four items added in Shown_2
        /// give indexes 0 to 3, which fit the two bits.
        /// </summary>
        private void WeakBatteryVoltageThresholdComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Int64 val = UserRegs.GetRegisterValue(0x08);

            if (((val >> 4) & 0X03) != WeakBatteryVoltageThresholdComboBox.SelectedIndex)
            {
                val = (val & 0XCF) | ((Byte)(WeakBatteryVoltageThresholdComboBox.SelectedIndex << 4));
                UserRegs.SetRegisterValue(8, val);
                UpdateShadow(8);
            }
        }

        #endregion

        #endregion

        #region "bq24192/4"
        /// <summary>
        /// Points at one bit of one register in a given Registers instance.
        /// </summary>
        private class RegReference
        {
            public Registers the_regs;
            public int reg;
            public int bit;
        }

        /// <summary>
        /// Holds per-control data: bits to highlight, bits to act on, an ErrorProvider and an
        /// action event. DoEvent raises ctrl_act only when a handler is attached, so a tag with no
        /// subscriber does nothing.
        /// </summary>
        private class ControlTag
        {
            public RegReference[] high_lights;
            public RegReference[] action_regs;
            public ErrorProvider ep;
            public event ControlAction ctrl_act;
            public void DoEvent(Control c)
            {
                if (ctrl_act != null) ctrl_act(c);
            }
        }
        /// <summary>
        /// Links a control to register bits held in the 2-D reg_bit array. DoResponse raises
        /// response with the registers and this association, and does nothing when no handler is
        /// attached.
        /// </summary>
        private class BitFieldAssociation
        {
            public int[,] reg_bit;
            public Control ctrl;
            public event ControlResponse response;
            public void DoResponse(Registers the_regs, BitFieldAssociation bf)
            {
                if (response != null)
                    response(the_regs, bf);
            }
        }
        private class ControlAssociation
        {
            public BitFieldAssociation[] ctrls;

        }

        /// <summary>
        /// Holds per-register-set data: a byte offset, a shadow byte array and a 2-D table of
        /// ControlAssociation entries.
        /// </summary>
        private class RegistersTag
        {
            public byte offset;
            public byte[] shadow;
            public ControlAssociation[,] field_list;
        }

        private delegate void ControlAction(Control c);
        private delegate void ControlResponse(Registers the_regs, BitFieldAssociation bf);
        #endregion

        #region BQ-specific Event Handlers
        private void BQ2415x11_Shown_1(object sender, EventArgs e)
        {
        }
        #endregion

        private void BQ2415x11_Load(object sender, EventArgs e)
        {
        }

        private void BQ2415x11_Shown_2(object sender, EventArgs e)
        {

            // Setting the index raises AutoReadRateComboBox_SelectedIndexChanged only if the index
            // actually changes. The explicit 1000 ms interval covers the case where it was already
            // 0 and no event fires.
            AutoReadRateComboBox.SelectedIndex = 0;
            StatusTimer.Interval = 1000;


            #region "BQ2415x_0x05 - Battery Regulation Voltage for non-USBs"



            int z;
            // Builds 48 entries in 20 mV steps from 3.50 V: index z shows 3.50 + 0.020·z, so index
            // 0 is "3.50 V" and index 47 is "4.44 V".
            for (z = 0; z < 48; z++)
            {
                float value = (0.020f * z) + 3.50f;
                BattRegulationVoltageComboBox.Items.Add(value.ToString("f2") + " V");
            }

            #endregion

            #region "StatusControl0x00: Battery Weak"
            // Adds four entries, matching the two-bit field at register 8 bits 4 and 5 written by
            // the weak battery handler.
            WeakBatteryVoltageThresholdComboBox.Items.Add("3.4V");
            WeakBatteryVoltageThresholdComboBox.Items.Add("3.5V");
            WeakBatteryVoltageThresholdComboBox.Items.Add("3.6V");
            WeakBatteryVoltageThresholdComboBox.Items.Add("3.7V");

            #endregion


            #region "BQ2415x_0x07: Current Limit 0x07"
            // Both ic values add eleven blank entries to the charge current list, so its indexes
            // run 0 to 10, while the nibble written in register 6 can hold up to 15.
            if (ic == 56)
            {

                int na;
                for (na = 0; na < 11; na++)
                    comboBoxMaximumChargeCurrent.Items.Add("");

            }


            if (ic == 53)
            {
                int i;
                for (i = 0; i < 11; i++)
                    comboBoxMaximumChargeCurrent.Items.Add("");
            }

            #endregion

            #region BOOST Control Events

            // For ic 56, the boost and OTG controls are disabled or hidden. For ic 53, the same
            // controls are bound to register bits with AddControl below.
            if (ic == 56)
            {

                rdoCharger.Enabled = false;
                rdoBoost.Enabled = false;
            }

            if (ic == 56)
            {
                BoostActive.Visible = false;
                BoostLED.Visible = false;
            }

            if (ic == 56)
            {
                rdoOTGLow.Enabled = false;
                rdoOTGHigh.Enabled = false;
            }

            #endregion

            #region "BQ2415x_0x01(All)_0x07, STAT1 STAT0"
            if (ic == 56)
            {
                OTG.Enabled = false;
            }

            // Both radio buttons are bound to the same register 1 bit 0, as the two OTG radio
            // buttons are to register 2 bit 1 below.
            if (ic == 53)
            {
                UserRegs.AddControl(1, 0, rdoBoost);
                UserRegs.AddControl(1, 0, rdoCharger);
            }


            if (ic == 53)
            {
                UserRegs.AddControl(2, 0, OTG);
            }


            if (ic == 53)
            {
                UserRegs.AddControl(2, 1, rdoOTGHigh);
                UserRegs.AddControl(2, 1, rdoOTGLow);
            }


            if (ic == 53)
            {
                UserRegs.AddControl(0, 3, BoostActive);
            }
            #endregion

            // This binding is made for every ic value, unlike the bindings above.
            UserRegs.AddControl(0x04, 3, ChargeCurrentComboBox);

            #region "RSense Handling"

            // The handlers are attached before the items and selection are set. Setting
            // SelectedIndex to 0 therefore raises RSenseComboBox_SelectedIndexChanged during
            // startup if the index was not already 0.
            RSenseComboBox.Validated += new System.EventHandler(this.RSenseComboBox_Validated);
            RSenseComboBox.SelectedIndexChanged += new System.EventHandler(this.RSenseComboBox_SelectedIndexChanged);

            // Both choices are formatted from 0.068 and 0.100 with RSenseParser's digit count and
            // its first unit.
            RSenseComboBox.Items.Add(NumericParser.FormatEngineeringNumber(.068, RSenseParser.Digits, RSenseParser.UnitList[0]));
            RSenseComboBox.Items.Add(NumericParser.FormatEngineeringNumber(.100, RSenseParser.Digits, RSenseParser.UnitList[0]));

            RSenseComboBox.SelectedIndex = 0;

            #endregion
            #region "Charge Current Current Control Events"

            ChargeCurrentComboBox.SelectedIndexChanged += new System.EventHandler(this.ChargeCurrentComboBox_SelectedIndexChanged);

            ChargeCurrentComboBox.MouseEnter += new EventHandler(ChargeCurrentComboBox_MouseEnter);
            ChargeCurrentComboBox.MouseLeave += new EventHandler(ChargeCurrentComboBox_MouseLeave);

            // The combo box's Tag holds its ErrorProvider, so code that needs the provider casts
            // Tag back to ErrorProvider. The icon blinks every 750 ms at the top right, padded -3
            // pixels.
            ChargeCurrentComboBox.Tag = new ErrorProvider();
            ((ErrorProvider)ChargeCurrentComboBox.Tag).BlinkRate = 750;
            ((ErrorProvider)ChargeCurrentComboBox.Tag).BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            ((ErrorProvider)ChargeCurrentComboBox.Tag).SetIconAlignment(ChargeCurrentComboBox, ErrorIconAlignment.TopRight);
            ((ErrorProvider)ChargeCurrentComboBox.Tag).SetIconPadding(ChargeCurrentComboBox, -3);
            #endregion

            #region Auto readback from Registers
            // burst_read chooses between ReadAllRegs and ReadAllUserRegs_BurstMode on UserRegs.
            // Either runs before the register 7 controls below are bound.
            if (burst_read == false)
            {
                ReadAllRegs(UserRegs);
            }
            else
            {
                ReadAllUserRegs_BurstMode(UserRegs);
            }
            #endregion

            #region Start Periodic Updates

            AutoReadButton.Text = "Auto READ: ON";

            #endregion

            #region Add Control Buttons

            // Three list box bindings cover the three-bit TS fault field and two cover the safety
            // timer field; bit 4 of register 7 gets no control here.
            UserRegs.AddControl(7, 0, TSFaultModelistBox);
            UserRegs.AddControl(7, 1, TSFaultModelistBox);
            UserRegs.AddControl(7, 2, TSFaultModelistBox);
            UserRegs.AddControl(7, 3, EnableTSFunctioncheckBox);


            UserRegs.AddControl(7, 5, SafetyTimerLimitcomboBox);
            UserRegs.AddControl(7, 6, SafetyTimerLimitcomboBox);
            UserRegs.AddControl(7, 7, SlowTimercheckBox);
            #endregion

            // The text is set to the ON string just before the call, so AutoReadButton_Click takes
            // its off branch. The timer is stopped and the rate controls are disabled, leaving
            // auto read off until the user clicks the button.
            AutoReadButton.Text = "Auto READ: ON";

            AutoReadButton_Click(null, null);
        }
    }
}
