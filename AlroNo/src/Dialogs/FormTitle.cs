/*
 * Asks for a new window title in an empty text box and copies the text, which may be empty, into
 * Title on Accept.
 */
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
            : base(iniPath, "FormTitle")
        {
            textTitle = AddText(Say("Title.Label.Text"), "");
        }

        protected override bool Accept()
        {
            Title = textTitle.Text;
            return true;
        }
    }
}
