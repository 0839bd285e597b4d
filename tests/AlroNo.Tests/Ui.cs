using System;
using System.IO;
using System.Windows.Forms;

namespace AlroNo.Tests
{
    /// <summary>The program's ini beside the tests, and the controls of a part found by name.</summary>
    static class Ui
    {
        public static readonly string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlroNo.ini");

        public static T Get<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }
    }
}
