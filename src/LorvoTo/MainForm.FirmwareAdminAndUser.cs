/*
 * Handles the form's events for the temperature unit, picking and checking a firmware file,
 * exporting the event log to Excel, managing the admin account grid and its pages, and changing
 * the logged-in user's password. A firmware path is stored in BT_FW_Browse.Text, either by
 * browsing or by dropping a file, and the upgrade button reads it from there. The upgrade button
 * runs its file checks in a fixed order, logging each failure to txbDataLog and the event list.
 * Only after every check passes does it set fwUpgrading and start FW_Upgrade_Thread, and while
 * that flag is set the tab control refuses to switch tabs. Admin accounts live in four parallel
 * lists that are always changed at the same index, and a grid click records CMS_AdminItem_ClickRow
 * for the context-menu handlers to use.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Windows.Forms;
using System.Drawing;

using ClosedXML.Excel;
using ClosedXML;
using System.Diagnostics;
using System.Reflection.Emit;
using System.Security.Cryptography;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        private void comboBoxTempSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects Celsius and any other index selects Fahrenheit. The setting is saved
            // first, then every logged entry in the other unit is converted in place, so the event
            // list never mixes units.
            if (comboBoxTempSelect.SelectedIndex == 0)
            {
                Properties.Settings.Default.Temperature = "°C";
                Properties.Settings.Default.Save();

                // Only the first DGV_Event_Count entries are visited. Each converted entry gets
                // the new unit even if its value text does not parse; in that case the value is
                // left as it was.
                for (int i = 0; i < DGV_Event_Count; i++)
                {
                    if (DGV_List_Unit[i] == "°F")
                    {
                        DGV_List_Unit[i] = "°C";
                        // Fahrenheit to Celsius, rounded to two decimals: 212 becomes (212 - 32) *
                        // 5 / 9 = 100.00, and 98.6 becomes 37.00.
                        if (double.TryParse(DGV_List_Value[i], out double value)) { value = (value - 32) * 5.0 / 9.0; DGV_List_Value[i] = value.ToString("0.00"); }
                    }
                }
            }
            else
            {
                Properties.Settings.Default.Temperature = "°F";
                Properties.Settings.Default.Save();

                for (int i = 0; i < DGV_Event_Count; i++)
                {
                    if (DGV_List_Unit[i] == "°C")
                    {
                        DGV_List_Unit[i] = "°F";
                        
                        // Celsius to Fahrenheit, rounded to two decimals: 25 becomes 25 * 1.8 + 32
                        // = 77.00, and -40 stays -40.00.
                        if (double.TryParse(DGV_List_Value[i], out double value)) { value = value * 1.8 + 32; DGV_List_Value[i] = value.ToString("0.00"); }
                    }
                }
            }
        }

        private void BT_FW_Browse_DragDrop(object sender, DragEventArgs e)
        {
            // DragEnter accepts only file-drop data, so this cast to a path array holds. When
            // several files are dropped, only the first path is kept and the rest are ignored.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (files.Length > 0)
            {
                string selectedFilePath = files[0];
                // The placeholder background is swapped out so the path text shows.
                // BT_FW_Browse.Text is the value the upgrade handler later reads as the firmware
                // path.
                BT_FW_Browse.BackgroundImage = Properties.Resources.PN_Browse_Empty;
                BT_FW_Browse.Text = selectedFilePath;
            }
        }

        private void BT_FW_Browse_DragEnter(object sender, DragEventArgs e)
        {
            // Showing the Copy effect only for file drops makes the button reject other dragged
            // data, such as text, before DragDrop fires.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void BT_FW_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "All Files|*.*"; // Filter for specific file types
            openFileDialog.Title = "Select a File";

            // Cancelling the dialog leaves any earlier path in the button unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string selectedFile = openFileDialog.FileName;
                BT_FW_Browse.BackgroundImage = Properties.Resources.PN_Browse_Empty;
                BT_FW_Browse.Text = selectedFile;
            }
        }

        private void CMS_Event_Log_Click(object sender, EventArgs e)
        {
            // Export is limited to userLevel 0. Any other level gets a warning and no dialog.
            if (userLevel != 0)
            {
                MessageBox.Show(this, message.Admin_Only_Warning, Properties.strings.MG_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Excel Files|*.xlsx";
            saveFileDialog.Title = "Select Save Path";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // 使用 ClosedXML 建立 Excel 檔案
                try
                {
                    // The workbook is disposed when the try block ends, including when saving
                    // throws.
                    using var workbook = new XLWorkbook();
                    var worksheet = workbook.Worksheets.Add("EventLog");

                    // 寫入標題
                    worksheet.Cell(1, 1).Value = "Index";
                    worksheet.Cell(1, 2).Value = "Time";
                    worksheet.Cell(1, 3).Value = "Event";
                    worksheet.Cell(1, 4).Value = "Value";
                    worksheet.Cell(1, 5).Value = "Unit";
                    worksheet.Cell(1, 6).Value = "Status";

                    // Row 1 holds the bold headers, so log entry i is written to row i + 2 with a
                    // 1-based index: the first entry goes to row 2 with index 1.
                    worksheet.Row(1).Style.Font.Bold = true;

                   
                    for (int i = 0; i < DGV_Event_Count; i++)
                    {
                        int row = i + 2;
                        worksheet.Cell(row, 1).Value = i + 1;
                        worksheet.Cell(row, 2).Value = DGV_List_Time[i];
                        worksheet.Cell(row, 3).Value = DGV_List_Event[i];
                        worksheet.Cell(row, 4).Value = DGV_List_Value[i];
                        worksheet.Cell(row, 5).Value = DGV_List_Unit[i];
                        // The status column holds the text label found by the entry's stored image
                        // index, not the image itself.
                        worksheet.Cell(row, 6).Value = Image_Status_Label[DGV_List_Image[i]];
                    }

                    // Column widths are fitted after all rows are written, so the widest value
                    // sets each width.
                    worksheet.Columns().AdjustToContents();

                    workbook.SaveAs(saveFileDialog.FileName);
                    MessageBox.Show(message.Save_OK, Properties.strings.MG_Notification, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // A failed save, for example when the target file is open elsewhere, is
                    // reported in a dialog, and the full exception goes to the console.
                    MessageBox.Show(message.Save_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Console.WriteLine(ex.ToString());
                }
            }
        }

        private void BT_FW_Upgrade_Click(object sender, EventArgs e)
        {
            // The empty check only catches the case where no path was ever chosen. Whether the
            // file exists is tested further down.
            if (BT_FW_Browse.Text != "")
            {
                if (UPS_Connected)
                {
                    // While an upgrade is running, a second click does nothing and shows no
                    // message.
                    if (!fwUpgrading)
                    {
                        try
                        {
                            txbDataLog.Text = "Start Firmware File Checking" + Environment.NewLine;

                            // DGV_Event_Count++ passes the current count as the new entry's index
                            // and then advances it. The same pattern is used for every log entry
                            // below. The start entry is logged with status 2, and each failure
                            // below uses 1.
                            DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Start Firmware File Checking", "-", "-");

                            // The Version constructor throws on text it cannot parse, which lands
                            // in the catch below. The test passes for a hardware version above
                            // 1.0.0: for example "1.0.1" passes, while "1.0.0" passes only in
                            // bootloader mode.
                            Version hardwareVersion = new Version(LB_HW_Version.Text);
                            Version standardVersion = new Version("1.0.0");

                            if (hardwareVersion > standardVersion || UPS_Bootloader_Mode)
                            {
                                if (File.Exists(BT_FW_Browse.Text))
                                {
                                    recheckForm = new ReEnterForm(TB_User_Name.Text);
                                    recheckForm.Owner = this;

                                    // The password re-check dialog is disposed at once, because
                                    // only its result is needed. OK continues, No reports a wrong
                                    // password, and any other result ends the handler silently.
                                    DialogResult result = recheckForm.ShowDialog();
                                    recheckForm.Dispose();

                                    if (result == DialogResult.OK)
                                    {
                                        byte[] fileBytes = System.IO.File.ReadAllBytes(BT_FW_Browse.Text);

                                        // The file must be longer than 80 bytes, which is the
                                        // 48-byte header plus the 32-byte trailing hash, so at
                                        // least one payload byte is required.
                                        if (fileBytes.Length > 80)
                                        {
                                            int hashArrayLength = fileBytes.Length - 32;

                                            // Calculate SHA-256 Hash
                                            byte[] sha256;
                                            // The hash covers every byte except the last 32. For a
                                            // 1,080-byte file that is bytes 0 through 1,047.
                                            using (SHA256 sha = SHA256.Create()) { sha256 = sha.ComputeHash(fileBytes, 0, hashArrayLength); }

                                            // Extract SHA-256
                                            byte[] sha256fromFile = fileBytes.Skip(fileBytes.Length - 32).Take(32).ToArray();

                                            // Convert byte[] to Hex （Compare）
                                            string sha256Hex = BytesToHex(sha256);
                                            // Both hashes are turned into hex text so they can be
                                            // compared as strings; the comparison ignores letter
                                            // case.
                                            string sha256fromFileHex = BytesToHex(sha256fromFile);

                                            if (sha256Hex.Equals(sha256fromFileHex, StringComparison.OrdinalIgnoreCase))
                                            {
                                                // CRC32 Checking
                                                uint crc32 = CRC32.Compute(fileBytes.Take(48).Where((b, index) => index < 12 || index > 15).ToArray());
                                                // The header CRC is checked over the first 48 bytes
                                                // minus bytes 12 to 15, so 44 bytes, because those
                                                // four bytes hold the stored CRC itself. The stored
                                                // bytes are reversed before conversion, so on a
                                                // little-endian machine they are read as a
                                                // big-endian value.
                                                byte[] headerCrcBytes = fileBytes.Skip(12).Take(4).ToArray();
                                                Array.Reverse(headerCrcBytes);

                                                if (BitConverter.ToUInt32(headerCrcBytes, 0) == crc32)
                                                {
                                                    // Device Identity OK
                                                    uint fwDeviceIdentity = BitConverter.ToUInt32(fileBytes.Skip(8).Take(4).ToArray(), 0);
                                                    bool deviceIdentityOK;

                                                    // In normal mode the expected identity is built by
                                                    // joining the characters of the Device_Order_Number
                                                    // row for the selected model and parsing them as an
                                                    // unsigned number. The row is SelectedIndex - 1, so
                                                    // index 0 has no row, and the resulting exception is
                                                    // caught below. In bootloader mode, four fixed
                                                    // identities are accepted instead. The identity in
                                                    // bytes 8 to 11 is read without reversal, unlike the
                                                    // CRC.
                                                    if (!UPS_Bootloader_Mode) { uint deviceIdentity = uint.Parse(new string(Enumerable.Range(0, Device_Order_Number.GetLength(1)).Select(i => Device_Order_Number[comboBoxModelName.SelectedIndex - 1, i]).ToArray())); deviceIdentityOK = (fwDeviceIdentity == deviceIdentity); }
                                                    else { deviceIdentityOK = (fwDeviceIdentity == 2934940000 || fwDeviceIdentity == 2934950000 || fwDeviceIdentity == 2934960000 || fwDeviceIdentity == 2934970000); }

                                                    

                                                    if (deviceIdentityOK)
                                                    {
                                                        // Files of 65,535 bytes or more are rejected before
                                                        // the header length is compared.
                                                        if (fileBytes.Length < 65535)
                                                        {
                                                            // Length Checking
                                                            if (BitConverter.ToUInt32(fileBytes.Take(4).ToArray(), 0) + 48 + 32 == fileBytes.Length)
                                                            {
                                                                byte[] lengthInfo = fileBytes.Skip(4).Take(4).ToArray();

                                                                // The flag is set before the thread starts, so the
                                                                // tab lock and the guard above apply from the moment
                                                                // the worker runs.
                                                                fwUpgrading = true;

                                                                // The progress bar is reset to a 0 to 100 range so
                                                                // the upgrade can report progress as a percentage.
                                                                PB_FW_Upgrade.Minimum = 0;
                                                                PB_FW_Upgrade.Maximum = 100;
                                                                PB_FW_Upgrade.Value = 0;

                                                                fwThread = new Thread(FW_Upgrade_Thread);
                                                                fwThread.Start();
                                                            }
                                                            else
                                                            {
                                                                txbDataLog.Text += "File Length Mismatch With Header Length info" + Environment.NewLine;
                                                                DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "File Length Mismatch With Header Length info", "-", "-");
                                                                MessageBox.Show(message.FW_Actual_Size_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            txbDataLog.Text += "File Header Length Exceed Max Limit" + Environment.NewLine;
                                                            DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "File Header Length Exceed Max Limit", "-", "-");
                                                            MessageBox.Show(message.FW_Size_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        txbDataLog.Text += "File Mismatch With Connected Model" + Environment.NewLine;
                                                        DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "File Mismatch With Connected Model", "-", "-");
                                                        MessageBox.Show(message.FW_Type_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                else
                                                {
                                                    txbDataLog.Text += "File Header CRC Check Fail" + Environment.NewLine;
                                                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "File Header CRC Check Fail", "-", "-");
                                                    MessageBox.Show(message.FW_CRC32_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                txbDataLog.Text += "File Hash Check Fail" + Environment.NewLine;
                                                DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "File Hash Check Fail", "-", "-");
                                                MessageBox.Show(message.FW_Hash_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            txbDataLog.Text += "File Header Length Below Min Limit" + Environment.NewLine;
                                            DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "File Header Length Below Min Limit", "-", "-");
                                            MessageBox.Show(message.FW_Small_Size_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else if (result == DialogResult.No)
                                    {
                                        MessageBox.Show(message.Recheck_Password_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(message.FW_File_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                txbDataLog.Text += "FW Ver. Not compatible with Connected Device HW Ver." + Environment.NewLine;
                                DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "FW Ver. Not compatible with Connected Device HW Ver.", "-", "-");
                                MessageBox.Show(message.HW_Ver_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch
                        {
                            // Any exception in the checks above, such as a bad version text, a
                            // missing model selection or a read failure, ends up in this single
                            // message.
                            MessageBox.Show(message.FW_Upgrade_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(message.Check_UPS_Connect, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(message.FW_Browse_Check, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CMS_Admin_Add_Click(object sender, EventArgs e)
        {
            editForm = new EditForm();
            editForm.Owner = this;

            // The suggested defaults are a username made from the next row number, an eight-digit
            // password of zeros and level "2". The user can change them in the dialog.
            editForm.In_userName = "User" + (DGV_Admin_Event_Count + 1);
            editForm.In_password = "00000000";
            editForm.In_level = "2";
            
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                // Duplicate usernames are rejected whatever their letter case, so "user1"
                // conflicts with "User1".
                if (DGV_Admin_List_User.Any(x => x.Equals(editForm.Out_userName, StringComparison.OrdinalIgnoreCase)))
                {
                    MessageBox.Show(message.Exists_Username_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The four DGV_Admin_List_ lists are parallel, so index i in each belongs to
                    // one account. The count is raised first, so count - 1 is the index of the new
                    // entry in every list.
                    DGV_Admin_Event_Count++;

                    DGV_Admin_List_User.Add(editForm.Out_userName);
                    DGV_Admin_List_PSWD.Add(editForm.Out_password);
                    DGV_Admin_List_Level.Add(editForm.Out_level);
                    DGV_Admin_List_Time.Add("-");

                    // The new row shows the 1-based number, username, time ("-" until set) and
                    // level. The password is kept only in the list and is not added to the row.
                    DGV_Admin.Rows.Add(DGV_Admin_Event_Count.ToString(), DGV_Admin_List_User[DGV_Admin_Event_Count - 1], DGV_Admin_List_Time[DGV_Admin_Event_Count - 1], DGV_Admin_List_Level[DGV_Admin_Event_Count - 1]);

                    DGV_Admin_Data_Handle();
                    DGV_Admin_Data_Save();
                }
            }
        }

        private void DGV_Admin_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click on column 3 of a data row opens the menu. Header clicks have a RowIndex
            // of -1 and are ignored.
            if (e.ColumnIndex == DGV_Admin.Columns[3].Index && e.RowIndex >= 0)
            {
                // The row is stored for the delete and edit menu handlers, which act on
                // CMS_AdminItem_ClickRow rather than on the current selection.
                CMS_AdminItem_ClickRow = e.RowIndex;

                CMS_AdminItem.Show(DGV_Admin, DGV_Admin.PointToClient(Cursor.Position));
            }
        }

        private void CMS_AdminItem_Delete_Click(object sender, EventArgs e)
        {
            // Accounts whose grid level text matches level_Name entries 0, 3 or 6 cannot be
            // deleted.
            if (DGV_Admin[2, CMS_AdminItem_ClickRow].Value.ToString() == level_Name[0] || DGV_Admin[2, CMS_AdminItem_ClickRow].Value.ToString() == level_Name[3] || DGV_Admin[2, CMS_AdminItem_ClickRow].Value.ToString() == level_Name[6])
            {
                MessageBox.Show(message.Admin_Modify_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (MessageBox.Show(DGV_Admin[0, CMS_AdminItem_ClickRow].Value.ToString() + "\n" + message.Check_Delete, Properties.strings.MG_Notification, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Unlike the duplicate check in the add handler, this lookup is
                    // case-sensitive. If no name matches, nothing is removed and the count is left
                    // unchanged.
                    int index = DGV_Admin_List_User.FindIndex(x => x.Equals(DGV_Admin[0, CMS_AdminItem_ClickRow].Value.ToString()));

                    if (index != -1)
                    {
                        // The same index is removed from all four lists, so they stay aligned.
                        DGV_Admin_List_User.RemoveAt(index);
                        DGV_Admin_List_PSWD.RemoveAt(index);
                        DGV_Admin_List_Level.RemoveAt(index);
                        DGV_Admin_List_Time.RemoveAt(index);

                        DGV_Admin_Event_Count--;

                        DGV_Admin_Data_Handle();
                        DGV_Admin_Data_Save();
                    }
                }
            } 
        }

        private void CMS_AdminItem_PSWD_Click(object sender, EventArgs e)
        {
            // The account is found by the name in the clicked row. The dialog starts with that
            // account's current values, and on OK all three values are written back at the same
            // index.
            int index = DGV_Admin_List_User.FindIndex(x => x.Equals(DGV_Admin[0, CMS_AdminItem_ClickRow].Value.ToString()));

            if (index != -1)
            {
                editForm = new EditForm();
                editForm.Owner = this;

                editForm.In_userName = DGV_Admin_List_User[index];
                editForm.In_password = DGV_Admin_List_PSWD[index];
                editForm.In_level = DGV_Admin_List_Level[index];
                


                if (editForm.ShowDialog() == DialogResult.OK)
                {
                    DGV_Admin_List_User[index] = editForm.Out_userName;
                    DGV_Admin_List_PSWD[index] = editForm.Out_password;
                    DGV_Admin_List_Level[index] = editForm.Out_level;


                    DGV_Admin_Data_Handle();
                    DGV_Admin_Data_Save();
                }
            }
        }

        private void DGV_Admin_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void DGV_Admin_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono also raises this for every cell that Rows.Add fills; only a user's edit counts.
            if (!DGV_Admin.IsCurrentCellInEditMode) return;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;

            try
            {
                // 試著取得新的儲存格值
                object newValue = DGV_Admin.Rows[rowIndex].Cells[columnIndex].Value;

                if (columnIndex == 1)
                {
                    if (newValue != null) { DGV_Admin_List_User[rowIndex] = newValue.ToString(); }
                    else { DGV_Admin_List_User[rowIndex] = ""; }
                }
                else if (columnIndex == 2)
                {
                    if (newValue != null) { DGV_Admin_List_PSWD[rowIndex] = newValue.ToString(); }
                    else { DGV_Admin_List_PSWD[rowIndex] = ""; }
                }
                else if (columnIndex == 3)
                {
                    if (newValue != null) { DGV_Admin_List_Level[rowIndex] = newValue.ToString(); }
                    else { DGV_Admin_List_Level[rowIndex] = ""; }
                }
            }
            catch (Exception)
            {
           
            }
        }

        private void CB_Admin_NumPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing how many rows show per page only rebuilds the view; the current page index
            // is left as it is.
            DGV_Admin_Data_Handle();
        }

        private void BT_Admin_PreviosPage_Click(object sender, EventArgs e)
        {
            // Page numbers are 1-based, so the first page has no previous page.
            if (admin_currentPageIndex > 1)
            {
                admin_currentPageIndex--;

                DGV_Admin_Data_Handle();
            }
        }

        private void TB_Admin_Page_KeyDown(object sender, KeyEventArgs e)
        {
            // The page number takes effect only on Enter, and only when the text parses, lies
            // between 1 and admin_totalPage and differs from the current page.
            int page = 0;

            if (e.KeyCode == Keys.Enter)
            {
                if (int.TryParse(TB_Admin_Page.Text, out page))
                {
                    if (page <= admin_totalPage && page >= 1)
                    {
                        if (admin_currentPageIndex != page)
                        {
                            admin_currentPageIndex = page;

                            // The key press is suppressed only when the page actually changes.
                            e.SuppressKeyPress = true; // Prevent the "ding" sound on Enter key press
                            DGV_Admin_Data_Handle();
                        }
                    }
                }
            }
        }

        private void BT_Admin_NextPage_Click(object sender, EventArgs e)
        {
            // The last page has no next page; admin_totalPage sets the upper bound.
            if (admin_currentPageIndex < admin_totalPage)
            {
                admin_currentPageIndex++;

                DGV_Admin_Data_Handle();
            }
        }

        private void LLB_Website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With UseShellExecute set, the shell opens the address in the default handler, not as
            // an executable. The button below does the same.
            Process.Start(new ProcessStartInfo { FileName = "www.vendor.example", UseShellExecute = true });
        }

        private void BT_Website_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo { FileName = "www.vendor.example", UseShellExecute = true });
        }

        
        private void BT_User_Apply_Click(object sender, EventArgs e)
        {
            // The new password must pass IsValidPassword before the user file is touched.
            if (IsValidPassword(TB_User_PSWD.Text))
            {
                // user.json is read from the working directory and decrypted with mode 0 into a
                // JSON array of account objects.
                JArray users = JArray.Parse(Encryption.DecryptPassword(File.ReadAllText("user.json"), 0));

                // The account is found by an exact, case-sensitive match on the Username field.
                JToken user = users.FirstOrDefault(u => (string)u["Username"] == TB_User_Name.Text);
                if (user != null)
                {
                    // Two layers are used: the password field is encrypted with mode 1, then the
                    // whole array is encrypted again with mode 0 before it is written back. The
                    // other accounts are written back as they were read.
                    user["Password"] = Encryption.EncryptPassword(TB_User_PSWD.Text, 1);
                    File.WriteAllText("user.json", Encryption.EncryptPassword(users.ToString(), 0));

                    MessageBox.Show(message.Apply_Password_Success, Properties.strings.MG_Notification, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(message.Apply_Password_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(message.Policy_Password_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            
        }

        private void TC_Main_GUI_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (fwUpgrading)
            {
                // Cancelling the tab change keeps the user on the current tab while a firmware
                // upgrade runs.
                e.Cancel = true;
            }
        }

        

        private void BT_FWInfo_MouseEnter(object sender, EventArgs e)
        {
            // The hover help for the firmware update uses the custom tooltip, which is hidden
            // again when the mouse leaves.
            customToolTip2.ShowToolTip(BT_FWInfo, message.Pop_FW_Update); 
        }

        private void BT_FWInfo_MouseLeave(object sender, EventArgs e)
        {
            customToolTip2.HideToolTip();
        }

        private void BT_PasswordShow_Click(object sender, EventArgs e)
        {
            // Clearing the active control takes focus off the toggle button.
            this.ActiveControl = null;

            // passwordShow tracks whether the text is visible. The closed-eye image is shown while
            // the password is readable, and the open-eye image while it is masked.
            if (!passwordShow)
            {
                passwordShow=true;
                BT_PasswordShow.BackgroundImage = Properties.Resources.eye_closed;
                TB_User_PSWD.UseSystemPasswordChar = false;
            }
            else
            {
                passwordShow=false;
                BT_PasswordShow.BackgroundImage = Properties.Resources.eye;
                TB_User_PSWD.UseSystemPasswordChar = true;
            }
        }
    }
}
