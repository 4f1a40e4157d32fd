/*
 * Drives the main charger window through xUnit, checking three things after each action: the
 * "UserRegs" register grid, the named setting and status controls, and the chip's own bytes as
 * ChipReg reads them back. Each test wraps its body in Run, opens a window with Start (a chip
 * callback can seed registers before the window reads them), finds controls by name with Get or
 * Find, and disposes the window at the end. The I2C command monitor's text lines, returned by
 * Monitor, serve as a log of bus traffic. Counting "Read" or "Write" lines in it shows when, and
 * how often, the window touched the chip.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TI_Controls.Registers;
using Xunit;
using static BQ24185.Tests.Ui;
using Form = BQ2415x11.BQ24185;
using Led = LEDControl.LEDControl;

namespace BQ24185.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Every main-window test looks up the same "UserRegs" grid by name, so the lookup lives
        /// here.
        /// </summary>
        static Registers Grid(Form f) { return Get<Registers>(f, "UserRegs"); }
        /// <summary>
        /// Grid bit cells are labels named "bit_&lt;register&gt;_&lt;bit&gt;". For example,
        /// register 1 bit 2 is "bit_1_2". Their BackColor shows whether the bit matches the chip.
        /// </summary>
        static Label Cell(Registers grid, int reg, int bit) { return Find<Label>(grid, l => l.Name == "bit_" + reg + "_" + bit); }
        /// <summary>
        /// The X2 format pads the register to two hex digits, so register 8 matches "reg 0x08". The
        /// prefix fixes the address at 0x6B, so reads sent to any other address are not counted.
        /// </summary>
        static int Reads(Form f, int reg) { return Monitor(f).Count(l => l.StartsWith(string.Format("Read  addr 0x6B reg 0x{0:X2}", reg))); }

        [Fact]
        public void StartReadsTheChipIntoTheGridAndTheControls()
        {
            Run(() =>
            {
                // The chip is seeded inside Start's callback, before the window opens, so the
                // assertions below can only pass if opening the window reads the chip.
                var form = Start(chip: usb => usb.WriteI2CByte(Chip, 2, 0x8C));
                // GetRegisterValue returns a long, hence the L suffix on each expected grid value.
                Assert.Equal(0x8CL, Grid(form).GetRegisterValue(2));
                var voltage = Get<ComboBox>(form, "BattRegulationVoltageComboBox");
                // The expected index 35 equals 0x8C shifted right by two, and the next line pairs
                // it with the text "4.20 V".
                Assert.Equal(35, voltage.SelectedIndex);
                Assert.Equal("4.20 V", voltage.Text);
                // Exactly one read of register 8 is expected, so the start-up read happens once
                // and is not repeated.
                Assert.Equal(1, Reads(form, 8));
                // The default address is shown as bare hex digits, matching the 0x6B in the
                // monitor lines.
                Assert.Equal("6B", Get<TextBox>(form, "DeviceAddress").Text);
                form.Dispose();
            });
        }

        [Fact]
        public void ReadAllButtonToolStripAndSampleNowFillTheGridAndControls()
        {
            // Each of the three read buttons is exercised by seeding one register with SetChip and
            // checking that only the click brings the new value into the controls.
            Run(() =>
            {
                var form = Start();
                SetChip(form, 2, 0x8C);
                Get<Button>(form, "ReadAllButton").PerformClick();
                Assert.Equal("4.20 V", Get<ComboBox>(form, "BattRegulationVoltageComboBox").Text);
                // In 0x60 shifted right by five is 3, the safety timer index asserted after the
                // tool-strip read.
                SetChip(form, 7, 0x60);
                Get<ToolStripButton>(form, "ReadAllToolStripButton").PerformClick();
                Assert.Equal(3, Get<ComboBox>(form, "SafetyTimerLimitcomboBox").SelectedIndex);
                // In register 1, 0x04 is bit 2, the same bit that the grid-cell test ties to
                // ChargerDisable.
                SetChip(form, 1, 0x04);
                Get<Button>(form, "SampleStatusNowButton").PerformClick();
                Assert.True(Get<CheckBox>(form, "ChargerDisable").Checked);
                // Any bit of the charge current field (register 4 bits 3-6) moves its list.
                SetChip(form, 4, 0x08);
                Get<Button>(form, "ReadAllButton").PerformClick();
                // The 0x08 seeded above is 1 once shifted down to bit 3, the low end of the charge
                // current field, so the list moves to index 1.
                Assert.Equal(1, Get<ComboBox>(form, "ChargeCurrentComboBox").SelectedIndex);
                form.Dispose();
            });
        }

        /// <summary>
        /// This test covers the path with Write On Change off. An edit changes the grid but not the
        /// chip, and the edited cell is painted with the grid's NoSync colour until the edit is
        /// either written or reverted.
        /// </summary>
        [Fact]
        public void WithoutWriteOnChangeBitsStayMarkedUntilWriteAllAndRevertAllUndoes()
        {
            Run(() =>
            {
                var form = Start();
                var grid = Grid(form);
                var box = Get<CheckBox>(form, "ChargerDisable");
                box.Checked = true;
                Assert.Equal(0x04L, grid.GetRegisterValue(1));
                // The chip still reads zero, so checking the box only changed the grid copy.
                Assert.Equal(0, ChipReg(form, 1));
                Assert.Equal(grid.NoSync, Cell(grid, 1, 2).BackColor);

                // Revert All restores the grid from its last read of the chip and, through the
                // grid, unchecks the box and clears the NoSync marking.
                Get<Button>(form, "RevertAllButton").PerformClick();
                Assert.False(box.Checked);
                Assert.Equal(0L, grid.GetRegisterValue(1));
                Assert.Equal(SystemColors.Window, Cell(grid, 1, 2).BackColor);

                box.Checked = true;
                // Write All pushes the pending grid value to the chip, after which the cell is no
                // longer marked as unsynchronised.
                Get<Button>(form, "WriteAllButton").PerformClick();
                Assert.Equal(0x04, ChipReg(form, 1));
                Assert.Equal(SystemColors.Window, Cell(grid, 1, 2).BackColor);
                form.Dispose();
            });
        }

        [Fact]
        public void WriteOnChangeWritesPendingEditsAndThenEachChange()
        {
            // Turning Write On Change on first flushes edits made while it was off, then writes
            // each later change at once. Turning it off stops that, so the last edit here never
            // reaches the chip.
            Run(() =>
            {
                var form = Start();
                var button = Get<ToolStripButton>(form, "ImmediateUpdatesButton");
                Get<CheckBox>(form, "ChargerDisable").Checked = true;
                button.PerformClick();
                Assert.Equal("Write On Change: ON", button.Text);
                // The ChargerDisable edit made before the button was pressed is written as soon as
                // the mode turns on.
                Assert.Equal(0x04, ChipReg(form, 1));
                Get<CheckBox>(form, "HighImpedanceMode").Checked = true;
                // 0x06 is the earlier 0x04 plus bit 1 from HighImpedanceMode, so the new write
                // keeps the other bit in the register.
                Assert.Equal(0x06, ChipReg(form, 1));
                button.PerformClick();
                Assert.Equal("Write On Change: OFF", button.Text);
                Get<CheckBox>(form, "HighImpedanceMode").Checked = false;
                // The register stays 0x06 because with the mode off, unchecking the box changes
                // only the grid.
                Assert.Equal(0x06, ChipReg(form, 1));
                form.Dispose();
            });
        }

        [Fact]
        public void ClickingAGridBitTogglesItAndItsControlFollows()
        {
            // Clicking a cell flips its bit in the grid, and the control bound to that bit
            // follows. A second click restores the chip's value, so the NoSync colour goes away
            // without any write.
            Run(() =>
            {
                var form = Start();
                var grid = Grid(form);
                Click(Cell(grid, 1, 2));
                Assert.True(Get<CheckBox>(form, "ChargerDisable").Checked);
                Assert.Equal(0x04L, grid.GetRegisterValue(1));
                Assert.Equal(grid.NoSync, Cell(grid, 1, 2).BackColor);
                Click(Cell(grid, 1, 2));
                Assert.False(Get<CheckBox>(form, "ChargerDisable").Checked);
                Assert.Equal(SystemColors.Window, Cell(grid, 1, 2).BackColor);
                form.Dispose();
            });
        }

        [Fact]
        public void EverySettingControlWritesItsField()
        {
            Run(() =>
            {
                var form = Start();
                // Write On Change is switched on first so that every setting below goes straight
                // to the chip and the final byte array can be read back from it.
                Get<ToolStripButton>(form, "ImmediateUpdatesButton").PerformClick();
                foreach (var name in new[] { "STATPin", "checkBoxEnableDCOUT", "HighImpedanceMode", "ChargeCurrentTermination", "EnableTSFunctioncheckBox", "SlowTimercheckBox" })
                    Get<CheckBox>(form, name).Checked = true;
                Get<RadioButton>(form, "radioButtonHigh").Checked = true;
                Get<RadioButton>(form, "radioButtonBoostMode").Checked = true;
                // Each anonymous entry pairs a combo box name with the index to select. The index
                // is shifted into its field, so the chip bytes checked below carry these numbers.
                var combos = new[]
                {
                    new { Name = "InputCurrentLimitComboBox", Index = 2 },
                    new { Name = "DCOUTCurrentLimitComboBox", Index = 3 },
                    new { Name = "BattRegulationVoltageComboBox", Index = 35 },
                    new { Name = "ChargeCurrentComboBox", Index = 5 },
                    new { Name = "TerminationCurrentComboBox", Index = 6 },
                    new { Name = "comboBoxSpecialChargeVoltage", Index = 5 },
                    new { Name = "comboBoxMaximumBatteryRegulationVoltage", Index = 12 },
                    new { Name = "comboBoxMaximumChargeCurrent", Index = 10 },
                    new { Name = "SafetyTimerLimitcomboBox", Index = 2 },
                    new { Name = "WeakBatteryVoltageThresholdComboBox", Index = 3 },
                };
                foreach (var c in combos)
                    Get<ComboBox>(form, c.Name).SelectedIndex = c.Index;

                // The termination current (bits 0-2) leaves the charge current (bits 3-6) alone.
                var expected = new byte[] { 0x40, 0xBB, 0x8C, 0x00, 0x2E, 0x0D, 0xAC, 0xC8, 0x38 };
                // Register 2's 0x8C is voltage index 35 shifted left by two. Register 4's 0x2E is
                // charge current index 5 at bits 3-6 (0x28) plus termination index 6 at bits 0-2
                // (0x06).
                Assert.Equal(expected, Enumerable.Range(0, 9).Select(r => ChipReg(form, r)).ToArray());
                form.Dispose();
            });
        }

        [Fact]
        public void StatusListsAndLampsFollowTheChip()
        {
            // One status register, register 0, feeds the fault list, the status list and the
            // charge and boost lamps. Each case seeds it and reads all, then compares every
            // display with the values expected for that byte.
            Run(() =>
            {
                var form = Start();
                var faults = Get<ListBox>(form, "FaultStatus");
                var status = Get<ListBox>(form, "StatusListBox");
                var charge = Get<Led>(form, "ChargeLED");
                var boost = Get<Led>(form, "BoostLED");
                // In these cases the fault index is the low three bits and the status index is
                // bits 4-5. For example, 0x37 gives fault 7 and status 3. Status 0 leaves the
                // charge lamp off, so its colour is only checked when it is lit.
                var cases = new[]
                {
                    new { Reg0 = 0x15, Fault = 5, Status = 1, Charge = true, Color = Color.Red },
                    new { Reg0 = 0x20, Fault = 0, Status = 2, Charge = true, Color = Color.Green },
                    new { Reg0 = 0x37, Fault = 7, Status = 3, Charge = true, Color = Color.Yellow },
                    new { Reg0 = 0x00, Fault = 0, Status = 0, Charge = false, Color = Color.Yellow },
                };
                foreach (var c in cases)
                {
                    SetChip(form, 0, c.Reg0);
                    Get<Button>(form, "ReadAllButton").PerformClick();
                    Assert.Equal(c.Fault, faults.SelectedIndex);
                    Assert.Equal(c.Status, status.SelectedIndex);
                    Assert.Equal(c.Charge, charge.Mode == Led.ItemModes.Active);
                    if (c.Charge)
                        Assert.Equal(c.Color, charge.LEDColorOn);
                }
                // 0x08 sets only bit 3 of register 0, which lights the boost lamp while the charge
                // lamp stays off.
                SetChip(form, 0, 0x08);
                Get<Button>(form, "ReadAllButton").PerformClick();
                Assert.Equal(Led.ItemModes.Active, boost.Mode);
                Assert.Equal(Led.ItemModes.Inactive, charge.Mode);

                // The lists are displays: a selection snaps back to the register.
                faults.SelectedIndex = 3;
                // The list has snapped back to the index read from the register, so the user
                // cannot move it.
                Assert.Equal(0, faults.SelectedIndex);

                // The TS fault code maps 0, 2, 3 and 4-7 onto the four entries; 1 selects none.
                var ts = Get<ListBox>(form, "TSFaultModelistBox");
                // Each pair holds a register 7 value and the list index it should select, where -1
                // means no selection.
                foreach (var c in new[] { new[] { 3, 2 }, new[] { 1, -1 }, new[] { 6, 3 } })
                {
                    SetChip(form, 7, c[0]);
                    Get<Button>(form, "ReadAllButton").PerformClick();
                    Assert.Equal(c[1], ts.SelectedIndex);
                }
                form.Dispose();
            });
        }

        [Fact]
        public void PeriodicStatusReadsFollowTheirRateAndPulseTheLamp()
        {
            // The rate settings are checked first, then a real one-second period is timed. Wait
            // lets the timer fire on the message loop, and the monitor's count of register 0 reads
            // measures each poll.
            Run(() =>
            {
                var form = Start();
                var timer = Get<Timer>(form, "StatusTimer");
                var lamp = Get<Led>(form, "PeriodicStrobeLED");
                Get<ToolStripComboBox>(form, "AutoReadRateComboBox").SelectedIndex = 2;
                // The tool-strip rate list at index 2 sets the same timer to a ten-second
                // interval.
                Assert.Equal(10000, timer.Interval);
                Get<NumericUpDown>(form, "PeriodicUpdateRate").Value = 1;
                // Setting 1 just before makes 2 a real change, because NumericUpDown raises
                // ValueChanged only when the value differs. The interval then comes out as 2 ×
                // 1000 ms.
                Get<NumericUpDown>(form, "PeriodicUpdateRate").Value = 2;
                Assert.Equal(2000, timer.Interval);
                Get<NumericUpDown>(form, "PeriodicUpdateRate").Value = 1;

                // The baseline count is taken here, so the following asserts count only reads
                // caused by enabling periodic updates.
                int reads = Reads(form, 0);
                Get<CheckBox>(form, "PeriodicUpdates").Checked = true;
                Assert.True(timer.Enabled);
                // Enabling performs one read at once instead of waiting for the first tick.
                Assert.Equal(reads + 1, Reads(form, 0));
                Assert.Equal(Led.ItemModes.Active, lamp.Mode);
                Wait(1300);
                // Waiting 1300 ms under a 1000 ms interval allows exactly one tick, which adds the
                // second read.
                Assert.Equal(reads + 2, Reads(form, 0));
                Get<CheckBox>(form, "PeriodicUpdates").Checked = false;
                Assert.False(timer.Enabled);
                Wait(300);
                // The strobe lamp is back to Inactive once updates stop, so each poll only pulses
                // it.
                Assert.Equal(Led.ItemModes.Inactive, lamp.Mode);

                var auto = Get<ToolStripButton>(form, "AutoReadButton");
                // The auto-read tool-strip button drives the same StatusTimer as the
                // PeriodicUpdates box, and its text reports the state using the exact strings
                // asserted.
                auto.PerformClick();
                Assert.Equal("Auto READ: ON", auto.Text);
                Assert.True(timer.Enabled);
                auto.PerformClick();
                Assert.Equal("Auto Read: OFF", auto.Text);
                Assert.False(timer.Enabled);
                form.Dispose();
            });
        }

        [Fact]
        public void WatchdogResetWritesRegister0Bit7NowAndAtItsRate()
        {
            // The watchdog reset sets register 0 bit 7 (0x80). The chip is cleared between steps
            // so that each later 0x80 can only come from a fresh write.
            Run(() =>
            {
                var form = Start();
                Get<Button>(form, "ResetTimerNowButton").PerformClick();
                Assert.Equal(0x80, ChipReg(form, 0));

                SetChip(form, 0, 0);
                Get<NumericUpDown>(form, "AutoResetRate").Value = 1;
                Get<CheckBox>(form, "AutoResetEnable").Checked = true;
                // Enabling automatic reset writes the bit at once and lights the reset strobe
                // lamp, before the timer has ticked.
                Assert.Equal(0x80, ChipReg(form, 0));
                Assert.Equal(Led.ItemModes.Active, Get<Led>(form, "ResetStrobeLED").Mode);
                SetChip(form, 0, 0);
                // With AutoResetRate at 1, a 1300 ms wait gives the timer one tick, which must
                // write 0x80 again over the cleared register.
                Wait(1300);
                Assert.Equal(0x80, ChipReg(form, 0));
                Get<CheckBox>(form, "AutoResetEnable").Checked = false;
                Assert.False(Get<Timer>(form, "ResetTimer").Enabled);
                form.Dispose();
            });
        }

        [Fact]
        public void ChargerResetWritesRegister4Bit7()
        {
            Run(() =>
            {
                var form = Start(chip: usb => usb.WriteI2CByte(Chip, 4, 0x0B));
                Get<Button>(form, "btnChargerReset").PerformClick();
                // 0x0B becomes 0x8B, so the reset ORs bit 7 into the register and keeps the other
                // bits it found on the chip.
                Assert.Equal(0x8B, ChipReg(form, 4));
                form.Dispose();
            });
        }

        [Fact]
        public void SenseResistorRefillsTheCurrentLists()
        {
            // Changing the sense resistor rebuilds the labels of the charge current, termination
            // current and maximum charge current lists.
            Run(() =>
            {
                var form = Start();
                var rsense = Get<ComboBox>(form, "RSenseComboBox");
                var charge = Get<ComboBox>(form, "ChargeCurrentComboBox");
                Assert.Equal("550 mA", charge.Items[0]);
                rsense.SelectedIndex = 1;
                Assert.Equal("374 mA", charge.Items[0]);
                Assert.Equal("17.00 mA", Get<ComboBox>(form, "TerminationCurrentComboBox").Items[0]);
                Assert.Equal("374 mA", Get<ComboBox>(form, "comboBoxMaximumChargeCurrent").Items[0]);

                rsense.Text = "82m";
                // Validate raises validation on the combo box. A typed value that parses is added
                // to the list and recomputes the labels.
                Validate(rsense);
                Assert.Contains("82m", rsense.Items.Cast<string>());
                Assert.Equal("456 mA", charge.Items[0]);

                rsense.Text = "abc";
                // Text that cannot be parsed leaves the lists as they were, so the first label
                // stays at the value computed for "82m".
                Validate(rsense);
                Assert.Equal("456 mA", charge.Items[0]);
                form.Dispose();
            });
        }

        [Fact]
        public void SavedConfigurationLoadsIntoAFreshWindow()
        {
            // The save and the load happen in two separate windows, so every value checked after
            // loading had to come from the file. The file name is a fresh GUID under the temp
            // folder, and the file is deleted at the end.
            Run(() =>
            {
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".cfg");
                var form = Start();
                var od = Get<BQ2415x11.OutputDataForm>(form, "od");
                // LED colours, the grid highlight colour, both rates, the periodic checkbox and a
                // custom sense resistor entry are all changed away from their defaults before
                // saving.
                od.BoostOCPLED.LEDColorOn = Color.FromArgb(1, 2, 3);
                od.CmpBatShortSyncLED.LedColorOff = Color.FromArgb(4, 5, 6);
                Grid(form).NoSyncHighlightText = Color.FromArgb(7, 8, 9);
                Get<NumericUpDown>(form, "AutoResetRate").Value = 7;
                Get<NumericUpDown>(form, "PeriodicUpdateRate").Value = 3;
                Get<CheckBox>(form, "PeriodicUpdates").Checked = true;
                var rsense = Get<ComboBox>(form, "RSenseComboBox");
                rsense.Items.Add("82m");
                // Index 2 is the "82m" entry just added, so the saved configuration selects a
                // user-added value.
                rsense.SelectedIndex = 2;
                // ChooseFile is given the path before the menu click that opens the file dialog,
                // and the save menu item writes to that path.
                ChooseFile(path);
                Get<ToolStripMenuItem>(form, "saveConfigurationToolStripMenuItem").PerformClick();
                form.Dispose();

                form = Start();
                ChooseFile(path);
                Get<ToolStripMenuItem>(form, "loadConfigurationToolStripMenuItem").PerformClick();
                od = Get<BQ2415x11.OutputDataForm>(form, "od");
                Assert.Equal(Color.FromArgb(1, 2, 3), od.BoostOCPLED.LEDColorOn);
                Assert.Equal(Color.FromArgb(4, 5, 6), od.CmpBatShortSyncLED.LedColorOff);
                Assert.Equal(Color.FromArgb(7, 8, 9), Grid(form).NoSyncHighlightText);
                Assert.Equal(Color.FromArgb(7, 8, 9), od.OutputDataRegs.NoSyncHighlightText);
                Assert.Equal(7, Get<NumericUpDown>(form, "AutoResetRate").Value);
                // AutoResetEnable was never checked before saving, so it must still be off after
                // loading even though its rate was restored.
                Assert.False(Get<CheckBox>(form, "AutoResetEnable").Checked);
                Assert.Equal(3, Get<NumericUpDown>(form, "PeriodicUpdateRate").Value);
                Assert.True(Get<CheckBox>(form, "PeriodicUpdates").Checked);
                rsense = Get<ComboBox>(form, "RSenseComboBox");
                // The count of 3 includes the added "82m" entry, which the load put back into the
                // list.
                Assert.Equal(3, rsense.Items.Count);
                Assert.Equal("82m", rsense.Text);
                Assert.Equal("456 mA", Get<ComboBox>(form, "ChargeCurrentComboBox").Items[0]);
                rsense.SelectedIndex = 0;
                // Choosing the first entry after the load recomputes the labels, so the loaded
                // list stays fully usable.
                Assert.Equal("550 mA", Get<ComboBox>(form, "ChargeCurrentComboBox").Items[0]);
                form.Dispose();
                System.IO.File.Delete(path);
            });
        }

        [Fact]
        public void ColourMenusSetTheColourOnEveryGrid()
        {
            // Each of the six colour menu items is checked against every register grid: the main
            // one plus those found inside the five test windows.
            Run(() =>
            {
                var form = Start();
                var grids = new[] { Grid(form) }
                    .Concat(new[] { "tm", "dt", "mc", "od", "st" }.SelectMany(w => FindAll(Get<System.Windows.Forms.Form>(form, w)).OfType<Registers>()))
                    .ToArray();
                // Eight is the main grid plus the seven grids in the test windows, as listed in
                // the per-offset test of TestModeTests.
                Assert.Equal(8, grids.Length);
                var items = new[]
                {
                    new { Item = "highLightToolStripMenuItem", Property = "HighLight" },
                    new { Item = "highLightTextToolStripMenuItem", Property = "HighLightText" },
                    new { Item = "notSynchronizedToolStripMenuItem", Property = "NoSync" },
                    new { Item = "notSynchronizedTextToolStripMenuItem", Property = "NoSyncText" },
                    new { Item = "highLightedNotSynchronizedToolStripMenuItem", Property = "NoSyncHighlight" },
                    new { Item = "highLightedNotSynchronizedTextToolStripMenuItem", Property = "NoSyncHighlightText" },
                };
                for (int i = 0; i < items.Length; i++)
                {
                    // Each menu item gets a different PickColor argument, so a colour copied from
                    // the wrong menu would be caught.
                    var picked = PickColor(3 + i);
                    Get<ToolStripMenuItem>(form, items[i].Item).PerformClick();
                    foreach (var grid in grids)
                        Assert.Equal(picked.Color, (Color)typeof(Registers).GetProperty(items[i].Property).GetValue(grid));
                }
                form.Dispose();
            });
        }

        [Fact]
        public void BusSpeedMenusAreExclusiveAndTheMonitorShowsAndHides()
        {
            // The two bus speed items act as a radio pair: each click sets the adapter's bus_speed
            // and unchecks the other item. The monitor menu item toggles both the monitor's
            // visibility and its own check mark.
            Run(() =>
            {
                var form = Start();
                var fast = Get<ToolStripMenuItem>(form, "i2C400kHzToolStripMenuItem");
                var standard = Get<ToolStripMenuItem>(form, "i2C100kHzToolStripMenuItem");
                fast.PerformClick();
                Assert.Equal(xUSBProtocol.xUSBProtocol.BusSpeed.FAST, Usb(form).bus_speed);
                Assert.True(fast.Checked && !standard.Checked);
                standard.PerformClick();
                Assert.Equal(xUSBProtocol.xUSBProtocol.BusSpeed.STANDARD, Usb(form).bus_speed);
                Assert.True(standard.Checked && !fast.Checked);

                var monitor = Get<ToolStripMenuItem>(form, "showI2CCommandMonitorToolStripMenuItem");
                monitor.PerformClick();
                Assert.True(Usb(form).Visible && monitor.Checked);
                monitor.PerformClick();
                Assert.False(Usb(form).Visible || monitor.Checked);
                form.Dispose();
            });
        }

        [Fact]
        public void LinkButtonsReportATargetThatCannotBeOpened()
        {
            Run(() =>
            {
                var form = Start();
                // The OK response is set up before the click because the message box is modal. Its
                // caption is read afterwards from the returned answer.
                var answer = Press("OK");
                Get<ToolStripButton>(form, "NotePadButton").PerformClick();
                Assert.Equal("URL not Found", answer.Caption);
                form.Dispose();
            });
        }

        [Fact]
        public void ATypedDeviceAddressIsWhereTheProgramReads()
        {
            Run(() =>
            {
                // The seed goes to address 0x50, not Chip, so the grid can only get 0x8C if the
                // read uses the typed address.
                var form = Start(chip: usb => usb.WriteI2CByte(0x50, 2, 0x8C));
                // The address is typed as bare hex digits, the same form the box shows for the
                // default 6B.
                Get<TextBox>(form, "DeviceAddress").Text = "50";
                Get<Button>(form, "ReadAllButton").PerformClick();
                Assert.Equal(0x8CL, Grid(form).GetRegisterValue(2));
                form.Dispose();
            });
        }
    }
}
