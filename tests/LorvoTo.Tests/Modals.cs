using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LorvoTo.Tests
{
    /// <summary>
    /// Answers the modal windows the program opens, as a user would, from a WinForms timer that
    /// ticks inside their modal loops (Mono's own forms): a message box is read into Messages and
    /// closed; a file dialog gets FileName typed in and its Open/Save button clicked; the password
    /// prompt (ReEnterForm) gets Password typed in and Continue clicked.
    /// </summary>
    public sealed class Modals : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        public string FileName;
        public string Password;
        public int FileDialogs, PasswordPrompts;

        public Modals()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    Answer(form);
            };
            timer.Start();
        }

        void Answer(Form form)
        {
            switch (form.GetType().FullName)
            {
                case "System.Windows.Forms.MessageBox+MessageBoxForm":
                    Messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                    form.Close();
                    break;
                case "System.Windows.Forms.CommonDialog+DialogForm":
                    FileDialogs++;
                    object dialog = form.GetType().GetField("owner", Private).GetValue(form);
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = FileName;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                    break;
                case "LorvoTo.ReEnterForm":
                    PasswordPrompts++;
                    form.Controls.Find("TB_User_PSWD", true)[0].Text = Password;
                    ((Button)form.Controls.Find("BT_Continue", true)[0]).PerformClick();
                    break;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
