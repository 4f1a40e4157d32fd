/*
 * Builds a smaller window with one eight-register grid, its Read All, Write All and Revert All
 * buttons, and two switch check boxes. All of these are public fields so the caller wires and
 * updates them.
 */
namespace BQ2415x11
{
    /// <summary>Mux Control window: mux control registers 16-23 with the DIG_TEST/SOFT_TRIM switches.</summary>
    public class MuxControlForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public MuxControlForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also releases the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MuxControlRegsLabel = new System.Windows.Forms.Label();
            this.MuxControlRegs = new TI_Controls.Registers.Registers();
            this.mcReadAll = new System.Windows.Forms.Button();
            this.mcWriteAll = new System.Windows.Forms.Button();
            this.mcRevertAll = new System.Windows.Forms.Button();
            this.DigTestCheckBox = new System.Windows.Forms.CheckBox();
            this.UseSoftTrimCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // MuxControlRegsLabel
            this.MuxControlRegsLabel.AutoSize = true;
            this.MuxControlRegsLabel.Location = new System.Drawing.Point(12, 9);
            this.MuxControlRegsLabel.Name = "MuxControlRegsLabel";
            this.MuxControlRegsLabel.Size = new System.Drawing.Size(180, 13);
            this.MuxControlRegsLabel.TabIndex = 0;
            this.MuxControlRegsLabel.Text = "Mux Control Registers (0x10-0x17)";
            // MuxControlRegs
            this.MuxControlRegs.Location = new System.Drawing.Point(12, 28);
            this.MuxControlRegs.Name = "MuxControlRegs";
            this.MuxControlRegs.Size = new System.Drawing.Size(330, 186);
            this.MuxControlRegs.RegCount = 8;
            this.MuxControlRegs.BitCount = 8;
            this.MuxControlRegs.TabIndex = 1;
            // mcReadAll
            this.mcReadAll.Location = new System.Drawing.Point(12, 222);
            this.mcReadAll.Name = "mcReadAll";
            this.mcReadAll.Size = new System.Drawing.Size(85, 23);
            this.mcReadAll.TabIndex = 2;
            this.mcReadAll.Text = "Read All";
            this.mcReadAll.UseVisualStyleBackColor = true;
            // mcWriteAll
            this.mcWriteAll.Location = new System.Drawing.Point(103, 222);
            this.mcWriteAll.Name = "mcWriteAll";
            this.mcWriteAll.Size = new System.Drawing.Size(85, 23);
            this.mcWriteAll.TabIndex = 3;
            this.mcWriteAll.Text = "Write All";
            this.mcWriteAll.UseVisualStyleBackColor = true;
            // mcRevertAll
            this.mcRevertAll.Location = new System.Drawing.Point(194, 222);
            this.mcRevertAll.Name = "mcRevertAll";
            this.mcRevertAll.Size = new System.Drawing.Size(85, 23);
            this.mcRevertAll.TabIndex = 4;
            this.mcRevertAll.Text = "Revert All";
            this.mcRevertAll.UseVisualStyleBackColor = true;
            // DigTestCheckBox
            this.DigTestCheckBox.AutoSize = true;
            this.DigTestCheckBox.Location = new System.Drawing.Point(360, 28);
            this.DigTestCheckBox.Name = "DigTestCheckBox";
            this.DigTestCheckBox.Size = new System.Drawing.Size(80, 17);
            this.DigTestCheckBox.TabIndex = 5;
            this.DigTestCheckBox.Text = "DIG_TEST";
            this.DigTestCheckBox.UseVisualStyleBackColor = true;
            // UseSoftTrimCheckBox
            this.UseSoftTrimCheckBox.AutoSize = true;
            this.UseSoftTrimCheckBox.Location = new System.Drawing.Point(360, 52);
            this.UseSoftTrimCheckBox.Name = "UseSoftTrimCheckBox";
            this.UseSoftTrimCheckBox.Size = new System.Drawing.Size(85, 17);
            this.UseSoftTrimCheckBox.TabIndex = 6;
            this.UseSoftTrimCheckBox.Text = "SOFT_TRIM";
            this.UseSoftTrimCheckBox.UseVisualStyleBackColor = true;
            // MuxControlForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 258);
            this.Controls.Add(this.MuxControlRegsLabel);
            this.Controls.Add(this.MuxControlRegs);
            this.Controls.Add(this.mcReadAll);
            this.Controls.Add(this.mcWriteAll);
            this.Controls.Add(this.mcRevertAll);
            this.Controls.Add(this.DigTestCheckBox);
            this.Controls.Add(this.UseSoftTrimCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "MuxControlForm";
            this.ShowInTaskbar = false;
            this.Text = "Mux Control";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label MuxControlRegsLabel;
        public TI_Controls.Registers.Registers MuxControlRegs;
        public System.Windows.Forms.Button mcReadAll;
        public System.Windows.Forms.Button mcWriteAll;
        public System.Windows.Forms.Button mcRevertAll;
        public System.Windows.Forms.CheckBox DigTestCheckBox;
        public System.Windows.Forms.CheckBox UseSoftTrimCheckBox;
    }
}
