/*
 * Tests the log-in form, its UserCheck and the password re-entry form against a one-user store
 * written before each test and restored after it. xUnit builds a new instance for every test, so
 * each test starts from a freshly written store. Tests in the shared "user.json" collection run
 * one at a time, so they never overwrite each other's store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The program reads "user.json" from the current directory; each test writes its own store
    /// there (one Service user "Tech1" / "Secret-123") and puts the old file back afterwards.
    /// </summary>
    [Collection("user.json")]
    public class LoginTests : IDisposable
    {
        readonly string saved = File.Exists("user.json") ? File.ReadAllText("user.json") : null;

        public LoginTests()
        {
            var users = new List<User> { new User { Username = "Tech1", Password = Encryption.EncryptPassword("Secret-123", 1), Level = "1", Time = "-", ErrorCount = "0", ErrorTime = "-" } };
            // The password is passed through EncryptPassword with 1, and the whole indented JSON
            // list with 0.
            File.WriteAllText("user.json", Encryption.EncryptPassword(JsonConvert.SerializeObject(users, Formatting.Indented), 0));
        }

        public void Dispose()
        {
            // A null saved means no file existed before, so the test store is deleted rather than
            // left behind.
            if (saved != null) File.WriteAllText("user.json", saved); else File.Delete("user.json");
        }

        static void Type(Form form, string textBox, string text)
        {
            // Find also searches nested containers; indexing [0] throws if no control has that
            // name.
            form.Controls.Find(textBox, true)[0].Text = text;
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void LoginWithRightPasswordGivesStoredLevelAndName()
        {
            var form = new LoginForm(null, false);
            form.Show();
            Type(form, "TB_User_Name", "Tech1");
            Type(form, "TB_User_PSWD", "Secret-123");
            Click(form, "BT_Login");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The stored Level string "1" comes back as the integer 1.
            Assert.Equal(1, form.Out_level);
            Assert.Equal("Tech1", form.Out_userName);
        }

        [Fact]
        public void LoginIsRefusedForWrongPasswordUnknownOrEmptyName()
        {
            Assert.Equal(-1, LoginForm.UserCheck("Tech1", "Secret-124"));
            // Only the case of the first letter differs from the stored name, so names are matched
            // case-sensitively.
            Assert.Equal(-1, LoginForm.UserCheck("tech1", "Secret-123"));
            // UserCheck returns -1 for every refusal.
            Assert.Equal(-1, LoginForm.UserCheck("", ""));
        }

        [Fact]
        public void ReEnterGivesOkForRightPassword()
        {
            var form = new ReEnterForm("Tech1");
            form.Show();
            Type(form, "TB_User_PSWD", "Secret-123");
            Click(form, "BT_Continue");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void ReEnterGivesNoForWrongPassword()
        {
            var form = new ReEnterForm("Tech1");
            form.Show();
            // This is the real password minus its last character, so a prefix is not accepted.
            Type(form, "TB_User_PSWD", "Secret-12");
            Click(form, "BT_Continue");
            Assert.Equal(DialogResult.No, form.DialogResult);
        }
    }
}
