using System;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// Asks HexEditor how the file to load is to be read: as binary bytes (isHEX) or as text made
    /// of hex digits.
    /// </summary>
    public partial class FormSelHexTxt : Form
    {
        public FormSelHexTxt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// true: the file holds the bytes themselves; false: the file is text of hex digits.
        /// </summary>
        public bool isHEX
        {
            get { return radioButtonHex.Checked; }
        }
    }
}
