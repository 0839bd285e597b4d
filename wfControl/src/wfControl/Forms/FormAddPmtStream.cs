using System;
using System.Windows.Forms;
using GarviRix;

namespace wfControl
{
    /// <summary>
    /// Picks one of the PIDs already mapped to the output and the stream type it is added to a
    /// program as; the type "PCR" (streamType -1) makes it the program's PCR PID instead.
    /// </summary>
    public partial class FormAddPmtStream : Form
    {
        public ushort newPID = 0x1FFF;
        public int streamType = -1;
        public byte src;

        public FormAddPmtStream(string iniPath, ulong[] pidlist)
        {
            InitializeComponent();
            DRAMEVAN_ClsIni ini = new DRAMEVAN_ClsIni(iniPath);
            Text = ini.GetString("Multiplexer", "Output.Menu.AddStream.Text");
            comboBoxType.Items.Add(new ValueItem("PCR", -1));
            string[] opt = ini.GetStringArray("DVB", "Stream.Type.Opt");
            int[] val = ini.GetIntArray("DVB", "Stream.Type.Val");
            for (int i = 0; i < opt.Length && i < val.Length; i++)
                comboBoxType.Items.Add(new ValueItem(string.Format("{0:S}({1:D})", opt[i], val[i]), val[i]));
            comboBoxType.SelectedIndex = 0;
            FillPIDs(comboBoxPID, pidlist);
        }

        /// <summary>
        /// Lists the output PIDs (packed as in ClsMUXOutput.pidlist) other than PMT PIDs, labelled
        /// like the PIDs node: source channel, source PID, output PID. Value: source channel
        /// &lt;&lt; 13 | output PID.
        /// </summary>
        internal static void FillPIDs(ComboBox cb, ulong[] pidlist)
        {
            foreach (ulong v in pidlist)
            {
                int srcCh = (int)((v >> 26) & 0x3F), newPid = (int)(v & 0x1FFF);
                if (((v >> 33) & 0x03) != 2 && newPid < 0x1FFF)
                    cb.Items.Add(new ValueItem(string.Format("{0:D}:{1:D}->{2:D}", srcCh + 1, (v >> 13) & 0x1FFF, newPid), (srcCh << 13) | newPid));
            }
            if (cb.Items.Count > 0)
                cb.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ValueItem pid = (ValueItem)comboBoxPID.SelectedItem;
            if (pid != null)
            {
                newPID = (ushort)(pid.Value & 0x1FFF);
                src = (byte)(pid.Value >> 13);
            }
            streamType = ((ValueItem)comboBoxType.SelectedItem).Value;
        }
    }

    /// <summary>
    /// A combo box entry: the text shown and the value it stands for.
    /// </summary>
    internal class ValueItem
    {
        public string Text;
        public int Value;

        public ValueItem(string text, int value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
