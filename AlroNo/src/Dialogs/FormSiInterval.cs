/*
 * Edits five one-byte SI send intervals, siInterval[0] to [4] as PAT, CAT, PMT, SDT and NIT, and
 * writes them back in that order into a new five-byte buffer on Accept.
 */
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// The device's SI send intervals (its siInterval record): PAT, CAT, PMT, SDT and NIT.
    /// </summary>
    public class FormSiInterval : FormEdit
    {
        private NumericUpDown[] nums = new NumericUpDown[5];
        public byte[] buffer;

        public FormSiInterval(string iniPath, byte[] siInterval)
            : base(iniPath, "FormSiInterval")
        {
            // keys must stay in step with nums, since one index picks both the label and the
            // siInterval byte.
            string[] keys = { "PAT.Text", "CAT.Text", "PMT.Text", "SDT.Text", "NIT.Text" };
            for (int i = 0; i < nums.Length; i++)
            {
                nums[i] = new NumericUpDown();
                nums[i].Maximum = 255;
                nums[i].Value = siInterval[i];
                Add(Say(keys[i]), nums[i]);
            }
        }

        protected override bool Accept()
        {
            buffer = new byte[nums.Length];
            for (int i = 0; i < nums.Length; i++)
                buffer[i] = (byte)nums[i].Value;
            return true;
        }
    }
}
