// Stand-in for the USB-to-I2C/GPIO adapter and the charger chip behind it (a device, not rebuilt),
// and for the adapter's protocol library (xUSBProtocol). Written for this project from the calls it
// makes. Not this project's own code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace xUSBProtocol
{
    public class xUSBProtocol
    {
        public enum BusSpeed { STANDARD, FAST }
    }
}

namespace ClassLibrary1
{
    public class usb_swiss_army_knife : Form
    {
        public enum USBCommands { GP_I2C_READ, CommandMultiControlRead }

        public class USBCommand
        {
            public byte[] data;
            internal readonly USBCommands command;
            public USBCommand(USBCommands c, int length) { command = c; data = new byte[length]; }
        }

        private const int MaxLines = 5000;
        private readonly Dictionary<byte, byte[]> images = new Dictionary<byte, byte[]>();
        private readonly ListBox monitor;
        private xUSBProtocol.xUSBProtocol.BusSpeed busSpeed;
        private byte gpio;

        public usb_swiss_army_knife()
        {
            Text = "I2C Command Monitor";
            Size = new Size(420, 300);
            ShowInTaskbar = false;
            monitor = new ListBox { Name = "monitor", Dock = DockStyle.Fill, IntegralHeight = false, Font = new Font(FontFamily.GenericMonospace, 9f) };
            Controls.Add(monitor);
            FormClosing += HideOnUserClose;
            VisibleChanged += (s, e) => ShowNewest();
        }

        public bool USBConnected { get { return true; } }
        public xUSBProtocol.xUSBProtocol.BusSpeed bus_speed
        {
            get { return busSpeed; }
            set { busSpeed = value; Log("Bus speed " + value); }
        }

        public byte ReadI2CByte(byte addr, byte reg)
        {
            byte value = Image(addr)[reg];
            Log(string.Format("Read  addr 0x{0:X2} reg 0x{1:X2} -> 0x{2:X2}", addr, reg, value));
            return value;
        }

        public void WriteI2CByte(byte addr, byte reg, byte value)
        {
            Image(addr)[reg] = value;
            Log(string.Format("Write addr 0x{0:X2} reg 0x{1:X2} <- 0x{2:X2}", addr, reg, value));
        }

        public void WriteGPIO(byte mask, byte value)
        {
            gpio = (byte)((gpio & ~mask) | (value & mask));
            Log(string.Format("GPIO mask 0x{0:X2} value 0x{1:X2} -> 0x{2:X2}", mask, value, gpio));
        }

        public void ExecuteUSBCommand(ref USBCommand c)
        {
            if (c == null || c.data == null || c.data.Length < 5) return;
            byte addr = (byte)(c.data[1] >> 1);
            int first = c.data[3], count;
            if (c.command == USBCommands.GP_I2C_READ)
            {
                count = c.data[4] - first + 1;
                Log(string.Format("GP_I2C_READ addr 0x{0:X2} regs 0x{1:X2}-0x{2:X2}", addr, first, c.data[4]));
            }
            else
            {
                count = c.data[4];
                Log(string.Format("CommandMultiControlRead addr 0x{0:X2} from 0x{1:X2} count {2}", addr, first, count));
            }
            byte[] image = Image(addr);
            c.data[1] = 0;
            for (int i = 0; i < count && 2 + i < c.data.Length && first + i <= 255; i++)
                c.data[2 + i] = image[first + i];
        }

        private byte[] Image(byte addr)
        {
            byte[] image;
            if (!images.TryGetValue(addr, out image)) images[addr] = image = new byte[256];
            return image;
        }

        private void Log(string line)
        {
            monitor.Items.Add(line);
            while (monitor.Items.Count > MaxLines) monitor.Items.RemoveAt(0);
            ShowNewest();
        }

        private void ShowNewest()
        {
            if (Visible && monitor.Items.Count > 0) monitor.SelectedIndex = monitor.Items.Count - 1;
        }

        private void HideOnUserClose(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }
    }
}
