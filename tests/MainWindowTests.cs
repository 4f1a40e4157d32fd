using System.Linq;
using System.Windows.Forms;
using TI_Controls.Registers;
using Xunit;
using static BQ24185.Tests.Ui;

namespace BQ24185.Tests
{
    public class MainWindowTests
    {
        const byte Chip = 0x6B;

        [Fact]
        public void StartReadsTheChipIntoTheGridAndTheControls()
        {
            Run(() =>
            {
                var form = Start(chip: usb => usb.WriteI2CByte(Chip, 2, 0x8C));
                Assert.Equal(0x8CL, Get<Registers>(form, "UserRegs").GetRegisterValue(2));
                var voltage = Get<ComboBox>(form, "BattRegulationVoltageComboBox");
                Assert.Equal(35, voltage.SelectedIndex);
                Assert.Equal("4.20 V", voltage.Text);
                Assert.Contains("Read  addr 0x6B reg 0x08 -> 0x00", Find<ListBox>(Usb(form), l => true).Items.Cast<object>().Select(i => i.ToString()));
                form.Dispose();
            });
        }
    }
}
