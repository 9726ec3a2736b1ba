/*
 * Drives MainForm's Admin and User tabs through reflection and checks the results against both the
 * grid and the user.json store, using LoginForm.UserCheck. Each test starts from a three-user
 * store written by the constructor, or from its own store, and opens the window with Open. A 50 ms
 * WinForms timer answers every visible modal window: it runs fill and then Apply or Continue on
 * the edit and password dialogs, and it records the text of a message box before pressing its
 * first button. Dispose stops that timer and restores the original user.json.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The Admin and User tabs as Program.cs opens the main window after a log-in:
    /// new MainForm(level, name, password), shown, its menus and buttons clicked. Each test writes
    /// its own store into "user.json" (current directory, as the program reads it) and puts the old
    /// file back afterwards. The modal windows are answered from a WinForms timer that ticks inside
    /// their loops: EditForm and PswdChangeForm get fill and are applied; a message box is read into
    /// boxes and its first button (OK, or Yes) clicked.
    /// </summary>
    [Collection("user.json")]
    public class AdminTests : IDisposable
    {
        /// <summary>
        /// Used for every reflective read of a private field or method, on MainForm, DataGridView
        /// and the message box form.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Read as a field initializer, so it runs before the constructor's Store overwrites the
        /// file. Null means no user.json existed, and Dispose then deletes the file.
        /// </summary>
        readonly string saved = File.Exists("user.json") ? File.ReadAllText("user.json") : null;
        /// <summary>
        /// A WinForms timer ticks through the message loop of the UI thread, so it keeps firing
        /// while ShowDialog or a message box blocks the test inside its modal loop.
        /// </summary>
        readonly Timer answer = new Timer { Interval = 50 };
        /// <summary>
        /// Message texts are added in the order they were shown. Tests compare the whole list, so
        /// an unexpected extra box fails them.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        /// <summary>
        /// Does nothing by default, so a dialog that no test prepared is applied with the values it
        /// opened with.
        /// </summary>
        Action<Form> fill = f => { };
        MainForm form;

        public AdminTests()
        {
            // Baseline store: one level 0 administrator and two level 2 users. Tests rely on the
            // names Op1 and Op2 and on Op2's time string.
            Store(("Admin", "Admin-123", "0", "01.01.25  08:00"), ("Op1", "Oper-123", "2", "02.01.25  09:00"), ("Op2", "Oper-456", "2", "03.01.25  10:00"));
            answer.Tick += (s, e) =>
            {
                // The array is a snapshot, because answering a form can close it and change
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    Answer(f);
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            form?.Dispose();
            if (saved != null) File.WriteAllText("user.json", saved); else File.Delete("user.json");
        }

        void Answer(Form f)
        {
            if (f is EditForm || f is PswdChangeForm)
            {
                // fill runs before the button click, so the dialog applies the values that fill
                // typed.
                fill(f);
                ((Button)f.Controls.Find(f is EditForm ? "BT_User_Apply" : "BT_Continue", true)[0]).PerformClick();
            }
            else if (f.GetType().Name == "MessageBoxForm")
            {
                // The shown text is read from the private field msgbox_text, looked up on the
                // runtime type by name.
                boxes.Add((string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
                f.Controls.OfType<Button>().First().PerformClick();
            }
        }

        /// <summary>
        /// Every user gets ErrorCount "0" and ErrorTime "-". Each password and then the whole
        /// indented JSON array are passed through Encryption.EncryptPassword, with second argument
        /// 1 and 0 respectively.
        /// </summary>
        static void Store(params (string name, string password, string level, string time)[] users)
        {
            var list = users.Select(u => new User { Username = u.name, Password = Encryption.EncryptPassword(u.password, 1), Level = u.level, Time = u.time, ErrorCount = "0", ErrorTime = "-" });
            File.WriteAllText("user.json", Encryption.EncryptPassword(JsonConvert.SerializeObject(list, Formatting.Indented), 0));
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match. A missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        static void Type(Form form, string textBox, string text) => form.Controls.Find(textBox, true)[0].Text = text;

        void Open(int level, string name, string password)
        {
            // Only one MainForm is open at a time. A second Open in the same test disposes the
            // first.
            form?.Dispose();
            form = new MainForm(level, name, password);
            form.Show();
            // Disabled right after Show, so the tick handler of checkIdle_Timer never runs during
            // a test.
            Get<Timer>("checkIdle_Timer").Enabled = false;
        }

        /// <summary>
        /// Looks up the private instance field by name. An unknown name makes GetField return null,
        /// and the call then throws NullReferenceException.
        /// </summary>
        T Get<T>(string field) => (T)typeof(MainForm).GetField(field, Private).GetValue(form);
        Message Message => Get<Message>("message");
        void Click(string button) => Get<Button>(button).PerformClick();
        void OpenTab(string page) => Get<TabControl>("TC_Main_GUI").SelectedTab = Get<TabPage>(page);
        /// <summary>
        /// Covers only the rows of the current page. Column 0 holds names and column 1 holds times.
        /// </summary>
        string[] Column(int column) => Get<DataGridView>("DGV_Admin").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToArray();

        /// <summary>
        /// A click on the menu column's header (opens Add) or on a user's cell in it (Edit, Delete),
        /// then on a menu item.
        /// </summary>
        void Menu(string user, string item)
        {
            // Column index 3 is the menu column. The protected DataGridView handlers are invoked
            // directly, with row -1 standing for the header.
            var grid = Get<DataGridView>("DGV_Admin");
            if (user == null)
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", Private).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(3, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            else
                typeof(DataGridView).GetMethod("OnCellClick", Private).Invoke(grid, new object[] { new DataGridViewCellEventArgs(3, Array.IndexOf(Column(0), user)) });
            // A click on the header must show CMS_Admin and a click on a user's cell must show
            // CMS_AdminItem. If the user is not on the page, IndexOf gives row -1.
            Assert.True(Get<ContextMenuStrip>(user == null ? "CMS_Admin" : "CMS_AdminItem").Visible);
            Get<ToolStripMenuItem>(item).PerformClick();
        }

        void OpenAdminTab()
        {
            Open(0, "Admin", "Admin-123");
            OpenTab("tabPage_Admin");
        }

        [Fact]
        public void AdminTabListsUsersPageByPage()
        {
            // Twelve users: Admin plus Op2 through Op12, because Range(2, 11) yields 2 to 12.
            Store(new[] { ("Admin", "Admin-123", "0", "-") }.Concat(Enumerable.Range(2, 11).Select(i => ("Op" + i, "Oper-123", "2", "-"))).ToArray());
            OpenAdminTab();
            // At 10 rows a page, page 1 shows Admin and Op2 to Op10.
            Assert.Equal(10, Column(0).Length);

            Click("BT_Admin_NextPage");
            Assert.Equal(new[] { "Op11", "Op12" }, Column(0));
            Click("BT_Admin_PreviosPage");
            Assert.Equal("Admin", Column(0)[0]);

            var page = Get<TextBox>("TB_Admin_Page");
            page.Text = "2";
            // The KeyDown handler is called directly with Enter, which jumps to the page typed in
            // the box.
            typeof(MainForm).GetMethod("TB_Admin_Page_KeyDown", Private).Invoke(form, new object[] { page, new KeyEventArgs(Keys.Enter) });
            Assert.Equal(new[] { "Op11", "Op12" }, Column(0));

            Get<ComboBox>("CB_Admin_NumPerPage").SelectedIndex = 1; // 15 rows
            // With the 15-row setting, all twelve users fit on one page.
            Assert.Equal(12, Column(0).Length);
        }

        [Fact]
        public void AddedUserGetsDefaultPasswordAndMustChangeItAtFirstLogin()
        {
            OpenAdminTab();
            fill = f => Type(f, "TB_User_Name", "Op3");
            Menu(null, "CMS_Admin_Add");
            // UserCheck returns 2 here, the new user's level, when given the default password
            // 00000000.
            Assert.Equal(2, LoginForm.UserCheck("Op3", "00000000"));

            fill = f => { Type(f, "TB_newPassword", "Oper-789"); Type(f, "TB_confirmPassword", "Oper-789"); };
            // Logging in with the default password brings up PswdChangeForm, which the fill above
            // answers.
            Open(2, "Op3", "00000000");
            Assert.Equal(2, LoginForm.UserCheck("Op3", "Oper-789"));
        }

        [Fact]
        public void EditedUserIsSaved()
        {
            OpenAdminTab();
            // Combo index 0 makes UserCheck return level 1, as asserted below.
            fill = f => { Type(f, "TB_User_PSWD", "Oper-999"); ((ComboBox)f.Controls.Find("CB_User_Level", true)[0]).SelectedIndex = 0; }; // Service
            Menu("Op1", "CMS_AdminItem_PSWD");
            Assert.Equal(1, LoginForm.UserCheck("Op1", "Oper-999"));
        }

        [Fact]
        public void DeletedUserIsGoneFromGridAndStore()
        {
            OpenAdminTab();
            Menu("Op1", "CMS_AdminItem_Delete");
            Assert.Equal(new[] { "Admin", "Op2" }, Column(0));
            // UserCheck gives -1 for a name that is no longer stored.
            Assert.Equal(-1, LoginForm.UserCheck("Op1", "Oper-123"));
        }

        [Fact]
        public void DuplicateNameIsRefusedWhateverItsCase()
        {
            OpenAdminTab();
            // Differs from the existing Op1 only in case.
            fill = f => Type(f, "TB_User_Name", "op1");
            Menu(null, "CMS_Admin_Add");
            Assert.Equal(new[] { Message.Exists_Username_Error }, boxes);
            Assert.Equal(-1, LoginForm.UserCheck("op1", "00000000"));
        }

        [Fact]
        public void AdministratorCannotBeDeleted()
        {
            OpenAdminTab();
            Menu("Admin", "CMS_AdminItem_Delete");
            Assert.Equal(new[] { Message.Admin_Modify_Error }, boxes);
            Assert.Equal(0, LoginForm.UserCheck("Admin", "Admin-123"));
        }

        [Fact]
        public void TimeStaysWithItsUserAfterADelete()
        {
            OpenAdminTab();
            Menu("Op1", "CMS_AdminItem_Delete");
            OpenTab("tabPage_Status");
            // Leaving the tab and coming back reloads the grid. After the delete, row 1 is Op2 and
            // must still carry Op2's time.
            OpenTab("tabPage_Admin"); // read back from user.json
            Assert.Equal("03.01.25  10:00", Column(1)[1]);
        }

        [Fact]
        public void UserLevelHasNoConfigurationSettingsOrAdminTab()
        {
            Open(2, "Op1", "Oper-123");
            // A level 2 login shows only these five pages, in this order.
            Assert.Equal(new[] { "tabPage_Status", "tabPage_Monitor", "tabPage_EventStatus", "tabPage_User", "tabPage_About" },
                Get<TabControl>("TC_Main_GUI").TabPages.Cast<TabPage>().Select(p => p.Name));
        }

        [Fact]
        public void UserTabChangesOwnPasswordForTheNextLogin()
        {
            Open(2, "Op1", "Oper-123");
            OpenTab("tabPage_User");
            // The User tab opens showing the password the window was opened with.
            Assert.Equal("Oper-123", Get<TextBox>("TB_User_PSWD").Text);
            Get<TextBox>("TB_User_PSWD").Text = "Oper-321";
            Click("BT_User_Apply");
            Assert.Equal(new[] { Message.Apply_Password_Success }, boxes);
            Assert.Equal(2, LoginForm.UserCheck("Op1", "Oper-321"));
        }

        [Fact]
        public void UserTabShowsAndHidesThePassword()
        {
            Open(2, "Op1", "Oper-123");
            OpenTab("tabPage_User");
            Click("BT_PasswordShow");
            // Each click on BT_PasswordShow flips UseSystemPasswordChar.
            Assert.False(Get<TextBox>("TB_User_PSWD").UseSystemPasswordChar);
            Click("BT_PasswordShow");
            Assert.True(Get<TextBox>("TB_User_PSWD").UseSystemPasswordChar);
        }
    }
}
