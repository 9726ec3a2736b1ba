using System;
using System.Windows.Forms;
using System.Threading;
using LorvoTo.Properties;

namespace LorvoTo
{
    public partial class ReEnterForm : Form
    {
        string userName;
        /// <summary>
        /// Starts hidden, matching the designer's UseSystemPasswordChar = true.
        /// </summary>
        bool passwordShow = false;

        /// <summary>
        /// Asks the password of userName again: DialogResult.OK when it matches user.json,
        /// DialogResult.No when it does not; the title-bar X gives Cancel.
        /// </summary>
        public ReEnterForm(string userName)
        {
            InitializeComponent();
            this.userName = userName;

            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            ControlBox = true;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            AcceptButton = BT_Continue; // Enter continues
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string cultureName = Properties.Settings.Default.Language;
            // Any other value leaves the thread's UI culture as it was, and the texts below come
            // from that culture. The change stays on the thread after this form closes.
            if (cultureName == "EN")
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            else if (cultureName == "DE")
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("de-DE");
            }
            else if (cultureName == "TW")
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
            }

            LB_Reenter_Title.Text = Properties.strings.LB_Reenter_Title;
            BT_Continue.Text = Properties.strings.BT_Continue;
        }

        private void BT_Continue_Click(object sender, EventArgs e)
        {
            // The caller shows the error for No.
            if (LoginForm.UserCheck(userName, TB_User_PSWD.Text) >= 0)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
            Close();
        }

        private void BT_PasswordShow_Click(object sender, EventArgs e)
        {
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
    }
}
