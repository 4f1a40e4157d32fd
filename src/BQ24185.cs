using System.Windows.Forms;

namespace BQ2415x11
{
    public partial class BQ24185 : Form
    {
        /// <summary>
        /// Plain pass-through storage with no range check; any int is accepted.
        /// </summary>
        int i2c_address;
        int ic;

        public int IC
        {
            get { return ic; }
            set { ic = value; }
        }

        /// <summary>
        /// No validation here; callers must supply a valid bus address.
        /// </summary>
        public int I2C_Address
        {
            get { return i2c_address; }
            set { i2c_address = value; }
        }

    }

}
