/*
 * Runs the test-mode side of the form: a small text-script interpreter, manual clock strobing,
 * polling of a block of registers over USB, and the plumbing that ties register bits to on-screen
 * controls. A script is read from a file, split into lines, and each line is sent by its leading
 * keyword to a Script_* handler. The handlers turn absolute register addresses into a register
 * grid and index through GetRegs and each grid's RegistersTag offset. Every handler returns false
 * to stop the script. Script state is shared through the logfile and tmr_timeout fields, and
 * logfile is closed when the script ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BQ2415x11
{
	public partial class BQ24185 : System.Windows.Forms.Form
	{
		#region GUI Methods
		/// <summary>
		/// Copies every EEPROM grid value into the soft trim grid by index and then writes the
		/// whole soft trim grid. If DigTest is checked, the user must agree to leave DigTest first;
		/// answering No stops the copy before anything is changed.
		/// </summary>
		private void EEPROMCopy_Click(object sender, System.EventArgs e)
		{
			if (st.DigTest.Checked)
			{
				if (MessageBox.Show("Cannot copy the EEPROM registers to the Soft Trim Registers when DigTest is active.\nWould you like to exit DigTest Mode?", "DigTest Active...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;

				// Clears only bit 0 (DIG_TEST) of test-mode register 7, index 0 of its grid, and keeps
				// the other bits. UpdateShadow is then called with true, the same call the
				// WriteRegister event makes.
				tm.TestModeRegs.SetRegisterValue(0, tm.TestModeRegs.GetRegisterValue(0) & ~0x1);
				UpdateShadow(0, true, tm.TestModeRegs);
			}

			// The copy is index for index. GetRegs maps soft trim to addresses 9-15 and EEPROM to
			// 41-47, seven each, so index 0 pairs address 9 with address 41.
			for (int i = 0; i < st.SoftTrimRegs.RegCount; ++i)
			{
				st.SoftTrimRegs.SetRegisterValue(i, st.EEPROMRegs.GetRegisterValue(i));
			}
			WriteAllRegs(st.SoftTrimRegs);
		}

		/// <summary>
		/// Lets the user pick one existing file and runs it as a script. Cancelling the dialog does
		/// nothing.
		/// </summary>
		private void executeScriptFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			ofd.DereferenceLinks = true;
			ofd.Multiselect = false;
			ofd.RestoreDirectory = true;
			ofd.SupportMultiDottedExtensions = true;
			ofd.Title = "Script to Execute...";
			ofd.ValidateNames = true;
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				System.IO.Stream s = ofd.OpenFile();
				if (s != null)
				{
					// Read the scriptfile
					byte[] readbuff = new byte[s.Length];
					s.Read(readbuff, 0, readbuff.Length);
					s.Close();

					string script = "";
					// Each byte becomes one char with the same code (0-255), so the file is
					// treated as single-byte text and no encoding is decoded.
					for (int i = 0; i < readbuff.Length; ++ i)
						script += (char)readbuff[i];

					ExecuteScript(script);
				}
			}
		}

		private void ExecuteScript(string scrpt)
		{
			// "\r\n" becomes " \n" and a lone '\r' becomes '\n'. All three line-ending styles then
			// split the same way, and the extra space is removed by the Trim below.
			scrpt = scrpt.Replace("\r\n", " \n");
			scrpt = scrpt.Replace('\r', '\n');
			string[] lines = scrpt.Split('\n');

			for (int i = 0; i < lines.Length; ++i)
			{
				lines[i] = lines[i].Trim();
				// Everything from the first "//" onward is dropped. A line that holds only a
				// comment becomes empty and is skipped quietly by the dispatch below.
				if ((lines[i].Length >= 2) && (lines[i].IndexOf("//") >= 0))
					lines[i] = lines[i].Remove(lines[i].IndexOf("//")).Trim();
			}

			// Keywords match as case-insensitive prefixes, so "read 3" and "READ 3" both run
			// Script_Read. Each handler strips its keyword by a fixed length. Text joined to the
			// keyword, as in "READX 3", is therefore parsed as the argument and fails there. A
			// false return stops the whole script.
			for (int line_num = 0; line_num < lines.Length; ++ line_num)
			{
				if (lines[line_num].ToUpper().StartsWith("SET_STATE"))
				{
					if (!Script_State(lines, line_num))
						break;
				}
				else if (lines[line_num].ToUpper().StartsWith("STROBE"))
				{
					if (!Script_Strobe(lines, line_num))
						break;
				}
				else if (lines[line_num].ToUpper().StartsWith("LOG_FILE"))
				{
					if (!Script_LogFile(lines, line_num))
						break;
				}
				else if (lines[line_num].ToUpper().StartsWith("READ"))
				{
					if (!Script_Read(lines, line_num))
						break;
				}
				else if (lines[line_num].ToUpper().StartsWith("WRITE"))
				{
					if (!Script_Write(lines, line_num))
						break;
				}
				else if (lines[line_num].ToUpper().StartsWith("WAIT"))
				{
					if (!Script_Wait(lines, line_num))
						break;
				}
				else if (lines[line_num].ToUpper().StartsWith("TEST_MODE") && enable_test_mode_option)
				{
					if (!Script_TestMode(lines, line_num))
						break;
				}
				else if (lines[line_num] != "")
					ParseError(lines, line_num, "Unknown Token");
			}

			// Reached after the last line or the first failed command, so the log is closed either way.
			if (logfile != null)
				logfile.Close();
			logfile = null;
		}

		/// <summary>
		/// Substring(9) removes the nine characters of "TEST_MODE". The command only acts when the
		/// menu item's checked state differs from the one asked for; if it already matches, the
		/// line is just logged.
		/// </summary>
		private bool Script_TestMode(string[] lines, int line_num)
		{
			string param = lines[line_num].Substring(9).Trim().ToUpper();

			if (param == "ENABLE")
			{
				if (!enableTestModeToolStripMenuItem.Checked)
				{
					// Checked is set before the click handler is called, so the handler sees the
					// new state.
					enableTestModeToolStripMenuItem.Checked = true;

					// always_allow_test_mode is forced to true only for the duration of the
					// handler call and then restored to its earlier value.
					bool save_always_allow = always_allow_test_mode;
					always_allow_test_mode = true;
					enableTestModeToolStripMenuItem_Click(enableTestModeToolStripMenuItem, null);
					always_allow_test_mode = save_always_allow;
				}
			}
			else if (param == "DISABLE")
			{
				if (enableTestModeToolStripMenuItem.Checked)
				{
					enableTestModeToolStripMenuItem.Checked = false;

					bool save_always_allow = always_allow_test_mode;
					always_allow_test_mode = true;
					enableTestModeToolStripMenuItem_Click(enableTestModeToolStripMenuItem, null);
					always_allow_test_mode = save_always_allow;
				}
			}
			else
			{
				ParseError(lines, line_num, "Test_Mode Script Command must be followed by either \"Enable\" or \"Disable\".");
				return false;
			}

			UpdateLogFile(lines[line_num], line_num);
			return true;
		}

		/// <summary>
		/// Substring(4) removes "WAIT". The number is a time in milliseconds, since it goes to
		/// System.Timers.Timer.Interval. For example, "WAIT 0x1F4" waits 500 ms.
		/// </summary>
		private bool Script_Wait(string[] lines, int line_num)
		{
			string param = lines[line_num].Substring(4).Trim();
			int time;
			try
			{
				// Is it a hexadecimal format?
				if ((param.Length > 2) && (param.ToUpper().StartsWith("0X")))
					time = Int32.Parse(param.Substring(2), System.Globalization.NumberStyles.HexNumber);
				else
					time = Int32.Parse(param, System.Globalization.NumberStyles.Integer);

				System.Timers.Timer tmr = new System.Timers.Timer();
				tmr.Elapsed += new System.Timers.ElapsedEventHandler(tmr_Elapsed);
				tmr.Stop();
				// A zero or negative time makes the Interval setter throw. That exception is
				// caught below and reported as the same syntax error as unparsable text.
				tmr.Interval = time;
				tmr_timeout = false;
				tmr.Start();

				// Blocks the calling thread until tmr_Elapsed, which runs on a timer thread, sets
				// tmr_timeout. The form does not repaint during the wait.
				while (!tmr_timeout)
					System.Threading.Thread.Sleep(0);

				tmr.Stop();
			}
			catch
			{
				ParseError(lines, line_num, "The Wait script command must be followed by a decimal or hexadecimal integral number.");
				return false;
			}

			UpdateLogFile(lines[line_num], line_num);
			return true;
		}

		/// <summary>
		/// Sets only the shared flag that Script_Wait polls. If the timer fires again, the flag
		/// just stays true.
		/// </summary>
		private void tmr_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			tmr_timeout = true;
		}

		/// <summary>
		/// Parses "WRITE reg, value", where each number may be decimal or 0x-prefixed hex. It
		/// checks the address against the range allowed in the current mode, stores the value in
		/// the matching grid, and calls UpdateShadow with true, the same call the grid's
		/// WriteRegister event makes.
		/// </summary>
		private bool Script_Write(string[] lines, int line_num)
		{
			string param = lines[line_num].Substring(5).Trim();
			string[] param_parts = param.Split(',');

			// There must be exactly two comma-separated parts, so "WRITE 1" and "WRITE 1,2,3" both
			// fail here.
			if (param_parts.Length != 2)
			{
				ParseError(lines, line_num, "Unable to locate two integral values seperated by a comma character.");
				return false;
			}

			int reg;
			int reg_value;

			param_parts[0] = param_parts[0].Trim();
			param_parts[1] = param_parts[1].Trim();
			try
			{
				// Is it a hexadecimal format?
				if ((param_parts[0].Length > 2) && (param_parts[0].ToUpper().StartsWith("0X")))
					reg = Int32.Parse(param_parts[0].Substring(2), System.Globalization.NumberStyles.HexNumber);
				else
					reg = Int32.Parse(param_parts[0], System.Globalization.NumberStyles.Integer);
			}
			catch
			{
				ParseError(lines, line_num, "The Write script command cannot recognize the register number of " + param_parts[0]);
				return false;
			}

			try
			{
				// Is it a hexadecimal format?
				if ((param_parts[1].Length > 2) && (param_parts[1].ToUpper().StartsWith("0X")))
					reg_value = Int32.Parse(param_parts[1].Substring(2), System.Globalization.NumberStyles.HexNumber);
				else
					reg_value = Int32.Parse(param_parts[1], System.Globalization.NumberStyles.Integer);
			}
			catch
			{
				ParseError(lines, line_num, "The Write script command cannot recognize the register value of " + param_parts[1]);
				return false;
			}

			// Check that the register is within range?
			if (!enableTestModeToolStripMenuItem.Checked)
			{
				// Without test mode, only user registers up to address 4 are accepted.
				if (reg > 4)
				{
					ParseError(lines, line_num, "Register Address Out of Range.");
					return false;
				}
			}
			else
			{
				// With test mode, the addresses for which GetRegs has no grid (5, 6, 24-31 and
				// above 47) are rejected here, so the null branch below is reached only when the
				// two checks disagree.
				if ((reg == 5) || (reg == 6) || ((reg > 23) && (reg < 32)) || (reg > 47))
				{
					ParseError(lines, line_num, "Register Address Out of Range.");
					return false;
				}
			}

			TI_Controls.Registers.Registers the_regs = GetRegs(reg);
			if (the_regs != null)
			{
				RegistersTag tag = (RegistersTag)the_regs.Tag;
				// Subtracting the grid's tag offset turns the absolute address into an index
				// within that grid. The value itself is not range-checked here.
				the_regs.SetRegisterValue(reg - tag.offset, reg_value);
				UpdateShadow(reg - tag.offset, true, the_regs);
				UpdateLogFile(lines[line_num], line_num);
			}
			else
			{
				ParseError(lines, line_num, "The register does not correlate with an actual register.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Parses "READ reg" with the same number formats and address rules as Script_Write. It
		/// reads the register into its grid and logs the line with the grid's value appended in
		/// decimal, for example "4 : READ 2 : value = 17".
		/// </summary>
		private bool Script_Read(string[] lines, int line_num)
		{
			string param = lines[line_num].Substring(4).Trim();
			int reg;
			try
			{
				// Is it a hexadecimal format?
				if ((param.Length > 2) && (param.ToUpper().StartsWith("0X")))
					reg = Int32.Parse(param.Substring(2), System.Globalization.NumberStyles.HexNumber);
				else
					reg = Int32.Parse(param, System.Globalization.NumberStyles.Integer);
			}
			catch
			{
				ParseError(lines, line_num, "The Read script command must be followed by a decimal or hexadecimal integral number.");
				return false;
			}

			// Check that the register is within range?
			if (!enableTestModeToolStripMenuItem.Checked)
			{
				if (reg > 4)
				{
					ParseError(lines, line_num, "Register Address Out of Range.");
					return false;
				}
			}
			else
			{
				if ((reg == 5) || (reg == 6) || ((reg > 23) && (reg < 32)) || (reg > 47))
				{
					ParseError(lines, line_num, "Register Address Out of Range.");
					return false;
				}
			}

			TI_Controls.Registers.Registers the_regs = GetRegs(reg);
			if (the_regs != null)
			{
				RegistersTag tag = (RegistersTag)the_regs.Tag;
				ReadRegister((byte)(reg - tag.offset), the_regs);
				UpdateLogFile(lines[line_num] + " : value = " + the_regs.GetRegisterValue(reg - tag.offset), line_num);
			}
			else
			{
				ParseError(lines, line_num, "The register does not correlate with an actual register.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Any open log is closed first. Each LOG_FILE command therefore starts a new log, and
		/// commands after it go only to the new file.
		/// </summary>
		private bool Script_LogFile(string[] lines, int line_num)
		{
			if (logfile != null)
				logfile.Close();
			logfile = null;

			// Substring(8) removes "LOG_FILE". With no name, a save dialog asks for one, and
			// cancelling it stops the script. With a name, that name is opened directly and no
			// dialog or overwrite prompt is shown.
			string param = lines[line_num].Substring(8).Trim();
			SaveFileDialog sfd = new SaveFileDialog();
			if (param == "")
			{
				sfd.CheckPathExists = true;
				sfd.DereferenceLinks = true;
				sfd.OverwritePrompt = true;
				sfd.SupportMultiDottedExtensions = true;
				sfd.Title = "Log File...";
				sfd.ValidateNames = true;
				if (sfd.ShowDialog() == DialogResult.OK)
				{
					if ((logfile = sfd.OpenFile()) == null)
					{
						ParseError(lines, line_num, "Unable to open the log file \"" + sfd.FileName + "\"");
						return false;
					}
				}
				else
				{
					ParseError(lines, line_num, "User Canceled Log File Dialog, Script Canceled.");
					return false;
				}
			}
			else
			{
				sfd.FileName = param;
				if ((logfile = sfd.OpenFile()) == null)
				{
					ParseError(lines, line_num, "Unable to open the log file \"" + sfd.FileName + "\"");
					return false;
				}
			}

			// The LOG_FILE line itself is the first entry written to the new log.
			UpdateLogFile(lines[line_num], line_num);
			return true;
		}

		/// <summary>
		/// Substring(6) removes "STROBE". The count goes through the ClockCount control and then
		/// the same handler as the Go button.
		/// </summary>
		private bool Script_Strobe(string[] lines, int line_num)
		{
			string param = lines[line_num].Substring(6).Trim();
			try
			{
				int strobes;

				// Is it a hexadecimal format?
				if ((param.Length > 2) && (param.ToUpper().StartsWith("0X")))
					strobes = Int32.Parse(param.Substring(2), System.Globalization.NumberStyles.HexNumber);
				else
					strobes = Int32.Parse(param, System.Globalization.NumberStyles.Integer);

				// A count outside the control's Minimum/Maximum makes the Value setter throw. It
				// is caught below and reported as a syntax error, so no pulses are sent.
				tm.ClockCount.Value = strobes;
				ClockGo_Click(null, null);
			}
			catch
			{
				ParseError(lines, line_num, "The Strobe script command must be followed by a decimal or hexadecimal integral number.");
				return false;
			}

			UpdateLogFile(lines[line_num], line_num);
			return true;
		}

		/// <summary>
		/// Substring(9) removes "SET_STATE". Only "HIGH" or "LOW", in any case, is accepted, and it
		/// takes the same path as clicking the state buttons.
		/// </summary>
		private bool Script_State(string[] lines, int line_num)
		{
			string param = lines[line_num].Substring(9).Trim().ToUpper();

			if (param == "HIGH")
				HighState_Click(null, null);
			else if (param == "LOW")
				LowState_Click(null, null);
			else
			{
				ParseError(lines, line_num, "Set_State Script Command must be followed by either \"High\" or \"Low\".");
				return false;
			}

			UpdateLogFile(lines[line_num], line_num);
			return true;
		}

		/// <summary>
		/// Writes one log entry as "&lt;line index&gt; : &lt;text&gt;" followed by CRLF, one byte
		/// per char. Chars above 255 keep only their low byte. When no log is open, nothing is
		/// recorded, so commands before the first LOG_FILE leave no trace.
		/// </summary>
		private void UpdateLogFile(string s, int line_num)
		{
			string line = line_num.ToString() + " : " + s;
			if (logfile != null)
			{
				for (int i = 0; i < line.Length; ++ i)
					logfile.WriteByte((byte)line[i]);
				logfile.WriteByte((byte)'\r');
				logfile.WriteByte((byte)'\n');
			}
		}

		/// <summary>
		/// Shows a modal error with the zero-based line index and the line's text. Whether the
		/// script stops is decided by the caller's return value, not here.
		/// </summary>
		private void ParseError(string[] lines, int line_num, string failure)
		{
			MessageBox.Show("Syntax Error in Line number " + line_num.ToString() + " Detected.\n" + lines[line_num] + "\n" + failure, "Script Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#region TestMode Methods
		/// <summary>
		/// Sends as many pulses as ClockCount shows. A count of zero sends none.
		/// </summary>
		private void ClockGo_Click(object sender, System.EventArgs e)
		{
			int clocks = (int)tm.ClockCount.Value;

			for (int i = 0; i < clocks; ++ i)
				SendPulse();
		}

		/// <summary>
		/// Each pulse moves the line to the opposite level and back, so it ends at the level it
		/// started. For example, from High it goes Low then High.
		/// </summary>
		private void SendPulse()
		{
			if (tm.HighState.Checked)
			{
				LowState_Click(null, null);
				HighState_Click(null, null);
			}
			else
			{
				HighState_Click(null, null);
				LowState_Click(null, null);
			}
		}

		/// <summary>
		/// The radio buttons are updated together with the GPIO write. tm.HighState.Checked is what
		/// SendPulse reads to learn the current level.
		/// </summary>
		private void LowState_Click(object sender, System.EventArgs e)
		{
			tm.LowState.Checked = true;
			tm.HighState.Checked = false;
			usb.WriteGPIO(128, 0);
		}

		private void HighState_Click(object sender, System.EventArgs e)
		{
			tm.LowState.Checked = false;
			tm.HighState.Checked = true;
			usb.WriteGPIO(128, 128);
		}
		#endregion
		
		/// <summary>
		/// Visibility is worked out again each time the menu opens, so a change to
		/// enable_test_mode_option shows up the next time it is opened.
		/// </summary>
		private void toolsToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			if (enable_test_mode_option)
			{
				enableTestModeToolStripMenuItem.Visible = true;
				executeScriptFileToolStripMenuItem.Visible = true;
			}
			else
			{
				enableTestModeToolStripMenuItem.Visible = false;
				executeScriptFileToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// The rate control is in seconds and the timer in milliseconds; for example, 0.5 becomes
		/// 500.
		/// </summary>
		private void tmAutoUpdateRate_ValueChanged(object sender, System.EventArgs e)
		{
			this.tmAutoUpdateTimer.Interval = (int)(tm.AutoUpdateRate.Value * 1000);
		}

		/// <summary>
		/// Stops itself on its first tick, so the strobe LED lights for one pulse-timer interval
		/// after each poll.
		/// </summary>
		private void tmAutoUpdatePulse_Tick(object sender, System.EventArgs e)
		{
			this.tmAutoUpdatePulse.Stop();
			tm.AutoUpdateStrobeLED.Mode = LEDControl.LEDControl.ItemModes.Inactive;
		}

		/// <summary>
		/// Each tick lights the strobe LED, starts the timer that will turn it off, and reads
		/// AutoUpdateCount registers starting at AutoUpdateAddress in one USB command. The device
		/// address goes in shifted left by one, the usual 8-bit form of a 7-bit I2C address.
		/// </summary>
		private void tmAutoUpdateTimer_Tick(object sender, System.EventArgs e)
		{
			this.tmAutoUpdatePulse.Start();
			tm.AutoUpdateStrobeLED.Mode = LEDControl.LEDControl.ItemModes.Active;

			// Execute auto update
			ClassLibrary1.usb_swiss_army_knife.USBCommand command = new ClassLibrary1.usb_swiss_army_knife.USBCommand(ClassLibrary1.usb_swiss_army_knife.USBCommands.CommandMultiControlRead, 60);
			command.data[0] = 252;
			command.data[1] = (byte)(i2c_address << 1);
			command.data[2] = 1;
			command.data[3] = (byte)tm.AutoUpdateAddress.Value;
			command.data[4] = (byte)tm.AutoUpdateCount.Value;
			usb.ExecuteUSBCommand(ref command);

			// A zero in data[1] after execution is treated as success. Otherwise the whole poll is
			// ignored, and no shadow changes.
			if (command.data[1] == 0)
			{
				// Absolute register i, counted from the start register, is read from
				// data[i - start + 2]. Addresses with no page (5, 6, 24-31) are skipped.
				for (int i = (int)tm.AutoUpdateAddress.Value; i < (int)tm.AutoUpdateAddress.Value + (int)tm.AutoUpdateCount.Value; ++ i)
				{
					TI_Controls.Registers.Registers the_regs = GetRegs(i);
					if (the_regs != null)
						tmAutoUpdateData(the_regs, i, command.data);
				}
			}
		}

		/// <summary>
		/// Maps an absolute register address to the grid that holds it, or null for 5, 6, 24-31 and
		/// above 47. For 9-15 and 16-23, the grid depends on tm.DigTest. For example, address 12
		/// goes to DigTestRegs when DigTest is checked and to SoftTrimRegs when it is not.
		/// </summary>
		private TI_Controls.Registers.Registers GetRegs(int reg)
		{
			if (reg <= 4)
				return UserRegs;
			else if ((reg >= 7) && (reg <= 8))
				return tm.TestModeRegs;
			else if ((reg >= 9) && (reg <= 15))
			{
				if (tm.DigTest.Checked)
					return dt.DigTestRegs;
				else
					return st.SoftTrimRegs;
			}
			else if ((reg >= 16) && (reg <= 23))
			{
				if (!tm.DigTest.Checked)
					return mc.MuxControlRegs;
				else
					return dt.BistRegs;
			}
			else if ((reg >= 32) && (reg <= 40))
				return od.OutputDataRegs;
			else if ((reg >= 41) && (reg <= 47))
				return st.EEPROMRegs;

			return null;
		}

		/// <summary>
		/// Stores the polled byte in the grid's shadow rather than in the grid, then passes that
		/// index to RevertReg. The data offset counts from the poll's start address plus 2, as the
		/// comment in tmAutoUpdateTimer_Tick describes.
		/// </summary>
		private void tmAutoUpdateData(TI_Controls.Registers.Registers the_regs, int abs_reg, byte[] data)
		{
			RegistersTag tag = (RegistersTag)the_regs.Tag;
			int reg = abs_reg - tag.offset;
			tag.shadow[reg] = data[abs_reg - (int)tm.AutoUpdateAddress.Value + 2];
			RevertReg(the_regs, reg);
		}

		/// <summary>
		/// Turning polling on enables its settings, starts the timer, and runs one tick at once, so
		/// the first read does not wait a full interval. Turning it off disables the settings and
		/// stops the timer.
		/// </summary>
		private void tmAutoUpdateEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (tm.EnableAutoUpdates.Checked)
			{
				tm.AutoUpdateRate.Enabled = true;
				tm.AutoUpdateAddress.Enabled = true;
				tm.AutoUpdateCount.Enabled = true;

				this.tmAutoUpdateTimer.Interval = (int)(tm.AutoUpdateRate.Value * 1000);
				this.tmAutoUpdateTimer.Start();
				tmAutoUpdateTimer_Tick(this.ResetTimer, null);
			}
			else
			{
				tm.AutoUpdateRate.Enabled = false;
				tm.AutoUpdateAddress.Enabled = false;
				tm.AutoUpdateCount.Enabled = false;

				this.tmAutoUpdateTimer.Stop();
			}
		}

		private void tmReadAll_Click(object sender, System.EventArgs e)
		{
			ReadAllRegs(tm.TestModeRegs);
		}

		private void tmWriteAll_Click(object sender, System.EventArgs e)
		{
			WriteAllRegs(tm.TestModeRegs);
		}

		private void tmRevertAll_Click(object sender, System.EventArgs e)
		{
			RevertAllRegs(tm.TestModeRegs);
		}

		private void stReadAll_Click(object sender, System.EventArgs e)
		{
			ReadAllRegs(st.SoftTrimRegs);
		}

		private void stWriteAll_Click(object sender, System.EventArgs e)
		{
			WriteAllRegs(st.SoftTrimRegs);
		}

		private void stRevertAll_Click(object sender, System.EventArgs e)
		{
			RevertAllRegs(st.SoftTrimRegs);
		}

		private void EEPROMReadAll_Click(object sender, System.EventArgs e)
		{
			ReadAllRegs(st.EEPROMRegs);
		}

		private void EEPROMWriteAll_Click(object sender, System.EventArgs e)
		{
			WriteAllRegs(st.EEPROMRegs);
		}

		private void EEPROMRevertAll_Click(object sender, System.EventArgs e)
		{
			RevertAllRegs(st.EEPROMRegs);
		}

		private void odReadAll_Click(object sender, System.EventArgs e)
		{
			ReadAllRegs(od.OutputDataRegs);
		}

		private void odWriteAll_Click(object sender, System.EventArgs e)
		{
			WriteAllRegs(od.OutputDataRegs);
		}

		private void odRevertAll_Click(object sender, System.EventArgs e)
		{
			RevertAllRegs(od.OutputDataRegs);
		}

		private void mcReadAll_Click(object sender, System.EventArgs e)
		{
			ReadAllRegs(mc.MuxControlRegs);
		}

		private void mcWriteAll_Click(object sender, System.EventArgs e)
		{
			WriteAllRegs(mc.MuxControlRegs);
		}

		private void mcRevertAll_Click(object sender, System.EventArgs e)
		{
			RevertAllRegs(mc.MuxControlRegs);
		}

		private void dtReadAll_Click(object sender, System.EventArgs e)
		{
			ReadAllRegs(dt.DigTestRegs);
		}

		private void dtWriteAll_Click(object sender, System.EventArgs e)
		{
			WriteAllRegs(dt.DigTestRegs);
		}

		private void dtRevertAll_Click(object sender, System.EventArgs e)
		{
			RevertAllRegs(dt.DigTestRegs);
		}

		private void BistReadAll_Click(object sender, System.EventArgs e)
		{
			ReadAllRegs(dt.BistRegs);
		}

		private void BistWriteAll_Click(object sender, System.EventArgs e)
		{
			WriteAllRegs(dt.BistRegs);
		}

		private void BistRevertAll_Click(object sender, System.EventArgs e)
		{
			RevertAllRegs(dt.BistRegs);
		}

		/// <summary>
		/// Sets bit 7 of index 1 in the test-mode grid and sends that register's shadow with 0x80
		/// ORed in straight over I2C. For example, a shadow of 0x05 is sent as 0x85.
		/// </summary>
		private void ClearMemory_Click(object sender, System.EventArgs e)
		{
			tm.TestModeRegs.SetBitState(1, 7, TI_Controls.Registers.Registers.BitStates.Set);
			usb.WriteI2CByte((byte)i2c_address, 1, (byte)((((RegistersTag)tm.TestModeRegs.Tag).shadow[1])|0x80));
		}
		#endregion

		#region Methods
		private void Registers_WriteRegister(object sender, TI_Controls.Registers.RegisterEvent e)
		{
			UpdateShadow(e.reg, true, (TI_Controls.Registers.Registers)sender);
		}

		private void Registers_ReadRegister(object sender, TI_Controls.Registers.RegisterEvent e)
		{
			ReadRegister((byte)e.reg, (TI_Controls.Registers.Registers)sender);
		}

		/// <summary>
		/// Creates a ControlTag the first time a control is used. A Tag already holding another
		/// type makes the cast throw.
		/// </summary>
		private ControlTag GetControlTag(Control c)
		{
			if (c.Tag == null)
				c.Tag = new ControlTag();
			return ((ControlTag)c.Tag);
		}

		/// <summary>
		/// Adds a control's response to the list kept for one grid bit, growing the array by one
		/// and appending at the end. Registers_BitChanged calls responses in that order. A reg or
		/// bit outside the grid's counts is ignored without error.
		/// </summary>
		private void AddBitResponse(TI_Controls.Registers.Registers the_regs, int reg, int bit, ControlResponse ctrl_rspns, Control c, int[,] reg_bit)
		{
			RegistersTag regs_tag = (RegistersTag)the_regs.Tag;
			if ((reg >= 0) && (reg < the_regs.RegCount) && (bit >= 0) && (bit < the_regs.BitCount))
			{
				if (regs_tag.field_list[reg, bit] == null)
				{
					regs_tag.field_list[reg, bit] = new ControlAssociation();
					regs_tag.field_list[reg, bit].ctrls = new BitFieldAssociation[1];
				}
				else
				{
					BitFieldAssociation[] new_fa = new BitFieldAssociation[regs_tag.field_list[reg, bit].ctrls.Length+1];
					for (int i = 0; i < new_fa.Length-1; ++ i)
					{
						new_fa[i] = regs_tag.field_list[reg, bit].ctrls[i];
					}
					regs_tag.field_list[reg, bit].ctrls = new_fa;
				}

				BitFieldAssociation bfa = new BitFieldAssociation();
				bfa.ctrl = c;
				bfa.response += ctrl_rspns;
				bfa.reg_bit = reg_bit;
				regs_tag.field_list[reg, bit].ctrls[regs_tag.field_list[reg, bit].ctrls.Length-1] = bfa;
			}
		}

		/// <summary>
		/// Adds a (grid, reg, bit) reference to a control's list through ref, creating the array
		/// when it is null. An entry equal to one already present (same grid instance, reg and bit)
		/// is not added again.
		/// </summary>
		private void AddRegReference(ref RegReference[] the_ref, TI_Controls.Registers.Registers the_regs, int reg, int bit)
		{
			RegReference new_ref = new RegReference();
			new_ref.bit = bit;
			new_ref.reg = reg;
			new_ref.the_regs = the_regs;

			if (the_ref == null)
			{
				the_ref = new RegReference[1];
				the_ref[0] = new_ref;
				return;
			}

			for (int i = 0; i < the_ref.Length; ++ i)
				if ((the_ref[i].the_regs == new_ref.the_regs) && (the_ref[i].reg == new_ref.reg) && (the_ref[i].bit == new_ref.bit))
					return;

			RegReference[] new_act = new RegReference[the_ref.Length+1];
			for (int i = 0; i < the_ref.Length; ++ i)
				new_act[i] = the_ref[i];
			new_act[the_ref.Length] = new_ref;
			the_ref = new_act;
		}

		private void SetControlAction(TI_Controls.Registers.Registers the_regs, int reg, int bit, ControlAction ctrl_act, Control c)
		{
			ControlTag ctrl_tag = GetControlTag(c);
			AddRegReference(ref ctrl_tag.action_regs, the_regs, reg, bit);
			if (ctrl_act != null)
				ctrl_tag.ctrl_act += ctrl_act;

			// Matching is by exact runtime type name, so a class derived from CheckBox, ListBox or
			// ComboBox gets no event hook. An LEDControl also gets its color context menu here.
			string type = c.GetType().ToString();
			if (type == "System.Windows.Forms.CheckBox")
				((CheckBox)c).CheckedChanged += new EventHandler(ControlEvent);
			else if (type == "System.Windows.Forms.ListBox")
				((ListBox)c).SelectedIndexChanged += new EventHandler(ControlEvent);
			else if (type == "System.Windows.Forms.ComboBox")
				((ComboBox)c).TextChanged += new EventHandler(ControlEvent);
			else if (type == "LEDControl.LEDControl")
			{
				((LEDControl.LEDControl)c).Click += new EventHandler(ControlEvent);
				CreateLEDContextMenu((LEDControl.LEDControl)c);
			}
		}

		/// <summary>
		/// Every control wired by SetControlAction comes here and is handled by its own ControlTag.
		/// </summary>
		private void ControlEvent(object sender, System.EventArgs e)
		{
			ControlTag ctrl_tag = (ControlTag)((Control)sender).Tag;
			ctrl_tag.DoEvent((Control)sender);
		}

		/// <summary>
		/// Each menu item carries the LED in its Tag, so one pair of handlers serves every LED.
		/// </summary>
		private void CreateLEDContextMenu(LEDControl.LEDControl led)
		{
			led.ContextMenu = new ContextMenu();
			
			MenuItem item_on = new MenuItem();
			item_on.Text = "Change Active State Color";
			item_on.Click += new EventHandler(this.LED_on_Click);
			item_on.Tag = led;
			led.ContextMenu.MenuItems.Add(item_on);

			MenuItem item_off= new MenuItem();
			item_off.Text = "Change Inactive State Color";
			item_off.Click += new EventHandler(this.LED_off_Click);
			item_off.Tag = led;
			led.ContextMenu.MenuItems.Add(item_off);
		}

		/// <summary>
		/// Reads the single register and bit in the first row of reg_bit, and changes Checked only
		/// when it differs from that bit.
		/// </summary>
		private void CheckBox_BitChanged(TI_Controls.Registers.Registers the_regs, BitFieldAssociation bf)
		{
			if (the_regs.GetBitState(bf.reg_bit[0, 0], bf.reg_bit[0, 1]) == TI_Controls.Registers.Registers.BitStates.Set)
			{
				if (!((CheckBox)bf.ctrl).Checked)
					((CheckBox)bf.ctrl).Checked = true;
			}
			else
			{
				if (((CheckBox)bf.ctrl).Checked)
					((CheckBox)bf.ctrl).Checked = false;
			}
		}

		private void LEDControl_BitChanged(TI_Controls.Registers.Registers the_regs, BitFieldAssociation bf)
		{
			if (the_regs.GetBitState(bf.reg_bit[0, 0], bf.reg_bit[0, 1]) == TI_Controls.Registers.Registers.BitStates.Set)
			{
				if (((LEDControl.LEDControl)bf.ctrl).Mode != LEDControl.LEDControl.ItemModes.Active)
					((LEDControl.LEDControl)bf.ctrl).Mode = LEDControl.LEDControl.ItemModes.Active;
			}
			else
			{
				if (((LEDControl.LEDControl)bf.ctrl).Mode != LEDControl.LEDControl.ItemModes.Inactive)
					((LEDControl.LEDControl)bf.ctrl).Mode = LEDControl.LEDControl.ItemModes.Inactive;
			}
		}

		/// <summary>
		/// Builds the selected index from the listed bits, with row i giving bit i. For example,
		/// rows (reg 2, bit 4) and (reg 2, bit 5) with only bit 4 set give index 1. If the list has
		/// no item at that index, the selection is left as it is.
		/// </summary>
		private void ComboBox_BitChanged(TI_Controls.Registers.Registers the_regs, BitFieldAssociation bf)
		{
			int index = 0;
			for (int i = 0; i < bf.reg_bit.GetLength(0); ++ i)
				if (the_regs.GetBitState(bf.reg_bit[i, 0], bf.reg_bit[i, 1]) == TI_Controls.Registers.Registers.BitStates.Set)
					index |= (1<<i);
			
			if (((ComboBox)bf.ctrl).Items.Count > index)
			{
				if (((ComboBox)bf.ctrl).SelectedIndex != index)
					((ComboBox)bf.ctrl).SelectedIndex = index;
			}
		}

		/// <summary>
		/// Same index rule as ComboBox_BitChanged, applied to a ListBox.
		/// </summary>
		private void ListBox_BitChanged(TI_Controls.Registers.Registers the_regs, BitFieldAssociation bf)
		{
			int index = 0;
			for (int i = 0; i < bf.reg_bit.GetLength(0); ++ i)
				if (the_regs.GetBitState(bf.reg_bit[i, 0], bf.reg_bit[i, 1]) == TI_Controls.Registers.Registers.BitStates.Set)
					index |= (1<<i);
			
			if (((ListBox)bf.ctrl).Items.Count > index)
			{
				if (((ListBox)bf.ctrl).SelectedIndex != index)
					((ListBox)bf.ctrl).SelectedIndex = index;
			}
		}

		/// <summary>
		/// When a grid bit changes, every control bound to that bit updates its display.
		/// UpdateShadow with false runs once per bound control, so a bit with no bound control
		/// leaves the shadow alone.
		/// </summary>
		private void Registers_BitChanged(object sender, TI_Controls.Registers.BitEvent e)
		{
			TI_Controls.Registers.Registers the_regs = (TI_Controls.Registers.Registers)sender;
			RegistersTag regs_tag = (RegistersTag)the_regs.Tag;
			ControlAssociation ctrl_assoc = regs_tag.field_list[e.reg, e.bit];
			if (ctrl_assoc != null)
			{
				for (int i = 0; i < ctrl_assoc.ctrls.Length; ++ i)
				{
					ctrl_assoc.ctrls[i].DoResponse(the_regs, ctrl_assoc.ctrls[i]);
					UpdateShadow(e.reg, false, the_regs);
				}
			}
		}

		/// <summary>
		/// Cancelling the color dialog leaves the LED's color unchanged.
		/// </summary>
		private void LED_on_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();

			if (dlg.ShowDialog() == DialogResult.OK)
				((LEDControl.LEDControl)((MenuItem)sender).Tag).LEDColorOn = dlg.Color;
		}

		private void LED_off_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();

			if (dlg.ShowDialog() == DialogResult.OK)
				((LEDControl.LEDControl)((MenuItem)sender).Tag).LedColorOff = dlg.Color;
		}

		/// <summary>
		/// Only the first register this LED references is read from the device. An LED with no
		/// references does nothing.
		/// </summary>
		private void LED_MouseClick(Control c)
		{
			ControlTag ctrl_tag = (ControlTag)c.Tag;
			if (ctrl_tag.action_regs != null)
				ReadRegister((byte)ctrl_tag.action_regs[0].reg, ctrl_tag.action_regs[0].the_regs);
		}
		#endregion
	}
}
