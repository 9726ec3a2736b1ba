using System;
using System.Windows.Forms;

namespace LorvoTo
{
    static class Program
    {
        /// <summary>
        /// The program's start: the log-in, then the main window for the logged-in user; closing
        /// the log-in without logging in ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoginForm loginForm = new LoginForm(null, false);
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm(loginForm.Out_level, loginForm.Out_userName, loginForm.Out_password));
            }
        }
    }
}
