/*
 * Keeps a grid of user registers, UserRegs, and the form's controls in step, in both directions.
 * When a control changes, its handler reads the register value, replaces only its own bit field
 * using shifts and masks, writes the value back and calls UpdateShadow. UserRegs_BitChanged works
 * the other way. It decodes the field of each changed bit into its control and, while immediate
 * updates are on, calls ForceUpdate for that register. Mouse enter and leave handlers mark the
 * bits a control covers and clear the status bar, and menu items copy a chosen colour to every
 * register grid. Two timer pairs repeat a status read and a register-0 write, each lighting an LED
 * for one pulse-timer interval, and UpdateFromReg is the flag Registers_BitClicked raises around a
 * bit toggle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using xUSBProtocol;
using LEDControl;
using TI_Controls.Registers;



namespace BQ2415x11
{
	public partial class BQ24185 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the HighImpedanceMode check box into bit 1 of register 1, writing only when the
        /// bit differs from the wanted state.
        /// </summary>
        private void HighImpedanceMode_CheckedChanged(object sender, EventArgs e)
        {
            //2.1.0
            if (HighImpedanceMode.Checked)
            {
                //NOT checked before
                if (UserRegs.GetBitState(1, 1) == Registers.BitStates.Clear)
                {
                    UserRegs.SetBitState(1, 1, Registers.BitStates.Set);
                }

            }
            else
            {
                //checked before
                if (UserRegs.GetBitState(1, 1) == Registers.BitStates.Set)
                {
                    UserRegs.SetBitState(1, 1, Registers.BitStates.Clear);
                }

            }

            // Runs even when neither branch wrote anything, as happens when UserRegs_BitChanged
            // calls this handler after setting the box from the same bit.
            UpdateShadow(1);
        }

        /// <summary>
        /// Clears the hover mark on register 1 bit 0 and the status bar; unlike MouseEnter this has
        /// no ic test, so the colour is reset for every ic value.
        /// </summary>
        private void rdoBoostCharger_MouseLeave(object sender, EventArgs e)
        {
            UserRegs.ModifyBitColor(1, 0, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        private void rdoBoostCharger_MouseEnter(object sender, EventArgs e)
        {
			// The mark is skipped when ic is 56, the value written as 0x38 elsewhere in this file.
			if (ic != 56)
			{
				UserRegs.ModifyBitColor(1, 0, Registers.BitColor.MARK);
			}
        }

        private void rdoBoostCharger_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets Enabled on each listed label and input to blnToggle, so the whole group turns on or
        /// off together with no per-control exceptions.
        /// </summary>
        private void ToggleControlsFromMode(Boolean blnToggle)
        {
            lblRSense.Enabled = blnToggle;
            RSenseComboBox.Enabled = blnToggle;
            ChargeCurrentTermination.Enabled = blnToggle;
            lblChargeCurrent.Enabled = blnToggle;
            ChargeCurrentComboBox.Enabled = blnToggle;
            lblTerminationCurrent.Enabled = blnToggle;
            TerminationCurrentComboBox.Enabled = blnToggle;
            labelDCOUTCurrentLimit.Enabled =blnToggle;
            DCOUTCurrentLimitComboBox.Enabled = blnToggle;
            lblInputCurrentLimit.Enabled = blnToggle;
            InputCurrentLimitComboBox.Enabled =blnToggle;
            lblBattRegulationVoltage.Enabled = blnToggle;
            BattRegulationVoltageComboBox.Enabled = blnToggle;
            STATPin.Enabled = blnToggle;
            // vlims
            comboBoxSpecialChargeVoltage.Enabled = blnToggle;
            comboBoxMaximumChargeCurrent.Enabled = blnToggle;
            comboBoxMaximumBatteryRegulationVoltage.Enabled = blnToggle;
            radioButtonLow.Enabled = blnToggle;
            radioButtonHigh.Enabled = blnToggle;
            labelSpecialChargeVoltage.Enabled = blnToggle;
            labelMaximumBatteryRegulationVoltage.Enabled = blnToggle;
            labelMaximumChargeCurrent.Enabled = blnToggle;
        }



        /// <summary>
        /// Marks bit 7 of register 0 while hovering; the MouseLeave handler below returns it to
        /// NORMAL and clears the status bar.
        /// </summary>
        private void AutoResetEnable_MouseEnter(object sender, EventArgs e)
        {
            UserRegs.ModifyBitColor(0, 7, Registers.BitColor.MARK);
        }

        private void AutoResetEnable_MouseLeave(object sender, EventArgs e)
        {
            UserRegs.ModifyBitColor(0, 7, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        private void PeriodicUpdates_MouseLeave(object sender, EventArgs e)
        {
            // Bits 0–5 of register 0 are the span marked on hover; i stops at 6, so bits 6 and 7
            // keep their colour.
            for (int i = 0; i < 6; i++)
                UserRegs.ModifyBitColor(0, i, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        private void PeriodicUpdates_MouseEnter(object sender, EventArgs e)
        {
            for (int i = 0; i < 6; i++)
                UserRegs.ModifyBitColor(0, i, Registers.BitColor.MARK);
        }

        /// <summary>
        /// The rate inputs are enabled only while periodic sampling is on, so the interval is
        /// edited only for a running timer.
        /// </summary>
        private void PeriodicUpdates_CheckedChanged(object sender, EventArgs e)
        {
            if (PeriodicUpdates.Checked)
            {
                PeriodicUpdateRate.Enabled = true;
                PeriodicRate.Enabled = true;
                StatusTimer.Start();
                // Takes one sample at once instead of waiting a full interval for the first Tick;
                // StatusTimer_Tick does not read its sender, so passing ResetTimer has no effect
                // on it.
                StatusTimer_Tick(ResetTimer, null);
            }
            else
            {
                PeriodicUpdateRate.Enabled = false;
                PeriodicRate.Enabled = false;
                // Stopping leaves the LED alone; if a pulse is already running, StatusPulse_Tick
                // still turns the LED off.
                StatusTimer.Stop();
            }
        }

        /// <summary>
        /// Returns bits 0–5 of register 0 to NORMAL and empties the status bar.
        /// </summary>
        private void SampleStatusNowButton_MouseLeave(object sender, EventArgs e)
        {
            for (int i = 0; i < 6; i++)
                UserRegs.ModifyBitColor(0, i, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        private void SampleStatusNowButton_MouseEnter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the button and StatusTimer_Tick, so both take the same read path: burst_read
        /// false reads through ReadAllRegs, true through ReadAllUserRegs_BurstMode, each given
        /// UserRegs.
        /// </summary>
        private void SampleStatusNowButton_Click(object sender, EventArgs e)
        {
            if (burst_read == false)
            {
                ReadAllRegs(UserRegs);
            }
            else
            {
                ReadAllUserRegs_BurstMode(UserRegs);
            }
        }

        /// <summary>
        /// Marks bit 5 of register 1 while the pointer is over the reset button.
        /// </summary>
        private void ResetTimerNowButton_MouseEnter(object sender, EventArgs e)
        {
            UserRegs.ModifyBitColor(1, 5, Registers.BitColor.MARK);
        }

        private void PeriodicUpdateRate_ValueChanged(object sender, EventArgs e)
        {
            // The cast binds to Value before the multiply, so whole seconds become milliseconds: 3
            // gives 3000, and a fractional 2.5 is cut to 2 and gives 2000.
            StatusTimer.Interval = (int) PeriodicUpdateRate.Value*1000;
        }

        /// <summary>
        /// The pulse timer stops itself on its first tick, so the LED stays lit for one StatusPulse
        /// interval after each sample.
        /// </summary>
        private void StatusPulse_Tick(object sender, EventArgs e)
        {
            StatusPulse.Stop();
            PeriodicStrobeLED.Mode = LEDControl.LEDControl.ItemModes.Inactive;
        }

        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            // Goes through the button handler so that timed samples follow burst_read exactly as a
            // click does.
            SampleStatusNowButton_Click(SampleStatusNowButton, null);
            // The pulse is started together with turning the LED on. StatusPulse_Tick then
            // clears the LED.
            StatusPulse.Start();
            PeriodicStrobeLED.Mode = LEDControl.LEDControl.ItemModes.Active;
        }

        private void AutoResetRate_ValueChanged(object sender, EventArgs e)
        {
            // Same seconds-to-milliseconds conversion as the status rate; 10 gives 10000.
            ResetTimer.Interval = (int)AutoResetRate.Value*1000;
        }

        /// <summary>
        /// Stops itself on its first tick, so the reset LED is lit for one ResetPulse interval.
        /// </summary>
        private void ResetPulse_Tick(object sender, EventArgs e)
        {
            ResetPulse.Stop();
            ResetStrobeLED.Mode = LEDControl.LEDControl.ItemModes.Inactive;
        }

        /// <summary>
        /// Performs the reset write, then starts the pulse and lights the LED, in the same order as
        /// StatusTimer_Tick.
        /// </summary>
        private void ResetTimer_Tick(object sender, EventArgs e)
        {
            ResetTimerNowButton_Click(ResetTimerNowButton, null);
            ResetPulse.Start();
            ResetStrobeLED.Mode = LEDControl.LEDControl.ItemModes.Active;

        }

        private void AutoResetEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoResetEnable.Checked)
            {
                AutoResetRate.Enabled = true;
                ResetRate.Enabled = true;
                // The interval is reloaded here as well as in AutoResetRate_ValueChanged, so the
                // first Start uses the current rate even if the value never changed.
                ResetTimer.Interval = (int)AutoResetRate.Value*1000; //AUTO RESET Rate 1 - 40 seconds
                ResetTimer.Start();
                // Fires one reset immediately, so enabling auto reset writes to the device at once
                // instead of after the first interval.
                ResetTimer_Tick(ResetTimer, null);
            }
            else
            {
                AutoResetRate.Enabled = false;
                ResetRate.Enabled = false;
                ResetTimer.Stop();
            }

        }

        private void ResetTimerNowButton_Click(object sender, EventArgs e)
        {
            setRegWithNewValue(0, 1, 7, 127); //Have to do it this way bc TUSB doesn't respond to single bit writes.
            // Calls ForceUpdate for register 0 straight after the write, the same call
            // UserRegs_BitChanged makes for register 0 under immediate updates.
            ForceUpdate(0, UserRegs);
        }

        private void BattRegulationVoltageComboBox_MouseLeave(object sender, EventArgs e)
        {
            // Bits 2–7 of register 2 hold the six-bit field that the battery regulation combo box
            // edits.
            for (int i = 2; i < 8; i++)
                UserRegs.ModifyBitColor(2, i, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }
      
        private void BattRegulationVoltageComboBox_MouseEnter(object sender, EventArgs e)
         {
            for (int i = 2; i < 8; i++)
                UserRegs.ModifyBitColor(2, i, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Writes the selected index into bits 2–7 of register 2, keeping bits 0 and 1.
        /// </summary>
        private void BattRegulationVoltageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, bits 2–7 are set to Unknown and the register value is left
            // untouched.
            if (BattRegulationVoltageComboBox.SelectedIndex < 0)
            {
                UserRegs.SetBitState(2, 2, Registers.BitStates.Unknown);
                UserRegs.SetBitState(2, 3, Registers.BitStates.Unknown);
                UserRegs.SetBitState(2, 4, Registers.BitStates.Unknown);
                UserRegs.SetBitState(2, 5, Registers.BitStates.Unknown);
                UserRegs.SetBitState(2, 6, Registers.BitStates.Unknown);
                UserRegs.SetBitState(2, 7, Registers.BitStates.Unknown);
                return;
            }
            // While UpdateFromReg is true, a field above 46 is left as read. A raw field of 53
            // shows as index 47 after the clamp in UserRegs_BitChanged, and without this return
            // that 47 would be written back over 53.
            if ((((UserRegs.GetRegisterValue(2) >> 2) & 0x3f) > 46) && (UpdateFromReg == true))
                return;

            Int64 dataout = UserRegs.GetRegisterValue(2);
            // Writes only when the field differs from the selection, so a selection that merely
            // mirrors the register causes no write and no shadow update.
            if (((dataout >> 2) & 0x3f) != BattRegulationVoltageComboBox.SelectedIndex)
            {
                // Clears bits 2–7 before inserting the new field. For register 0x03 and index 5:
                // 0x03 & ~0xFC = 0x03, 5 << 2 = 0x14, result 0x17; the byte cast keeps only the
                // low eight bits.
                dataout = dataout & ~0xfc;
                dataout = (byte)dataout | (byte)((BattRegulationVoltageComboBox.SelectedIndex & 0x3f) << 2);
                UserRegs.SetRegisterValue(2, dataout);
                // UpdateShadow(2) follows every write made here.
                UpdateShadow(2);
            }
        }

        private void DCOUTCurrentLimitComboBox_MouseLeave(object sender, EventArgs e)
        {
            UserRegs.ModifyBitColor(1, 4, Registers.BitColor.NORMAL);
            UserRegs.ModifyBitColor(1, 5, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        private void DCOUTCurrentLimitComboBox_MouseEnter(object sender, EventArgs e)
        {
            // The DCOUT limit field is bits 4 and 5 of register 1.
            UserRegs.ModifyBitColor(1, 4, Registers.BitColor.MARK);
            UserRegs.ModifyBitColor(1, 5, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Same read–modify–write as the battery combo box, applied to the two-bit field at bits
        /// 4–5 of register 1.
        /// </summary>
        private void DCOUTCurrentLimitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 dataout = UserRegs.GetRegisterValue(1);
            if (((dataout >> 4) & 0x03) != DCOUTCurrentLimitComboBox.SelectedIndex)
            {
                // Example: register 0xC1 with index 2 gives 0xC1 & ~0x30 = 0xC1, then 0xC1 | 0x20
                // = 0xE1, keeping bits 0–3 and 6–7.
                dataout = dataout & ~0x30;
                dataout = (byte)dataout | (byte)((DCOUTCurrentLimitComboBox.SelectedIndex & 0x03) << 4);
                UserRegs.SetRegisterValue(1, dataout);
                UpdateShadow(1);
            }
        }

        private void InputCurrentLimitComboBox_MouseLeave(object sender, EventArgs e)
        {
            // Bits 6 and 7 of register 1 hold the input current limit.
            for (int i = 6; i < 8; i++ )
                UserRegs.ModifyBitColor(1, i, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        private void InputCurrentLimitComboBox_MouseEnter(object sender, EventArgs e)
        {
            for (int i = 6; i < 8; i++)
                UserRegs.ModifyBitColor(1, i, Registers.BitColor.MARK);
        }

        /// <summary>
        /// Two-bit field at bits 6–7 of register 1, written only when it differs from the
        /// selection.
        /// </summary>
        private void InputCurrentLimitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 dataout = UserRegs.GetRegisterValue(1);
            if (((dataout >> 6) & 0x03) != InputCurrentLimitComboBox.SelectedIndex)
            {
                // Example: register 0x35 with index 1 gives 0x35 & ~0xC0 = 0x35, then 0x35 | 0x40
                // = 0x75.
                dataout = dataout & ~0xc0;
                dataout = (byte)dataout | (byte)((InputCurrentLimitComboBox.SelectedIndex & 0x03) << 6);
                UserRegs.SetRegisterValue(1, dataout);
                UpdateShadow(1);
            }
        }

        private void UserRegs_MouseLeavingBit(object sender, BitEvent e)
        {
        }

        private void UserRegs_MouseEnteringBit(object sender, BitEvent e)
        {
        }

        /// <summary>
        /// Handles a click on any bit of a Registers grid whose Tag is a RegistersTag; any other
        /// Tag makes the cast throw InvalidCastException. The bit is toggled, then coloured by
        /// comparing it with the shadow copy kept in the tag.
        /// </summary>
        private void Registers_BitClicked(object sender, BitEvent e)
        {
            Registers r = (Registers)sender;
            RegistersTag rt = (RegistersTag)(r.Tag);
            // UpdateFromReg is true only for the span of this toggle; handlers that test it, such
            // as BattRegulationVoltageComboBox_SelectedIndexChanged, see it set only if they run
            // inside that span.
            UpdateFromReg = true;
            // Set becomes Clear, and any other state, Unknown included, becomes Set.
            if (r.GetBitState(e.reg, e.bit) == Registers.BitStates.Set)
                r.SetBitState(e.reg, e.bit, Registers.BitStates.Clear);
            else
                r.SetBitState(e.reg, e.bit, Registers.BitStates.Set);

            // XOR with the shadow copy isolates this bit's difference from the last synced value.
            // With shadow 0x10 and bit 4 just cleared, (0x10 ^ 0x00) & 0x10 is nonzero, so the bit
            // takes the NOSYNC colour. A bit toggled back to its shadow state returns to DEFAULT.
            if (((rt.shadow[e.reg] ^ r.GetRegisterValue(e.reg)) & (1 << e.bit)) != 0)
                r.ModifyBitColor(e.reg, e.bit, Registers.BitColor.NOSYNC);
            else
                r.ModifyBitColor(e.reg, e.bit, Registers.BitColor.DEFAULT);
            // Reset afterwards so that combo box changes made outside a click are not treated as
            // register updates.
            UpdateFromReg = false;
        }
        /// <summary>
        /// Chooses between the boost LED and the charge LED from bit 3 of register 0, then sets the
        /// lit LED's colour from the fault and status lists.
        /// </summary>
        void ToggleBoostChargeLED()
        {

            if (UserRegs.GetBitState(0, 3) == Registers.BitStates.Set) //boost mode
            {
                // Boost mode turns the charge LED off before the boost LED is lit, so only one of
                // the two is ever active.
                ChargeLED.Mode = LEDControl.LEDControl.ItemModes.Inactive;
                // FaultStatus is filled from bits 0–2 of register 0 in UserRegs_BitChanged, so
                // field values 0 and 7 give red and 1–6 give yellow.
                if ((FaultStatus.SelectedIndex == 0) || (FaultStatus.SelectedIndex == 7))
                    BoostLED.LEDColorOn = System.Drawing.Color.Red;
                else
                    BoostLED.LEDColorOn = System.Drawing.Color.Yellow;
                BoostLED.Mode = LEDControl.LEDControl.ItemModes.Active;
            }
            else            //charger mode
            {
                BoostLED.Mode = LEDControl.LEDControl.ItemModes.Inactive;
                // Status 0 turns the charge LED off. Any other status sets the colour before the
                // LED is switched to Active.
                if (StatusListBox.SelectedIndex == 0) //ready
                    ChargeLED.Mode = LEDControl.LEDControl.ItemModes.Inactive;
                else
                {
                    // StatusListBox is filled from the two-bit field at bits 4–5 of register 0, so
                    // indices 1, 2 and 3 cover every value except 0 and each lit state gets a
                    // colour.
                    if (StatusListBox.SelectedIndex == 1)    //In progress
                        ChargeLED.LEDColorOn = System.Drawing.Color.Red;
                    else if (StatusListBox.SelectedIndex == 2) //done
                        ChargeLED.LEDColorOn = System.Drawing.Color.Green;
                    else if (StatusListBox.SelectedIndex == 3)   //fault
                        ChargeLED.LEDColorOn = System.Drawing.Color.Yellow;
                    ChargeLED.Mode = LEDControl.LEDControl.ItemModes.Active;
                }
            }

        }

        /// <summary>
        /// Pushes register changes into the form: it switches on the register, then on the bit, and
        /// updates the control bound to that bit's field. Fields wider than one bit list every bit
        /// as a case and rebuild the whole field from the register value, so whichever bit fired
        /// gives the same result. After each register's bit switch, ForceUpdate runs for that
        /// register when ImmediateUpdatesButton is checked, even for bits with no case.
        /// </summary>
        private void UserRegs_BitChanged(object sender, BitEvent e)
        {
            int regField;
            Int64 regValue;
            int maxChargeCurrent;
            int thrtemp;
            int battreg, chargeCurrent;
            switch (e.reg)
            {
                case 0:
                    switch (e.bit)
                    {
                        case 0:
                        case 1:
                        case 2:
                            {
                                // Bits 0–2 of register 0 select the fault entry directly, 0–7.
                                FaultStatus.SelectedIndex = (Int16)(UserRegs.GetRegisterValue(0) & 0x7);
                                ToggleBoostChargeLED();
                                break;
                            }
                        case 3:
                            {
                                ToggleBoostChargeLED();
                                break;
                            }
                        case 4:
                        case 5: //status
                            {//modify only if updating from regs
                                // Bits 4–5 of register 0 give the status index, 0–3.
                                StatusListBox.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(0) >> 4) & 0x3);
                                ToggleBoostChargeLED();
                                break;
                            }
                        case 6:
                            {
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    STATPin.Checked = true;
                                else
                                    STATPin.Checked = false;
                                // Setting Checked to the value it already has raises no
                                // CheckedChanged in Windows Forms, so the handler is called
                                // directly to make sure it runs.
                                STATPin_CheckedChanged(STATPin, null);
                                break;
                            }
                        case 7:
                            {
                                // Bit 7 of register 0 only changes this label's text.
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    labelOTG.Text = "High";
                                else
                                    labelOTG.Text = "Low";


                                break;
                            }
                    }
                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(0, UserRegs);
                    break;
                case 1:
                    switch (e.bit)
                    {
                        case 0:
                            {
                                // When ic is not 0x35, this bit updates no control.
                                if (ic == 0x35)      //OTG Enable
                                {
                                    //BQ24155
                                    if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                        checkBoxEnableDCOUT.Checked = true;
                                    else
                                        checkBoxEnableDCOUT.Checked = false;
                                }
                                break;
                            }
                        case 1:
                            {
                                //enable charger mode
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    HighImpedanceMode.Checked = true;
                                else
                                    HighImpedanceMode.Checked = false;
                                // The direct call runs the handler even when Checked did not
                                // change; its own tests find the bit already matching, so it
                                // writes nothing back and only UpdateShadow(1) takes effect.
                                HighImpedanceMode_CheckedChanged(HighImpedanceMode, null);
                                break;
                            }
                        case 2:
                            {
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    ChargerDisable.Checked = true;
                                else
                                    ChargerDisable.Checked = false;
                                ChargerDisable_CheckedChanged(ChargerDisable, null);
                                break;
                            }
                        case 3:
                            {
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    ChargeCurrentTermination.Checked = true;
                                else
                                    ChargeCurrentTermination.Checked = false;
                                ChargeCurrentTermination_CheckedChanged(ChargeCurrentTermination, null);
                                break;
                            }
                        case 4:
                            {
                                // An Unknown bit puts the error text on the ErrorProvider kept in
                                // the combo box's Tag; a known bit clears the text and reselects
                                // from bits 4–5. Bits 4 and 5 run the same code.
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Unknown))
                                    ((ErrorProvider)DCOUTCurrentLimitComboBox.Tag).SetError(DCOUTCurrentLimitComboBox, "The entered value does not match any item in the list.  Please select a value from the list provided.");
                                else
                                {
                                    ((ErrorProvider)DCOUTCurrentLimitComboBox.Tag).SetError(DCOUTCurrentLimitComboBox, "");
                                    // Example: register 0x25 gives (0x25 >> 4) & 3 = 2.
                                    DCOUTCurrentLimitComboBox.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 4) & 0x3);
                                }
                                break;
                            }
                        case 5:
                            {
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Unknown))
                                    ((ErrorProvider)DCOUTCurrentLimitComboBox.Tag).SetError(DCOUTCurrentLimitComboBox, "The entered value does not match any item in the list.  Please select a value from the list provided.");
                                else
                                {
                                    ((ErrorProvider)DCOUTCurrentLimitComboBox.Tag).SetError(DCOUTCurrentLimitComboBox, "");
                                    DCOUTCurrentLimitComboBox.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 4) & 0x3);
                                }
                                break;
                            }
                        case 6:
                            {
                                // Same pattern for the input limit, using the ErrorProvider in
                                // InputCurrentLimitComboBox.Tag and bits 6–7.
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Unknown))
                                    ((ErrorProvider)InputCurrentLimitComboBox.Tag).SetError(InputCurrentLimitComboBox, "The entered value does not match any item in the list.  Please select a value from the list provided.");
                                else
                                {
                                    ((ErrorProvider)InputCurrentLimitComboBox.Tag).SetError(InputCurrentLimitComboBox, "");
                                    // Example: register 0xC0 gives (0xC0 >> 6) & 3 = 3.
                                    InputCurrentLimitComboBox.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 6) & 0x3);
                                }
                                break;
                            }
                        case 7:
                            {
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Unknown))
                                    ((ErrorProvider)InputCurrentLimitComboBox.Tag).SetError(InputCurrentLimitComboBox, "The entered value does not match any item in the list.  Please select a value from the list provided.");
                                else
                                {
                                    ((ErrorProvider)InputCurrentLimitComboBox.Tag).SetError(InputCurrentLimitComboBox, "");
                                    InputCurrentLimitComboBox.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 6) & 0x3);
                                }
                                break;
                            }
                    }
                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(1, UserRegs);
                    break;
                case 2:
                    switch (e.bit)
                    {
                        // Bits 0 and 1 of register 2 update controls only when ic is 0x35.
                        case 0:
                            {
                                //OTG Value low
                                if (ic == 0x35)
                                {
                                    if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                        OTG.Checked = true;
                                    else
                                        OTG.Checked = false;
                                    OTG_CheckedChanged(OTG, null);
                                }
                                break;
                            }
                        case 1:
                            {
                                //OTG value high
                                if (ic == 0x35)
                                {
                                    // A clear bit checks the low radio button rather than
                                    // unchecking the high one, so exactly one of the pair ends up
                                    // checked.
                                    if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                        rdoOTGHigh.Checked = true;
                                    else
                                        rdoOTGLow.Checked = true;
                                    // The handler always receives rdoOTGHigh as sender, whichever
                                    // button was checked.
                                    rdoOTGHighLow_CheckedChanged(rdoOTGHigh, null);
                                }
                                break;
                            }
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            {
                                // The six-bit field runs 0–63 but the index is capped at 47:
                                // register 0xD4 gives (0xD4 >> 2) & 0x3F = 53, shown as 47.
                                regField = (int)((UserRegs.GetRegisterValue(e.reg) >> 2) & 0x3f);
                                if (regField > 47)
                                    regField = 47;
                                // Assigning a different index raises SelectedIndexChanged, whose
                                // handler compares the field with the index before it writes.
                                BattRegulationVoltageComboBox.SelectedIndex = regField;
                                break;
                            }
                    }
                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(2, UserRegs);
                   
                    break;
                case 3:
                    regValue = UserRegs.GetRegisterValue(3);
                    regField = Convert.ToInt16(regValue & 0x7);

                    // Register 3 drives no control in this method; only the immediate-update step
                    // applies to it.
                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(3, UserRegs);
                    break;

                case 4:
                    switch (e.bit)
                    {
                        case 0:
                        case 1:
                        case 2:  //Termination Current Level
                            {
                                ((ErrorProvider)TerminationCurrentComboBox.Tag).SetError(TerminationCurrentComboBox, "");
                                // Bits 0–2 of register 4 map straight to the index, 0–7, with no
                                // cap.
                                TerminationCurrentComboBox.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) & 0x7));
                                break;
                            }
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            {
                                ((ErrorProvider)ChargeCurrentComboBox.Tag).SetError(ChargeCurrentComboBox, "");
                                // The four-bit field at bits 3–6 runs 0–15 and is capped at 10:
                                // register 0x68 gives (0x68 >> 3) & 0xF = 13, shown as 10.
                                chargeCurrent = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 3) & 0xF);
                                if (chargeCurrent > 10)
                                    chargeCurrent = 10;
                                ChargeCurrentComboBox.SelectedIndex = chargeCurrent;
                                break;
                            }
                        // Bit 7 of register 4 changes no control but still reaches the
                        // immediate-update step.
                        case 7:
                            {
                                break;
                            }
                    }

                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(4, UserRegs);
                    break;
                case 5:
                    switch (e.bit)
                    {
                         case 0:
                            {
                                // Bits 0–2 of register 5 select the special charge voltage; cases
                                // 0, 1 and 2 run the same code.
                                comboBoxSpecialChargeVoltage.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) & 0x7));
                                break;
                            }
						case 1:
							{
								comboBoxSpecialChargeVoltage.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) & 0x7));
								break;
							}
						case 2:
							{
								comboBoxSpecialChargeVoltage.SelectedIndex = (Int16)((UserRegs.GetRegisterValue(e.reg) & 0x7));
								break;
							}
						case 3:
                            {
                                //vlim 0 - low, 1 - high
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    radioButtonHigh.Checked = true;
                                else
                                    radioButtonLow.Checked = true;
                                // Called with rdoOTGHigh as sender, just as in the register 2 and
                                // register 8 branches.
                                rdoOTGHighLow_CheckedChanged(rdoOTGHigh, null);
                                break;
                            }
                        case 4:
                            {
                                //dpm status
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    labelDPM.Text = "Active";
                                else
                                    labelDPM.Text = "Not Active";
                                // Bits 5–7 of register 5 have no case and update no control.
                                break;
                            }
                         
                    }

                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(5, UserRegs);
                    break;
                case 6:
                    switch (e.bit)
                    {   
						case 0:
						case 1:
						case 2:
							{
								// Bits 0–3 of register 6 form a four-bit field capped at 12: 0x0F
								// gives 15, shown as 12. Cases 0–2 and case 3 run the same code.
								battreg = (Int16)((UserRegs.GetRegisterValue(e.reg) & 0xF));
								if (battreg > 12)
									battreg = 12;
								comboBoxMaximumBatteryRegulationVoltage.SelectedIndex = battreg;
								break;
							}
						case 3:
							{
								battreg = (Int16)((UserRegs.GetRegisterValue(e.reg) & 0xF));
								if (battreg > 12)
									battreg = 12;
								comboBoxMaximumBatteryRegulationVoltage.SelectedIndex = battreg;
								break;
							}
                       case 4:
                        case 5:
                        case 6:
						case 7:
							{//could be b14 or bq24156
								// Both branches read bits 4–7 of register 6 and cap the value at
								// 10: register 0xB0 gives 11, shown as 10.
								if (ic==0x38)
								{
									maxChargeCurrent = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 4) & 0xF);
									if (maxChargeCurrent > 10)
										maxChargeCurrent = 10;
									comboBoxMaximumChargeCurrent.SelectedIndex = maxChargeCurrent;
								}
								else
								{
									//standard battery voltage
									maxChargeCurrent = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 4) & 0xF);
									if (maxChargeCurrent > 10)
										maxChargeCurrent = 10;
									comboBoxMaximumChargeCurrent.SelectedIndex = maxChargeCurrent;
                                }
                                break;
                            }
                    }

                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(6, UserRegs);
                    break;
                case 7:
                    switch (e.bit)
                    {
                        case 0:
                        case 1:
                        case 2:
                            {
                                //5.5kohm for BQ2419x, 5.6(B1x) or 6.0 (bq24156) for other bq24155 related chips
                                //Fault
                                thrtemp = (int)(UserRegs.GetRegisterValue(e.reg) & 0x7);
                                // Maps the three-bit field onto the list: 0 gives 0, 1 clears the
                                // selection with -1, 2 gives 1, 3 gives 2, and 4–7 all give 3.
                                if (thrtemp == 0)           //Warm
                                    TSFaultModelistBox.SelectedIndex =0;
                                else if (thrtemp == 1)      //look at prog
                                    TSFaultModelistBox.SelectedIndex = -1;
                                else if (thrtemp == 2)      //Highly Unusal
                                    TSFaultModelistBox.SelectedIndex = 1;
                                else if (thrtemp == 3)      //Cool and then highly unusal
                                    TSFaultModelistBox.SelectedIndex = 2;
                                else if (thrtemp == 4)
                                    TSFaultModelistBox.SelectedIndex = 3;
                                else if (thrtemp == 5)
                                    TSFaultModelistBox.SelectedIndex = 3;
                                else if (thrtemp == 6)
                                    TSFaultModelistBox.SelectedIndex = 3;
                                else if (thrtemp == 7)
                                    TSFaultModelistBox.SelectedIndex = 3;
                                break;
                            }
                        case 3:
                            {
                                // Bit 3 alone drives this check box; bit 4 of register 7 has no
                                // case.
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    EnableTSFunctioncheckBox.Checked = true;
                                else
                                    EnableTSFunctioncheckBox.Checked = false;
                                break;
                            }
                        case 5:
                        case 6:
                            {
                                // Bits 5–6 give a two-bit index, 0–3, with no cap.
                                regField = (Int16)((UserRegs.GetRegisterValue(e.reg) >> 5) & 0x3);
                                SafetyTimerLimitcomboBox.SelectedIndex = regField;
                                break;
                            }
                        case 7:
                            {
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    SlowTimercheckBox.Checked = true;
                                else
                                    SlowTimercheckBox.Checked = false;
                                break;
                            }
                    }

                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(7, UserRegs);
                    break;
                case 8:
                    switch (e.bit)
                    {
                        case 3:
                            {
                                // A clear bit checks radioButtonChargerMode, so one of the pair is
                                // always checked after this step.
                                if ((UserRegs.GetBitState(e.reg, e.bit) == Registers.BitStates.Set))
                                    radioButtonBoostMode.Checked = true;
                                else
                                    radioButtonChargerMode.Checked = true;
                                rdoOTGHighLow_CheckedChanged(rdoOTGHigh, null);
                                break;
                            }
                        case 4:
							case 5:
                            {
                                // The two-bit field at bits 4–5 maps one to one onto indices 0–3,
                                // covering every value it can hold.
                                thrtemp = (int)((UserRegs.GetRegisterValue(e.reg) >> 4) & 0x3);
                                if (thrtemp == 0)
                                    WeakBatteryVoltageThresholdComboBox.SelectedIndex = 0;
                                else if (thrtemp == 1)
                                    WeakBatteryVoltageThresholdComboBox.SelectedIndex = 1;
                                else if (thrtemp == 2)
                                    WeakBatteryVoltageThresholdComboBox.SelectedIndex = 2;
                                else if (thrtemp == 3)
                                    WeakBatteryVoltageThresholdComboBox.SelectedIndex = 3;
                                break;
                            }
                    }
                    if (ImmediateUpdatesButton.Checked)
                        ForceUpdate(8, UserRegs);
                    break;
            }
        }

        /// <summary>
        /// Each colour menu item opens a ColorDialog and, only on OK, copies the colour into the
        /// same property of UserRegs and of the seven objects reached through tm, dt, mc, od and
        /// st. Cancel leaves all eight unchanged.
        /// </summary>
        private void highLightedNotSynchronizedTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog mycolor = new ColorDialog();
            if (mycolor.ShowDialog() == DialogResult.OK)
            {
                UserRegs.NoSyncHighlightText = mycolor.Color;
                tm.TestModeRegs.NoSyncHighlightText = mycolor.Color;
                dt.DigTestRegs.NoSyncHighlightText = mycolor.Color;
                dt.BistRegs.NoSyncHighlightText = mycolor.Color;
                mc.MuxControlRegs.NoSyncHighlightText = mycolor.Color;
                od.OutputDataRegs.NoSyncHighlightText = mycolor.Color;
                st.SoftTrimRegs.NoSyncHighlightText = mycolor.Color;
                st.EEPROMRegs.NoSyncHighlightText = mycolor.Color;
                
            }
        }

        /// <summary>
        /// Same pattern, setting NoSyncHighlight on all eight.
        /// </summary>
        private void highLightedNotSynchronizedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog mycolor = new ColorDialog();
            if (mycolor.ShowDialog() == DialogResult.OK)
            {
                UserRegs.NoSyncHighlight = mycolor.Color;
                tm.TestModeRegs.NoSyncHighlight = mycolor.Color;
                dt.DigTestRegs.NoSyncHighlight = mycolor.Color;
                dt.BistRegs.NoSyncHighlight = mycolor.Color;
                mc.MuxControlRegs.NoSyncHighlight = mycolor.Color;
                od.OutputDataRegs.NoSyncHighlight = mycolor.Color;
                st.SoftTrimRegs.NoSyncHighlight = mycolor.Color;
                st.EEPROMRegs.NoSyncHighlight = mycolor.Color;
            }
        }

        /// <summary>
        /// Same pattern, setting NoSyncText on all eight.
        /// </summary>
        private void notSynchronizedTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog mycolor = new ColorDialog();
            if (mycolor.ShowDialog() == DialogResult.OK)
            {
                UserRegs.NoSyncText = mycolor.Color;
                tm.TestModeRegs.NoSyncText = mycolor.Color;
                dt.DigTestRegs.NoSyncText = mycolor.Color;
                dt.BistRegs.NoSyncText = mycolor.Color;
                mc.MuxControlRegs.NoSyncText = mycolor.Color;
                od.OutputDataRegs.NoSyncText = mycolor.Color;
                st.SoftTrimRegs.NoSyncText = mycolor.Color;
                st.EEPROMRegs.NoSyncText = mycolor.Color;

            }
        }

        /// <summary>
        /// Same pattern, setting NoSync on all eight.
        /// </summary>
        private void notSynchronizedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog mycolor = new ColorDialog();
            if (mycolor.ShowDialog() == DialogResult.OK)
            {
                UserRegs.NoSync = mycolor.Color;
                tm.TestModeRegs.NoSync = mycolor.Color;
                dt.DigTestRegs.NoSync = mycolor.Color;
                dt.BistRegs.NoSync = mycolor.Color;
                mc.MuxControlRegs.NoSync = mycolor.Color;
                od.OutputDataRegs.NoSync = mycolor.Color;
                st.SoftTrimRegs.NoSync = mycolor.Color;
                st.EEPROMRegs.NoSync = mycolor.Color;
            }
        }

        /// <summary>
        /// Same pattern, setting HighLightText on all eight.
        /// </summary>
        private void highLightTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog mycolor = new ColorDialog();
            if (mycolor.ShowDialog() == DialogResult.OK)
            {
                UserRegs.HighLightText = mycolor.Color;
                tm.TestModeRegs.HighLightText = mycolor.Color;
                dt.DigTestRegs.HighLightText = mycolor.Color;
                dt.BistRegs.HighLightText = mycolor.Color;
                mc.MuxControlRegs.HighLightText = mycolor.Color;
                od.OutputDataRegs.HighLightText = mycolor.Color;
                st.SoftTrimRegs.HighLightText = mycolor.Color;
                st.EEPROMRegs.HighLightText = mycolor.Color;

            }
        }

        /// <summary>
        /// Same pattern, setting HighLight on all eight.
        /// </summary>
        private void highLightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog mycolor = new ColorDialog();
            if (mycolor.ShowDialog() == DialogResult.OK)
            {
                UserRegs.HighLight = mycolor.Color;
                tm.TestModeRegs.HighLight = mycolor.Color;
                dt.DigTestRegs.HighLight = mycolor.Color;
                dt.BistRegs.HighLight = mycolor.Color;
                mc.MuxControlRegs.HighLight = mycolor.Color;
                od.OutputDataRegs.HighLight = mycolor.Color;
                st.SoftTrimRegs.HighLight = mycolor.Color;
                st.EEPROMRegs.HighLight = mycolor.Color;
            }
        }

        private void TerminationCurrentComboBox_MouseEnter(object sender, EventArgs e)
        {
            // Bits 0–2 of register 4 hold the termination current field that UserRegs_BitChanged
            // reads.
            for (int i = 0; i < 3; i++)
                UserRegs.ModifyBitColor(4, i, Registers.BitColor.MARK);
        }

        private void TerminationCurrentComboBox_MouseLeave(object sender, EventArgs e)
        {
            for (int i = 0; i < 3; i++)
                UserRegs.ModifyBitColor(4, i, Registers.BitColor.NORMAL);
            SetStatusDefault();
        }

        /// <summary>
        /// Called at the end of every MouseLeave handler here, so leaving a control empties the
        /// status bar.
        /// </summary>
        private void SetStatusDefault()
        {
            //2.1.0 replacement for fixed text.
            FormStatusBar.Text = "";
        }
        private void ChargeCurrentComboBox_MouseLeave(object sender, EventArgs e)
        {
            // Bits 3–6 of register 4 hold the charge current field.
            for (int i = 3; i < 7; i++)
                 UserRegs.ModifyBitColor(4, i, Registers.BitColor.NORMAL);

			if (ic == 0x38)
			{
				UserRegs.ModifyBitColor(4, 3, Registers.BitColor.NORMAL);
			}
			SetStatusDefault();
        }



	}
}
