using System;
using System.Windows.Forms;

namespace AlroNo
{
    static class Program
    {
        /// <summary>
        /// The program's start: the device management window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
