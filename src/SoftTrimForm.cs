/*
 * Builds a window that sets the 7×8 soft trim register grid (0x09-0x0F) beside the 7×8 EEPROM grid
 * (0x29-0x2F), each with its own Read/Write/Revert buttons, plus DIG_TEST and SOFT_TRIM checkboxes
 * and a copy button. No handlers are wired here; behaviour comes from code that uses the public
 * fields.
 */
namespace BQ2415x11
{
    /// <summary>Soft Trim window: soft trim registers 9-15 beside the EEPROM trim registers 41-47.</summary>
    public class SoftTrimForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public SoftTrimForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.EEPROMRegsLabel = new System.Windows.Forms.Label();
            this.SoftTrimRegsLabel = new System.Windows.Forms.Label();
            this.DigTest = new System.Windows.Forms.CheckBox();
            this.UseSoftTrim = new System.Windows.Forms.CheckBox();
            this.SoftTrimRegsTitle = new System.Windows.Forms.Label();
            this.SoftTrimRegs = new TI_Controls.Registers.Registers();
            this.stReadAll = new System.Windows.Forms.Button();
            this.stWriteAll = new System.Windows.Forms.Button();
            this.stRevertAll = new System.Windows.Forms.Button();
            this.EEPROMRegsTitle = new System.Windows.Forms.Label();
            this.EEPROMRegs = new TI_Controls.Registers.Registers();
            this.EEPROMReadAll = new System.Windows.Forms.Button();
            this.EEPROMWriteAll = new System.Windows.Forms.Button();
            this.EEPROMRevertAll = new System.Windows.Forms.Button();
            this.EEPROMCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // EEPROMRegsLabel
            this.EEPROMRegsLabel.AutoSize = true;
            this.EEPROMRegsLabel.Location = new System.Drawing.Point(12, 9);
            this.EEPROMRegsLabel.Name = "EEPROMRegsLabel";
            this.EEPROMRegsLabel.Size = new System.Drawing.Size(270, 13);
            this.EEPROMRegsLabel.TabIndex = 0;
            this.EEPROMRegsLabel.Text = "Soft Trim disabled: the chip uses the EEPROM trim";
            // SoftTrimRegsLabel
            this.SoftTrimRegsLabel.AutoSize = true;
            this.SoftTrimRegsLabel.Location = new System.Drawing.Point(12, 9);
            this.SoftTrimRegsLabel.Name = "SoftTrimRegsLabel";
            this.SoftTrimRegsLabel.Size = new System.Drawing.Size(300, 13);
            this.SoftTrimRegsLabel.TabIndex = 1;
            this.SoftTrimRegsLabel.Text = "Soft Trim enabled: the chip uses the Soft Trim registers";
            this.SoftTrimRegsLabel.Visible = false;
            // DigTest
            this.DigTest.AutoSize = true;
            this.DigTest.Location = new System.Drawing.Point(12, 33);
            this.DigTest.Name = "DigTest";
            this.DigTest.Size = new System.Drawing.Size(80, 17);
            this.DigTest.TabIndex = 2;
            this.DigTest.Text = "DIG_TEST";
            this.DigTest.UseVisualStyleBackColor = true;
            // UseSoftTrim
            this.UseSoftTrim.AutoSize = true;
            this.UseSoftTrim.Location = new System.Drawing.Point(130, 33);
            this.UseSoftTrim.Name = "UseSoftTrim";
            this.UseSoftTrim.Size = new System.Drawing.Size(85, 17);
            this.UseSoftTrim.TabIndex = 3;
            this.UseSoftTrim.Text = "SOFT_TRIM";
            this.UseSoftTrim.UseVisualStyleBackColor = true;
            // SoftTrimRegsTitle
            this.SoftTrimRegsTitle.AutoSize = true;
            this.SoftTrimRegsTitle.Location = new System.Drawing.Point(12, 64);
            this.SoftTrimRegsTitle.Name = "SoftTrimRegsTitle";
            this.SoftTrimRegsTitle.Size = new System.Drawing.Size(170, 13);
            this.SoftTrimRegsTitle.TabIndex = 4;
            this.SoftTrimRegsTitle.Text = "Soft Trim Registers (0x09-0x0F)";
            // SoftTrimRegs
            this.SoftTrimRegs.Location = new System.Drawing.Point(12, 83);
            this.SoftTrimRegs.Name = "SoftTrimRegs";
            this.SoftTrimRegs.Size = new System.Drawing.Size(330, 164);
            this.SoftTrimRegs.RegCount = 7;
            this.SoftTrimRegs.BitCount = 8;
            this.SoftTrimRegs.TabIndex = 5;
            // stReadAll
            this.stReadAll.Location = new System.Drawing.Point(12, 255);
            this.stReadAll.Name = "stReadAll";
            this.stReadAll.Size = new System.Drawing.Size(85, 23);
            this.stReadAll.TabIndex = 6;
            this.stReadAll.Text = "Read All";
            this.stReadAll.UseVisualStyleBackColor = true;
            // stWriteAll
            this.stWriteAll.Location = new System.Drawing.Point(103, 255);
            this.stWriteAll.Name = "stWriteAll";
            this.stWriteAll.Size = new System.Drawing.Size(85, 23);
            this.stWriteAll.TabIndex = 7;
            this.stWriteAll.Text = "Write All";
            this.stWriteAll.UseVisualStyleBackColor = true;
            // stRevertAll
            this.stRevertAll.Location = new System.Drawing.Point(194, 255);
            this.stRevertAll.Name = "stRevertAll";
            this.stRevertAll.Size = new System.Drawing.Size(85, 23);
            this.stRevertAll.TabIndex = 8;
            this.stRevertAll.Text = "Revert All";
            this.stRevertAll.UseVisualStyleBackColor = true;
            // EEPROMRegsTitle
            this.EEPROMRegsTitle.AutoSize = true;
            this.EEPROMRegsTitle.Location = new System.Drawing.Point(370, 64);
            this.EEPROMRegsTitle.Name = "EEPROMRegsTitle";
            this.EEPROMRegsTitle.Size = new System.Drawing.Size(170, 13);
            this.EEPROMRegsTitle.TabIndex = 9;
            this.EEPROMRegsTitle.Text = "EEPROM Registers (0x29-0x2F)";
            // EEPROMRegs
            this.EEPROMRegs.Location = new System.Drawing.Point(370, 83);
            this.EEPROMRegs.Name = "EEPROMRegs";
            this.EEPROMRegs.Size = new System.Drawing.Size(330, 164);
            this.EEPROMRegs.RegCount = 7;
            this.EEPROMRegs.BitCount = 8;
            this.EEPROMRegs.TabIndex = 10;
            // EEPROMReadAll
            this.EEPROMReadAll.Location = new System.Drawing.Point(370, 255);
            this.EEPROMReadAll.Name = "EEPROMReadAll";
            this.EEPROMReadAll.Size = new System.Drawing.Size(85, 23);
            this.EEPROMReadAll.TabIndex = 11;
            this.EEPROMReadAll.Text = "Read All";
            this.EEPROMReadAll.UseVisualStyleBackColor = true;
            // EEPROMWriteAll
            this.EEPROMWriteAll.Location = new System.Drawing.Point(461, 255);
            this.EEPROMWriteAll.Name = "EEPROMWriteAll";
            this.EEPROMWriteAll.Size = new System.Drawing.Size(85, 23);
            this.EEPROMWriteAll.TabIndex = 12;
            this.EEPROMWriteAll.Text = "Write All";
            this.EEPROMWriteAll.UseVisualStyleBackColor = true;
            // EEPROMRevertAll
            this.EEPROMRevertAll.Location = new System.Drawing.Point(552, 255);
            this.EEPROMRevertAll.Name = "EEPROMRevertAll";
            this.EEPROMRevertAll.Size = new System.Drawing.Size(85, 23);
            this.EEPROMRevertAll.TabIndex = 13;
            this.EEPROMRevertAll.Text = "Revert All";
            this.EEPROMRevertAll.UseVisualStyleBackColor = true;
            // EEPROMCopy
            this.EEPROMCopy.Location = new System.Drawing.Point(370, 287);
            this.EEPROMCopy.Name = "EEPROMCopy";
            this.EEPROMCopy.Size = new System.Drawing.Size(176, 23);
            this.EEPROMCopy.TabIndex = 14;
            this.EEPROMCopy.Text = "Copy EEPROM to Soft Trim";
            this.EEPROMCopy.UseVisualStyleBackColor = true;
            // SoftTrimForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 322);
            this.Controls.Add(this.EEPROMRegsLabel);
            this.Controls.Add(this.SoftTrimRegsLabel);
            this.Controls.Add(this.DigTest);
            this.Controls.Add(this.UseSoftTrim);
            this.Controls.Add(this.SoftTrimRegsTitle);
            this.Controls.Add(this.SoftTrimRegs);
            this.Controls.Add(this.stReadAll);
            this.Controls.Add(this.stWriteAll);
            this.Controls.Add(this.stRevertAll);
            this.Controls.Add(this.EEPROMRegsTitle);
            this.Controls.Add(this.EEPROMRegs);
            this.Controls.Add(this.EEPROMReadAll);
            this.Controls.Add(this.EEPROMWriteAll);
            this.Controls.Add(this.EEPROMRevertAll);
            this.Controls.Add(this.EEPROMCopy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "SoftTrimForm";
            this.ShowInTaskbar = false;
            this.Text = "Soft Trim";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Both labels sit at (12, 9) and SoftTrimRegsLabel starts hidden, so the EEPROM message
        /// shows first; to avoid overlap, showing one means hiding the other.
        /// </summary>
        public System.Windows.Forms.Label EEPROMRegsLabel;
        public System.Windows.Forms.Label SoftTrimRegsLabel;
        public System.Windows.Forms.CheckBox DigTest;
        public System.Windows.Forms.CheckBox UseSoftTrim;
        private System.Windows.Forms.Label SoftTrimRegsTitle;
        public TI_Controls.Registers.Registers SoftTrimRegs;
        public System.Windows.Forms.Button stReadAll;
        public System.Windows.Forms.Button stWriteAll;
        public System.Windows.Forms.Button stRevertAll;
        private System.Windows.Forms.Label EEPROMRegsTitle;
        public TI_Controls.Registers.Registers EEPROMRegs;
        public System.Windows.Forms.Button EEPROMReadAll;
        public System.Windows.Forms.Button EEPROMWriteAll;
        public System.Windows.Forms.Button EEPROMRevertAll;
        public System.Windows.Forms.Button EEPROMCopy;
    }
}
