/*
 * Exercises the window's test-mode features: the test-mode menu and its entry check, the test
 * windows and their register grids, clocking of the GPIO line, periodic polling, EEPROM copying
 * and script files. Start(true) opens the window with test mode offered, and StartInTestMode also
 * passes the entry check by seeding register 7 bit 7. The tests then act on controls of the
 * TestModeForm, DigTestForm, MuxControlForm, OutputDataForm and SoftTrimForm windows. Results are
 * read from grid values, chip bytes through ChipReg, the monitor log, and captions of the dialogs
 * answered with Press.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BQ2415x11;
using TI_Controls.Registers;
using Xunit;
using static BQ24185.Tests.Ui;
using Led = LEDControl.LEDControl;

namespace BQ24185.Tests
{
    public class TestModeTests
    {
        /// <summary>
        /// Several tests both click the menu item and check whether it is checked or available, so
        /// the lookup is shared.
        /// </summary>
        static ToolStripMenuItem Menu(BQ2415x11.BQ24185 f) { return Get<ToolStripMenuItem>(f, "enableTestModeToolStripMenuItem"); }

        /// <summary>Starts with -testmode on a chip whose register 7 bit 7 passes the entry check.</summary>
        static BQ2415x11.BQ24185 StartInTestMode()
        {
            // The seeded 0x80 stays on the chip, so the entry check that reads register 7 finds
            // bit 7 set.
            var form = Start(true, usb => usb.WriteI2CByte(Chip, 7, 0x80));
            Menu(form).PerformClick();
            // Pump lets the message loop catch up with the work that entering test mode started,
            // before the test goes on.
            Pump();
            return form;
        }

        [Fact]
        public void TheTestModeStartOffersTestModeAndScripts()
        {
            Run(() =>
            {
                // Both start modes are tried, so the test-mode and script menu items must be
                // hidden without the flag and available with it.
                foreach (bool testmode in new[] { false, true })
                {
                    var form = Start(testmode);
                    var tools = Get<ToolStripMenuItem>(form, "toolsToolStripMenuItem");
                    tools.ShowDropDown();
                    Assert.Equal(testmode, Menu(form).Available);
                    Assert.Equal(testmode, Get<ToolStripMenuItem>(form, "executeScriptFileToolStripMenuItem").Available);
                    tools.HideDropDown();
                    form.Dispose();
                }
            });
        }

        [Fact]
        public void EnteringTestModeShowsAndReadsTheWindowsAndLeavingHidesThem()
        {
            Run(() =>
            {
                // Register 41 is seeded so that the assertion on the EEPROM grid's register 0
                // shows that entering test mode read the test windows.
                var form = Start(true, usb => { usb.WriteI2CByte(Chip, 7, 0x80); usb.WriteI2CByte(Chip, 41, 0x3C); });
                Menu(form).PerformClick();
                var windows = new[] { "tm", "dt", "mc", "od", "st" }.Select(n => Get<System.Windows.Forms.Form>(form, n)).ToArray();
                Assert.All(windows, w => Assert.True(w.Visible));
                // Entry writes 0x80 to register 7, the bit that the entry check then reads back.
                Assert.Contains("Write addr 0x6B reg 0x07 <- 0x80", Monitor(form));
                Assert.Equal(0, ChipReg(form, 3));
                Assert.Equal(0x3CL, Get<SoftTrimForm>(form, "st").EEPROMRegs.GetRegisterValue(0));

                // Closing another test window only minimises it (Xvfb has no window manager to
                // show the minimised state, so the test sees the close refused).
                windows[1].Close();
                // Closing the second test window leaves it open and not disposed, unlike the first
                // window, which leaves test mode.
                Assert.True(windows[1].Visible && !windows[1].IsDisposed);

                // Closing the test-mode window leaves test mode after the code's question.
                var answer = Press("OK");
                windows[0].Close();
                Assert.Equal("Leaving Test Mode...", answer.Caption);
                Assert.All(windows, w => Assert.False(w.Visible));
                Assert.False(Menu(form).Checked);
                form.Dispose();
            });
        }

        [Fact]
        public void AFailedEntryCheckAsksToRetryAndNoLeavesTestModeOff()
        {
            Run(() =>
            {
                // Without a seeded register 7, the handler below plays the part of a chip that
                // drops the test-mode bit. It clears the bit right after each 0x80 write appears
                // in the monitor.
                var form = Start(true);
                // A chip whose CSOUT pin is not pulled negative drops the test-mode bit at once.
                Usb(form).Show();
                Find<ListBox>(Usb(form), l => true).SelectedIndexChanged += (s, e) =>
                {
                    if (Monitor(form).Last() == "Write addr 0x6B reg 0x07 <- 0x80")
                        SetChip(form, 7, 0);
                };
                // On the first failure dialog, No is set up for the next dialog and Yes is
                // clicked, which retries. The retry fails too and is answered No, which is why two
                // 0x80 writes are counted.
                Answer first = OnDialog(f => { Press("No"); Find<Button>(f, b => b.Text == "Yes").PerformClick(); });
                Menu(form).PerformClick();
                Assert.Equal("Test Mode Entry Failed...", first.Caption);
                Assert.Equal(2, Monitor(form).Count(l => l == "Write addr 0x6B reg 0x07 <- 0x80"));
                Assert.False(Menu(form).Checked);
                Assert.False(Get<TestModeForm>(form, "tm").Visible);
                form.Dispose();
            });
        }

        [Fact]
        public void EachTestGridReadsWritesAndRevertsAtItsOffset()
        {
            // Each grid sits at a chip offset, so grid register 1 maps to chip register offset +
            // 1. Two pairs of windows share offsets: 9 for soft trim and dig test, and 16 for mux
            // control and BIST.
            Run(() =>
            {
                var form = StartInTestMode();
                var tm = Get<TestModeForm>(form, "tm");
                var dt = Get<DigTestForm>(form, "dt");
                var mc = Get<MuxControlForm>(form, "mc");
                var od = Get<OutputDataForm>(form, "od");
                var st = Get<SoftTrimForm>(form, "st");
                var grids = new[]
                {
                    new { Grid = tm.TestModeRegs, Offset = 7, Read = tm.tmReadAll, Write = tm.tmWriteAll, Revert = tm.tmRevertAll },
                    new { Grid = st.SoftTrimRegs, Offset = 9, Read = st.stReadAll, Write = st.stWriteAll, Revert = st.stRevertAll },
                    new { Grid = dt.DigTestRegs, Offset = 9, Read = dt.dtReadAll, Write = dt.dtWriteAll, Revert = dt.dtRevertAll },
                    new { Grid = mc.MuxControlRegs, Offset = 16, Read = mc.mcReadAll, Write = mc.mcWriteAll, Revert = mc.mcRevertAll },
                    new { Grid = dt.BistRegs, Offset = 16, Read = dt.BistReadAll, Write = dt.BistWriteAll, Revert = dt.BistRevertAll },
                    new { Grid = od.OutputDataRegs, Offset = 32, Read = od.odReadAll, Write = od.odWriteAll, Revert = od.odRevertAll },
                    new { Grid = st.EEPROMRegs, Offset = 41, Read = st.EEPROMReadAll, Write = st.EEPROMWriteAll, Revert = st.EEPROMRevertAll },
                };
                foreach (var g in grids)
                {
                    SetChip(form, g.Offset + 1, 0x5A);
                    // Every grid goes through the same cycle: read a seeded 0x5A, edit to 0xC3,
                    // revert to the last read, edit again, then write to the chip.
                    g.Read.PerformClick();
                    Assert.Equal(0x5AL, g.Grid.GetRegisterValue(1));
                    g.Grid.SetRegisterValue(1, 0xC3);
                    g.Revert.PerformClick();
                    Assert.Equal(0x5AL, g.Grid.GetRegisterValue(1));
                    g.Grid.SetRegisterValue(1, 0xC3);
                    g.Write.PerformClick();
                    Assert.Equal(0xC3, ChipReg(form, g.Offset + 1));
                }
                form.Dispose();
            });
        }

        [Fact]
        public void DigTestAndSoftTrimAreMirroredAndExclusive()
        {
            // The DigTest and SoftTrim checkboxes appear in four windows each and mirror bits 0
            // and 1 of the test-mode register. Only one of the two modes can be on at a time, and
            // switching from one to the other needs a Yes answer.
            Run(() =>
            {
                var form = StartInTestMode();
                var tm = Get<TestModeForm>(form, "tm");
                var dt = Get<DigTestForm>(form, "dt");
                var mc = Get<MuxControlForm>(form, "mc");
                var st = Get<SoftTrimForm>(form, "st");
                var digTest = new[] { tm.DigTest, dt.DigTestCheckBox, mc.DigTestCheckBox, st.DigTest };
                var softTrim = new[] { tm.SoftTrim, dt.UseSoftTrimCheckBox, mc.UseSoftTrimCheckBox, st.UseSoftTrim };

                tm.DigTest.Checked = true;
                Assert.All(digTest, c => Assert.True(c.Checked));
                // The mask 0x03 keeps the two mode bits, and 0x01 shows that only DigTest's bit 0
                // is set.
                Assert.Equal(0x01L, tm.TestModeRegs.GetRegisterValue(0) & 0x03);

                var answer = Press("Yes");
                st.UseSoftTrim.Checked = true;
                Assert.Equal("Illegal Mode Change...", answer.Caption);
                Assert.All(digTest, c => Assert.False(c.Checked));
                Assert.All(softTrim, c => Assert.True(c.Checked));
                // After the Yes answer the mode bits read 0x02: DigTest's bit was cleared and
                // SoftTrim's bit 1 was set.
                Assert.Equal(0x02L, tm.TestModeRegs.GetRegisterValue(0) & 0x03);
                Assert.True(st.SoftTrimRegsLabel.Visible && !st.EEPROMRegsLabel.Visible);

                Press("No");
                mc.DigTestCheckBox.Checked = true;
                // Answering No refuses the change, so the checkbox snaps back and the mode bits
                // keep 0x02.
                Assert.False(mc.DigTestCheckBox.Checked);
                Assert.Equal(0x02L, tm.TestModeRegs.GetRegisterValue(0) & 0x03);

                // Clearing the bit in the grid unchecks the mirrors.
                Click(Find<Label>(tm.TestModeRegs, l => l.Name == "bit_0_1"));
                Assert.All(softTrim, c => Assert.False(c.Checked));
                // The soft trim window shows the EEPROM label or the SoftTrim label depending on
                // the SoftTrim bit.
                Assert.True(st.EEPROMRegsLabel.Visible && !st.SoftTrimRegsLabel.Visible);
                form.Dispose();
            });
        }

        [Fact]
        public void BistDeglitchEnablesItsDependentsWhichWriteOnlyWhileItIsSet()
        {
            // The five dependent checkboxes are enabled only while BistDeglitch is checked. When
            // it is cleared they are disabled again, and a disabled box no longer changes the
            // register.
            Run(() =>
            {
                var form = StartInTestMode();
                var dt = Get<DigTestForm>(form, "dt");
                var dependents = new[] { dt.UVLoBCheckBox, dt.BGGoodCheckBox, dt.ValidCheckBox, dt.EnClkCheckBox, dt.SignalInCheckBox };
                Assert.All(dependents, c => Assert.False(c.Enabled));
                dt.BistDeglitchCheckBox.Checked = true;
                Assert.All(dependents, c => Assert.True(c.Enabled));
                dt.ValidCheckBox.Checked = true;
                dt.SignalInCheckBox.Checked = true;
                // 0x34 is BistDeglitch's 0x10 plus 0x24 from the Valid and SignalIn boxes, worked
                // out from the 0x24 that is left once BistDeglitch is cleared.
                Assert.Equal(0x34L, dt.DigTestRegs.GetRegisterValue(1));

                dt.BistDeglitchCheckBox.Checked = false;
                Assert.All(dependents, c => Assert.False(c.Enabled));
                dt.UVLoBCheckBox.Checked = true;
                // The value stays 0x24 even though UVLoB was set in code, so a disabled dependent
                // writes nothing.
                Assert.Equal(0x24L, dt.DigTestRegs.GetRegisterValue(1));
                form.Dispose();
            });
        }

        [Fact]
        public void OutputLampsFollowTheirBitsReadOnClickAndChangeColour()
        {
            Run(() =>
            {
                var form = StartInTestMode();
                var od = Get<OutputDataForm>(form, "od");
                // The lamp states follow the grid value directly: bit 0 of register 8 lights
                // CmpBatShortSync and leaves BoostOCP dark.
                od.OutputDataRegs.SetRegisterValue(8, 0x01);
                Assert.Equal(Led.ItemModes.Active, od.CmpBatShortSyncLED.Mode);
                Assert.Equal(Led.ItemModes.Inactive, od.BoostOCPLED.Mode);

                // Chip register 34 is the output data grid's register 2 (offset 32). Clicking the
                // lamp reads that register, so the seeded 0x80 reaches both the grid and the lamp.
                SetChip(form, 34, 0x80);
                Click(od.EnPWMLED);
                Assert.Equal(0x80L, od.OutputDataRegs.GetRegisterValue(2));
                Assert.Equal(Led.ItemModes.Active, od.EnPWMLED.Mode);

                var picked = PickColor(5);
                // The lamp's context menu sets the on colour with its first item and the off
                // colour with its second, each from the colour picked.
                od.EnPWMLED.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(picked.Color, od.EnPWMLED.LEDColorOn);
                picked = PickColor(6);
                od.EnPWMLED.ContextMenu.MenuItems[1].PerformClick();
                Assert.Equal(picked.Color, od.EnPWMLED.LedColorOff);
                form.Dispose();
            });
        }

        [Fact]
        public void ClockButtonsDriveTheGpioLineAndClearMemoryWritesItsByte()
        {
            Run(() =>
            {
                // Each GPIO change leaves one "GPIO" line in the monitor: 0x80 for the high state
                // and 0x00 for the low state. The two state buttons act as a pair, and clicking
                // one unchecks the other.
                var form = StartInTestMode();
                var tm = Get<TestModeForm>(form, "tm");
                tm.HighState.PerformClick();
                Assert.True(tm.HighState.Checked && !tm.LowState.Checked);
                Assert.EndsWith("-> 0x80", Monitor(form).Last());
                tm.ClockCount.Value = 3;
                int before = Monitor(form).Count(l => l.StartsWith("GPIO"));
                tm.ClockGo.PerformClick();
                // Three clocks add six GPIO lines, two per clock, and the line is left in the high
                // state it started from.
                Assert.Equal(before + 6, Monitor(form).Count(l => l.StartsWith("GPIO")));
                Assert.True(tm.HighState.Checked);
                tm.LowState.PerformClick();
                Assert.EndsWith("-> 0x00", Monitor(form).Last());

                // Clear Memory sets bit 7 of the test grid's register 1 and writes 0x80 as one
                // write, which is the last monitor line.
                tm.ClearMemory.PerformClick();
                Assert.Equal(Registers.BitStates.Set, tm.TestModeRegs.GetBitState(1, 7));
                Assert.Equal("Write addr 0x6B reg 0x01 <- 0x80", Monitor(form).Last());
                form.Dispose();
            });
        }

        [Fact]
        public void AutoUpdatesPollTheChipAtTheirRateUntilUnchecked()
        {
            // Enabling auto updates starts the tmAutoUpdateTimer and enables its rate box, and
            // each tick performs one multi-register read from the start address. The reads land in
            // both the main grid and the test grids.
            Run(() =>
            {
                var form = StartInTestMode();
                var tm = Get<TestModeForm>(form, "tm");
                var od = Get<OutputDataForm>(form, "od");
                var timer = Get<Timer>(form, "tmAutoUpdateTimer");
                SetChip(form, 33, 0x0F);
                tm.EnableAutoUpdates.Checked = true;
                Assert.True(tm.AutoUpdateRate.Enabled && timer.Enabled);
                // 0x0F already shows in the output data grid right after enabling, so polling
                // reads once before the timer first ticks.
                Assert.Equal(0x0FL, od.OutputDataRegs.GetRegisterValue(1));
                tm.AutoUpdateRate.Value = 0.5m;
                // The rate is in seconds: 0.5 × 1000 gives a 500 ms interval.
                Assert.Equal(500, timer.Interval);
                SetChip(form, 2, 0x8C);
                // A 750 ms wait covers one 500 ms tick, enough for register 2's new value to reach
                // the main grid.
                Wait(750);
                Assert.Equal(0x8CL, Get<Registers>(form, "UserRegs").GetRegisterValue(2));
                // From start address 0x00, the poll reads 48 registers in a single command.
                Assert.Contains(Monitor(form), l => l.StartsWith("CommandMultiControlRead addr 0x6B from 0x00 count 48"));
                // From another start register, each polled byte lands in its own register.
                tm.AutoUpdateAddress.Value = 32;
                SetChip(form, 33, 0x3C);
                Wait(750);
                Assert.Equal(0x3CL, od.OutputDataRegs.GetRegisterValue(1));
                // Register 2 keeps 0x8C after polling from address 32.
                Assert.Equal(0x8CL, Get<Registers>(form, "UserRegs").GetRegisterValue(2));
                tm.EnableAutoUpdates.Checked = false;
                Assert.False(tm.AutoUpdateRate.Enabled || timer.Enabled);
                form.Dispose();
            });
        }

        [Fact]
        public void EepromCopyFillsAndWritesTheSoftTrimGridLeavingDigTestFirst()
        {
            Run(() =>
            {
                // Chip registers 41-47 are seeded with 0x10-0x16 and read into the EEPROM grid.
                // DigTest is then turned on, so the copy has to ask and clear it first.
                var form = StartInTestMode();
                var st = Get<SoftTrimForm>(form, "st");
                var tm = Get<TestModeForm>(form, "tm");
                for (int i = 0; i < 7; i++)
                    SetChip(form, 41 + i, 0x10 + i);
                st.EEPROMReadAll.PerformClick();
                tm.DigTest.Checked = true;
                var answer = Press("Yes");
                st.EEPROMCopy.PerformClick();
                Assert.Equal("DigTest Active...", answer.Caption);
                Assert.False(st.DigTest.Checked);
                // Register 7 drops DigTest's bit 0 and keeps the test-mode bit, leaving 0x80.
                Assert.Equal(0x80, ChipReg(form, 7));
                for (int i = 0; i < 7; i++)
                {
                    Assert.Equal(0x10L + i, st.SoftTrimRegs.GetRegisterValue(i));
                    // Each EEPROM byte i lands in soft trim grid register i and on chip register 9
                    // + i, the soft trim offset.
                    Assert.Equal(0x10 + i, ChipReg(form, 9 + i));
                }
                form.Dispose();
            });
        }

        [Fact]
        public void AScriptFileRunsItsCommandsAndLogsThem()
        {
            Run(() =>
            {
                // The script and its log share a fresh folder, which is deleted with its contents
                // at the end.
                string dir = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString());
                Directory.CreateDirectory(dir);
                string script = Path.Combine(dir, "test.txt"), log = Path.Combine(dir, "test.log");
                // SET_STATE makes one GPIO change and STROBE 2 makes four (two per clock), which
                // gives the five GPIO lines counted below. WRITE 41 only works between the
                // TEST_MODE lines.
                File.WriteAllText(script, "// set up\r\nLOG_FILE " + log + "\r\nSET_STATE High\r\nSTROBE 2\r\nWRITE 2, 0x8C\r\nREAD 2\r\nWAIT 10\r\nTEST_MODE Enable\r\nWRITE 41, 0x55\r\nTEST_MODE Disable\r\n");
                var form = Start(true);
                ChooseFile(script);
                Get<ToolStripMenuItem>(form, "executeScriptFileToolStripMenuItem").PerformClick();
                Assert.Equal(0x8C, ChipReg(form, 2));
                Assert.Equal(0x55, ChipReg(form, 41));
                Assert.Equal(5, Monitor(form).Count(l => l.StartsWith("GPIO")));
                Assert.False(Menu(form).Checked);
                var lines = File.ReadAllLines(log);
                // The log numbers commands, not file lines. The comment line is skipped, so
                // LOG_FILE is command 1 and READ 2 is command 5.
                Assert.Equal("1 : LOG_FILE " + log, lines[0]);
                // The READ line logs the value in decimal: 140 is the 0x8C written just before.
                Assert.Equal("5 : READ 2 : value = 140", lines[4]);
                Assert.Equal("9 : TEST_MODE Disable", lines.Last());
                // A second one-line script run from the same window shows that script execution
                // can run again after the first script has ended.
                File.WriteAllText(script, "WRITE 4, 0x21\r\n");
                ChooseFile(script);
                Get<ToolStripMenuItem>(form, "executeScriptFileToolStripMenuItem").PerformClick();
                Assert.Equal(0x21, ChipReg(form, 4));
                form.Dispose();
                Directory.Delete(dir, true);
            });
        }

        [Fact]
        public void AScriptStopsAtABadLineWithASyntaxError()
        {
            Run(() =>
            {
                string script = Path.GetTempFileName();
                // "WRITE 2" has no value, so the script stops at the first line and the second
                // line never writes register 3.
                File.WriteAllText(script, "WRITE 2\nWRITE 3, 1\n");
                var form = Start(true);
                Answer answer = null;
                // ChooseFile's second argument sets up the OK response for the error message box
                // that running the script will open.
                ChooseFile(script, () => answer = Press("OK"));
                Get<ToolStripMenuItem>(form, "executeScriptFileToolStripMenuItem").PerformClick();
                Assert.Equal("Script Error...", answer.Caption);
                Assert.Equal(0, ChipReg(form, 3));
                form.Dispose();
                File.Delete(script);
            });
        }

        [Fact]
        public void WritingTheQuickI2cBitAsksFirst()
        {
            Run(() =>
            {
                // Grid register 0 is the test-mode register on chip register 7 (offset 7). Writing
                // it with 0x24 sets bit 5 (0x20), and the write button then asks before going
                // ahead.
                var form = StartInTestMode();
                var tm = Get<TestModeForm>(form, "tm");
                var write = Find<Button>(tm.TestModeRegs, b => b.Name == "write_0");
                tm.TestModeRegs.SetRegisterValue(0, 0x24);
                var answer = Press("Cancel");
                write.PerformClick();
                Assert.Equal("Entering Quick I2C Mode...", answer.Caption);
                // Cancel writes nothing, so register 7 keeps the 0x80 set at start.
                Assert.Equal(0x80, ChipReg(form, 7));
                Press("No");
                write.PerformClick();
                // No writes the value without bit 5: 0x24 without 0x20 leaves 0x04.
                Assert.Equal(0x04, ChipReg(form, 7));
                Press("Yes");
                // The grid is set to 0x24 again before the Yes case, so that the value written has
                // bit 5 present.
                tm.TestModeRegs.SetRegisterValue(0, 0x24);
                write.PerformClick();
                Assert.Equal(0x24, ChipReg(form, 7));
                form.Dispose();
            });
        }
    }
}
