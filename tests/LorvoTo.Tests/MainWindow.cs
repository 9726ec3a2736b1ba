using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The main window as Program.Main opens it after a log-in, shown, with its event log in a
    /// folder of the test's choosing, driven as a user drives it: its controls, handlers and
    /// fields are the form's own, reached by name. The user store in "user.json" (current
    /// directory, as the program reads it) holds "Admin" (level 0) and "Tech1" (level 1) while it
    /// is open and is put back afterwards; Modals answers the boxes and dialogs.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public const string AdminPassword = "Admin-123", TechPassword = "Secret-123";
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly string savedUsers = File.Exists("user.json") ? File.ReadAllText("user.json") : null;
        public readonly MainForm Form;
        public readonly Modals Modals = new Modals();

        public MainWindow(int level, string logFolder)
        {
            var users = new List<User>
            {
                new User { Username = "Admin", Password = Encryption.EncryptPassword(AdminPassword, 1), Level = "0", Time = "-", ErrorCount = "0", ErrorTime = "-" },
                new User { Username = "Tech1", Password = Encryption.EncryptPassword(TechPassword, 1), Level = "1", Time = "-", ErrorCount = "0", ErrorTime = "-" }
            };
            File.WriteAllText("user.json", Encryption.EncryptPassword(JsonConvert.SerializeObject(users, Formatting.Indented), 0));
            Modals.Password = level == 0 ? AdminPassword : TechPassword;

            try
            {
                Form = new MainForm(level, level == 0 ? "Admin" : "Tech1", Modals.Password);
                Set("logFolder", logFolder);
                Form.Show();
                // The idle log-out and the no-PC warning count from the display's last input, and
                // nobody types on this display.
                Get<System.Windows.Forms.Timer>("checkIdle_Timer").Enabled = false;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public T Get<T>(string field) => (T)typeof(MainForm).GetField(field, Private).GetValue(Form);
        public void Set(string field, object value) => typeof(MainForm).GetField(field, Private).SetValue(Form, value);
        public object Call(string method, params object[] args) => typeof(MainForm).GetMethod(method, Private).Invoke(Form, args);
        public Message Message => Get<Message>("message");

        public void Click(string button) => Get<Button>(button).PerformClick();
        public void Type(string textBox, string text) => Get<TextBox>(textBox).Text = text;
        public string Text(string control) => Get<Control>(control).Text;
        public void OpenTab(string page) => Get<TabControl>("TC_Main_GUI").SelectedTab = Get<TabPage>(page);

        /// <summary>
        /// Event names in the Event Status grid, as shown on its current page.
        /// </summary>
        public string[] GridEvents => Get<DataGridView>("DGV_Event_Status").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();

        /// <summary>
        /// Connects as the program connects again to its remembered port (Reconnected_Timer): the
        /// scan of the connect button would go through every serial device of this machine. The
        /// model is picked first, as the user does; then the polling runs until it has the mode.
        /// </summary>
        public void Connect(string port)
        {
            Get<ComboBox>("comboBoxModelName").SelectedIndex = 1;
            Set("connectPort", port);
            Call("Reconnected_Timer_TickHandler", null, EventArgs.Empty);
            Assert.True(Form.UPS_Connected);
            Until(() => Get<Parameter_Setting>("S_Parameter").PC_User_Mode != 0, "the mode polled");
        }

        public void Disconnect()
        {
            Click("buttonComPortConnect");
            Assert.False(Form.UPS_Connected);
            Get<Thread>("serialThread")?.Join();
        }

        /// <summary>
        /// Lets the program run (its timers, the polling's results) until done, 15 s at most.
        /// </summary>
        public static void Until(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 15000, "never happened: " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            try
            {
                if (Form != null && Form.UPS_Connected) Disconnect();
            }
            finally
            {
                Modals.Dispose();
                Form?.Dispose();
                if (savedUsers != null) File.WriteAllText("user.json", savedUsers); else File.Delete("user.json");
            }
        }
    }
}
