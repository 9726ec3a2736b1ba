/*
 * A modal dialog for editing one user account. The caller sets In_userName, In_password and
 * In_level, then shows the form. OnLoad copies these into the controls, builds the level list and
 * fills in localized labels and policy messages from the Language setting. The Apply button checks
 * the name and password against fixed patterns. Only when both pass does it fill the Out_
 * properties and close with DialogResult.OK. Level "0" is handled apart from the others: its list
 * stays fixed at the first entry, while other levels lose that entry and are shifted by one.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace LorvoTo
{
    public partial class EditForm : Form
    {
        /// <summary>
        /// Must be set before the form loads, because OnLoad reads them. In_level must be "0" or a
        /// number that Convert.ToInt16 accepts. For the other levels, "1" and "2" select the two
        /// remaining list entries.
        /// </summary>
        public string In_userName { get; set; }
        public string In_password { get; set; }
        public string In_level { get; set; }

        /// <summary>
        /// Set only by a successful Apply; until then they keep their default null.
        /// </summary>
        public string Out_userName { get; private set; }
        public string Out_password { get; private set; }
        public string Out_level { get; private set; }

        /// <summary>
        /// Tracks whether the password box shows plain text; the eye button flips it.
        /// </summary>
        bool passwordShow = false;
        /// <summary>
        /// True when In_level is "0". It decides both how the level list is labelled and how
        /// Out_level is worked out.
        /// </summary>
        bool adminCheck = false;

        /// <summary>
        /// Three languages in blocks of three: EN from index 0, DE from 3, TW from 6. The admin
        /// case copies a whole block. Other cases start one entry later and copy two, for example
        /// DE uses indices 4 and 5, giving "Service" and "Benutzer".
        /// </summary>
        public string[] level_Name = {"Administrator", "Service", "User" , 
            "Administrator", "Service", "Benutzer" , 
            "管理員", "維護員", "使用者" };

        /// <summary>
        /// Holds the policy error texts that Apply shows. OnLoad fills them only when the language
        /// setting is EN, DE or TW.
        /// </summary>
        private Message message = new Message();

        /// <summary>
        /// The frame settings are made after InitializeComponent, so they override the designer
        /// values. For example, the designer title "Edit User" is cleared here. With AcceptButton
        /// set, pressing Enter runs the Apply handler.
        /// </summary>
        public EditForm()
        {
            InitializeComponent();

            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;

            this.Text = "";

            ControlBox = true;
            MinimizeBox = false;
            MaximizeBox = false;

            ShowIcon = false;
            AcceptButton = BT_User_Apply;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TB_User_Name.Text = In_userName;
            // Masking is switched on before the text is assigned, so the password is masked from
            // the moment it is shown.
            TB_User_PSWD.UseSystemPasswordChar = true;
            TB_User_PSWD.Text = In_password;

            // Level "0" keeps all three entries, selects the first and disables the list, so this
            // level cannot be changed here.
            if (In_level == "0") //Admin
            {
                adminCheck = true;
                CB_User_Level.SelectedIndex = 0;
                CB_User_Level.Enabled = false;
            }
            else
            {
                adminCheck = false;
                // Removing the first entry leaves two items. Level "1" then maps to index 0 and
                // "2" to index 1. A number with no matching index makes the SelectedIndex
                // assignment throw.
                CB_User_Level.Items.RemoveAt(0);
                CB_User_Level.SelectedIndex = Convert.ToInt16(In_level) - 1;
            }

            string cultureName = Properties.Settings.Default.Language;
   

            if (cultureName == "EN")
            {
                // The UI culture is set before the Properties.strings lookups at the end of
                // OnLoad, so those labels come out in the same language.
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                message.Policy_Password_Error = "Password must be 8 to 16 characters long and can only contain letters (A–Z, a–z), digits (0–9), and the following symbols: ! @ # $ - _";
                message.Policy_Username_Error = "Username must be 2 to 32 characters long and can only contain letters (A–Z, a–z), digits (0–9), and the following symbols: @ - _ .";

                if (adminCheck == true)
                {
                    for (int a = 0; a < 3; a++)
                    {
                        // Relabels the existing items in place, so the selection made above is
                        // kept. The loop count matches how many items remain: three for admin, two
                        // otherwise.
                        CB_User_Level.Items[a] = level_Name[0 + a];
                    }
                }
                else
                {
                    for (int a = 0; a < 2; a++)
                    {
                        CB_User_Level.Items[a] = level_Name[1 + a];
                    }
                }

                BT_User_Apply.BackgroundImage = Properties.Resources.BT_Apply;
            }
            else if (cultureName == "DE")
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("de-DE");
                message.Policy_Password_Error = "Das Passwort muss 8–16 Zeichen lang sein und darf nur Buchstaben (A–Z, a–z), Ziffern (0–9) und folgende Symbole enthalten: ! @ # $ - _";
                message.Policy_Username_Error = "Der Benutzername muss 2–32 Zeichen lang sein und darf nur Buchstaben (A–Z, a–z), Ziffern (0–9) und folgende Symbole enthalten: @ - _ .";

                if (adminCheck == true)
                {
                    for (int a = 0; a < 3; a++)
                    {
                        CB_User_Level.Items[a] = level_Name[3 + a];
                    }
                }
                else
                {
                    for (int a = 0; a < 2; a++)
                    {
                        CB_User_Level.Items[a] = level_Name[4 + a];
                    }
                }

                BT_User_Apply.BackgroundImage = Properties.Resources.BT_Apply_DE;
            }
            else if (cultureName == "TW")
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                message.Policy_Username_Error = "使用者名稱長度須為 2 到 32 個字元，只能包含英文字母 (A–Z, a–z)、數字 (0–9)，以及以下符號：@ - _ .";
                message.Policy_Password_Error = "密碼長度須為 8 到 16 個字元，只能包含英文字母 (A–Z, a–z)、數字 (0–9)，以及以下符號：! @ # $ - _";

                if (adminCheck == true)
                {
                    for (int a = 0; a < 3; a++)
                    {
                        CB_User_Level.Items[a] = level_Name[6 + a];
                    }
                }
                else
                {
                    for (int a = 0; a < 2; a++)
                    {
                        CB_User_Level.Items[a] = level_Name[7 + a];
                    }
                }

                BT_User_Apply.BackgroundImage = Properties.Resources.BT_Apply_TW;
            }

            // These labels are set whatever the language; if no branch matched, they follow the
            // unchanged current UI culture.
            GB_UserName.Text = Properties.strings.TB_UserName;
            GB_Password.Text = Properties.strings.TB_Password;
            GB_Level.Text = Properties.strings.GB_Level;

            LB_Edituser_Title.Text = Properties.strings.LB_Edituser_Title;

            //Avoid focus
            this.ActiveControl = null;
            // With no active control, neither text box starts focused with its text selected.
            this.Focus();
        }

        private bool IsValidUserName(string username)
        {
            // 2 to 32 characters, each a letter, digit, @, _, . or -. For example "a" fails on
            // length and "ab" passes.
            string pattern = @"^[A-Za-z0-9@_.-]{2,32}$";
            return Regex.IsMatch(username, pattern);
        }

        private bool IsValidPassword(string password)
        {
            // 8 to 16 characters, each a letter, digit, !, @, #, $, - or _. Inside the brackets,
            // \- is a literal hyphen and $ is a literal dollar sign.
            string pattern = @"^[A-Za-z0-9!@#$\-_]{8,16}$";
            return Regex.IsMatch(password, pattern);
        }

        /// <summary>
        /// The name is checked first, so when both the name and the password are bad, only the name
        /// message is shown.
        /// </summary>
        private void BT_User_Apply_Click(object sender, EventArgs e)
        {
            if (true == IsValidUserName(TB_User_Name.Text))
            {
                if (true == IsValidPassword(TB_User_PSWD.Text))
                {
                    Out_userName = TB_User_Name.Text;
                    Out_password = TB_User_PSWD.Text;

                    if (adminCheck == false)
                    {
                        // Undoes the shift made in OnLoad: index 0 gives "1" and index 1 gives
                        // "2". In the admin case the disabled list stays at index 0, so it gives
                        // "0".
                        Out_level = (CB_User_Level.SelectedIndex + 1).ToString();
                    }
                    else
                    {
                        Out_level = (CB_User_Level.SelectedIndex).ToString();
                    }

                    // Setting DialogResult to OK lets the ShowDialog caller tell a successful
                    // Apply from closing the window, and read the Out_ values.
                    DialogResult = DialogResult.OK;

                    Close();
                }
                else
                {
                    MessageBox.Show(message.Policy_Password_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(message.Policy_Username_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BT_PasswordShow_Click(object sender, EventArgs e)
        {
            // Clears focus so the eye button does not stay highlighted. Each click toggles both
            // the icon and the masking together.
            this.ActiveControl = null;
            if (passwordShow == false)
            {
                passwordShow = true;
                BT_PasswordShow.BackgroundImage = global::LorvoTo.Properties.Resources.eye_closed;
                TB_User_PSWD.UseSystemPasswordChar = false;
            }
            else
            {
                passwordShow = false;
                BT_PasswordShow.BackgroundImage = global::LorvoTo.Properties.Resources.eye;
                TB_User_PSWD.UseSystemPasswordChar = true;
            }
        }
    }
}
