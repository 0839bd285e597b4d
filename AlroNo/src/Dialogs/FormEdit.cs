using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// The plain form of the program's small dialogs: labelled fields above OK and Cancel.
    /// OK closes the dialog only when Accept() takes the fields. Its texts are in the ini: the
    /// dialog's own section (Title.Text and its fields' keys) and [FormEdit] for the buttons.
    /// </summary>
    public class FormEdit : Form
    {
        private TableLayoutPanel fields = new TableLayoutPanel();
        protected ClsFenbenoIni ini;
        private string section;

        /// <summary>
        /// A dialog with its texts in the section of the ini at iniPath (null: the program's
        /// AlroNo.ini).
        /// </summary>
        public FormEdit(string iniPath, string section)
        {
            ini = new ClsFenbenoIni(iniPath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlroNo.ini"));
            this.section = section;
            Text = Say("Title.Text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fields.AutoSize = true;
            fields.ColumnCount = 2;
            fields.Dock = DockStyle.Fill;
            fields.Padding = new Padding(8);
            Button ok = new Button(), cancel = new Button();
            ok.Text = ini.GetString("FormEdit", "OK.Text");
            cancel.Text = ini.GetString("FormEdit", "Cancel.Text");
            cancel.DialogResult = DialogResult.Cancel;
            ok.Click += delegate { if (Accept()) DialogResult = DialogResult.OK; };
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The text of a key of the dialog's section.</summary>
        protected string Say(string key)
        {
            return ini.GetString(section, key);
        }

        /// <summary>Adds a row: a label and its control.</summary>
        protected T Add<T>(string label, T control) where T : Control
        {
            Label l = new Label();
            l.Text = label;
            l.AutoSize = true;
            l.Anchor = AnchorStyles.Left;
            if (control is TextBox)
                control.Width = 240;
            fields.Controls.Add(l);
            fields.Controls.Add(control);
            return control;
        }

        protected TextBox AddText(string label, string text)
        {
            TextBox box = new TextBox();
            box.Text = text;
            return Add(label, box);
        }

        /// <summary>Takes the fields into the dialog's results; false keeps the dialog open.</summary>
        protected virtual bool Accept()
        {
            return true;
        }

        /// <summary>Reads an address field; a wrong one is reported and gives null.</summary>
        protected IPAddress ParseIP(TextBox box)
        {
            IPAddress ip;
            if (IPAddress.TryParse(box.Text.Trim(), out ip))
                return ip;
            MessageBox.Show(ini.Format("FormEdit", "IP.Error.Text", box.Text), Text);
            box.Focus();
            return null;
        }
    }
}
