using System;
using System.Windows.Forms;

namespace VitalPixels
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and the clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MDIMainForm());
        }
    }
}
