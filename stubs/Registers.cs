// Stand-in for the outside register-grid control library (TI_Controls.Registers): a small working
// replacement written for this project from the calls it makes. Not this project's own code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TI_Controls.Registers
{
    public class BitEvent : EventArgs
    {
        public int reg;
        public int bit;
        public BitEvent(int reg, int bit) { this.reg = reg; this.bit = bit; }
    }

    public class RegisterEvent : EventArgs
    {
        public int reg;
        public RegisterEvent(int reg) { this.reg = reg; }
    }

    public class Registers : UserControl
    {
        public enum BitStates { Clear, Set, Unknown }
        public enum BitColor { MARK, NORMAL, DEFAULT, NOSYNC }

        public event EventHandler<BitEvent> BitChanged, BitClicked, MouseEnteringBit, MouseLeavingBit;
        public event EventHandler<RegisterEvent> ReadRegister, WriteRegister;

        private const int IndexWidth = 26, CellWidth = 22, CellHeight = 18, RowHeight = 22, ButtonWidth = 46;

        private Color highLight = Color.Yellow, highLightText = Color.Black;
        private Color noSync = Color.LightBlue, noSyncText = Color.Black;
        private Color noSyncHighlight = Color.YellowGreen, noSyncHighlightText = Color.Black;
        private int regCount, bitCount = 8;

        private BitStates[,] states = new BitStates[0, 0];
        private bool[,] inStep = new bool[0, 0];
        private bool[,] highlighted = new bool[0, 0];
        private Label[,] cells = new Label[0, 0];
        private List<Control>[,] linked = new List<Control>[0, 0];
        private readonly Dictionary<Control, Color> savedColors = new Dictionary<Control, Color>();

        public Registers() { Rebuild(); }

        public Color HighLight { get { return highLight; } set { highLight = value; RepaintAll(); } }
        public Color HighLightText { get { return highLightText; } set { highLightText = value; RepaintAll(); } }
        public Color NoSync { get { return noSync; } set { noSync = value; RepaintAll(); } }
        public Color NoSyncText { get { return noSyncText; } set { noSyncText = value; RepaintAll(); } }
        public Color NoSyncHighlight { get { return noSyncHighlight; } set { noSyncHighlight = value; RepaintAll(); } }
        public Color NoSyncHighlightText { get { return noSyncHighlightText; } set { noSyncHighlightText = value; RepaintAll(); } }

        public int RegCount { get { return regCount; } set { regCount = Math.Max(0, value); Rebuild(); } }
        public int BitCount { get { return bitCount; } set { bitCount = Math.Max(0, Math.Min(64, value)); Rebuild(); } }

        public long GetRegisterValue(int reg)
        {
            if (reg < 0 || reg >= regCount) return 0;
            long v = 0;
            for (int b = 0; b < bitCount; b++)
                if (states[reg, b] == BitStates.Set) v |= 1L << b;
            return v;
        }

        public void SetRegisterValue(int reg, long v)
        {
            if (reg < 0 || reg >= regCount) return;
            bool[] changed = new bool[bitCount];
            for (int b = 0; b < bitCount; b++)
            {
                BitStates s = ((v >> b) & 1) != 0 ? BitStates.Set : BitStates.Clear;
                changed[b] = states[reg, b] != s;
                states[reg, b] = s;
                cells[reg, b].Text = StateText(s);
            }
            for (int b = 0; b < changed.Length; b++)
                if (changed[b]) OnBitChanged(reg, b);
        }

        public BitStates GetBitState(int reg, int bit)
        {
            return InRange(reg, bit) ? states[reg, bit] : BitStates.Unknown;
        }

        public void SetBitState(int reg, int bit, BitStates s)
        {
            if (!InRange(reg, bit) || states[reg, bit] == s) return;
            states[reg, bit] = s;
            cells[reg, bit].Text = StateText(s);
            OnBitChanged(reg, bit);
        }

        public void ModifyBitColor(int reg, int bit, BitColor c)
        {
            if (!InRange(reg, bit)) return;
            switch (c)
            {
                case BitColor.MARK: highlighted[reg, bit] = true; break;
                case BitColor.NORMAL: highlighted[reg, bit] = false; break;
                case BitColor.DEFAULT: inStep[reg, bit] = true; break;
                case BitColor.NOSYNC: inStep[reg, bit] = false; break;
            }
            PaintCell(reg, bit);
        }

        public void AddControl(int reg, int bit, Control c)
        {
            if (!InRange(reg, bit) || c == null) return;
            if (linked[reg, bit] == null) linked[reg, bit] = new List<Control>();
            linked[reg, bit].Add(c);
        }

        private bool InRange(int reg, int bit)
        {
            return reg >= 0 && reg < regCount && bit >= 0 && bit < bitCount;
        }

        private static string StateText(BitStates s)
        {
            return s == BitStates.Set ? "1" : s == BitStates.Clear ? "0" : "?";
        }

        private void OnBitChanged(int reg, int bit)
        {
            if (BitChanged != null) BitChanged(this, new BitEvent(reg, bit));
        }

        private void PaintCell(int reg, int bit)
        {
            Label l = cells[reg, bit];
            if (inStep[reg, bit])
            {
                l.BackColor = highlighted[reg, bit] ? highLight : SystemColors.Window;
                l.ForeColor = highlighted[reg, bit] ? highLightText : SystemColors.WindowText;
            }
            else
            {
                l.BackColor = highlighted[reg, bit] ? noSyncHighlight : noSync;
                l.ForeColor = highlighted[reg, bit] ? noSyncHighlightText : noSyncText;
            }
        }

        private void RepaintAll()
        {
            for (int r = 0; r < regCount; r++)
                for (int b = 0; b < bitCount; b++) PaintCell(r, b);
        }

        private void Rebuild()
        {
            SuspendLayout();
            RestoreLinked();
            while (Controls.Count > 0) Controls[0].Dispose();
            states = new BitStates[regCount, bitCount];
            inStep = new bool[regCount, bitCount];
            highlighted = new bool[regCount, bitCount];
            cells = new Label[regCount, bitCount];
            linked = new List<Control>[regCount, bitCount];
            int buttonsX = IndexWidth + bitCount * CellWidth + 4;
            for (int r = 0; r < regCount; r++)
            {
                int y = r * RowHeight;
                Controls.Add(new Label { Name = "index_" + r, Text = r.ToString(), Location = new Point(0, y + 2), Size = new Size(IndexWidth - 2, CellHeight), TextAlign = ContentAlignment.MiddleRight });
                for (int b = 0; b < bitCount; b++)
                {
                    Label cell = new Label { Name = "bit_" + r + "_" + b, Location = new Point(IndexWidth + (bitCount - 1 - b) * CellWidth, y + 2), Size = new Size(CellWidth - 1, CellHeight), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
                    int reg = r, bit = b;
                    cell.Click += (s, e) => { if (BitClicked != null) BitClicked(this, new BitEvent(reg, bit)); };
                    cell.MouseEnter += (s, e) => EnterCell(reg, bit);
                    cell.MouseLeave += (s, e) => LeaveCell(reg, bit);
                    states[r, b] = BitStates.Unknown;
                    inStep[r, b] = true;
                    cells[r, b] = cell;
                    cell.Text = StateText(BitStates.Unknown);
                    PaintCell(r, b);
                    Controls.Add(cell);
                }
                int row = r;
                Button read = new Button { Name = "read_" + r, Text = "Read", Location = new Point(buttonsX, y), Size = new Size(ButtonWidth - 2, RowHeight - 1) };
                read.Click += (s, e) => { if (ReadRegister != null) ReadRegister(this, new RegisterEvent(row)); };
                Button write = new Button { Name = "write_" + r, Text = "Write", Location = new Point(buttonsX + ButtonWidth, y), Size = new Size(ButtonWidth - 2, RowHeight - 1) };
                write.Click += (s, e) => { if (WriteRegister != null) WriteRegister(this, new RegisterEvent(row)); };
                Controls.Add(read);
                Controls.Add(write);
            }
            Size = new Size(buttonsX + 2 * ButtonWidth, Math.Max(1, regCount * RowHeight));
            ResumeLayout();
        }

        private void EnterCell(int reg, int bit)
        {
            if (linked[reg, bit] != null)
                foreach (Control c in linked[reg, bit])
                {
                    if (!savedColors.ContainsKey(c)) savedColors[c] = c.BackColor;
                    c.BackColor = highLight;
                }
            if (MouseEnteringBit != null) MouseEnteringBit(this, new BitEvent(reg, bit));
        }

        private void LeaveCell(int reg, int bit)
        {
            RestoreLinked();
            if (MouseLeavingBit != null) MouseLeavingBit(this, new BitEvent(reg, bit));
        }

        private void RestoreLinked()
        {
            foreach (KeyValuePair<Control, Color> p in savedColors) p.Key.BackColor = p.Value;
            savedColors.Clear();
        }
    }
}
