/*
 * These are the main form's event handlers. They keep on-screen register editors, their shadow
 * bytes and the device registers, reached through a USB-to-I2C helper, in step. Each editing
 * control carries a ControlTag: its action_regs name the register bits the control drives, and its
 * high_lights name the bits to recolor while the mouse is over it. A read goes from the device
 * into RegistersTag.shadow, and RevertReg then rebuilds the Registers control from that shadow.
 * Test mode is entered by setting bit 7 of tm's shadow byte 0 and writing it to register 0x07,
 * after which the five helper forms are shown and refreshed. The soft-trim and dig-test check
 * boxes are kept mutually exclusive across the four forms that mirror them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Deployment.Application;
using TI_Controls.Registers;
using ClassLibrary1;

namespace BQ2415x11
{
	/// <summary>
	/// Summary description for BQ24185.
	/// </summary>
	public partial class BQ24185 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the list box's selected index into a bit field of one register. The field spans
		/// the lowest to the highest bit among action_regs. Every entry is treated as part of the
		/// register named by action_regs[0], because only that register is written.
		/// </summary>
		private void GeneralListBox_SelectedIndexChanged(Control c)
		{
			ListBox lb = (ListBox)c;
			ControlTag ct_obj = (ControlTag)lb.Tag;
			// These start inverted (lowest 7, highest 0) so that the first entry's bit replaces
			// both. Example: entries at bits 2, 3 and 4 give lowest 2 and highest 4, so the field
			// is 3 bits wide.
			byte lowest_bit = 7;
			byte highest_bit = 0;

			// find bit range
			if(ct_obj.action_regs != null)
			{
				for(int i = 0; i < ct_obj.action_regs.Length; i++)
				{
					if(ct_obj.action_regs[i].bit < lowest_bit) lowest_bit = (byte)ct_obj.action_regs[i].bit;
					if(ct_obj.action_regs[i].bit > highest_bit) highest_bit = (byte)ct_obj.action_regs[i].bit;
				}

				// mask off bit field
				byte num_of_bits = (byte)(highest_bit - lowest_bit + 1);
				// In the bits 2..4 example, ~(0xFF << 3) has low byte 0x07. Shifted left by 2 this
				// is 0x1C, and inverted and cast to a byte it gives 0xE3, which clears bits 2..4
				// and keeps the rest.
				byte clear_mask = (byte)~((~(byte.MaxValue << (num_of_bits))) << lowest_bit);
				// The index is trimmed to the field width and shifted into place. In the example,
				// index 5 becomes 0x14. With an old register value of 0xFF, the value written is
				// (0xFF & 0xE3) | 0x14 = 0xF7.
				byte enum_val = (byte)((lb.SelectedIndex & (~(byte.MaxValue << (num_of_bits)))) << lowest_bit);

				// set bits in appropriate register
				byte to_write = (byte)(ct_obj.action_regs[0].the_regs.GetRegisterValue(ct_obj.action_regs[0].reg) & clear_mask | enum_val);

				// only write to register if the register value will actually change
				if(ct_obj.action_regs[0].the_regs.GetRegisterValue(ct_obj.action_regs[0].reg) != to_write)
				{
					// The write happens only when the merged byte differs, so choosing the value
					// that is already set produces no register change.
					ct_obj.action_regs[0].the_regs.SetRegisterValue(ct_obj.action_regs[0].reg, to_write);
				}
			}
		}
		/// <summary>
		/// Same bit-field write as the list box handler, with a guard first. A combo box reports
		/// SelectedIndex -1 when its text matches no list entry; in that case an error icon is
		/// shown and nothing is written.
		/// </summary>
		private void GeneralComboBox_SelectedIndexChanged(Control c)
		{
			ComboBox cb = (ComboBox)c;
			ControlTag ct_obj = (ControlTag)cb.Tag;
			// The ErrorProvider is made once per control and kept in its tag, so later calls reuse
			// the same icon.
			if(ct_obj.ep == null)
			{
				ct_obj.ep = new ErrorProvider();
				ct_obj.ep.BlinkRate = 750;
				ct_obj.ep.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
				ct_obj.ep.SetIconAlignment(cb, ErrorIconAlignment.TopRight);
				ct_obj.ep.SetIconPadding(cb, -3);

			}
			// Returning here leaves the register untouched while the error is shown. A later valid
			// choice clears the error with an empty message.
			if(cb.SelectedIndex < 0)
			{
				ct_obj.ep.SetError(cb, "The supplied enumeration value does not match any in the list\nPlease provide an enumeration value that matches one in the drop down list.");
				return;
			} 
			else ct_obj.ep.SetError(cb, "");
			byte lowest_bit = 7;
			byte highest_bit = 0;

			// find bit range
			if(ct_obj.action_regs != null)
			{
				for(int i = 0; i < ct_obj.action_regs.Length; i++)
				{
					if(ct_obj.action_regs[i].bit < lowest_bit) lowest_bit = (byte)ct_obj.action_regs[i].bit;
					if(ct_obj.action_regs[i].bit > highest_bit) highest_bit = (byte)ct_obj.action_regs[i].bit;
				}

				// mask off bit field
				byte num_of_bits = (byte)(highest_bit - lowest_bit + 1);
				byte clear_mask = (byte)~((~(byte.MaxValue << (num_of_bits))) << lowest_bit);
				byte enum_val = (byte)((cb.SelectedIndex & (~(byte.MaxValue << (num_of_bits)))) << lowest_bit);

				// set bits in appropriate register
				byte to_write = (byte)(ct_obj.action_regs[0].the_regs.GetRegisterValue(ct_obj.action_regs[0].reg) & clear_mask | enum_val);

				// only write to register if the register value will actually change
				if(ct_obj.action_regs[0].the_regs.GetRegisterValue(ct_obj.action_regs[0].reg) != to_write)
				{
					ct_obj.action_regs[0].the_regs.SetRegisterValue(ct_obj.action_regs[0].reg, to_write);
				}
			}
		}
		/// <summary>
		/// Drives every bit listed in action_regs to the check box's state. Unlike the list and
		/// combo handlers, each entry may name its own register. A bit is changed only when its
		/// current state differs.
		/// </summary>
		private void GeneralCheckBox_Click(Control c)
		{
			CheckBox cb = (CheckBox)c;
			ControlTag ct_obj = (ControlTag)c.Tag;
			if(ct_obj.action_regs != null)
			{
				for(int x = 0; x < ct_obj.action_regs.Length; x++)
				{
					if(cb.Checked)
					{
						if(ct_obj.action_regs[x].the_regs.GetBitState(ct_obj.action_regs[x].reg, ct_obj.action_regs[x].bit) != Registers.BitStates.Set) 
							ct_obj.action_regs[x].the_regs.SetBitState(ct_obj.action_regs[x].reg, ct_obj.action_regs[x].bit, Registers.BitStates.Set);
					}
					else
					{
						if(ct_obj.action_regs[x].the_regs.GetBitState(ct_obj.action_regs[x].reg, ct_obj.action_regs[x].bit) != Registers.BitStates.Clear) 
							ct_obj.action_regs[x].the_regs.SetBitState(ct_obj.action_regs[x].reg, ct_obj.action_regs[x].bit, Registers.BitStates.Clear);
					}
				}
			}
		}
		/// <summary>
		/// Applies the check box to its bits only while bit 4 of DigTestRegs register 0x01 is set.
		/// Otherwise the click leaves the registers as they are.
		/// </summary>
		private void BistDeglitchDependentCheckBox_Click(Control c)
		{
			if(dt.DigTestRegs.GetBitState(0x01, 4) == Registers.BitStates.Set) GeneralCheckBox_Click(c);
		}
		/// <summary>
		/// Enables the five dependent check boxes only while BistDeglitchCheckBox is checked. It
		/// then writes the box's own bits. Entering test mode calls this too, to bring the enabled
		/// state in line with the freshly read registers.
		/// </summary>
		private void BistDeglitchCheckBox_Click(Control c)
		{
			if(dt.BistDeglitchCheckBox.Checked)
			{
				dt.UVLoBCheckBox.Enabled = true;
				dt.BGGoodCheckBox.Enabled = true;
				dt.ValidCheckBox.Enabled = true;
				dt.EnClkCheckBox.Enabled = true;
				dt.SignalInCheckBox.Enabled = true;
			} 
			else
			{
				dt.UVLoBCheckBox.Enabled = false;
				dt.BGGoodCheckBox.Enabled = false;
				dt.ValidCheckBox.Enabled = false;
				dt.EnClkCheckBox.Enabled = false;
				dt.SignalInCheckBox.Enabled = false;
			}
			GeneralCheckBox_Click(c);
		}
		/// <summary>
		/// TestModeRegs register 0x00 bit 1 holds soft trim and bit 0 holds dig test. This handler
		/// keeps both from being set at once, and mirrors the soft-trim state on the dt, mc, st and
		/// tm check boxes.
		/// </summary>
		private void SoftTrimCheckBox_Click(Control c)
		{
			CheckBox cb = (CheckBox)c;
			if(cb.Checked)
			{
				// Entering soft trim while dig test is set needs confirmation. Answering No
				// unchecks the box and returns with no register change.
				if(tm.TestModeRegs.GetBitState(0x00, 0x00) == Registers.BitStates.Set)
				{
					if(MessageBox.Show("SOFT_TRIM Mode cannot be entered while DIG_TEST mode is active.\nWould you like to disable DIG_TEST mode and enter SOFT_TRIM mode?", "Illegal Mode Change...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						cb.Checked = false;
						return;
					}
					// Each mirror is assigned only when its state differs. Dig test is turned off
					// and bit 0 cleared before bit 1 is set below, so the shadow never holds both
					// bits together.
					if(dt.DigTestCheckBox.Checked) dt.DigTestCheckBox.Checked = false;
					if(mc.DigTestCheckBox.Checked) mc.DigTestCheckBox.Checked = false;
					if(st.DigTest.Checked) st.DigTest.Checked = false;
					if(tm.DigTest.Checked) tm.DigTest.Checked = false;
					if(tm.TestModeRegs.GetBitState(0x00, 0x00) != Registers.BitStates.Clear) tm.TestModeRegs.SetBitState(0x00, 0x00, Registers.BitStates.Clear);
				}
				if(!dt.UseSoftTrimCheckBox.Checked) dt.UseSoftTrimCheckBox.Checked = true;
				if(!mc.UseSoftTrimCheckBox.Checked) mc.UseSoftTrimCheckBox.Checked = true;
				if(!st.UseSoftTrim.Checked) st.UseSoftTrim.Checked = true;
				if(!tm.SoftTrim.Checked) tm.SoftTrim.Checked = true;
				if(tm.TestModeRegs.GetBitState(0x00, 0x01) != Registers.BitStates.Set) tm.TestModeRegs.SetBitState(0x00, 0x01, Registers.BitStates.Set);
			} 
			else
			{
				if(dt.UseSoftTrimCheckBox.Checked) dt.UseSoftTrimCheckBox.Checked = false;
				if(mc.UseSoftTrimCheckBox.Checked) mc.UseSoftTrimCheckBox.Checked = false;
				if(st.UseSoftTrim.Checked) st.UseSoftTrim.Checked = false;
				if(tm.SoftTrim.Checked) tm.SoftTrim.Checked = false;
				if(tm.TestModeRegs.GetBitState(0x00, 0x01) != Registers.BitStates.Clear) tm.TestModeRegs.SetBitState(0x00, 0x01, Registers.BitStates.Clear);
			}
			// The label choice follows tm.SoftTrim rather than the clicked box, so it comes out
			// the same whichever mirror was clicked.
			SetSoftTrimEnabledState(tm.SoftTrim.Checked);
		}
		/// <summary>
		/// Mirror image of SoftTrimCheckBox_Click: it sets or clears bit 0 of TestModeRegs register
		/// 0x00 and all four dig-test mirrors. Before setting bit 0 it clears soft trim (bit 1),
		/// once the user confirms.
		/// </summary>
		private void DigTestCheckBox_Click(Control c)
		{
			CheckBox cb = (CheckBox)c;
			if(cb.Checked) // enabling dig test mode
			{
				if(tm.TestModeRegs.GetBitState(0x00, 0x01) == Registers.BitStates.Set) // soft trim is enabled so do not allow dig test to be enabled
				{
					if(MessageBox.Show("DIG_TEST Mode cannot be entered while SOFT_TRIM mode is active.\nWould you like to disable SOFT_TRIM mode and enter DIG_TEST mode?", "Illegal Mode Change...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						cb.Checked = false;
						return;
					}
					if(dt.UseSoftTrimCheckBox.Checked) dt.UseSoftTrimCheckBox.Checked = false;
					if(mc.UseSoftTrimCheckBox.Checked) mc.UseSoftTrimCheckBox.Checked = false;
					if(st.UseSoftTrim.Checked) st.UseSoftTrim.Checked = false;
					if(tm.SoftTrim.Checked) tm.SoftTrim.Checked = false;
					if(tm.TestModeRegs.GetBitState(0x00, 0x01) != Registers.BitStates.Clear) tm.TestModeRegs.SetBitState(0x00, 0x01, Registers.BitStates.Clear);
				}
				if(!dt.DigTestCheckBox.Checked) dt.DigTestCheckBox.Checked = true;
				if(!mc.DigTestCheckBox.Checked) mc.DigTestCheckBox.Checked = true;
				if(!st.DigTest.Checked) st.DigTest.Checked = true;
				if(!tm.DigTest.Checked) tm.DigTest.Checked = true;
				// Bit 0 is set only after the soft-trim bit has been cleared above.
				if(tm.TestModeRegs.GetBitState(0x00, 0x00) != Registers.BitStates.Set) tm.TestModeRegs.SetBitState(0x00, 0x00, Registers.BitStates.Set);
			}
			else // disabling dig test mode
			{
				if(dt.DigTestCheckBox.Checked) dt.DigTestCheckBox.Checked = false;
				if(mc.DigTestCheckBox.Checked) mc.DigTestCheckBox.Checked = false;
				if(st.DigTest.Checked) st.DigTest.Checked = false;
				if(tm.DigTest.Checked) tm.DigTest.Checked = false;
				if(tm.TestModeRegs.GetBitState(0x00, 0x00) != Registers.BitStates.Clear) tm.TestModeRegs.SetBitState(0x00, 0x00, Registers.BitStates.Clear);
			}
			SetSoftTrimEnabledState(tm.SoftTrim.Checked);
		}
		/// <summary>
		/// Exactly one of the two register labels on st is visible: SoftTrimRegsLabel when
		/// soft_trim is true, EEPROMRegsLabel otherwise.
		/// </summary>
		private void SetSoftTrimEnabledState(bool soft_trim)
		{
			st.EEPROMRegsLabel.Visible = !soft_trim;
			st.SoftTrimRegsLabel.Visible = soft_trim;
		}
		/// <summary>
		/// Adds one register bit to the control's high_lights list and hooks the hover handlers
		/// that color that list.
		/// </summary>
		private void SetRegHighlights(Registers the_regs, int reg, int bit, Control c)
		{
			// Each call adds another pair of handlers. Every pass recolors the whole high_lights
			// list to the same color, so repeated passes give the same look.
			c.MouseEnter += new EventHandler(ctrl_MouseEnter);
			c.MouseLeave += new EventHandler(ctrl_MouseLeave);
			ControlTag ct = GetControlTag(c);
			AddRegReference(ref ct.high_lights, the_regs, reg, bit);
		}
		/// <summary>
		/// Returns every bit named in high_lights to NORMAL. A control with no high_lights is
		/// skipped.
		/// </summary>
		private void ctrl_MouseLeave(object sender, EventArgs e)
		{
			ControlTag ct = (ControlTag)((Control)sender).Tag;
			if(ct.high_lights != null)
			{
				for(int i = 0; i < ct.high_lights.Length; i++)
					ct.high_lights[i].the_regs.ModifyBitColor(ct.high_lights[i].reg, ct.high_lights[i].bit, Registers.BitColor.NORMAL);
			}
		}
		/// <summary>
		/// Marks every bit named in high_lights with MARK while the pointer is over the control.
		/// </summary>
		private void ctrl_MouseEnter(object sender, EventArgs e)
		{
			ControlTag ct = (ControlTag)((Control)sender).Tag;
			if(ct.high_lights != null)
			{
				for(int i = 0; i < ct.high_lights.Length; i++) 
					ct.high_lights[i].the_regs.ModifyBitColor(ct.high_lights[i].reg, ct.high_lights[i].bit, Registers.BitColor.MARK);
			}
		}
		/// <summary>
		/// Cancelling the close and minimizing keeps the dt form alive, so entering test mode can
		/// show it again with its state intact. mc, od and st are handled the same way below.
		/// </summary>
		private void dt_Closing(object sender, CancelEventArgs e)
		{
			dt.WindowState = FormWindowState.Minimized;
			e.Cancel = true;
		}
		private void mc_Closing(object sender, CancelEventArgs e)
		{
			mc.WindowState = FormWindowState.Minimized;
			e.Cancel = true;
		}
		private void od_Closing(object sender, CancelEventArgs e)
		{
			od.WindowState = FormWindowState.Minimized;
			e.Cancel = true;
		}
		private void st_Closing(object sender, CancelEventArgs e)
		{
			st.WindowState = FormWindowState.Minimized;
			e.Cancel = true;
		}
		/// <summary>
		/// Closing tm is treated as a request to leave test mode, and the close itself is always
		/// cancelled.
		/// </summary>
		private void tm_Closing(object sender, CancelEventArgs e)
		{
			enableTestModeToolStripMenuItem.Checked = false;
			// With Checked false, the click handler takes its exit path. That path may ask for
			// confirmation and hides tm only if the user agrees.
			enableTestModeToolStripMenuItem_Click(enableTestModeToolStripMenuItem, null);
			// If the user declined to leave, tm is still visible and the menu item is checked
			// again. Otherwise it stays unchecked.
			enableTestModeToolStripMenuItem.Checked = tm.Visible;
			e.Cancel = true;
		}
		/// <summary>
		/// On entry, bit 7 of shadow byte 0 is set and written to register 0x07. Entry is confirmed
		/// only when bit 7 of register 0x07 reads back as 1. On exit, the bit is cleared and the
		/// byte is written to 0x07.
		/// </summary>
		private void enableTestModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(enableTestModeToolStripMenuItem.Checked)
			{
				DialogResult dr = DialogResult.Yes;
				// Tries to enter test mode until the read-back shows bit 7 set or the user gives
				// up. When always_allow_test_mode is true the loop body never runs, so nothing is
				// written.
				while(dr == DialogResult.Yes && !always_allow_test_mode)
				{
					dr = DialogResult.No;
					// dr is reset first so that a successful read-back ends the loop. Only a
					// failed read-back followed by Yes runs it again.
					tm.shadow_regs[0] = (byte)(tm.shadow_regs[0] | 0x80);
					usb.WriteI2CByte((byte)i2c_address, 0x07, tm.shadow_regs[0]);
					// A read-back with bit 7 clear means the device did not take the write.
					// Answering No unchecks the menu item and returns before any form is shown.
					if((usb.ReadI2CByte((byte)i2c_address, 0x07) & 0x80) == 0) 
					{
						dr = MessageBox.Show("Unable to enter Test Mode.\nCheck to make sure the CSOUT pin is pulled to a negative level.\nWould you like to try to enter test mode again?", "Test Mode Entry Failed...", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
						if(dr == DialogResult.No) 
						{
							enableTestModeToolStripMenuItem.Checked = false;
							return;
						}
					}
				}
				// All five test forms get a taskbar entry, are shown and are restored from the
				// minimized state their Closing handlers leave them in.
				tm.ShowInTaskbar = true;	dt.ShowInTaskbar = true;	mc.ShowInTaskbar = true;	od.ShowInTaskbar = true;	st.ShowInTaskbar = true;
				tm.Show();					dt.Show();					mc.Show();					od.Show();					st.Show();
				tm.WindowState = FormWindowState.Normal;
				dt.WindowState = FormWindowState.Normal;
				mc.WindowState = FormWindowState.Normal;
				od.WindowState = FormWindowState.Normal;
				st.WindowState = FormWindowState.Normal;
				// Each test register set is read from the device, so the forms reflect the device
				// and not stale shadows.
				ReadAllRegs(dt.DigTestRegs);
				ReadAllRegs(dt.BistRegs);
				ReadAllRegs(mc.MuxControlRegs);
				ReadAllRegs(st.SoftTrimRegs);
				ReadAllRegs(st.EEPROMRegs);
				ReadAllRegs(tm.TestModeRegs);
				// The labels and the deglitch-dependent check boxes are set only after the reads,
				// so they match the registers just read.
				SetSoftTrimEnabledState(tm.SoftTrim.Checked);
				BistDeglitchCheckBox_Click(dt.BistDeglitchCheckBox);
			}
			else
			{
				// Leaving test mode asks for confirmation unless always_allow_test_mode is set.
				// Cancelling changes nothing.
				if(always_allow_test_mode || MessageBox.Show("OK to leave test mode?", "Leaving Test Mode...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					tm.EnableAutoUpdates.Checked = false;
					tm.ShowInTaskbar = false;	dt.ShowInTaskbar = false;	mc.ShowInTaskbar = false;	od.ShowInTaskbar = false;	st.ShowInTaskbar = false;
					tm.Hide();					dt.Hide();					mc.Hide();					od.Hide();					st.Hide();
					// Only bit 7 of shadow byte 0 is cleared; its other bits are written back
					// unchanged to register 0x07.
					tm.shadow_regs[0] = (byte)(tm.shadow_regs[0] & ~0x80);
					usb.WriteI2CByte((byte)i2c_address, 0x07, tm.shadow_regs[0]);
				}
			}
		}
		private void RevertAll_MouseEnter(object sender, EventArgs e)
		{
		}
		private void ReadAll_MouseEnter(object sender, EventArgs e)
		{
		}
		private void General_MouseLeave(object sender, EventArgs e)
		{
			SetStatusDefault();
		}
		private void WriteAll_MouseEnter(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Raised by UserRegs for a single register; that register is read from the device and its
		/// display refreshed.
		/// </summary>
		private void UserRegs_ReadRegister(object sender, RegisterEvent e)
		{
			ReadRegister((byte)e.reg, UserRegs);
		}
		/// <summary>
		/// A write requested by UserRegs is passed to UpdateShadow with its second argument set to
		/// true.
		/// </summary>
		private void UserRegs_WriteRegister(object sender, RegisterEvent e)
		{
			UpdateShadow(e.reg, true);
		}
		private void RevertAll_Click(object sender, EventArgs e)
		{
			RevertAllRegs(UserRegs);
		}
		private void RevertAllRegs(Registers the_regs)
		{
			for(byte i = 0; i < the_regs.RegCount; i++) RevertReg(the_regs, i);
		}
		/// <summary>
		/// Rebuilds register i of the_regs from its shadow byte. It sets the whole value, then each
		/// bit on its own, changing a bit only when its state differs. Example: a shadow of 0x05
		/// sets bits 0 and 2 and clears the rest.
		/// </summary>
		private void RevertReg(Registers the_regs, int i)
		{
			RegistersTag rt = (RegistersTag)the_regs.Tag;
			// UpdateFromReg is true only while this restore runs, and is cleared at the end.
			UpdateFromReg = true;
			the_regs.SetRegisterValue(i, rt.shadow[i]);
			for(int j = 0; j < the_regs.BitCount; j++)
			{
				if((rt.shadow[i] & (1 << j)) != 0)
				{
					if(the_regs.GetBitState(i, j) != Registers.BitStates.Set) 
						the_regs.SetBitState(i, j, Registers.BitStates.Set);
				}
				else
				{
					if(the_regs.GetBitState(i, j) != Registers.BitStates.Clear) 
						the_regs.SetBitState(i, j, Registers.BitStates.Clear);
				}
				// Every bit's color returns to DEFAULT, which drops any marking left from earlier
				// edits.
				the_regs.ModifyBitColor(i, j, Registers.BitColor.DEFAULT);
			}
			UpdateFromReg = false;
		}
		/// <summary>
		/// burst_read chooses one USB transaction for all user registers instead of one I2C read
		/// per register.
		/// </summary>
		private void ReadAll_Click(object sender, EventArgs e)
		{
			if(!burst_read)
			{
				ReadAllRegs(UserRegs);
			}
			else
			{
				ReadAllUserRegs_BurstMode(UserRegs);
			}
		}
		private void ReadAllRegs(Registers the_regs)
		{
			for(byte i = 0; i < the_regs.RegCount; i++) ReadRegister(i, the_regs);
		}
		/// <summary>
		/// Reads registers 0 to RegCount-1 in one adapter command. Counts and bounds come from
		/// UserRegs, so the_regs is expected to be UserRegs.
		/// </summary>
		private void ReadAllUserRegs_BurstMode(Registers the_regs)
		{
			usb_swiss_army_knife.USBCommand cmd = new usb_swiss_army_knife.USBCommand(usb_swiss_army_knife.USBCommands.GP_I2C_READ, 15);
			byte command_code = 0xF4;
			// The address is shifted left by one here. The single-byte reads and writes pass
			// i2c_address unshifted.
			byte i2c_addr = (byte)(i2c_address * 2);
			byte wait_flags = 1;
			byte start_reg = 0;
			byte end_reg = (byte)(UserRegs.RegCount-1);
			cmd.data[0] = command_code;
			cmd.data[1] = i2c_addr;
			cmd.data[2] = wait_flags;
			cmd.data[3] = start_reg;
			cmd.data[4] = end_reg;
			usb.ExecuteUSBCommand(ref cmd);
			RegistersTag t = (RegistersTag)the_regs.Tag;
			// In the reply, register i's byte sits at data[i + 2]. The shadows are filled before
			// the display is rebuilt from them.
			for(int i = 0; i < UserRegs.RegCount; i++) t.shadow[i] = cmd.data[i+2];
			for(int i = 0; i < UserRegs.RegCount; i++) RevertReg(the_regs, i);
			if(!in_test_mode) 
			{
				// Outside test mode, register 0x03 yields the status bar text: bits 7..5 as vendor
				// and bits 2..0 as revision. Example: 0x43 shows Vendor 2 and Rev 1.3.
				int rev = t.shadow[0x03] & 0x07;
				RevisionCodeStatusBar.Text = "  IC: BQ24185   Vendor: " + ((t.shadow[0x03] >> 5) & 0x07).ToString() + "   Rev: 1." + rev.ToString();
			}		
		}
		private void WriteAll_Click(object sender, EventArgs e)
		{
			WriteAllRegs(UserRegs);
		}
		/// <summary>
		/// Writes the last register first, then registers 0 through RegCount-2, so each register
		/// passes through ForceUpdate exactly once.
		/// </summary>
		private void WriteAllRegs(Registers the_regs)
		{
			ForceUpdate(the_regs.RegCount-1, the_regs);
			for(byte i = 0; i < the_regs.RegCount-1; i++) ForceUpdate(i, the_regs);
		}
		/// <summary>
		/// A mask of all ones copies every bit of the device byte into the shadow.
		/// </summary>
		private void ReadRegister(byte reg, Registers the_regs)
		{
			ReadRegister(reg, the_regs, UInt32.MaxValue);
		}
		/// <summary>
		/// Reads one device register at reg plus the set's offset and merges only the masked bits
		/// into the shadow byte. Example: mask 0x30, shadow 0x0F and device 0xF0 give 0x3F.
		/// </summary>
		private void ReadRegister(byte reg, Registers the_regs, long mask)
		{
			RegistersTag rt = (RegistersTag)the_regs.Tag;
			// With no USB connection nothing is read, but the display is still rebuilt from the
			// current shadow.
			if(usb.USBConnected)
			{
				byte b = usb.ReadI2CByte((byte)i2c_address, (byte)(reg + rt.offset));
				for(int i = 0; i < the_regs.BitCount; i++)
				{
					if(((1 << i) & mask) != 0) rt.shadow[reg] = (byte)((rt.shadow[reg] & ~(1 << i)) | (b & (1 << i)));
				}
			}
			RevertReg(the_regs, reg);
		}
		/// <summary>
		/// The fault display is read-only. Any selection the user makes is put back to bits 2..0 of
		/// register 0x00, so 0x25 keeps it at index 5.
		/// </summary>
		private void FaultStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(FaultStatus.SelectedIndex != (UserRegs.GetRegisterValue(0x00) & 0x07)) FaultStatus.SelectedIndex = (int)(UserRegs.GetRegisterValue(0x00) & 0x07);
		}
		/// <summary>
		/// Same rule for the status list: it is held at bits 5..4 of register 0x00, so 0x25 keeps
		/// it at index 2.
		/// </summary>
		private void StatusListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(StatusListBox.SelectedIndex != ((UserRegs.GetRegisterValue(0x00) >> 4) & 0x03)) StatusListBox.SelectedIndex = (int)((UserRegs.GetRegisterValue(0x00) >> 4) & 0x03);
		}
		private void FaultStatus_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x00, Registers.BitColor.NORMAL);
			UserRegs.ModifyBitColor(0x00, 0x01, Registers.BitColor.NORMAL);
			UserRegs.ModifyBitColor(0x00, 0x02, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}
		/// <summary>
		/// Marks bits 0 to 2 of register 0x00, the bits FaultStatus shows. The matching leave
		/// handler restores them to NORMAL.
		/// </summary>
		private void FaultStatus_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x00, Registers.BitColor.MARK);
			UserRegs.ModifyBitColor(0x00, 0x01, Registers.BitColor.MARK);
			UserRegs.ModifyBitColor(0x00, 0x02, Registers.BitColor.MARK);
		}
		private void StatusListBox_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x04, Registers.BitColor.MARK);
			UserRegs.ModifyBitColor(0x00, 0x05, Registers.BitColor.MARK);
		}
		private void StatusListBox_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x04, Registers.BitColor.NORMAL);
			UserRegs.ModifyBitColor(0x00, 0x05, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}
		private void BoostLED_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x03, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}
		private void BoostLED_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x03, Registers.BitColor.MARK);
		}
		private void ChargeLED_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x04, Registers.BitColor.NORMAL);
			UserRegs.ModifyBitColor(0x00, 0x05, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}
		private void ChargeLED_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(0x00, 0x04, Registers.BitColor.MARK);
			UserRegs.ModifyBitColor(0x00, 0x05, Registers.BitColor.MARK);
		}
		/// <summary>
		/// The two bus-speed menu items act as a pair: choosing one sets usb.bus_speed and unchecks
		/// the other.
		/// </summary>
		private void i2C400kHzToolStripMenuItem_Click(object sender, EventArgs e)
		{
			usb.bus_speed = xUSBProtocol.xUSBProtocol.BusSpeed.FAST;
			i2C400kHzToolStripMenuItem.Checked = true;
			i2C100kHzToolStripMenuItem.Checked = false;
		}

		private void i2C100kHzToolStripMenuItem_Click(object sender, EventArgs e)
		{
			usb.bus_speed = xUSBProtocol.xUSBProtocol.BusSpeed.STANDARD;
			i2C100kHzToolStripMenuItem.Checked = true;
			i2C400kHzToolStripMenuItem.Checked = false;
		}

		/// <summary>
		/// Toggles the usb form's visibility, its taskbar entry and the menu check mark together.
		/// </summary>
		private void showI2CCommandMonitorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(!usb.Visible)
			{
				usb.Show();
				usb.ShowInTaskbar = true;
				usb.WindowState = FormWindowState.Normal;
				showI2CCommandMonitorToolStripMenuItem.Checked = true;
			}
			else
			{
				usb.Hide();
				usb.ShowInTaskbar = false;
				showI2CCommandMonitorToolStripMenuItem.Checked = false;
			}
		}

		private void rdoOTGHighLow_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(2, 1, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}

		private void rdoOTGHighLow_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(2, 1, Registers.BitColor.MARK);
		}

		/// <summary>
		/// Drives register 2 bit 1 from rdoOTGHigh. The register is handed to UpdateShadow after
		/// the bit changes, so it sees the new value.
		/// </summary>
		private void rdoOTGHighLow_CheckedChanged(object sender, EventArgs e)
		{
			if(rdoOTGHigh.Checked)
			{
				if(UserRegs.GetBitState(2, 1) == Registers.BitStates.Clear) UserRegs.SetBitState(2, 1, Registers.BitStates.Set);
			}
			else
			{
				if(UserRegs.GetBitState(2, 1) == Registers.BitStates.Set) UserRegs.SetBitState(2, 1, Registers.BitStates.Clear);
			}
			UpdateShadow(0x02);
		}

		private void OTG_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(2, 0, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}

		private void OTG_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(2, 0, Registers.BitColor.MARK);
		}

		/// <summary>
		/// Drives register 2 bit 0 from the OTG box, then hands register 0x02 to UpdateShadow.
		/// </summary>
		private void OTG_CheckedChanged(object sender, EventArgs e)
		{
			if(OTG.Checked)
			{
				if(UserRegs.GetBitState(2, 0) == Registers.BitStates.Clear) UserRegs.SetBitState(2, 0, Registers.BitStates.Set);
			}
			else
			{
				if(UserRegs.GetBitState(2, 0) == Registers.BitStates.Set) UserRegs.SetBitState(2, 0, Registers.BitStates.Clear);
			}
			UpdateShadow(0x02);
		}

		private void ChargeCurrentTermination_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(1, 3, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}

		private void ChargeCurrentTermination_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(1, 3, Registers.BitColor.MARK);
		}

		/// <summary>
		/// Drives register 1 bit 3 from the box, then hands register 0x01 to UpdateShadow.
		/// </summary>
		private void ChargeCurrentTermination_CheckedChanged(object sender, EventArgs e)
		{
			if(ChargeCurrentTermination.Checked)
			{
				if(UserRegs.GetBitState(1, 3) == Registers.BitStates.Clear) UserRegs.SetBitState(1, 3, Registers.BitStates.Set);
			}
			else
			{
				if(UserRegs.GetBitState(1, 3) == Registers.BitStates.Set) UserRegs.SetBitState(1, 3, Registers.BitStates.Clear);
			}
			UpdateShadow(0x01);
		}

		/// <summary>
		/// Hovering the reset button marks register 4 bit 7, and leaving restores NORMAL and the
		/// default status text.
		/// </summary>
		private void btnChargerReset_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(4, 7, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}

		private void btnChargerReset_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(4, 7, Registers.BitColor.MARK);
		}

		private void ChargerDisable_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(1, 2, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}

		private void ChargerDisable_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(1, 2, Registers.BitColor.MARK);
		}

		/// <summary>
		/// Drives register 1 bit 2 from the box, then hands register 0x01 to UpdateShadow.
		/// </summary>
		private void ChargerDisable_CheckedChanged(object sender, EventArgs e)
		{
			if(ChargerDisable.Checked)
			{
				if(UserRegs.GetBitState(1, 2) == Registers.BitStates.Clear) UserRegs.SetBitState(1, 2, Registers.BitStates.Set);
			}
			else
			{
				if(UserRegs.GetBitState(1, 2) == Registers.BitStates.Set) UserRegs.SetBitState(1, 2, Registers.BitStates.Clear);
			}
			UpdateShadow(0x01);
		}

		/// <summary>
		/// Hover marking for register 1 bit 1. Leaving restores NORMAL and the default status text.
		/// </summary>
		private void HighImpedanceMode_MouseLeave(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(1, 1, Registers.BitColor.NORMAL);
			SetStatusDefault();
		}
		private void HighImpedanceMode_MouseEnter(object sender, EventArgs e)
		{
			UserRegs.ModifyBitColor(1, 1, Registers.BitColor.MARK);
		}
	}
}
