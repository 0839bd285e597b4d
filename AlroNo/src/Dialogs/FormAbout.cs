using System.Drawing;
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class FormAbout : FormEdit
    {
        public FormAbout(string productAndVersion, string iniPath)
            : base(iniPath, "FormAbout")
        {
            Label label = new Label();
            label.AutoSize = true;
            label.MinimumSize = new Size(240, 0);   // the other dialogs' text box width: OK and Cancel fit in one row
            label.Text = productAndVersion;
            Add("", label);
        }
    }
}
