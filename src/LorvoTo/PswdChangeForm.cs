/*
 * A modal dialog that asks for a new password twice and returns it through Out_password once both
 * entries match and fit the allowed pattern. Each text box starts with a localized gray hint; its
 * Enter and Leave handlers swap that hint for empty, masked input and back. The eye buttons toggle
 * masking and work with the Enter flags so the hint is never masked. Until a save succeeds,
 * closing by the user is blocked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using LorvoTo.Properties;
using Newtonsoft.Json.Linq;

namespace LorvoTo
{
    public partial class PswdChangeForm : Form
    {
        /// <summary>
        /// The Show flags are true while the eye button reveals the text. The Enter flags are true
        /// while the box holds typed input rather than the hint, and they decide whether hiding
        /// re-applies masking.
        /// </summary>
        bool newPswdShow, confirmPswdShow;
        bool newPswdEnter, confirmPswdEnter = false;
        /// <summary>
        /// Set only by a successful save; PswdChangeForm_FormClosing reads it to allow the close.
        /// </summary>
        bool _passwordChanged = false;
        /// <summary>
        /// Assigned only on a successful save, so it stays null if the dialog closes any other way.
        /// </summary>
        public string Out_password { get; private set; }

        /// <summary>
        /// Holds the two error texts chosen in OnLoad; for a language other than EN, DE or TW they
        /// keep whatever Message starts with.
        /// </summary>
        Message message = new Message();
        public PswdChangeForm()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle; // 固定外框
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            ControlBox = true;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            AcceptButton = BT_Continue; // 按下Enter鍵等同按下BT_Continue
        }

        /// <summary>
        /// Clearing focus here matters because TB_newPassword_Enter would otherwise wipe the hint
        /// and turn masking on as soon as the form appears.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.ActiveControl = null; // 儘快取消游標自動聚焦到 TB_newPassword
            BT_Continue.Select();      // 將焦點轉交給 BT_Continue，否則會有 TB_Continue 失去焦點的動畫
        }

        private bool IsValidPassword(string password)
        {
            // Allows 8 to 16 characters, each a letter, a digit or one of ! @ # $ - _, with the
            // hyphen escaped so it is literal. "abc12345" matches, "abc 1234" fails on the space,
            // and a 17-character string fails on length.
            string pattern = @"^[A-Za-z0-9!@#$\-_]{8,16}$";
            return System.Text.RegularExpressions.Regex.IsMatch(password, pattern);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The UI culture is set before the strings are read, so Properties.strings resolves in
            // the chosen language; an unknown code leaves the current culture as it is.
            string cultureName = Properties.Settings.Default.Language;
            if(cultureName == "EN")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                message.Policy_Password_Error = "Password must be 8 to 16 characters long and can only contain letters (A–Z, a–z), digits (0–9), and the following symbols: ! @ # $ - _";
                message.Check_Password_Error = "New password does not match confirmation password.";
            }
            else if (cultureName == "DE")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("de-DE");
                message.Policy_Password_Error = "Passwort muss 8–16 Zeichen lang sein und darf nur Buchstaben (A–Z, a–z), Ziffern (0–9) und folgende Symbole enthalten: ! @ # $ - _";
                message.Check_Password_Error = "Neues Passwort stimmt nicht mit Bestätigung überein.";
            }
            else if (cultureName == "TW")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                message.Policy_Password_Error = "密碼長度須為 8 到 16 個字元，只能包含英文字母 (A–Z, a–z)、數字 (0–9)，以及以下符號：! @ # $ - _";
                message.Check_Password_Error = "新密碼與確認密碼不一致。";
            }
            LB_ChangePSWD_Title.Text = Properties.strings.LB_ChangePSWD_Title;

            // These hints replace the designer text, and the Enter handlers compare against the
            // same strings, so both must stay in step.
            TB_newPassword.Text = Properties.strings.TB_newPassword;
            TB_confirmPassword.Text = Properties.strings.TB_confirmPassword;

            BT_Continue.Text = Properties.strings.BT_Save;
        }

        private void BT_Continue_Click(object sender, EventArgs e)
        {
            // The match check runs first. Untouched boxes still show two different hints and fail
            // here. For "abc12345" typed in both boxes, the check passes, the policy check passes,
            // and the dialog returns OK.
            if(TB_confirmPassword.Text == TB_newPassword.Text)
            {
                if(IsValidPassword(TB_confirmPassword.Text))
                {
                    // The flag must be set before Close, or PswdChangeForm_FormClosing would
                    // cancel the close.
                    _passwordChanged = true;
                    DialogResult = DialogResult.OK;
                    Out_password = TB_newPassword.Text;
                    Close();
                }
                else
                {
                    MessageBox.Show(message.Policy_Password_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(message.Check_Password_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

        }

        private void BT_newPswdShow_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null; // 取消游標聚焦到 TB_newPassword
            // Revealing always unmasks the text. Hiding re-masks only typed input, so the hint
            // stays readable.
            if (newPswdShow == false)
            {
                newPswdShow = true;
                BT_newPswdShow.BackgroundImage = Resources.eye_closed;
                TB_newPassword.UseSystemPasswordChar = false;
            }
            else
            {
                newPswdShow = false;
                BT_newPswdShow.BackgroundImage = Resources.eye;
                if (newPswdEnter)
                {
                    TB_newPassword.UseSystemPasswordChar = true;
                }
            }
        }

        private void BT_confirmPswdShow_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null; // 取消游標聚焦到 TB_confirmPassword
            if (confirmPswdShow == false)
            {
                confirmPswdShow = true;
                BT_confirmPswdShow.BackgroundImage = Resources.eye_closed;
                TB_confirmPassword.UseSystemPasswordChar = false;
            }
            else
            {
                confirmPswdShow = false;
                BT_confirmPswdShow.BackgroundImage = Resources.eye;
                if (confirmPswdEnter)
                {
                    TB_confirmPassword.UseSystemPasswordChar = true;
                }
            }
        }

        /// <summary>
        /// Clears the box only while it shows the hint, and masks it unless the eye button is
        /// revealing the text.
        /// </summary>
        private void TB_newPassword_Enter(object sender, EventArgs e)
        {
            if (TB_newPassword.Text == Properties.strings.TB_newPassword)
            {
                if (newPswdShow == false)
                {
                    TB_newPassword.UseSystemPasswordChar = true;
                }
                TB_newPassword.Text = string.Empty;
                TB_newPassword.ForeColor = Color.Black;

                newPswdEnter = true;
            }
        }

        /// <summary>
        /// Empty or whitespace-only input is replaced by the gray, unmasked hint, and any typed
        /// spaces are discarded.
        /// </summary>
        private void TB_newPassword_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TB_newPassword.Text))
            {
                newPswdEnter = false;
                TB_newPassword.ForeColor = Color.Gray;
                TB_newPassword.Text = Properties.strings.TB_newPassword;
                TB_newPassword.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// Works the same way as TB_newPassword_Enter, but for the confirmation box.
        /// </summary>
        private void TB_confirmPassword_Enter(object sender, EventArgs e)
        {
            if (TB_confirmPassword.Text == Properties.strings.TB_confirmPassword)
            {
                if (confirmPswdShow == false)
                {
                    TB_confirmPassword.UseSystemPasswordChar = true;
                }
                TB_confirmPassword.Text = string.Empty;
                TB_confirmPassword.ForeColor = Color.Black;
                confirmPswdEnter = true;
            }
        }

        private void TB_confirmPassword_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TB_confirmPassword.Text))
            {
                confirmPswdEnter = false;
                TB_confirmPassword.ForeColor = Color.Gray;
                TB_confirmPassword.Text = Properties.strings.TB_confirmPassword;
                TB_confirmPassword.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// Adds the Win32 CS_NOCLOSE class style, which disables the Close item in the window menu
        /// and the title bar close button.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_NOCLOSE = 0x200;
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_NOCLOSE;
                return cp;
            }
        }

        /// <summary>
        /// Cancels only closes the user starts, such as Alt+F4, before a successful save. Closes
        /// for other reasons, for example the application exiting, still go through.
        /// </summary>
        private void PswdChangeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_passwordChanged && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true; // 阻止視窗關閉
            }
        }

    }
}
