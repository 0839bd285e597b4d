using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// A new window title.
    /// </summary>
    public class FormTitle : FormEdit
    {
        private TextBox textTitle;
        public string Title;

        public FormTitle(string iniPath)
            : base("Window Title")
        {
            textTitle = AddText("Title", "");
        }

        protected override bool Accept()
        {
            Title = textTitle.Text;
            return true;
        }
    }
}
