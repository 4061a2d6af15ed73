using System;
using System.Windows.Forms;

namespace MimeNia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Form2 is the main window, and closing it ends the program.
            Application.Run(new Form2(new Form1()));
        }
    }
}
