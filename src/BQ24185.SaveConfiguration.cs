/*
 * Writes the current display configuration to a file the user picks, as a flat run of raw bytes
 * with no header, separators or checksum. A Save dialog supplies the path, and once a stream is
 * open the click handler writes, in a fixed order, the off and on RGB colors of 65 LED members
 * reached through od. It then writes six UserRegs colors, four single-byte auto-reset and
 * periodic-update settings, and the RSense combo box selection followed by its item strings. Each
 * value's position is set only by write order, so any reader of this file has to consume the bytes
 * in exactly the same sequence and with the same widths.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace BQ2415x11
{
    public partial class BQ24185 : Form
    {
        /// <summary>
        /// Handles the save-configuration menu click. Nothing is written unless the dialog returns
        /// OK and OpenFile yields a stream; after that the whole file is produced in one straight
        /// pass and closed at the end. The total length depends on the RSense items: 414 fixed
        /// bytes plus one length byte and one byte per character for each item.
        /// </summary>
        private void saveConfigurationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // save configuration file
            Stream sConfig;

            // A new dialog is built on each click, and every option below is set before ShowDialog
            // so that it takes effect while the dialog is open.
            SaveFileDialog fsaveConfigFile = new SaveFileDialog();

            // Makes the dialog reject a path whose folder does not exist, so OpenFile is not
            // reached with a missing directory.
            fsaveConfigFile.CheckPathExists = true;
            // When the user picks a shortcut, the dialog returns the path of the shortcut's target
            // rather than the shortcut file itself.
            fsaveConfigFile.DereferenceLinks = true;
            // Asks the user to confirm before an existing file is chosen. This matters because
            // OpenFile below replaces that file's contents.
            fsaveConfigFile.OverwritePrompt = true;
            // Lets names with several dots, such as a.b.c, be treated as having a multi-dotted
            // extension instead of only the part after the last dot.
            fsaveConfigFile.SupportMultiDottedExtensions = true;
            fsaveConfigFile.Title = "Save Configuration as...";
            // Only names that are valid file names are accepted by the dialog.
            fsaveConfigFile.ValidateNames = true;

            // On Cancel or when the dialog is closed, the result is not OK, so no file is created
            // or touched.
            if (fsaveConfigFile.ShowDialog() == DialogResult.OK)
            {
                // OpenFile opens the chosen file for writing and replaces any earlier contents. If
                // it returns null, the write block is skipped and nothing at all is saved.
                if ((sConfig = fsaveConfigFile.OpenFile()) != null)
                {
                    // Each LED takes 6 bytes: LedColorOff R, G, B, then LEDColorOn R, G, B. The
                    // LED at position k (counting from 0) therefore starts at byte 6k. BoostOCPLED
                    // is k = 0 and fills bytes 0 to 5.
                    sConfig.WriteByte(od.BoostOCPLED.LedColorOff.R);
                    sConfig.WriteByte(od.BoostOCPLED.LedColorOff.G);
                    sConfig.WriteByte(od.BoostOCPLED.LedColorOff.B);
                    sConfig.WriteByte(od.BoostOCPLED.LEDColorOn.R);
                    sConfig.WriteByte(od.BoostOCPLED.LEDColorOn.G);
                    sConfig.WriteByte(od.BoostOCPLED.LEDColorOn.B);
                    // DPMActiveLED is k = 1, at bytes 6 to 11. Inserting or removing an LED
                    // anywhere shifts every later offset by 6.
                    sConfig.WriteByte(od.DPMActiveLED.LedColorOff.R);
                    sConfig.WriteByte(od.DPMActiveLED.LedColorOff.G);
                    sConfig.WriteByte(od.DPMActiveLED.LedColorOff.B);
                    sConfig.WriteByte(od.DPMActiveLED.LEDColorOn.R);
                    sConfig.WriteByte(od.DPMActiveLED.LEDColorOn.G);
                    sConfig.WriteByte(od.DPMActiveLED.LEDColorOn.B);
                    // CmpBSTOCPLED is k = 2, at bytes 12 to 17.
                    sConfig.WriteByte(od.CmpBSTOCPLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBSTOCPLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBSTOCPLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBSTOCPLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBSTOCPLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBSTOCPLED.LEDColorOn.B);
                    // CmpBatShortLED is k = 3, at bytes 18 to 23.
                    sConfig.WriteByte(od.CmpBatShortLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBatShortLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBatShortLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBatShortLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBatShortLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBatShortLED.LEDColorOn.B);
                    // CmpChOVBatOVLED is k = 4, at bytes 24 to 29. The later Sync entry is spelled
                    // CmpChOVBstOVSyncLED; each name is written exactly as it stands.
                    sConfig.WriteByte(od.CmpChOVBatOVLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpChOVBatOVLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpChOVBatOVLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpChOVBatOVLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpChOVBatOVLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpChOVBatOVLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpBTSTRefLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBTSTRefLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBTSTRefLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBTSTRefLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBTSTRefLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBTSTRefLED.LEDColorOn.B);
                    // CmpBusUVLOBLED is k = 6, at bytes 36 to 41.
                    sConfig.WriteByte(od.CmpBusUVLOBLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBusUVLOBLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBusUVLOBLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBusUVLOBLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBusUVLOBLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBusUVLOBLED.LEDColorOn.B);
                    // CmpBusOVBSTOVLED is k = 7, at bytes 42 to 47. The later DG and Sync entries
                    // are spelled CmpBusOVBstOV…, and because C# is case-sensitive these are
                    // separate identifiers.
                    sConfig.WriteByte(od.CmpBusOVBSTOVLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBusOVBSTOVLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBusOVBSTOVLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBusOVBSTOVLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBusOVBSTOVLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBusOVBSTOVLED.LEDColorOn.B);
                    // CmpSleepLED is k = 8, at bytes 48 to 53.
                    sConfig.WriteByte(od.CmpSleepLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpSleepLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpSleepLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpSleepLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpSleepLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpSleepLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpReChLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpReChLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpReChLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpReChLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpReChLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpReChLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpPWMLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpPWMLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpPWMLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpPWMLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpPWMLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpPWMLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpPoorSrcLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpPoorSrcLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpPoorSrcLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpPoorSrcLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpPoorSrcLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpPoorSrcLED.LEDColorOn.B);
                    // CmpPFMLED is k = 12, at bytes 72 to 77.
                    sConfig.WriteByte(od.CmpPFMLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpPFMLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpPFMLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpPFMLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpPFMLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpPFMLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpLowVBatMinLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpLowVBatMinLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpLowVBatMinLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpLowVBatMinLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpLowVBatMinLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpLowVBatMinLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpLSILimLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpLSILimLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpLSILimLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpLSILimLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpLSILimLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpLSILimLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpHSILimLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpHSILimLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpHSILimLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpHSILimLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpHSILimLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpHSILimLED.LEDColorOn.B);
                    // CmpTermLED is k = 16, at bytes 96 to 101.
                    sConfig.WriteByte(od.CmpTermLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpTermLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpTermLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpTermLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpTermLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpTermLED.LEDColorOn.B);
                    // Four Val members run from k = 17 to k = 20 (CmpReChValLED, CmpPoorSrcValLED,
                    // CmpChOVBatOVValLED, CmpBusOVBSTOVValLED) and fill bytes 102 to 125.
                    sConfig.WriteByte(od.CmpReChValLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpReChValLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpReChValLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpReChValLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpReChValLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpReChValLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpPoorSrcValLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpPoorSrcValLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpPoorSrcValLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpPoorSrcValLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpPoorSrcValLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpPoorSrcValLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpChOVBatOVValLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpChOVBatOVValLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpChOVBatOVValLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpChOVBatOVValLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpChOVBatOVValLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpChOVBatOVValLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpBusOVBSTOVValLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBusOVBSTOVValLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBusOVBSTOVValLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBusOVBSTOVValLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBusOVBSTOVValLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBusOVBSTOVValLED.LEDColorOn.B);
                    // SinkGoLED is k = 21, at bytes 126 to 131.
                    sConfig.WriteByte(od.SinkGoLED.LedColorOff.R);
                    sConfig.WriteByte(od.SinkGoLED.LedColorOff.G);
                    sConfig.WriteByte(od.SinkGoLED.LedColorOff.B);
                    sConfig.WriteByte(od.SinkGoLED.LEDColorOn.R);
                    sConfig.WriteByte(od.SinkGoLED.LEDColorOn.G);
                    sConfig.WriteByte(od.SinkGoLED.LEDColorOn.B);
                    // Thirteen En… members follow, from EnPWMConfigLED (k = 22) to EnChargeLED (k
                    // = 34). That is 78 bytes, covering 132 to 209.
                    sConfig.WriteByte(od.EnPWMConfigLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnPWMConfigLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnPWMConfigLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnPWMConfigLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnPWMConfigLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnPWMConfigLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnPWMLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnPWMLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnPWMLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnPWMLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnPWMLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnPWMLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnSleepCmpLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnSleepCmpLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnSleepCmpLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnSleepCmpLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnSleepCmpLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnSleepCmpLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnOscLPLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnOscLPLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnOscLPLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnOscLPLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnOscLPLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnOscLPLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnOscLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnOscLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnOscLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnOscLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnOscLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnOscLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnLinChgLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnLinChgLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnLinChgLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnLinChgLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnLinChgLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnLinChgLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnDACsLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnDACsLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnDACsLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnDACsLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnDACsLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnDACsLED.LEDColorOn.B);
                    // En500mAFETLED is k = 29, at bytes 174 to 179, and En100mAFETLED follows at
                    // 180.
                    sConfig.WriteByte(od.En500mAFETLED.LedColorOff.R);
                    sConfig.WriteByte(od.En500mAFETLED.LedColorOff.G);
                    sConfig.WriteByte(od.En500mAFETLED.LedColorOff.B);
                    sConfig.WriteByte(od.En500mAFETLED.LEDColorOn.R);
                    sConfig.WriteByte(od.En500mAFETLED.LEDColorOn.G);
                    sConfig.WriteByte(od.En500mAFETLED.LEDColorOn.B);
                    sConfig.WriteByte(od.En100mAFETLED.LedColorOff.R);
                    sConfig.WriteByte(od.En100mAFETLED.LedColorOff.G);
                    sConfig.WriteByte(od.En100mAFETLED.LedColorOff.B);
                    sConfig.WriteByte(od.En100mAFETLED.LEDColorOn.R);
                    sConfig.WriteByte(od.En100mAFETLED.LEDColorOn.G);
                    sConfig.WriteByte(od.En100mAFETLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnBoostLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnBoostLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnBoostLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnBoostLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnBoostLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnBoostLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnBGLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnBGLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnBGLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnBGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnBGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnBGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnLDOLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnLDOLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnLDOLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnLDOLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnLDOLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnLDOLED.LEDColorOn.B);
                    sConfig.WriteByte(od.EnChargeLED.LedColorOff.R);
                    sConfig.WriteByte(od.EnChargeLED.LedColorOff.G);
                    sConfig.WriteByte(od.EnChargeLED.LedColorOff.B);
                    sConfig.WriteByte(od.EnChargeLED.LEDColorOn.R);
                    sConfig.WriteByte(od.EnChargeLED.LEDColorOn.G);
                    sConfig.WriteByte(od.EnChargeLED.LEDColorOn.B);
                    // CmpTShutLED is k = 35, at bytes 210 to 215. CmpTermValLED (216) and
                    // CmpSleepValLED (222) come next, apart from the earlier run of Val members.
                    sConfig.WriteByte(od.CmpTShutLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpTShutLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpTShutLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpTShutLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpTShutLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpTShutLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpTermValLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpTermValLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpTermValLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpTermValLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpTermValLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpTermValLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpSleepValLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpSleepValLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpSleepValLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpSleepValLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpSleepValLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpSleepValLED.LEDColorOn.B);
                    // CmpTermDGLED (k = 38, byte 228) and CmpSleepDGLED (k = 39, byte 234) sit
                    // here, before the main block of DG members.
                    sConfig.WriteByte(od.CmpTermDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpTermDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpTermDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpTermDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpTermDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpTermDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpSleepDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpSleepDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpSleepDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpSleepDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpSleepDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpSleepDGLED.LEDColorOn.B);
                    // FaultSignalLED is k = 40 at byte 240. PreFaultLED follows at 246 and
                    // OTGIntLED at 252.
                    sConfig.WriteByte(od.FaultSignalLED.LedColorOff.R);
                    sConfig.WriteByte(od.FaultSignalLED.LedColorOff.G);
                    sConfig.WriteByte(od.FaultSignalLED.LedColorOff.B);
                    sConfig.WriteByte(od.FaultSignalLED.LEDColorOn.R);
                    sConfig.WriteByte(od.FaultSignalLED.LEDColorOn.G);
                    sConfig.WriteByte(od.FaultSignalLED.LEDColorOn.B);
                    sConfig.WriteByte(od.PreFaultLED.LedColorOff.R);
                    sConfig.WriteByte(od.PreFaultLED.LedColorOff.G);
                    sConfig.WriteByte(od.PreFaultLED.LedColorOff.B);
                    sConfig.WriteByte(od.PreFaultLED.LEDColorOn.R);
                    sConfig.WriteByte(od.PreFaultLED.LEDColorOn.G);
                    sConfig.WriteByte(od.PreFaultLED.LEDColorOn.B);
                    sConfig.WriteByte(od.OTGIntLED.LedColorOff.R);
                    sConfig.WriteByte(od.OTGIntLED.LedColorOff.G);
                    sConfig.WriteByte(od.OTGIntLED.LedColorOff.B);
                    sConfig.WriteByte(od.OTGIntLED.LEDColorOn.R);
                    sConfig.WriteByte(od.OTGIntLED.LEDColorOn.G);
                    sConfig.WriteByte(od.OTGIntLED.LEDColorOn.B);
                    // Alrm32sLED is k = 43, at bytes 258 to 263. AlrmGenTmrLED follows at 264 to
                    // 269.
                    sConfig.WriteByte(od.Alrm32sLED.LedColorOff.R);
                    sConfig.WriteByte(od.Alrm32sLED.LedColorOff.G);
                    sConfig.WriteByte(od.Alrm32sLED.LedColorOff.B);
                    sConfig.WriteByte(od.Alrm32sLED.LEDColorOn.R);
                    sConfig.WriteByte(od.Alrm32sLED.LEDColorOn.G);
                    sConfig.WriteByte(od.Alrm32sLED.LEDColorOn.B);
                    sConfig.WriteByte(od.AlrmGenTmrLED.LedColorOff.R);
                    sConfig.WriteByte(od.AlrmGenTmrLED.LedColorOff.G);
                    sConfig.WriteByte(od.AlrmGenTmrLED.LedColorOff.B);
                    sConfig.WriteByte(od.AlrmGenTmrLED.LEDColorOn.R);
                    sConfig.WriteByte(od.AlrmGenTmrLED.LEDColorOn.G);
                    sConfig.WriteByte(od.AlrmGenTmrLED.LEDColorOn.B);
                    // Eight DG members, from DPMActDGLED (k = 45) to CmpBatShortDGLED (k = 52),
                    // take 48 bytes, from 270 to 317.
                    sConfig.WriteByte(od.DPMActDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.DPMActDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.DPMActDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.DPMActDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.DPMActDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.DPMActDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.BstOCPDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.BstOCPDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.BstOCPDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.BstOCPDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.BstOCPDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.BstOCPDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpTShutDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpTShutDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpTShutDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpTShutDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpTShutDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpTShutDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpReChDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpReChDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpReChDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpReChDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpReChDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpReChDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpPoorSrcDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpPoorSrcDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpPoorSrcDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpPoorSrcDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpPoorSrcDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpPoorSrcDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpLowVBatMinDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpLowVBatMinDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpLowVBatMinDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpLowVBatMinDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpLowVBatMinDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpLowVBatMinDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpBusOVBstOVDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBusOVBstOVDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBusOVBstOVDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBusOVBstOVDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBusOVBstOVDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBusOVBstOVDGLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpBatShortDGLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBatShortDGLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBatShortDGLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBatShortDGLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBatShortDGLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBatShortDGLED.LEDColorOn.B);
                    // Twelve Sync members, from DPMActSyncLED (k = 53) to CmpBatShortSyncLED (k =
                    // 64), take 72 bytes, from 318 to 389.
                    sConfig.WriteByte(od.DPMActSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.DPMActSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.DPMActSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.DPMActSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.DPMActSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.DPMActSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.BstOCPSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.BstOCPSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.BstOCPSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.BstOCPSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.BstOCPSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.BstOCPSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpTShutSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpTShutSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpTShutSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpTShutSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpTShutSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpTShutSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpTermSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpTermSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpTermSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpTermSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpTermSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpTermSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpSleepSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpSleepSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpSleepSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpSleepSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpSleepSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpSleepSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpReChSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpReChSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpReChSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpReChSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpReChSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpReChSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpPoorSrcSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpPoorSrcSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpPoorSrcSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpPoorSrcSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpPoorSrcSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpPoorSrcSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpLowVBatMinSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpLowVBatMinSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpLowVBatMinSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpLowVBatMinSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpLowVBatMinSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpLowVBatMinSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpChOVBstOVSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpChOVBstOVSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpChOVBstOVSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpChOVBstOVSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpChOVBstOVSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpChOVBstOVSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpBusUVLOBSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBusUVLOBSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBusUVLOBSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBusUVLOBSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBusUVLOBSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBusUVLOBSyncLED.LEDColorOn.B);
                    sConfig.WriteByte(od.CmpBusOVBstOVSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBusOVBstOVSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBusOVBstOVSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBusOVBstOVSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBusOVBstOVSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBusOVBstOVSyncLED.LEDColorOn.B);
                    // CmpBatShortSyncLED is the last LED, k = 64, at bytes 384 to 389. The LED
                    // section is therefore 65 × 6 = 390 bytes, and the next value starts at byte
                    // 390.
                    sConfig.WriteByte(od.CmpBatShortSyncLED.LedColorOff.R);
                    sConfig.WriteByte(od.CmpBatShortSyncLED.LedColorOff.G);
                    sConfig.WriteByte(od.CmpBatShortSyncLED.LedColorOff.B);
                    sConfig.WriteByte(od.CmpBatShortSyncLED.LEDColorOn.R);
                    sConfig.WriteByte(od.CmpBatShortSyncLED.LEDColorOn.G);
                    sConfig.WriteByte(od.CmpBatShortSyncLED.LEDColorOn.B);
                    // user colors
                    sConfig.WriteByte(UserRegs.HighLight.R);
                    // The user colors are six colors of 3 bytes each (R, G, B), with no off/on
                    // pairs, at bytes 390 to 407. HighLight takes 390 to 392, so this G byte lands
                    // at 391.
                    sConfig.WriteByte(UserRegs.HighLight.G);
                    sConfig.WriteByte(UserRegs.HighLight.B);
                    // HighLightText fills bytes 393 to 395.
                    sConfig.WriteByte(UserRegs.HighLightText.R);
                    sConfig.WriteByte(UserRegs.HighLightText.G);
                    sConfig.WriteByte(UserRegs.HighLightText.B);
                    // NoSync fills bytes 396 to 398, and NoSyncText follows at 399 to 401.
                    sConfig.WriteByte(UserRegs.NoSync.R);
                    sConfig.WriteByte(UserRegs.NoSync.G);
                    sConfig.WriteByte(UserRegs.NoSync.B);
                    sConfig.WriteByte(UserRegs.NoSyncText.R);
                    sConfig.WriteByte(UserRegs.NoSyncText.G);
                    sConfig.WriteByte(UserRegs.NoSyncText.B);
                    // NoSyncHighlight fills bytes 402 to 404, and NoSyncHighlightText follows at
                    // 405 to 407, which ends the color data.
                    sConfig.WriteByte(UserRegs.NoSyncHighlight.R);
                    sConfig.WriteByte(UserRegs.NoSyncHighlight.G);
                    sConfig.WriteByte(UserRegs.NoSyncHighlight.B);
                    sConfig.WriteByte(UserRegs.NoSyncHighlightText.R);
                    sConfig.WriteByte(UserRegs.NoSyncHighlightText.G);
                    sConfig.WriteByte(UserRegs.NoSyncHighlightText.B);
                    // Byte 408. The rate is narrowed to a single byte, so only values that fit in
                    // 0 to 255 keep their meaning in the file.
                    sConfig.WriteByte((byte)AutoResetRate.Value);
                    // Byte 409 holds the checkbox state as 1 for checked and 0 for unchecked.
                    sConfig.WriteByte((byte)(AutoResetEnable.Checked ? 1 : 0));
                    // Byte 410 holds the periodic update rate, narrowed to one byte like the
                    // auto-reset rate.
                    sConfig.WriteByte((byte)PeriodicUpdateRate.Value);
                    // Byte 411 holds the periodic-updates checkbox as 1 or 0.
                    sConfig.WriteByte((byte)(PeriodicUpdates.Checked ? 1 : 0));
                    // Byte 412 holds the selected RSense index. With nothing selected,
                    // SelectedIndex is -1, and C#'s default unchecked cast stores that as 255.
                    sConfig.WriteByte((byte)RSenseComboBox.SelectedIndex);
                    // Byte 413 holds the item count, which tells a reader how many length-prefixed
                    // strings follow. For example, 3 items writes 3, and the first string starts
                    // at byte 414.
                    sConfig.WriteByte((byte)RSenseComboBox.Items.Count);
                    // The enumerator is advanced in step with i, so each loop pass writes the next
                    // item in the combo box's list order.
                    IEnumerator myEnumerator = RSenseComboBox.Items.GetEnumerator();
                    // Reset puts the enumerator before the first item, so the first MoveNext lands
                    // on item 0.
                    myEnumerator.Reset();
                    // The loop is bounded by Items.Count rather than by MoveNext's result. The
                    // list is not changed inside the loop, so both give the same number of passes.
                    for (int i = 0; i < RSenseComboBox.Items.Count; i++)
                    {
                        // MoveNext has to run before Current is read; without it, Current would
                        // not point at a valid item.
                        myEnumerator.MoveNext();
                        // Each item is cast to string, so an item of any other type throws
                        // InvalidCastException at this point.
                        string s = (string)myEnumerator.Current;

                        // Each string starts with a one-byte length prefix. For example, "ab"
                        // becomes 02 61 62 and "xyz" becomes 03 78 79 7A, so those two items would
                        // add 7 bytes after byte 413.
                        sConfig.WriteByte((byte)s.Length);
                        for (int c = 0; c < s.Length; c++)
                        {
                            // Each character is narrowed to its low 8 bits. ASCII characters keep
                            // their code, while others lose their high byte: U+03A9 is stored as
                            // 0xA9.
                            sConfig.WriteByte((byte)s[c]);
                        }
                    }
                    // Close flushes the remaining bytes and releases the file. It runs only after
                    // the last item string has been written.
                    sConfig.Close();
                }
            }

        }
    }
}
