/*
 * Edits the two fan bytes, fanSet[0] as upper and fanSet[1] as lower, and packs them back into a
 * new buffer in that order on Accept.
 */
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// The device's fan setting (its fanSet record): the high and the normal temperature.
    /// </summary>
    public class FormFanSet : FormEdit
    {
        private NumericUpDown numUpper = new NumericUpDown(), numLower = new NumericUpDown();
        public byte[] buffer;

        public FormFanSet(string iniPath, byte[] fanSet)
            : base(iniPath, "FormFanSet")
        {
            // Capping at 255 keeps every value a byte, so the casts in Accept cannot overflow.
            numUpper.Maximum = numLower.Maximum = 255;
            numUpper.Value = fanSet[0];
            numLower.Value = fanSet[1];
            Add(Say("Upper.Text"), numUpper);
            Add(Say("Lower.Text"), numLower);
        }

        protected override bool Accept()
        {
            buffer = new byte[] { (byte)numUpper.Value, (byte)numLower.Value };
            return true;
        }
    }
}
