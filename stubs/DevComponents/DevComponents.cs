// Stand-in for the DevComponents DotNetBar UI library, which can't be had: the three types the
// parts use (ComboBoxEx, ComboItem, LabelX) over their WinForms bases, and one type in
// DevComponents.DotNetBar.SuperGrid so that its using compiles.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A combo box that draws its own items: every designer sets OwnerDrawFixed.</summary>
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx: its Text is shown, its Tag carries the value.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    public class SuperGridControl : Control
    {
    }
}
