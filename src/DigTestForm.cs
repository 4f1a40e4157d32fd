/*
 * Builds a fixed window with two register grids, each followed by Read All, Write All and Revert
 * All buttons, plus a column of switch check boxes. Every control except the two labels is a
 * public field, so the caller reads, wires and updates them. The form itself attaches no event
 * handlers.
 */
namespace BQ2415x11
{
    /// <summary>Digital Test window: digital test registers 9-15, BIST registers 16-23 and their switches.</summary>
    public class DigTestForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public DigTestForm()
        {
            // Each grid's row count is set by RegCount. The first grid has 7 rows, one per
            // register in 0x09-0x0F, and the second has 8.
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
            this.DigTestRegsLabel = new System.Windows.Forms.Label();
            this.DigTestRegs = new TI_Controls.Registers.Registers();
            this.dtReadAll = new System.Windows.Forms.Button();
            this.dtWriteAll = new System.Windows.Forms.Button();
            this.dtRevertAll = new System.Windows.Forms.Button();
            this.BistRegsLabel = new System.Windows.Forms.Label();
            this.BistRegs = new TI_Controls.Registers.Registers();
            this.BistReadAll = new System.Windows.Forms.Button();
            this.BistWriteAll = new System.Windows.Forms.Button();
            this.BistRevertAll = new System.Windows.Forms.Button();
            this.DigTestCheckBox = new System.Windows.Forms.CheckBox();
            this.UseSoftTrimCheckBox = new System.Windows.Forms.CheckBox();
            this.BistDeglitchCheckBox = new System.Windows.Forms.CheckBox();
            this.UVLoBCheckBox = new System.Windows.Forms.CheckBox();
            this.BGGoodCheckBox = new System.Windows.Forms.CheckBox();
            this.ValidCheckBox = new System.Windows.Forms.CheckBox();
            this.EnClkCheckBox = new System.Windows.Forms.CheckBox();
            this.SignalInCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // DigTestRegsLabel
            this.DigTestRegsLabel.AutoSize = true;
            this.DigTestRegsLabel.Location = new System.Drawing.Point(12, 9);
            this.DigTestRegsLabel.Name = "DigTestRegsLabel";
            this.DigTestRegsLabel.Size = new System.Drawing.Size(180, 13);
            this.DigTestRegsLabel.TabIndex = 0;
            this.DigTestRegsLabel.Text = "Digital Test Registers (0x09-0x0F)";
            // DigTestRegs
            this.DigTestRegs.Location = new System.Drawing.Point(12, 28);
            this.DigTestRegs.Name = "DigTestRegs";
            this.DigTestRegs.Size = new System.Drawing.Size(330, 164);
            this.DigTestRegs.RegCount = 7;
            this.DigTestRegs.BitCount = 8;
            this.DigTestRegs.TabIndex = 1;
            // dtReadAll
            this.dtReadAll.Location = new System.Drawing.Point(12, 200);
            this.dtReadAll.Name = "dtReadAll";
            this.dtReadAll.Size = new System.Drawing.Size(85, 23);
            this.dtReadAll.TabIndex = 2;
            this.dtReadAll.Text = "Read All";
            this.dtReadAll.UseVisualStyleBackColor = true;
            // dtWriteAll
            this.dtWriteAll.Location = new System.Drawing.Point(103, 200);
            this.dtWriteAll.Name = "dtWriteAll";
            this.dtWriteAll.Size = new System.Drawing.Size(85, 23);
            this.dtWriteAll.TabIndex = 3;
            this.dtWriteAll.Text = "Write All";
            this.dtWriteAll.UseVisualStyleBackColor = true;
            // dtRevertAll
            this.dtRevertAll.Location = new System.Drawing.Point(194, 200);
            this.dtRevertAll.Name = "dtRevertAll";
            this.dtRevertAll.Size = new System.Drawing.Size(85, 23);
            this.dtRevertAll.TabIndex = 4;
            this.dtRevertAll.Text = "Revert All";
            this.dtRevertAll.UseVisualStyleBackColor = true;
            // BistRegsLabel
            this.BistRegsLabel.AutoSize = true;
            this.BistRegsLabel.Location = new System.Drawing.Point(12, 238);
            this.BistRegsLabel.Name = "BistRegsLabel";
            this.BistRegsLabel.Size = new System.Drawing.Size(150, 13);
            this.BistRegsLabel.TabIndex = 5;
            this.BistRegsLabel.Text = "BIST Registers (0x10-0x17)";
            // BistRegs
            this.BistRegs.Location = new System.Drawing.Point(12, 257);
            this.BistRegs.Name = "BistRegs";
            this.BistRegs.Size = new System.Drawing.Size(330, 186);
            this.BistRegs.RegCount = 8;
            this.BistRegs.BitCount = 8;
            this.BistRegs.TabIndex = 6;
            // BistReadAll
            this.BistReadAll.Location = new System.Drawing.Point(12, 451);
            this.BistReadAll.Name = "BistReadAll";
            this.BistReadAll.Size = new System.Drawing.Size(85, 23);
            this.BistReadAll.TabIndex = 7;
            this.BistReadAll.Text = "Read All";
            this.BistReadAll.UseVisualStyleBackColor = true;
            // BistWriteAll
            this.BistWriteAll.Location = new System.Drawing.Point(103, 451);
            this.BistWriteAll.Name = "BistWriteAll";
            this.BistWriteAll.Size = new System.Drawing.Size(85, 23);
            this.BistWriteAll.TabIndex = 8;
            this.BistWriteAll.Text = "Write All";
            this.BistWriteAll.UseVisualStyleBackColor = true;
            // BistRevertAll
            this.BistRevertAll.Location = new System.Drawing.Point(194, 451);
            this.BistRevertAll.Name = "BistRevertAll";
            this.BistRevertAll.Size = new System.Drawing.Size(85, 23);
            this.BistRevertAll.TabIndex = 9;
            this.BistRevertAll.Text = "Revert All";
            this.BistRevertAll.UseVisualStyleBackColor = true;
            // DigTestCheckBox
            this.DigTestCheckBox.AutoSize = true;
            this.DigTestCheckBox.Location = new System.Drawing.Point(360, 28);
            this.DigTestCheckBox.Name = "DigTestCheckBox";
            this.DigTestCheckBox.Size = new System.Drawing.Size(80, 17);
            this.DigTestCheckBox.TabIndex = 10;
            this.DigTestCheckBox.Text = "DIG_TEST";
            this.DigTestCheckBox.UseVisualStyleBackColor = true;
            // UseSoftTrimCheckBox
            this.UseSoftTrimCheckBox.AutoSize = true;
            this.UseSoftTrimCheckBox.Location = new System.Drawing.Point(360, 52);
            this.UseSoftTrimCheckBox.Name = "UseSoftTrimCheckBox";
            this.UseSoftTrimCheckBox.Size = new System.Drawing.Size(85, 17);
            this.UseSoftTrimCheckBox.TabIndex = 11;
            this.UseSoftTrimCheckBox.Text = "SOFT_TRIM";
            this.UseSoftTrimCheckBox.UseVisualStyleBackColor = true;
            // BistDeglitchCheckBox
            this.BistDeglitchCheckBox.AutoSize = true;
            this.BistDeglitchCheckBox.Location = new System.Drawing.Point(360, 257);
            this.BistDeglitchCheckBox.Name = "BistDeglitchCheckBox";
            this.BistDeglitchCheckBox.Size = new System.Drawing.Size(90, 17);
            this.BistDeglitchCheckBox.TabIndex = 12;
            this.BistDeglitchCheckBox.Text = "BIST Deglitch";
            this.BistDeglitchCheckBox.UseVisualStyleBackColor = true;
            // UVLoBCheckBox
            this.UVLoBCheckBox.AutoSize = true;
            this.UVLoBCheckBox.Enabled = false;
            this.UVLoBCheckBox.Location = new System.Drawing.Point(380, 281);
            this.UVLoBCheckBox.Name = "UVLoBCheckBox";
            this.UVLoBCheckBox.Size = new System.Drawing.Size(70, 17);
            this.UVLoBCheckBox.TabIndex = 13;
            this.UVLoBCheckBox.Text = "UVLO_B";
            this.UVLoBCheckBox.UseVisualStyleBackColor = true;
            // BGGoodCheckBox
            this.BGGoodCheckBox.AutoSize = true;
            this.BGGoodCheckBox.Enabled = false;
            this.BGGoodCheckBox.Location = new System.Drawing.Point(380, 305);
            this.BGGoodCheckBox.Name = "BGGoodCheckBox";
            this.BGGoodCheckBox.Size = new System.Drawing.Size(70, 17);
            this.BGGoodCheckBox.TabIndex = 14;
            this.BGGoodCheckBox.Text = "BG Good";
            this.BGGoodCheckBox.UseVisualStyleBackColor = true;
            // ValidCheckBox
            this.ValidCheckBox.AutoSize = true;
            this.ValidCheckBox.Enabled = false;
            this.ValidCheckBox.Location = new System.Drawing.Point(380, 329);
            this.ValidCheckBox.Name = "ValidCheckBox";
            this.ValidCheckBox.Size = new System.Drawing.Size(50, 17);
            this.ValidCheckBox.TabIndex = 15;
            this.ValidCheckBox.Text = "Valid";
            this.ValidCheckBox.UseVisualStyleBackColor = true;
            // EnClkCheckBox
            this.EnClkCheckBox.AutoSize = true;
            this.EnClkCheckBox.Enabled = false;
            this.EnClkCheckBox.Location = new System.Drawing.Point(380, 353);
            this.EnClkCheckBox.Name = "EnClkCheckBox";
            this.EnClkCheckBox.Size = new System.Drawing.Size(90, 17);
            this.EnClkCheckBox.TabIndex = 16;
            this.EnClkCheckBox.Text = "Enable Clock";
            this.EnClkCheckBox.UseVisualStyleBackColor = true;
            // SignalInCheckBox
            this.SignalInCheckBox.AutoSize = true;
            this.SignalInCheckBox.Enabled = false;
            this.SignalInCheckBox.Location = new System.Drawing.Point(380, 377);
            this.SignalInCheckBox.Name = "SignalInCheckBox";
            this.SignalInCheckBox.Size = new System.Drawing.Size(70, 17);
            this.SignalInCheckBox.TabIndex = 17;
            this.SignalInCheckBox.Text = "Signal In";
            this.SignalInCheckBox.UseVisualStyleBackColor = true;
            // DigTestForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 486);
            this.Controls.Add(this.DigTestRegsLabel);
            this.Controls.Add(this.DigTestRegs);
            this.Controls.Add(this.dtReadAll);
            this.Controls.Add(this.dtWriteAll);
            this.Controls.Add(this.dtRevertAll);
            this.Controls.Add(this.BistRegsLabel);
            this.Controls.Add(this.BistRegs);
            this.Controls.Add(this.BistReadAll);
            this.Controls.Add(this.BistWriteAll);
            this.Controls.Add(this.BistRevertAll);
            this.Controls.Add(this.DigTestCheckBox);
            this.Controls.Add(this.UseSoftTrimCheckBox);
            this.Controls.Add(this.BistDeglitchCheckBox);
            this.Controls.Add(this.UVLoBCheckBox);
            this.Controls.Add(this.BGGoodCheckBox);
            this.Controls.Add(this.ValidCheckBox);
            this.Controls.Add(this.EnClkCheckBox);
            this.Controls.Add(this.SignalInCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "DigTestForm";
            this.ShowInTaskbar = false;
            this.Text = "Digital Test";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label DigTestRegsLabel;
        public TI_Controls.Registers.Registers DigTestRegs;
        public System.Windows.Forms.Button dtReadAll;
        public System.Windows.Forms.Button dtWriteAll;
        public System.Windows.Forms.Button dtRevertAll;
        private System.Windows.Forms.Label BistRegsLabel;
        public TI_Controls.Registers.Registers BistRegs;
        public System.Windows.Forms.Button BistReadAll;
        public System.Windows.Forms.Button BistWriteAll;
        public System.Windows.Forms.Button BistRevertAll;
        public System.Windows.Forms.CheckBox DigTestCheckBox;
        public System.Windows.Forms.CheckBox UseSoftTrimCheckBox;
        public System.Windows.Forms.CheckBox BistDeglitchCheckBox;
        /// <summary>
        /// The five status boxes from here down start disabled, so the user cannot toggle them and
        /// only code can change their Checked state.
        /// </summary>
        public System.Windows.Forms.CheckBox UVLoBCheckBox;
        public System.Windows.Forms.CheckBox BGGoodCheckBox;
        public System.Windows.Forms.CheckBox ValidCheckBox;
        public System.Windows.Forms.CheckBox EnClkCheckBox;
        public System.Windows.Forms.CheckBox SignalInCheckBox;
    }
}
