/*
 * Holds MainForm helpers for the admin user grid, the user file, login level handling and a few
 * small utilities. DGV_Admin_Data_Handle pages the parallel DGV_Admin_List_* lists into DGV_Admin.
 * DGV_Admin_Data_Save writes those same lists to user.json, and UserLevelCheck later reads that
 * file back to fill the login fields, record the login time and save it again. UserLevelCheck then
 * shows or hides tabs by level. The other methods are standalone checks and conversions: file
 * access tests, an NTC table lookup, INI dictionary building, tab lookup and an LED code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Xml.Linq;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds one page of the admin grid from the parallel user, time and level lists, which
        /// share one index per user. It then updates the paging labels in the selected language and
        /// stretches the rows to fill the grid height.
        /// </summary>
        public void DGV_Admin_Data_Handle()
        {
            int i;
            DGV_Admin.Rows.Clear();
            admin_numPerPage = Convert.ToInt16(CB_Admin_NumPerPage.Text);

            // Rounds the page count up. For example, 23 events at 10 per page gives 23 / 10 = 2
            // with remainder 3, so 3 pages.
            if ((DGV_Admin_Event_Count % admin_numPerPage) != 0)
            {
                admin_totalPage = (DGV_Admin_Event_Count / admin_numPerPage) + 1;
            }
            else
            {
                admin_totalPage = DGV_Admin_Event_Count / admin_numPerPage;
            }
            
            // With no events the grid stays cleared and the paging labels keep their old text.
            if (admin_totalPage <= 0)
            {
                return;
            }

            // The page index is only clamped from above, so a shrinking list pulls the current
            // page back to the last page that still exists.
            if (admin_currentPageIndex > admin_totalPage)
            {
                admin_currentPageIndex = admin_totalPage;
            }
            TB_Admin_Page.Text = admin_currentPageIndex.ToString();
            int startIndex = (admin_currentPageIndex - 1) * admin_numPerPage;

            // On page 3 of 23 events at 10 per page, startIndex is 20 and the loop stops at i = 23
            // because of the count check. The label then reads "Showing 21 - 23 of 23".
            for (i = startIndex; i < ((admin_numPerPage) + startIndex); i++)
            {
                if (i >= DGV_Admin_Event_Count)
                {
                    break;
                }
                // level_Name holds three entries per language, so the level is offset by 0, 3 or 6
                // for the selected language. For example, level 2 in language 1 reads index 5.
                if (comboBoxLanguage.SelectedIndex == 0)
                {
                    DGV_Admin.Rows.Add(
                        DGV_Admin_List_User[i], DGV_Admin_List_Time[i], this.level_Name[Convert.ToInt16(DGV_Admin_List_Level[i])]);
                }
                else if (comboBoxLanguage.SelectedIndex == 1)
                {
                    DGV_Admin.Rows.Add(
                        DGV_Admin_List_User[i], DGV_Admin_List_Time[i], this.level_Name[Convert.ToInt16(DGV_Admin_List_Level[i]) + 3]);
                }
                else if (comboBoxLanguage.SelectedIndex == 2)
                {
                    DGV_Admin.Rows.Add(
                        DGV_Admin_List_User[i], DGV_Admin_List_Time[i], this.level_Name[Convert.ToInt16(DGV_Admin_List_Level[i]) + 6]);
                }
            }

            if (comboBoxLanguage.SelectedIndex == 0)
            {
                // Here i is the exclusive end index left by the loop, so it is also the 1-based
                // number of the last row shown.
                LB_Admin_ShowingRange.Text = string.Format("Showing {0} - {1} of {2} items", startIndex + 1, i, DGV_Admin_Event_Count);
                LB_Admin_PerPage.Text = "Items per page :";
                LB_Admin_TotalPage.Text = "of " + admin_totalPage.ToString();
            }
            else if (comboBoxLanguage.SelectedIndex == 1)
            {
                LB_Admin_ShowingRange.Text = string.Format("Es werden {0} - {1} von {2} Ereignissen angezeigt", startIndex + 1, i, DGV_Admin_Event_Count);
                LB_Admin_PerPage.Text = "Ereignisse pro Seite :";
                LB_Admin_TotalPage.Text = "von " + admin_totalPage.ToString();
            }
            else if (comboBoxLanguage.SelectedIndex == 2)
            {
                LB_Admin_ShowingRange.Text = string.Format("顯示第 {0} 到 {1} 筆，共 {2} 筆", startIndex + 1, i, DGV_Admin_Event_Count);
                LB_Admin_PerPage.Text = "每頁顯示筆數 :";
                LB_Admin_TotalPage.Text = "/ " + admin_totalPage.ToString();
            }

            int columnHeaderHeight = DGV_Admin.ColumnHeadersHeight;

            int availableHeight = DGV_Admin.Height - columnHeaderHeight;

            // The free height is split evenly. The integer-division remainder goes to the row
            // whose number equals the page size, so only a full page fills the grid exactly. For
            // example, 205 px over 10 rows gives 20 px per row, with the 10th row at 25 px.
            int baseHeight = availableHeight / admin_numPerPage;
            int remainder = availableHeight - (baseHeight * admin_numPerPage);

            int rowNumber = 1;
            foreach (DataGridViewRow row in DGV_Admin.Rows)
            {
                row.Height = baseHeight;
                if (rowNumber++ == admin_numPerPage)
                {
                    row.Height += remainder;
                }
            }
        }
        /// <summary>
        /// Writes every user from the parallel lists to user.json. Each password is encrypted in
        /// mode 1, the mode that UserLevelCheck decrypts with, and the whole JSON text is then
        /// encrypted in mode 0. Every saved user gets ErrorCount "0" and ErrorTime "-".
        /// </summary>
        public void DGV_Admin_Data_Save()
        {
            List<User> users = new List<User>();

            for (int i = 0; i < DGV_Admin_List_User.Count; i++)
            {
                users.Add(new User
                { 
                    Username = DGV_Admin_List_User[i],
                    Password = Encryption.EncryptPassword(DGV_Admin_List_PSWD[i],1),
                    Time = DGV_Admin_List_Time[i],
                    Level = DGV_Admin_List_Level[i],
                    ErrorCount = "0",
                    ErrorTime = "-"
                });
            }

            string jsonString_User;

            try
            {
                jsonString_User = JsonConvert.SerializeObject(users, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText("user.json", Encryption.EncryptPassword(jsonString_User, 0));
            }
            catch
            {
                // Both serialization and write failures end here. The user sees an error box and
                // the method returns normally.
                System.Windows.Forms.MessageBox.Show(message.Save_Error, LorvoTo.Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Tries to open the file with no sharing. Any open handle held elsewhere makes this throw
        /// IOException, and so does a missing file, because FileNotFoundException derives from
        /// IOException. A missing file therefore also reports true.
        /// </summary>
        static bool IsFileLocked(string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }
        /// <summary>
        /// Returns false with a short reason when the path cannot be written, and true with an
        /// empty reason otherwise. IO failures such as a sharing violation pass their exception
        /// message back as the reason.
        /// </summary>
        static bool CanWriteFile(string path, out string reason)
        {
            reason = "";

            try
            {
                // 1) If file does not exist, check if parent directory is writable by creating a tiny temp file
                if (!File.Exists(path))
                {
                    string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                    if (string.IsNullOrEmpty(dir))
                    {
                        reason = "Invalid path.";
                        return false;
                    }

                    // This creates any missing parent directories as a side effect, even though
                    // the target file itself is never created.
                    Directory.CreateDirectory(dir);

                    // Create a unique temp file to test write permission
                    string testFile = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".tmp");
                    // CreateNew throws if the file already exists, so the random name keeps the
                    // test from touching or overwriting a real file.
                    using (FileStream fs = new FileStream(testFile, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                        fs.WriteByte(0);
                    }
                    File.Delete(testFile);
                    return true;
                }

                // 2) If the file is read-only, treat as unwritable
                FileAttributes attr = File.GetAttributes(path);
                if ((attr & FileAttributes.ReadOnly) != 0)
                {
                    reason = "File is read-only.";
                    return false;
                }

                // 3) Exclusive write access test: if another process has it open without sharing,
                // this will throw and we can treat it as not writable.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    // Just testing access
                }

                return true;
            }
            catch (UnauthorizedAccessException)
            {
                reason = "Access denied.";
                return false;
            }
            catch (IOException ex)
            {
                reason = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Binary-searches NTC_Table, indices 0 to 166, for the ADC reading and returns the index
        /// it ends on minus 40, so index 0 maps to -40. A larger reading moves the search toward
        /// lower indices, so the table is read as decreasing with index.
        /// </summary>
        public int Temp_Calculation(int adc_temp)
        {
            int left, right, middle;    //二分法查找临时变量
            int temperature;
            left = 0;
            right = 166;
            middle = 83;

            // The loop ends once middle meets either bound. An exact match sets left to middle,
            // which stops it at that index. Otherwise the halving narrows the range until (left +
            // right) >> 1 equals left, for example left 10 and right 11 give middle 10.
            while (middle != left && middle != right)
            {
                if (adc_temp > this.NTC_Table[middle])
                {
                    right = middle;
                    middle = (left + right) >> 1;
                }
                else if (adc_temp < this.NTC_Table[middle])
                {
                    left = middle;
                    middle = (left + right) >> 1;
                }
                else
                {
                    left = middle;
                }
            }

            temperature = middle - 40;
            return temperature;
        }

        /// <summary>
        /// Adds a key under an INI section, creating the section dictionary the first time it is
        /// used. A repeated key in the same section overwrites the earlier value.
        /// </summary>
        static void AddSectionAndKeyValue(Dictionary<string, Dictionary<string, string>> iniData, string section, string key, string value)
        {
            if (!iniData.ContainsKey(section))
            {
                iniData[section] = new Dictionary<string, string>();
            }

            iniData[section][key] = value;
        }

        /// <summary>
        /// Returns the index of the first tab whose caption matches, ignoring case with an ordinal
        /// comparison, or -1 when none matches.
        /// </summary>
        private int FindTabIndexByText(string text)
        {
            for (int i = 0; i < TC_Main_GUI.TabPages.Count; i++)
            {
                if (TC_Main_GUI.TabPages[i].Text.Equals(text, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Applies a login at the given level. It starts idle checking and updates the stored user
        /// record. When userName is given, it also fills the login text boxes from the file. It
        /// then adds or removes tabs to match the level.
        /// </summary>
        public void UserLevelCheck(int level, string userName = "")
        {
            userLevel = level;
            checkIdle_Timer.Enabled = true;
            IdleCheckEnable = true;

            // The activity clock is reset only while the UPS is connected, together with enabling
            // the non-PC warning.
            if (UPS_Connected)
            {
                lastActivityTime = DateTime.Now;
                NonPCWarningEnable= true;
            }
            // Any read, decrypt or parse failure in this block is swallowed, and the tab changes
            // below still run for the requested level.
            try
            {
                string existingJson = File.ReadAllText("user.json");
                
                existingJson = Encryption.DecryptPassword(existingJson, 0);
                // 將現有的 JSON 檔案轉換為 JArray
               
                JArray allUsers = JArray.Parse(existingJson);
                // By default the record is found by the name already typed in the login box.
                JToken loginedUser = allUsers.FirstOrDefault(u => (string)u["Username"] == TB_User_Name.Text);

                // An explicit userName replaces that lookup. It also overwrites the name, password
                // and level boxes, and the password is decrypted in mode 1 to match how
                // DGV_Admin_Data_Save stores it.
                if (userName != "")
                {
                
                    loginedUser = allUsers.FirstOrDefault(u => (string)u["Username"] == userName);
                    TB_User_Name.Text = userName;
                    TB_User_PSWD.Text = Encryption.DecryptPassword(allUsers[allUsers.IndexOf(loginedUser)]["Password"].ToString(), 1);
                    if (comboBoxLanguage.SelectedIndex == 0) { TB_User_Level.Text = this.level_Name[level]; }
                    else if (comboBoxLanguage.SelectedIndex == 1) { TB_User_Level.Text = this.level_Name[level + 3]; }
                    else if (comboBoxLanguage.SelectedIndex == 2) { TB_User_Level.Text = this.level_Name[level + 6]; }
                }

                if (loginedUser != null)
                {
                    
                    //Check for default pswd
                    if (TB_User_PSWD.Text == "00000000" || TB_User_PSWD.Text == "Detmold")
                    {
                        pswdChangeForm = new PswdChangeForm();
                        pswdChangeForm.Owner = this;
                        DialogResult dialogResult = pswdChangeForm.ShowDialog();
                        if (dialogResult == DialogResult.OK)
                        {
                            System.Windows.Forms.MessageBox.Show(message.Apply_Password_Success, LorvoTo.Properties.strings.MG_Notification, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            loginedUser["Password"] = Encryption.EncryptPassword(pswdChangeForm.Out_password, 1);
                        }
                        else if (dialogResult == DialogResult.No)
                        {
                            System.Windows.Forms.MessageBox.Show(message.Check_Password_Error, LorvoTo.Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The login time is written into the same record, and the whole array is
                    // re-encrypted in mode 0 and saved, so a password change is kept in the same
                    // write.
                    loginedUser["Time"] = DateTime.Now.ToString("dd.MM.yy  HH:mm");
                    File.WriteAllText("user.json", Encryption.EncryptPassword(allUsers.ToString(), 0));
                }
            }
            catch (Exception)
            {

            }

            // Each case checks for tabs by their Name but adds or removes the stored tab_* fields.
            // The insert positions assume the tabs inserted earlier in the same case are already
            // there, so the order of the checks matters. Levels outside 0 to 4 leave the tabs
            // unchanged.
            switch(level)
            {
                case 0: //Admin
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Configuration") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(2, tab_Configuration);
                    }

                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Settings") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(4, tab_Settings);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Admin") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(6, tab_Admin);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_User") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_User);
                    }
                    break;
                case 1: //Service
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Configuration") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(2, tab_Configuration);
                    }

                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Settings") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(4, tab_Settings);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Admin") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Admin);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_User") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(6, tab_User);
                    }
                    break;
                case 3: //Expert
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Configuration") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Configuration);
                    }

                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Settings") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(3, tab_Settings);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Admin") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Admin);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_User") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(5, tab_User);
                    }
                    break;
                case 2: //User
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Configuration") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Configuration);
                    }

                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Settings") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Settings);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Admin") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Admin);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_User") == null)
                    {
                        TC_Main_GUI.TabPages.Insert(4, tab_User);
                    }
                    break;
                // Level 4 removes all four managed tabs and adds none.
                case 4: //Administrator
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Configuration") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Configuration);
                    }

                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Settings") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Settings);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_Admin") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_Admin);
                    }
                    if (TC_Main_GUI.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == "tabPage_User") != null)
                    {
                        TC_Main_GUI.TabPages.Remove(tab_User);
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps state 1 to 'G'. Every other value, including 0 and negatives, maps to 'X'.
        /// </summary>
        public char Get_LED_Signal(int state)
        {
            if(state == 1)
            {
                return 'G';
            }
            else
            {
                return 'X';
            }
        }
    }
}
