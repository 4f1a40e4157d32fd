/*
 * Restores display settings from a binary configuration file the user picks: indicator off/on
 * colours, register table colours, update timer settings and the sense resistor list. The click
 * handler reads the stream strictly in sequence, with no header, tags or length check, so the
 * order of the reads is the file layout. Each colour is three bytes decoded by ReadColor. The six
 * register colours are read once into UserRegs and then copied to the other seven register tables.
 * The update settings are single bytes, and the combo box items are length-prefixed byte strings.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Deployment;
using System.Deployment.Application;
using System.IO.Ports;
using System.ComponentModel;
using System.Resources;

namespace BQ2415x11
{
    partial class BQ24185
    {
        #region Event Handlers

        //****************************************************************************
        //* Function Name: loadConfigurationToolStripMenuItem_Click                  *
        //* Description:   Loads a configuration file holding the indicator colours, *
        //*                register highlight colours and update settings            *
        //* Inputs:  None                                                            *
        //* Outputs: void                                                            *
        //****************************************************************************
        private void loadConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Stream config;
            // The dialog checks that the file and path exist before it returns OK, and with
            // Multiselect off OpenFile yields a single stream.
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.CheckFileExists = true;
            openDialog.CheckPathExists = true;
            openDialog.DereferenceLinks = true;
            openDialog.Multiselect = false;
            // RestoreDirectory puts the process current directory back after the dialog closes, so
            // relative paths used elsewhere keep their meaning after a file is picked in another
            // folder.
            openDialog.RestoreDirectory = true;
            openDialog.SupportMultiDottedExtensions = true;
            openDialog.Title = "Load Configuration...";
            openDialog.ValidateNames = true;

            // Cancelling or closing the dialog returns before any read, so every setting keeps its
            // current value.
            if (openDialog.ShowDialog() != DialogResult.OK)
                return;

            // OpenFile opens the chosen file read-only; this stream is closed only after the last
            // read at the end of the handler.
            if ((config = openDialog.OpenFile()) == null)
                return;

            // Indicator colours (off colour first, then on colour)
            od.BoostOCPLED.LedColorOff = ReadColor(config);
            // Each indicator takes two consecutive colours, off then on, so six bytes. The 65
            // indicators fill bytes 0 to 389: BoostOCPLED uses bytes 0 to 5 and DPMActiveLED bytes
            // 6 to 11. Inserting, removing or reordering any assignment here shifts every later
            // field in the file.
            od.BoostOCPLED.LEDColorOn = ReadColor(config);
            od.DPMActiveLED.LedColorOff = ReadColor(config);
            od.DPMActiveLED.LEDColorOn = ReadColor(config);
            od.CmpBSTOCPLED.LedColorOff = ReadColor(config);
            od.CmpBSTOCPLED.LEDColorOn = ReadColor(config);
            od.CmpBatShortLED.LedColorOff = ReadColor(config);
            od.CmpBatShortLED.LEDColorOn = ReadColor(config);
            od.CmpChOVBatOVLED.LedColorOff = ReadColor(config);
            od.CmpChOVBatOVLED.LEDColorOn = ReadColor(config);
            od.CmpBTSTRefLED.LedColorOff = ReadColor(config);
            od.CmpBTSTRefLED.LEDColorOn = ReadColor(config);
            od.CmpBusUVLOBLED.LedColorOff = ReadColor(config);
            od.CmpBusUVLOBLED.LEDColorOn = ReadColor(config);
            od.CmpBusOVBSTOVLED.LedColorOff = ReadColor(config);
            od.CmpBusOVBSTOVLED.LEDColorOn = ReadColor(config);
            od.CmpSleepLED.LedColorOff = ReadColor(config);
            od.CmpSleepLED.LEDColorOn = ReadColor(config);
            od.CmpReChLED.LedColorOff = ReadColor(config);
            od.CmpReChLED.LEDColorOn = ReadColor(config);
            od.CmpPWMLED.LedColorOff = ReadColor(config);
            od.CmpPWMLED.LEDColorOn = ReadColor(config);
            od.CmpPoorSrcLED.LedColorOff = ReadColor(config);
            od.CmpPoorSrcLED.LEDColorOn = ReadColor(config);
            od.CmpPFMLED.LedColorOff = ReadColor(config);
            od.CmpPFMLED.LEDColorOn = ReadColor(config);
            od.CmpLowVBatMinLED.LedColorOff = ReadColor(config);
            od.CmpLowVBatMinLED.LEDColorOn = ReadColor(config);
            od.CmpLSILimLED.LedColorOff = ReadColor(config);
            od.CmpLSILimLED.LEDColorOn = ReadColor(config);
            od.CmpHSILimLED.LedColorOff = ReadColor(config);
            od.CmpHSILimLED.LEDColorOn = ReadColor(config);
            od.CmpTermLED.LedColorOff = ReadColor(config);
            od.CmpTermLED.LEDColorOn = ReadColor(config);
            od.CmpReChValLED.LedColorOff = ReadColor(config);
            od.CmpReChValLED.LEDColorOn = ReadColor(config);
            od.CmpPoorSrcValLED.LedColorOff = ReadColor(config);
            od.CmpPoorSrcValLED.LEDColorOn = ReadColor(config);
            od.CmpChOVBatOVValLED.LedColorOff = ReadColor(config);
            od.CmpChOVBatOVValLED.LEDColorOn = ReadColor(config);
            od.CmpBusOVBSTOVValLED.LedColorOff = ReadColor(config);
            od.CmpBusOVBSTOVValLED.LEDColorOn = ReadColor(config);
            od.SinkGoLED.LedColorOff = ReadColor(config);
            od.SinkGoLED.LEDColorOn = ReadColor(config);
            od.EnPWMConfigLED.LedColorOff = ReadColor(config);
            od.EnPWMConfigLED.LEDColorOn = ReadColor(config);
            od.EnPWMLED.LedColorOff = ReadColor(config);
            od.EnPWMLED.LEDColorOn = ReadColor(config);
            od.EnSleepCmpLED.LedColorOff = ReadColor(config);
            od.EnSleepCmpLED.LEDColorOn = ReadColor(config);
            od.EnOscLPLED.LedColorOff = ReadColor(config);
            od.EnOscLPLED.LEDColorOn = ReadColor(config);
            od.EnOscLED.LedColorOff = ReadColor(config);
            od.EnOscLED.LEDColorOn = ReadColor(config);
            od.EnLinChgLED.LedColorOff = ReadColor(config);
            od.EnLinChgLED.LEDColorOn = ReadColor(config);
            od.EnDACsLED.LedColorOff = ReadColor(config);
            od.EnDACsLED.LEDColorOn = ReadColor(config);
            od.En500mAFETLED.LedColorOff = ReadColor(config);
            od.En500mAFETLED.LEDColorOn = ReadColor(config);
            od.En100mAFETLED.LedColorOff = ReadColor(config);
            od.En100mAFETLED.LEDColorOn = ReadColor(config);
            od.EnBoostLED.LedColorOff = ReadColor(config);
            od.EnBoostLED.LEDColorOn = ReadColor(config);
            od.EnBGLED.LedColorOff = ReadColor(config);
            od.EnBGLED.LEDColorOn = ReadColor(config);
            od.EnLDOLED.LedColorOff = ReadColor(config);
            od.EnLDOLED.LEDColorOn = ReadColor(config);
            od.EnChargeLED.LedColorOff = ReadColor(config);
            od.EnChargeLED.LEDColorOn = ReadColor(config);
            od.CmpTShutLED.LedColorOff = ReadColor(config);
            od.CmpTShutLED.LEDColorOn = ReadColor(config);
            od.CmpTermValLED.LedColorOff = ReadColor(config);
            od.CmpTermValLED.LEDColorOn = ReadColor(config);
            od.CmpSleepValLED.LedColorOff = ReadColor(config);
            od.CmpSleepValLED.LEDColorOn = ReadColor(config);
            od.CmpTermDGLED.LedColorOff = ReadColor(config);
            od.CmpTermDGLED.LEDColorOn = ReadColor(config);
            od.CmpSleepDGLED.LedColorOff = ReadColor(config);
            od.CmpSleepDGLED.LEDColorOn = ReadColor(config);
            od.FaultSignalLED.LedColorOff = ReadColor(config);
            od.FaultSignalLED.LEDColorOn = ReadColor(config);
            od.PreFaultLED.LedColorOff = ReadColor(config);
            od.PreFaultLED.LEDColorOn = ReadColor(config);
            od.OTGIntLED.LedColorOff = ReadColor(config);
            od.OTGIntLED.LEDColorOn = ReadColor(config);
            od.Alrm32sLED.LedColorOff = ReadColor(config);
            od.Alrm32sLED.LEDColorOn = ReadColor(config);
            od.AlrmGenTmrLED.LedColorOff = ReadColor(config);
            od.AlrmGenTmrLED.LEDColorOn = ReadColor(config);
            od.DPMActDGLED.LedColorOff = ReadColor(config);
            od.DPMActDGLED.LEDColorOn = ReadColor(config);
            od.BstOCPDGLED.LedColorOff = ReadColor(config);
            od.BstOCPDGLED.LEDColorOn = ReadColor(config);
            od.CmpTShutDGLED.LedColorOff = ReadColor(config);
            od.CmpTShutDGLED.LEDColorOn = ReadColor(config);
            od.CmpReChDGLED.LedColorOff = ReadColor(config);
            od.CmpReChDGLED.LEDColorOn = ReadColor(config);
            od.CmpPoorSrcDGLED.LedColorOff = ReadColor(config);
            od.CmpPoorSrcDGLED.LEDColorOn = ReadColor(config);
            od.CmpLowVBatMinDGLED.LedColorOff = ReadColor(config);
            od.CmpLowVBatMinDGLED.LEDColorOn = ReadColor(config);
            od.CmpBusOVBstOVDGLED.LedColorOff = ReadColor(config);
            od.CmpBusOVBstOVDGLED.LEDColorOn = ReadColor(config);
            od.CmpBatShortDGLED.LedColorOff = ReadColor(config);
            od.CmpBatShortDGLED.LEDColorOn = ReadColor(config);
            od.DPMActSyncLED.LedColorOff = ReadColor(config);
            od.DPMActSyncLED.LEDColorOn = ReadColor(config);
            od.BstOCPSyncLED.LedColorOff = ReadColor(config);
            od.BstOCPSyncLED.LEDColorOn = ReadColor(config);
            od.CmpTShutSyncLED.LedColorOff = ReadColor(config);
            od.CmpTShutSyncLED.LEDColorOn = ReadColor(config);
            od.CmpTermSyncLED.LedColorOff = ReadColor(config);
            od.CmpTermSyncLED.LEDColorOn = ReadColor(config);
            od.CmpSleepSyncLED.LedColorOff = ReadColor(config);
            od.CmpSleepSyncLED.LEDColorOn = ReadColor(config);
            od.CmpReChSyncLED.LedColorOff = ReadColor(config);
            od.CmpReChSyncLED.LEDColorOn = ReadColor(config);
            od.CmpPoorSrcSyncLED.LedColorOff = ReadColor(config);
            od.CmpPoorSrcSyncLED.LEDColorOn = ReadColor(config);
            od.CmpLowVBatMinSyncLED.LedColorOff = ReadColor(config);
            od.CmpLowVBatMinSyncLED.LEDColorOn = ReadColor(config);
            od.CmpChOVBstOVSyncLED.LedColorOff = ReadColor(config);
            od.CmpChOVBstOVSyncLED.LEDColorOn = ReadColor(config);
            od.CmpBusUVLOBSyncLED.LedColorOff = ReadColor(config);
            od.CmpBusUVLOBSyncLED.LEDColorOn = ReadColor(config);
            od.CmpBusOVBstOVSyncLED.LedColorOff = ReadColor(config);
            od.CmpBusOVBstOVSyncLED.LEDColorOn = ReadColor(config);
            od.CmpBatShortSyncLED.LedColorOff = ReadColor(config);
            // This last indicator pair ends at byte 389, so the register colours begin at byte
            // 390.
            od.CmpBatShortSyncLED.LEDColorOn = ReadColor(config);

            // Register table colours
            UserRegs.HighLight = ReadColor(config);
            // The six register colours fill bytes 390 to 407, three bytes each, read in the order
            // HighLight, HighLightText, NoSync, NoSyncText, NoSyncHighlight, NoSyncHighlightText.
            UserRegs.HighLightText = ReadColor(config);
            UserRegs.NoSync = ReadColor(config);
            UserRegs.NoSyncText = ReadColor(config);
            UserRegs.NoSyncHighlight = ReadColor(config);
            UserRegs.NoSyncHighlightText = ReadColor(config);

            // All other register tables share the user register colours
            dt.DigTestRegs.HighLight = UserRegs.HighLight;
            // These copies read UserRegs, so they must run after the six reads above. The file
            // holds only one set of register colours, so after a load every register table shows
            // the same colours as the user table.
            dt.DigTestRegs.HighLightText = UserRegs.HighLightText;
            dt.DigTestRegs.NoSync = UserRegs.NoSync;
            dt.DigTestRegs.NoSyncText = UserRegs.NoSyncText;
            dt.DigTestRegs.NoSyncHighlight = UserRegs.NoSyncHighlight;
            dt.DigTestRegs.NoSyncHighlightText = UserRegs.NoSyncHighlightText;

            dt.BistRegs.HighLight = UserRegs.HighLight;
            dt.BistRegs.HighLightText = UserRegs.HighLightText;
            dt.BistRegs.NoSync = UserRegs.NoSync;
            dt.BistRegs.NoSyncText = UserRegs.NoSyncText;
            dt.BistRegs.NoSyncHighlight = UserRegs.NoSyncHighlight;
            dt.BistRegs.NoSyncHighlightText = UserRegs.NoSyncHighlightText;

            mc.MuxControlRegs.HighLight = UserRegs.HighLight;
            mc.MuxControlRegs.HighLightText = UserRegs.HighLightText;
            mc.MuxControlRegs.NoSync = UserRegs.NoSync;
            mc.MuxControlRegs.NoSyncText = UserRegs.NoSyncText;
            mc.MuxControlRegs.NoSyncHighlight = UserRegs.NoSyncHighlight;
            mc.MuxControlRegs.NoSyncHighlightText = UserRegs.NoSyncHighlightText;

            // The output data table belongs to the same od object as the indicators, but its
            // colours come from UserRegs and not from the file.
            od.OutputDataRegs.HighLight = UserRegs.HighLight;
            od.OutputDataRegs.HighLightText = UserRegs.HighLightText;
            od.OutputDataRegs.NoSync = UserRegs.NoSync;
            od.OutputDataRegs.NoSyncText = UserRegs.NoSyncText;
            od.OutputDataRegs.NoSyncHighlight = UserRegs.NoSyncHighlight;
            od.OutputDataRegs.NoSyncHighlightText = UserRegs.NoSyncHighlightText;

            st.SoftTrimRegs.HighLight = UserRegs.HighLight;
            st.SoftTrimRegs.HighLightText = UserRegs.HighLightText;
            st.SoftTrimRegs.NoSync = UserRegs.NoSync;
            st.SoftTrimRegs.NoSyncText = UserRegs.NoSyncText;
            st.SoftTrimRegs.NoSyncHighlight = UserRegs.NoSyncHighlight;
            st.SoftTrimRegs.NoSyncHighlightText = UserRegs.NoSyncHighlightText;

            st.EEPROMRegs.HighLight = UserRegs.HighLight;
            st.EEPROMRegs.HighLightText = UserRegs.HighLightText;
            st.EEPROMRegs.NoSync = UserRegs.NoSync;
            st.EEPROMRegs.NoSyncText = UserRegs.NoSyncText;
            st.EEPROMRegs.NoSyncHighlight = UserRegs.NoSyncHighlight;
            st.EEPROMRegs.NoSyncHighlightText = UserRegs.NoSyncHighlightText;

            // The test mode table is the last of the seven tables that take the shared colours.
            // Nothing more is read for the register tables, so the next byte in the file is 408.
            tm.TestModeRegs.HighLight = UserRegs.HighLight;
            tm.TestModeRegs.HighLightText = UserRegs.HighLightText;
            tm.TestModeRegs.NoSync = UserRegs.NoSync;
            tm.TestModeRegs.NoSyncText = UserRegs.NoSyncText;
            tm.TestModeRegs.NoSyncHighlight = UserRegs.NoSyncHighlight;
            tm.TestModeRegs.NoSyncHighlightText = UserRegs.NoSyncHighlightText;

            // Update settings
            AutoResetRate.Value = config.ReadByte();
            // Bytes 408 to 411 hold auto-reset rate, auto-reset enable, periodic rate and periodic
            // enable. A rate byte is assigned as is, from 0 to 255. An enable is true for any
            // nonzero byte. At end of stream ReadByte returns -1, so a short file sets a rate to
            // -1 and an enable to true.
            AutoResetEnable.Checked = config.ReadByte() != 0;
            PeriodicUpdateRate.Value = config.ReadByte();
            PeriodicUpdates.Checked = config.ReadByte() != 0;

            // Sense resistor choices
            RSenseComboBox.Items.Clear();
            // The selected index comes before the item count and the items. Items was cleared just
            // above, so the loaded list replaces the old one rather than adding to it.
            int selectedIndex = config.ReadByte();
            int itemCount = config.ReadByte();
            // A count byte limits the list to 255 items. At end of stream the count is -1, so the
            // loop does not run and the list stays empty.
            for (int item = 0; item < itemCount; item++)
            {
                // Each item is a length byte followed by that many bytes. Example: bytes 3, 65,
                // 66, 67 give the item "ABC". Each byte becomes one char, so only character codes
                // 0 to 255 can be stored, and an item holds at most 255 characters.
                int length = config.ReadByte();
                string text = "";
                for (int pos = 0; pos < length; pos++)
                    text = text + (char)config.ReadByte();
                RSenseComboBox.Items.Add(text);
            }

            // A byte cannot hold -1, so 255 marks "no selection" and maps to -1. A missing byte at
            // end of stream is also -1 and gives the same result. Any other value must be below
            // the number of items just added, because ComboBox rejects an index outside its Items.
            if (selectedIndex == 255)
                RSenseComboBox.SelectedIndex = -1;
            else
                RSenseComboBox.SelectedIndex = selectedIndex;

            // Closing releases the file handle; the controls have already been updated from the
            // values read above.
            config.Close();
        }
        #endregion Event Handlers

        //****************************************************************************
        //* Function Name: ReadColor                                                 *
        //* Description:   Reads a red, green and blue byte and returns the colour   *
        //* Inputs:  stream - configuration stream                                   *
        //* Outputs: Color                                                           *
        //****************************************************************************
        private static Color ReadColor(Stream stream)
        {
            // Each component is one byte. ReadByte returns -1 at end of stream, and the unchecked
            // cast to byte turns that into 255, so a short file gives white or near-white colours
            // instead of an exception.
            int red = (byte)stream.ReadByte();
            int green = (byte)stream.ReadByte();
            int blue = (byte)stream.ReadByte();
            // The three-argument FromArgb sets alpha to 255, so the file carries no transparency.
            // Example: bytes 255, 0, 0 give opaque red. The components are read in the same order
            // they are passed: red, green, blue.
            return Color.FromArgb(red, green, blue);
        }
    }
}
