/*
 * Loads and saves the settings shown on the form as an INI file, and drives paging and clearing of
 * the event log grid. Import parses the chosen file into the shared iniData field and refuses it
 * unless its Mode section matches the mode bits in S_Parameter.PC_User_Mode. It then pushes each
 * recognised section into the text boxes, the battery combo and the toggle buttons. Export
 * validates every input, stops at the first bad one with its own message, and only then asks for a
 * path and writes [name] sections with key=value lines. The paging handlers keep currentPageIndex
 * between 1 and totalPage and redraw through DGV_Data_Handle, which the log-clear handler also
 * calls after emptying the grid's lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LorvoTo.Properties;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using Padding = System.Windows.Forms.Padding;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
namespace LorvoTo
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads an INI file chosen by the user and applies it to the form. Parsing works line by
        /// line: blank lines and lines starting with ';' are skipped, a [name] line opens a
        /// section, and key=value lines are stored under the most recent section. Settings are
        /// applied only after the Mode check passes, and an absent section or key leaves its
        /// control as it was.
        /// </summary>
        private void BT_Configuration_Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The pattern *.ini* also lists files whose extension only begins with .ini, such as
            // settings.ini.bak.
            openFileDialog.Filter = "ini Files|*.ini*";
            openFileDialog.Title = "Select a File";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string[] lines = System.IO.File.ReadAllLines(openFileDialog.FileName);
                string currentSection = null;
                // The shared dictionary is emptied before parsing, so it holds only this file's
                // contents afterwards. It is filled even when the Mode check below rejects the
                // file.
                iniData.Clear();
                foreach (string line in lines)
                {
                    string trimmedLine = line.Trim();
                    // Trimming first means indented comments and section headers are still
                    // recognised.
                    if (string.IsNullOrEmpty(trimmedLine) || trimmedLine.StartsWith(";")) continue;

                    if (trimmedLine.StartsWith("[") && trimmedLine.EndsWith("]"))
                    {
                        currentSection = trimmedLine.Substring(1, trimmedLine.Length - 2);
                        // A repeated section header replaces that section with a new empty
                        // dictionary, so keys read under the earlier header are lost. A repeated
                        // key within one section keeps its last value.
                        iniData[currentSection] = new Dictionary<string, string>();
                    }
                    else if (currentSection != null)
                    {
                        // Lines before the first section header are ignored. A line is kept only
                        // if it splits into exactly two parts, so a=b=c (three parts) or a line
                        // with no '=' is dropped silently rather than truncated.
                        string[] parts = trimmedLine.Split(new[] { '=' });
                        if (parts.Length == 2)
                        {
                            iniData[currentSection][parts[0].Trim()] = parts[1].Trim();
                        }
                    }
                }
                // When bit 0 of PC_User_Mode is set, the file's Mode value must be "0". Otherwise,
                // when bit 1 is set, it must be "1". With neither bit set the import is refused
                // with the connection message. Bit 0 is tested first, so a mode of 3 is treated as
                // bit 0. Each failure shows its own message and returns before any control is
                // touched.
                if ((S_Parameter.PC_User_Mode & 0x01) == 0x01)
                {
                    if (iniData.ContainsKey("Mode"))
                    {
                        if (iniData["Mode"].ContainsKey("Value"))
                        {
                            if (iniData["Mode"]["Value"] != "0")
                            {
                                System.Windows.Forms.MessageBox.Show(message.Import_Mode_Error,
                                 LorvoTo.Properties.strings.MG_Error,
                                MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(message.Import_Mode_Value_Empty,
                             LorvoTo.Properties.strings.MG_Error,
                            MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(message.Import_Mode_Empty,
                         LorvoTo.Properties.strings.MG_Error,
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                        return;
                    }
                }
                else if ((S_Parameter.PC_User_Mode >> 1 & 0x01) == 0x01)
                {
                    if (iniData.ContainsKey("Mode"))
                    {
                        if (iniData["Mode"].ContainsKey("Value"))
                        {
                            if (iniData["Mode"]["Value"] != "1")
                            {
                                System.Windows.Forms.MessageBox.Show(message.Import_Mode_Error,
                                 LorvoTo.Properties.strings.MG_Error,
                                MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(message.Import_Mode_Value_Empty,
                             LorvoTo.Properties.strings.MG_Error,
                            MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(message.Import_Mode_Empty,
                         LorvoTo.Properties.strings.MG_Error,
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // Neither mode bit is set, so there is nothing to compare the file's Mode
                    // value against.
                    System.Windows.Forms.MessageBox.Show(message.Check_UPS_Connect,
                    LorvoTo.Properties.strings.MG_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    return;
                }

                if (iniData.ContainsKey("BATT_SELECTION") && iniData["BATT_SELECTION"].ContainsKey("Value_INDEX") && short.TryParse(iniData["BATT_SELECTION"]["Value_INDEX"], out short battIndex) && battIndex >= 0 && battIndex < Battery_Name.Length)
                {
                    // The file stores a position in Battery_Name rather than the combo text. That
                    // name is then looked up in the combo, and the selection is left unchanged if
                    // it is not listed or the position is not one of Battery_Name's.
                    int index = CB_Battery_Selection.Items.IndexOf(Battery_Name[battIndex]);
                    if (index >= 0)
                    {
                        CB_Battery_Selection.SelectedIndex = index;
                    }
                }
                // Each toggle flag is assigned before PerformClick, which raises the button's
                // Click event at once, so the handler runs with the assigned value. In every flag
                // section the flag is set to the opposite of the state that export writes as that
                // value. For example, export writes W_O_Inifinity=1 when btWO is false, while
                // importing 1 sets btWO to true. Any value other than 0 or 1 leaves the button
                // untouched.
                if (iniData.ContainsKey("W_O_Inifinity") && iniData["W_O_Inifinity"].ContainsKey("Value"))
                {
                    if (iniData["W_O_Inifinity"]["Value"] == "1")
                    {
                        btWO = true;
                        BT_WO.PerformClick();
                    }
                    else if (iniData["W_O_Inifinity"]["Value"] == "0")
                    {
                        btWO = false;
                        BT_WO.PerformClick();
                    }
                }
                if (iniData.ContainsKey("DOD_PER") && iniData["DOD_PER"].ContainsKey("Value"))
                {
                    if (iniData["DOD_PER"]["Value"] == "1")
                    {
                        btDOD = false;
                        BT_DOD.PerformClick();
                    }
                    else if (iniData["DOD_PER"]["Value"] == "0")
                    {
                        btDOD = true;
                        BT_DOD.PerformClick();
                    }
                }
                if (iniData.ContainsKey("AUTO_RECOVERY_OVP_VIN") && iniData["AUTO_RECOVERY_OVP_VIN"].ContainsKey("Value"))
                {
                    if (iniData["AUTO_RECOVERY_OVP_VIN"]["Value"] == "1")
                    {
                        btAutoRecovery = false;
                        BT_AutoRecovery.PerformClick();
                    }
                    else if (iniData["AUTO_RECOVERY_OVP_VIN"]["Value"] == "0")
                    {
                        btAutoRecovery = true;
                        BT_AutoRecovery.PerformClick();
                    }
                }
                // These three values are copied as raw text with no numeric check. A malformed
                // value reaches the text box and is caught only when export validates it.
                if (iniData.ContainsKey("CHANGEONVER_THRD") && iniData["CHANGEONVER_THRD"].ContainsKey("Value_V"))
                {
                    TB_BufferThreshold.Text = iniData["CHANGEONVER_THRD"]["Value_V"];
                }
                if (iniData.ContainsKey("CHARGING_CURRENT") && iniData["CHARGING_CURRENT"].ContainsKey("Value_I"))
                {
                    TB_ChargingCurrent.Text = iniData["CHARGING_CURRENT"]["Value_I"];
                }
                if (iniData.ContainsKey("MAX_BUFF_TIME") && iniData["MAX_BUFF_TIME"].ContainsKey("Value_S"))
                {
                    TB_BufferTime.Text = iniData["MAX_BUFF_TIME"]["Value_S"];
                }
                if (iniData.ContainsKey("IPC_PROGRAM"))
                {
                    // Unlike the fields above, the IPC times are applied only if they parse as
                    // int, so a value such as 1.5 or an empty string leaves the existing text in
                    // place. Each of the three keys is checked on its own.
                    if (iniData["IPC_PROGRAM"].ContainsKey("DelayTime_S") && int.TryParse(iniData["IPC_PROGRAM"]["DelayTime_S"], out _))
                    {
                        TB_IPC_Delay_Time.Text = iniData["IPC_PROGRAM"]["DelayTime_S"];
                    }
                    if (iniData["IPC_PROGRAM"].ContainsKey("ShutDownTime_S") && int.TryParse(iniData["IPC_PROGRAM"]["ShutDownTime_S"], out _))
                    {
                        TB_IPC_Shutdown_Time.Text = iniData["IPC_PROGRAM"]["ShutDownTime_S"];
                    }
                    if (iniData["IPC_PROGRAM"].ContainsKey("IdleTime_S") && int.TryParse(iniData["IPC_PROGRAM"]["IdleTime_S"], out _))
                    {
                        TB_IPC_Idle_Time.Text = iniData["IPC_PROGRAM"]["IdleTime_S"];
                    }
                }
                // Runs after the DOD_PER block, so when both sections are present BT_DOD is
                // clicked twice and the Type here decides the final state. Type V sets btDOD to
                // true and % sets it to false, again opposite to export, which writes V when btDOD
                // is false. Any other Type, including a lowercase v, skips the whole section,
                // value included.
                if (iniData.ContainsKey("DEEP_DISCHARGE") && iniData["DEEP_DISCHARGE"].ContainsKey("Value") && iniData["DEEP_DISCHARGE"].ContainsKey("Type"))
                {
                    if (iniData["DEEP_DISCHARGE"]["Type"] == "V")
                    {
                        btDOD = true;
                        BT_DOD.PerformClick();
                        TB_DeepDischarge.Text = iniData["DEEP_DISCHARGE"]["Value"];
                    }
                    else if (iniData["DEEP_DISCHARGE"]["Type"] == "%")
                    {
                        btDOD = false;
                        BT_DOD.PerformClick();
                        TB_DeepDischarge.Text = iniData["DEEP_DISCHARGE"]["Value"];
                    }
                }
                // Reported as success whenever the Mode check passed, even if every other section
                // was missing or skipped.
                System.Windows.Forms.MessageBox.Show(message.Import_OK,
                LorvoTo.Properties.strings.MG_Notification,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Validates the form and writes it to an INI file chosen by the user. The checks run in a
        /// fixed order and the first failure shows its message and returns. No dialog opens and no
        /// file is written unless every field is valid.
        /// </summary>
        private void BT_Configuration_Export_Click(object sender, EventArgs e)
        {
            // This local dictionary hides the field of the same name that import fills, so export
            // leaves that field untouched.
            Dictionary<string, Dictionary<string, string>> iniData = new Dictionary<string, Dictionary<string, string>>();
            double dResult;
            // double.TryParse without a culture argument uses the current culture, so whether 12,5
            // or 12.5 is accepted depends on the machine's regional settings. The text as typed,
            // not the parsed number, is what gets stored.
            if (double.TryParse(TB_BufferThreshold.Text, out dResult)) AddSectionAndKeyValue(iniData, "CHANGEONVER_THRD", "Value_V", TB_BufferThreshold.Text);
            else
            {
                System.Windows.Forms.MessageBox.Show(message.Change_Over_Threshold_Error,
                 LorvoTo.Properties.strings.MG_Error,
                MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
                return;
            }
            if (double.TryParse(TB_ChargingCurrent.Text, out dResult)) AddSectionAndKeyValue(iniData, "CHARGING_CURRENT", "Value_I", TB_ChargingCurrent.Text);
            else
            {
                System.Windows.Forms.MessageBox.Show(message.Charging_Current_Error,
                LorvoTo.Properties.strings.MG_Error,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                return;
            }
            // When btDOD is false, the deep-discharge value must be a double and is stored with
            // Type V. When btDOD is true, it must be a whole number and is stored with Type %. So
            // 12.5 is accepted in the first case and rejected in the second.
            if (btDOD == false)
            {
                if (double.TryParse(TB_DeepDischarge.Text, out dResult))
                {
                    AddSectionAndKeyValue(iniData, "DEEP_DISCHARGE", "Value", TB_DeepDischarge.Text);
                    AddSectionAndKeyValue(iniData, "DEEP_DISCHARGE", "Type", "V");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(message.Deep_Discharge_Error,
                     LorvoTo.Properties.strings.MG_Error,
                    MessageBoxButtons.OK,
                     MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (int.TryParse(TB_DeepDischarge.Text, out _))
                {
                    AddSectionAndKeyValue(iniData, "DEEP_DISCHARGE", "Value", TB_DeepDischarge.Text);
                    AddSectionAndKeyValue(iniData, "DEEP_DISCHARGE", "Type", "%");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(message.Deep_Discharge_Error,
                     LorvoTo.Properties.strings.MG_Error,
                    MessageBoxButtons.OK,
                     MessageBoxIcon.Error);
                    return;
                }
            }
            // Buffer time must be a whole number, so 30 passes and 30.0 fails.
            if (int.TryParse(TB_BufferTime.Text, out _)) AddSectionAndKeyValue(iniData, "MAX_BUFF_TIME", "Value_S", TB_BufferTime.Text);
            else
            {
                System.Windows.Forms.MessageBox.Show(message.Buffer_Time_Error,
                LorvoTo.Properties.strings.MG_Error,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                return;
            }
            // The battery is saved as its position in Battery_Name rather than as the combo text,
            // and import reads that position back as Value_INDEX. Text not found in Battery_Name,
            // such as an empty combo, gives -1 and stops the export.
            if (System.Array.IndexOf(Battery_Name, CB_Battery_Selection.Text) >= 0) AddSectionAndKeyValue(iniData, "BATT_SELECTION", "Value_INDEX", System.Array.IndexOf(Battery_Name, CB_Battery_Selection.Text).ToString());
            else
            {
                System.Windows.Forms.MessageBox.Show(message.Battery_Selection_Error,
                LorvoTo.Properties.strings.MG_Error,
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
                return;
            }
            if (int.TryParse(TB_IPC_Delay_Time.Text, out _))
            {
                AddSectionAndKeyValue(iniData, "IPC_PROGRAM", "DelayTime_S", TB_IPC_Delay_Time.Text);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(message.IPC_Delay_Error,
                LorvoTo.Properties.strings.MG_Error,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                return;
            }
            if (int.TryParse(TB_IPC_Shutdown_Time.Text, out _))
            {
                AddSectionAndKeyValue(iniData, "IPC_PROGRAM", "ShutDownTime_S", TB_IPC_Shutdown_Time.Text);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(message.IPC_Shutdown_Error,
                LorvoTo.Properties.strings.MG_Error,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                return;
            }
            if (int.TryParse(TB_IPC_Idle_Time.Text, out _))
            {
                AddSectionAndKeyValue(iniData, "IPC_PROGRAM", "IdleTime_S", TB_IPC_Idle_Time.Text);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(message.IPC_Idle_Error,
                LorvoTo.Properties.strings.MG_Error,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                return;
            }
            // Flags are written as 0 or 1. W_O_Inifinity is inverted relative to btWO, so true
            // gives 0, while DOD_PER and AUTO_RECOVERY_OVP_VIN write 1 when their flag is true.
            if (btWO == true)
            {
                AddSectionAndKeyValue(iniData, "W_O_Inifinity", "Value", "0");
            }
            else
            {
                AddSectionAndKeyValue(iniData, "W_O_Inifinity", "Value", "1");
            }
            if (btDOD == true)
            {
                AddSectionAndKeyValue(iniData, "DOD_PER", "Value", "1");
            }
            else
            {
                AddSectionAndKeyValue(iniData, "DOD_PER", "Value", "0");
            }
            if (btAutoRecovery == true)
            {
                AddSectionAndKeyValue(iniData, "AUTO_RECOVERY_OVP_VIN", "Value", "1");
            }
            else
            {
                AddSectionAndKeyValue(iniData, "AUTO_RECOVERY_OVP_VIN", "Value", "0");
            }
            // Mode mirrors the import check: bit 0 writes 0, otherwise bit 1 writes 1. With
            // neither bit set the file gets '-', and import rejects that value under either mode
            // with the mode error.
            if ((S_Parameter.PC_User_Mode & 0x01) == 0x01)
            {
                AddSectionAndKeyValue(iniData, "Mode", "Value", "0");
            }
            else if ((S_Parameter.PC_User_Mode >> 1 & 0x01) == 0x01)
            {
                AddSectionAndKeyValue(iniData, "Mode", "Value", "1");
            }
            else
            {
                AddSectionAndKeyValue(iniData, "Mode", "Value", "-");
            }
            // The save dialog opens only after every value has passed validation, and cancelling
            // it discards the values without a message.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "ini Files|*.ini";
            saveFileDialog.Title = "Select Save Path";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Constructing a StreamWriter on a path overwrites any existing file there. The
                // using block closes the writer, flushing the file, before the success message
                // appears.
                using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
                {
                    foreach (var section in iniData)
                    {
                        sw.WriteLine($"[{section.Key}]");
                        foreach (var kvp in section.Value)
                        {
                            sw.WriteLine($"{kvp.Key}={kvp.Value}");
                        }
                        // A blank line separates sections. Import skips blank lines, so this
                        // layout reads back as written.
                        sw.WriteLine();
                    }
                }
                System.Windows.Forms.MessageBox.Show(message.Export_OK,
                LorvoTo.Properties.strings.MG_Notification,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// currentPageIndex is 1-based. Moving forward stops at totalPage, and nothing is redrawn
        /// when already on the last page.
        /// </summary>
        private void BT_NextPage_Click(object sender, EventArgs e)
        {
            if (currentPageIndex < totalPage)
            {
                currentPageIndex++;
                DGV_Data_Handle();
            }
        }
        /// <summary>
        /// Stops at page 1, and DGV_Data_Handle is called only when the page actually changes.
        /// </summary>
        private void BT_PreviosPage_Click(object sender, EventArgs e)
        {
            if (currentPageIndex > 1)
            {
                currentPageIndex--;
                DGV_Data_Handle();
            }
        }
        /// <summary>
        /// Jumps to the page typed in TB_Page when Enter is pressed. Out-of-range numbers,
        /// non-numbers and the current page are ignored, so with totalPage 5, typing 7 or 0 does
        /// nothing and the typed text stays in the box.
        /// </summary>
        private void TB_Page_KeyDown(object sender, KeyEventArgs e)
        {
            int page;
            if (e.KeyCode == Keys.Return && int.TryParse(TB_Page.Text, out page) &&
                    page <= totalPage && page >= 1 &&
                        currentPageIndex != page)
            {
                currentPageIndex = page;
                // Suppressing the key press keeps the Enter from being passed on to the text box.
                // This happens only when a jump is made.
                e.SuppressKeyPress = true;
                DGV_Data_Handle();
            }
        }
        /// <summary>
        /// Changing the rows per page redraws through DGV_Data_Handle, and this handler leaves
        /// currentPageIndex as it is.
        /// </summary>
        private void CB_NumPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            DGV_Data_Handle();
        }
        /// <summary>
        /// Clears the event log, allowed only when userLevel is 0; any other level gets a warning
        /// and nothing changes. The spreadsheet beside the log is replaced by an empty workbook
        /// holding only a bold header row on a sheet named EventLog. The in-memory lists behind the
        /// grid are then emptied.
        /// </summary>
        private void CMS_Event_Configuration_Click(object sender, EventArgs e)
        {
            if (userLevel != 0)
            {
                System.Windows.Forms.MessageBox.Show(this,
                    message.Admin_Only_Warning,
                     LorvoTo.Properties.strings.MG_Warning,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                );
                return;
            }
            // The workbook path is the log's path with the extension swapped, so a log named
            // events.log maps to events.xlsx in the same folder.
            string filePath = Path.ChangeExtension(logFilePath, ".xlsx");
            // A new workbook is saved only over an existing file. If none exists, a console line
            // is written and no file is created.
            if (System.IO.File.Exists(filePath))
            {
                try
                {
                    // The using declaration disposes the workbook when the try block ends, after
                    // the save attempt.
                    using var workbook = new ClosedXML.Excel.XLWorkbook();
                    var worksheet = workbook.Worksheets.Add("EventLog");
                    worksheet.Cell(1, 1).Value = "Index";
                    worksheet.Cell(1, 2).Value = "Time";
                    worksheet.Cell(1, 3).Value = "Event";
                    worksheet.Cell(1, 4).Value = "Value";
                    worksheet.Cell(1, 5).Value = "Unit";
                    worksheet.Cell(1, 6).Value = "Status";
                    worksheet.Row(1).Style.Font.Bold = true;
                    // A failed save shows a message box, while any other failure while building
                    // the sheet is only written to the console.
                    try
                    {
                        workbook.SaveAs(filePath);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(message.Excel_Creation_Warning,
                       LorvoTo.Properties.strings.MG_Error,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Log clear error : " + ex.ToString());
                }
            }
            else
            {
                Console.WriteLine("Log clear error : Can't find the file.");
            }
            // The lists are cleared and the count reset whatever happened to the file, so the grid
            // empties even when the spreadsheet was left unchanged.
            DGV_List_Image.Clear();
            DGV_List_Time.Clear();
            DGV_List_Event.Clear();
            DGV_List_Value.Clear();
            DGV_List_Unit.Clear();
            DGV_Event_Count = 0;
            DGV_Data_Handle();
        }
    }
}
