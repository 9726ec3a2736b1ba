/*
 * Checks a typed name and password against user.json and reports the matched user's level. OnLoad
 * sets the UI culture, this form's two texts and the log-in image from the Language setting.
 * BT_Login_Click runs UserCheck, fills the Out_ properties and closes with DialogResult.OK, first
 * handing the user to MainForm after a lock-out. LoginForm_FormClosed reads that DialogResult to
 * decide whether MainForm closes too.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using LorvoTo.Properties;
using Newtonsoft.Json.Linq;

namespace LorvoTo
{
    public partial class LoginForm : Form
    {
        MainForm mainForm;
        bool isTimeoutToLogin;
        /// <summary>
        /// Starts false to match the masking the designer sets on TB_User_PSWD;
        /// BT_PasswordShow_Click keeps this flag, the icon and the mask in step.
        /// </summary>
        bool passwordShow = false;

        /// <summary>
        /// The Out_ values are set only by a successful log-in; until then Out_level is 0 and the
        /// names are null, so read them only after DialogResult.OK.
        /// </summary>
        public int Out_level { get; private set; }
        public string Out_userName { get; private set; }
        public string Out_password { get; private set; }

        Message message = new Message();

        /// <summary>
        /// At start-up (isTimeoutToLogin false) it is shown modally and the result is read from the
        /// Out_ properties. After a lock-out (true) the given MainForm is hidden: a log-in hands the
        /// user to it and shows it again, closing without a log-in ends the program.
        /// </summary>
        public LoginForm(MainForm mainForm, bool isTimeoutToLogin)
        {
            InitializeComponent();
            this.mainForm = mainForm;
            this.isTimeoutToLogin = isTimeoutToLogin;

            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            ControlBox = true;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            AcceptButton = BT_Login; // Enter logs in
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only the exact values EN, DE and TW are handled; any other value leaves the thread
            // culture, the English defaults from Message and the designer's button image
            // unchanged.
            string cultureName = Properties.Settings.Default.Language;
            if (cultureName == "EN")
            {
                // This changes the UI culture of the whole UI thread, not only this form, and it
                // is set before the title is read at the end of OnLoad so that lookup follows it.
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                message.Recheck_Password_Error = "The password is incorrect.";
                message.UserFileLoadError = "User file load failed.\r\nPlease check if the file is empty or if permissions are insufficient.";
                BT_Login.BackgroundImage = Resources.BT_Login;
            }
            else if (cultureName == "DE")
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("de-DE");
                message.Recheck_Password_Error = "Das Passwort ist falsch.";
                message.UserFileLoadError = "Laden der Benutzerdatei fehlgeschlagen.\r\nBitte prüfen Sie, ob die Datei leer ist oder unzureichende Berechtigungen vorliegen.";
                BT_Login.BackgroundImage = Resources.BT_Login;
            }
            else if (cultureName == "TW")
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                message.Recheck_Password_Error = "密碼不正確。";
                message.UserFileLoadError = "使用者檔案載入失敗。\r\n請檢查檔案是否為空或權限是否不足。";
                BT_Login.BackgroundImage = Resources.BT_Login_TW;
            }

            LB_Login_Title.Text = Properties.strings.LB_Login_Title;
        }

        /// <summary>
        /// Level ("0" Administrator, "1" Service, "2" User) of the user in user.json whose name and
        /// password match, or -1. An empty or unknown name or a wrong password gives -1.
        /// </summary>
        public static int UserCheck(string userName, string password)
        {
            // The file is read and decrypted on every click, by a path relative to the current
            // directory; a missing file, a failed decryption or bad JSON throws to the caller.
            string existingJson = Encryption.DecryptPassword(File.ReadAllText("user.json"), 0);
            JArray allUsers = JArray.Parse(existingJson);
            // Names compare exactly, case included; with duplicate names only the first entry is
            // checked.
            JToken user = allUsers.FirstOrDefault(u => (string)u["Username"] == userName);

            if (user != null && Encryption.DecryptPassword(user["Password"].ToString(), 1) == password)
            {
                // A Level of "2" gives 2; a non-numeric Level throws FormatException instead of
                // returning -1.
                return Convert.ToInt16(user["Level"].ToString());
            }
            return -1;
        }

        private void BT_Login_Click(object sender, EventArgs e)
        {
            // Any exception from UserCheck shows the file-load message and returns, leaving the
            // form open for another try.
            int level;
            try
            {
                level = UserCheck(TB_User_Name.Text, TB_User_PSWD.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(message.UserFileLoadError, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (level >= 0)
            {
                Out_level = level;
                Out_userName = TB_User_Name.Text;
                Out_password = TB_User_PSWD.Text;

                // Hiding first keeps the login window off screen while MainForm takes the level
                // and name and reappears.
                if (isTimeoutToLogin)
                {
                    this.Hide();
                    mainForm.UserLevelCheck(level, Out_userName);
                    mainForm.Show();
                }

                // DialogResult must be OK before Close, because LoginForm_FormClosed closes
                // MainForm on any other result.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // An unknown name and a wrong password get the same message, and the typed text
                // stays in place.
                MessageBox.Show(message.Recheck_Password_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BT_PasswordShow_Click(object sender, EventArgs e)
        {
            // Clearing ActiveControl leaves no control on the form focused after the click.
            this.ActiveControl = null;
            if (passwordShow == false)
            {
                passwordShow = true;
                BT_PasswordShow.BackgroundImage = Resources.eye_closed;
                TB_User_PSWD.UseSystemPasswordChar = false;
            }
            else
            {
                passwordShow = false;
                BT_PasswordShow.BackgroundImage = Resources.eye;
                TB_User_PSWD.UseSystemPasswordChar = true;
            }
        }

        /// <summary>
        /// After a lock-out the hidden MainForm has no other way back, so closing here without a
        /// log-in closes it and the program ends.
        /// </summary>
        private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // At start-up isTimeoutToLogin is false and nothing happens here; the caller reads
            // DialogResult itself.
            if (isTimeoutToLogin && DialogResult != DialogResult.OK)
            {
                mainForm.Close();
            }
        }
    }
}
