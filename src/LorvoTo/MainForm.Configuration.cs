/*
 * Runs the configuration tab of the main form. The model combo fills the battery list and sets the
 * minimum charging current, the battery combo sets the maximum, and slide buttons keep boolean
 * flags and their images in step. Reading sends command 51 and copies S_Parameter into the text
 * boxes, driving the slide buttons through PerformClick so that flag, image and dependent fields
 * change together. Writing checks every field against ranges that those flags and limits define,
 * asks the user to re-enter credentials, then sends command 52. Tab changes start a read or reload
 * users from the encrypted user.json, and a reset restores default values in the controls only.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.IO.Compression;
using System.Security.Policy;
using System.Security.AccessControl;
using ClosedXML.Excel;
using Newtonsoft.Json;
using System.Linq;
using Newtonsoft.Json.Linq;
using LorvoTo.Properties;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Security.Principal;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Fills the battery choices for the selected model and sets the default charging current
        /// text and chargingCurrentMin. chargingCurrentMax is set only by the battery handler, so
        /// it keeps its previous value until a battery entry is selected. Index 0 only clears the
        /// image and leaves the battery list as it was.
        /// </summary>
        private void comboBoxModelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxModelName.SelectedIndex)
            {
                case 0:
                    pictureBoxUPSModelImage.Image = null;
                    break;
                case 1:
                    pictureBoxUPSModelImage.Image = Resources.dru_005z24vme_view;
                    CB_Battery_Selection.Items.Clear();
                    // The item strings, trailing space included, must match the case labels in
                    // CB_Battery_Selection_SelectedIndexChanged and the Battery_Name entries
                    // looked up by the read and reset handlers. Otherwise a selection sets no
                    // limit and a lookup returns -1.
                    CB_Battery_Selection.Items.AddRange(new string[]
                    {
                    "DURA ECO LA-BAT 24V 1.2AH ",
                    "DURA ECO LA-BAT 24V 3.4AH ",
                    "DURA ECO LA-BAT 24V 7AH ",
                    "DURA ECO LA-BAT 24V 12AH ",
                    });
                    TB_ChargingCurrent.Text = "0.2";
                    chargingCurrentMin = 0.2;
                    break;
                case 2:
                    pictureBoxUPSModelImage.Image = Resources.dru_010z24vme_view;
                    CB_Battery_Selection.Items.Clear();
                    CB_Battery_Selection.Items.AddRange(new string[]
                    {
                    "DURA ECO LA-BAT 24V 3.4AH ",
                    "DURA ECO LA-BAT 24V 7AH ",
                    "DURA ECO LA-BAT 24V 12AH ",
                    "DURA ECO LA-BAT 24V 17AH ",
                    });
                    TB_ChargingCurrent.Text = "0.5";
                    chargingCurrentMin = 0.5;
                    break;
                case 3:
                    pictureBoxUPSModelImage.Image = Resources.dru_015z24vme_view;
                    CB_Battery_Selection.Items.Clear();
                    CB_Battery_Selection.Items.AddRange(new string[]
                    {
                    "DURA ECO LA-BAT 24V 3.4AH ",
                    "DURA ECO LA-BAT 24V 7AH ",
                    "DURA ECO LA-BAT 24V 12AH ",
                    "DURA ECO LA-BAT 24V 17AH ",
                    "Customized Batteries 26AH ",
                    });
                    TB_ChargingCurrent.Text = "0.5";
                    chargingCurrentMin = 0.5;
                    break;
                case 4:
                    pictureBoxUPSModelImage.Image = Resources.dru_020z24vme_view;
                    CB_Battery_Selection.Items.Clear();
                    CB_Battery_Selection.Items.AddRange(new string[]
                    {
                    "DURA ECO LA-BAT 24V 7AH ",
                    "DURA ECO LA-BAT 24V 12AH ",
                    "DURA ECO LA-BAT 24V 17AH ",
                    "Customized Batteries 26AH ",
                    "Customized Batteries 38AH ",
                    });
                    // The default text here is 1.0 while the lower limit stays 0.5, so the write
                    // accepts any value from 0.5 up to the chosen battery's maximum.
                    TB_ChargingCurrent.Text = "1.0";
                    chargingCurrentMin = 0.5;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Flips btAutoDetect and shows the matching slide image; the flag and the image always
        /// change together.
        /// </summary>
        private void BT_AutoDetect_Click(object sender, EventArgs e)
        {
            if (btAutoDetect == false)
            {
                btAutoDetect = true;
                BT_AutoDetect.BackgroundImage = Resources.Slide_On;
            }
            else
            {
                btAutoDetect = false;
                BT_AutoDetect.BackgroundImage = Resources.Slide_Off;
            }
        }
        /// <summary>
        /// Runs tab-specific loading each time the selected tab changes. Each check goes through
        /// FindTabIndexByText with the tab's caption string, not a fixed index.
        /// </summary>
        private void TC_Main_GUI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Configuration
            if (TC_Main_GUI.SelectedIndex == FindTabIndexByText(strings.TC_3_Configuration))
            {
                // Reads the configuration only when a device is connected, no firmware upgrade is
                // running and the device is not in bootloader mode. PerformClick runs the same
                // handler as the Read button.
                if ((UPS_Connected == true) && (fwUpgrading == false) && (UPS_Bootloader_Mode == false)) BT_Configuration_Read.PerformClick();
            }

            // EventStatus
            if (TC_Main_GUI.SelectedIndex == FindTabIndexByText(strings.TC_4_EventStatus))
            {
                DGV_Data_Handle();
            }

            // Admin
            if (TC_Main_GUI.SelectedIndex == FindTabIndexByText(strings.TC_7_Admin))
            {
                // Any failure while reading, decrypting or deserializing user.json lands in the
                // catch and shows one generic load error. The admin lists are cleared only after
                // deserialization succeeds, so on failure they keep their old rows.
                try
                {
                    {
                        // The relative file name is resolved against the process's current working
                        // directory.
                        string jsonStringInput = File.ReadAllText("user.json");
                        // Mode 0 decrypts the whole file. Individual passwords inside it are
                        // decrypted separately with mode 1 on the User tab.
                        string json = Encryption.DecryptPassword(jsonStringInput, 0);

                        users = JsonConvert.DeserializeObject<List<User>>(json);

                        DGV_Admin_List_User.Clear();
                        DGV_Admin_List_PSWD.Clear();
                        DGV_Admin_List_Level.Clear();
                        DGV_Admin_List_Time.Clear();

                        // The counter restarts at 0 and grows only for rows actually added, so
                        // users skipped for an empty Username or Level leave no gap in the row
                        // numbers.
                        DGV_Admin_Event_Count = 0;

                        if (users != null && users.Count > 0)
                        {
                            foreach (var user in users)
                            {
                                if (!string.IsNullOrEmpty(user.Username) && !string.IsNullOrEmpty(user.Level))
                                {
                                    // The password is passed as stored in the JSON, without the
                                    // mode 1 decryption used on the User tab.
                                    DGV_Admin_Data_In(DGV_Admin_Event_Count++, user.Username, user.Password, user.Level, user.Time);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(message.UserFileLoadError, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // User
            if (TC_Main_GUI.SelectedIndex == FindTabIndexByText(strings.TC_8_User))
            {
                try
                {
                    {
                        string jsonStringInput = File.ReadAllText("user.json");
                        string json = Encryption.DecryptPassword(jsonStringInput, 0);
                        // Parsed into a local JArray that hides the users field, so this path
                        // leaves the list loaded for the Admin tab unchanged.
                        JArray users = JArray.Parse(json);

                        // Takes the first entry whose Username equals the logged-in name exactly,
                        // comparing ordinally and case-sensitively. If none matches, the password
                        // box keeps its text.
                        JToken user = users.FirstOrDefault(u => (string)u["Username"] == TB_User_Name.Text);

                        if (user != null)
                        {
                            // If the matched entry has no Password key, the indexer yields null
                            // and ToString throws, which the catch reports as a load error.
                            TB_User_PSWD.Text = Encryption.DecryptPassword(user["Password"].ToString(), 1);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(message.UserFileLoadError, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Shows the port status help while the pointer is over the info button; MouseLeave hides
        /// it again.
        /// </summary>
        private void BT_PortStatusInfo_MouseEnter(object sender, EventArgs e)
        {
            customToolTip1.ShowToolTip(BT_PortStatusInfo, message.Pop_Port_Status);
        }
        private void BT_PortStatusInfo_MouseLeave(object sender, EventArgs e)
        {
            customToolTip1.HideToolTip();
        }

        /// <summary>
        /// Sends command 54 once with no retry, unlike the configuration read and write, and
        /// reports a failed send in a message box. Nothing happens when the device is disconnected,
        /// upgrading or in bootloader mode.
        /// </summary>
        private void BT_Monitor_Latch_Reset_Click(object sender, EventArgs e)
        {
            if ((UPS_Connected) && (fwUpgrading == false) && (UPS_Bootloader_Mode == false))
            {
                if (Communication_Send(54) == false)
                {
                    MessageBox.Show(message.Monitor_Latch_Fail, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sets the upper charging current limit and a default current for the chosen battery. For
        /// example, 12AH gives a limit of 1.5, so with a model minimum of 0.5 the write accepts 0.5
        /// to 1.5. Text that matches no label changes nothing.
        /// </summary>
        private void CB_Battery_Selection_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CB_Battery_Selection.Text)
            {
                case "DURA ECO LA-BAT 24V 1.2AH ":
                    chargingCurrentMax = 0.2;
                    TB_ChargingCurrent.Text = "0.2";
                break;
                case "DURA ECO LA-BAT 24V 3.4AH ":
                    chargingCurrentMax = 0.5;
                    TB_ChargingCurrent.Text = "0.5";
                break;
                case "DURA ECO LA-BAT 24V 7AH ":
                    chargingCurrentMax = 1.0;
                    TB_ChargingCurrent.Text = "1.0";
                break;
                case "DURA ECO LA-BAT 24V 12AH ":
                    chargingCurrentMax = 1.5;
                    TB_ChargingCurrent.Text = "1.5";
                break;
                case "DURA ECO LA-BAT 24V 17AH ":
                    chargingCurrentMax = 2.0;
                    TB_ChargingCurrent.Text = "2.0";
                break;
                case "Customized Batteries 26AH ":
                    chargingCurrentMax = 3.0;
                    TB_ChargingCurrent.Text = "3.0";
                    break;
                case "Customized Batteries 38AH ":
                    chargingCurrentMax = 4.0;
                    TB_ChargingCurrent.Text = "4.0";
                    break;
            }
        }

        /// <summary>
        /// Toggles btWO and resets the fields that depend on it. Turning it on enables Deep
        /// Discharge and Buffer Time with buffer time 0; turning it off disables them with buffer
        /// time 65535, the top of the range the write accepts. The deep discharge default follows
        /// btDOD, so btDOD must already be in its final state when this runs.
        /// </summary>
        private void BT_WO_Click(object sender, EventArgs e)
        {
            if (btWO == false)
            {
                btWO = true;
                BT_WO.BackgroundImage = Resources.Slide_On;
                if (btDOD == true)
                {
                    TB_DeepDischarge.Text = "20";
                }
                else
                {
                    TB_DeepDischarge.Text = "19.2";
                }
                TB_BufferTime.Text = "0";
                TB_DeepDischarge.Enabled = true;
                TB_BufferTime.Enabled = true;
            }
            else
            {
                btWO = false;
                BT_WO.BackgroundImage = Resources.Slide_Off;
                if (btDOD == true)
                {
                    TB_DeepDischarge.Text = "20";
                }
                else
                {
                    // 15.0 is below the 18.0 lower limit of the volt-mode write check. It passes
                    // only because the write ignores the deep discharge result while btWO is
                    // false.
                    TB_DeepDischarge.Text = "15.0";
                }
                TB_BufferTime.Text = "65535";
                TB_DeepDischarge.Enabled = false;
                TB_BufferTime.Enabled = false;
            }
        }

        /// <summary>
        /// Switches the deep discharge unit between percent (btDOD true) and volts, and resets the
        /// value to 20 or 19.2 to match.
        /// </summary>
        private void BT_DOD_Click(object sender, EventArgs e)
        {
            if (btDOD == false)
            {
                btDOD = true;
                BT_DOD.BackgroundImage = Resources.Slide_On;
                TB_DeepDischarge.Text = "20";
                // Replaces the second-to-last character of the group box caption with the unit and
                // keeps the last one. For example, a caption ending in "(V)" becomes "(%)". The
                // caption needs at least two characters or Substring throws, and repeated clicks
                // overwrite the same position instead of lengthening the caption.
                GB_DeepDischarge.Text = GB_DeepDischarge.Text.Substring(0, GB_DeepDischarge.Text.Length - 2) + "%" + GB_DeepDischarge.Text.Substring(GB_DeepDischarge.Text.Length - 1);
            }
            else
            {
                btDOD = false;
                BT_DOD.BackgroundImage = Resources.Slide_Off;
                TB_DeepDischarge.Text = "19.2";
                GB_DeepDischarge.Text = GB_DeepDischarge.Text.Substring(0, GB_DeepDischarge.Text.Length - 2) + "V" + GB_DeepDischarge.Text.Substring(GB_DeepDischarge.Text.Length - 1);
            }
        }

        /// <summary>
        /// Flips btAutoRecovery and its slide image together, in the same way as the other slide
        /// buttons.
        /// </summary>
        private void BT_AutoRecovery_Click(object sender, EventArgs e)
        {
            if (btAutoRecovery == false)
            {
                btAutoRecovery = true;
                BT_AutoRecovery.BackgroundImage = Resources.Slide_On;
            }
            else
            {
                btAutoRecovery = false;
                BT_AutoRecovery.BackgroundImage = Resources.Slide_Off;
            }
        }
        /// <summary>
        /// Lets the user choose an .exe or .bat file. The chosen path is kept only as the button's
        /// Text, and the background switches to the empty browse image. Cancelling leaves the
        /// button unchanged.
        /// </summary>
        private void BT_IPC_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Executable or Batch (*.exe;*.bat)|*.exe;*.bat";
            fileDialog.Title = "Select a Exe/Batch";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = fileDialog.FileName;
                BT_IPC_Browse.BackgroundImage = Resources.PN_Browse_Empty;
                BT_IPC_Browse.Text = filePath; // Show the selected file path on the button
            }
        }

        /// <summary>
        /// Uses only the first dropped file and compares its extension in lower case. A file with
        /// no extension gives an empty string and is rejected like any other type, leaving the
        /// previous path on the button.
        /// </summary>
        private void BT_IPC_Browse_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (files.Length > 0)
            {
                string filePath = files[0];
                string ext = Path.GetExtension(filePath).ToLower();

                if (ext != ".exe" && ext != ".bat")
                {
                    MessageBox.Show(message.Import_IPC_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                BT_IPC_Browse.BackgroundImage = Resources.PN_Browse_Empty;
                BT_IPC_Browse.Text = filePath;
            }
        }
        /// <summary>
        /// Offers the copy effect only for file drops; with DragDropEffects.None the drop is
        /// refused, so DragDrop is reached only with FileDrop data.
        /// </summary>
        private void BT_IPC_Browse_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Requests the configuration with command 51, copies S_Parameter values into the controls,
        /// and logs success or failure in the event grid. Unlike the tab handler, this guard does
        /// not check bootloader mode.
        /// </summary>
        private void BT_Configuration_Read_Click(object sender, EventArgs e)
        {
            int cunnt = 0;
            if ((UPS_Connected == true) && (fwUpgrading == false))
            {
                // Retries a failed send after a 5 ms pause. cunnt is compared before it is
                // incremented, so checks at 0 to 4 continue and the loop gives up on the sixth
                // failed send.
                while (Communication_Send(51) == false)
                {
                    if (cunnt++ >= 5)
                    {
                        DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Configuration Read Fail", "-", "-");

                        MessageBox.Show(message.Configuration_Read_Fail, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    Thread.Sleep(5);
                }

                int getIndex = 0;
                double tmp_value;
                // Converts millivolts to volts with one decimal and formats with the invariant
                // culture, so the text uses a dot and parses again in the write handler. For
                // example, 21500 gives "21.5".
                tmp_value = Math.Round(S_Parameter.Charge_Over_mV / 1000.0, 1);
                TB_BufferThreshold.Text = tmp_value.ToString("0.0", CultureInfo.InvariantCulture);

                // Selecting the battery raises its handler, which sets chargingCurrentMax and a
                // default charging current. The device's charging current is written further down
                // and replaces that default. If the stored name is not in the current model's
                // list, the selection stays as it was.
                getIndex = CB_Battery_Selection.Items.IndexOf(Battery_Name[S_Parameter.Battery_Selection]);
                if (getIndex >= 0)
                {
                    CB_Battery_Selection.SelectedIndex = getIndex;
                }

                // Each flag is first set to the opposite of the wanted state; PerformClick then
                // toggles it back, so the click handler also updates the image and dependent
                // fields. Bit 0 set ends with btDOD true (percent); bit 0 clear ends in volt mode.
                if ((S_Parameter.Binary_Parameter & 1) == 1)
                {
                    btDOD = false;
                    BT_DOD.PerformClick();
                }
                else
                {
                    btDOD = true;
                    BT_DOD.PerformClick();
                }

                // This bit is inverted relative to the others: bit 1 set ends with btWO false, bit
                // 1 clear ends with btWO true. It runs after the DOD click because BT_WO_Click
                // takes its deep discharge default from btDOD.
                if (((S_Parameter.Binary_Parameter >> 1) & 1) == 1)
                {
                    btWO = true;
                    BT_WO.PerformClick();
                }
                else
                {
                    btWO = false;
                    BT_WO.PerformClick();
                }

                // Bit 2 set ends with btAutoRecovery true, and clear ends with it false.
                if (((S_Parameter.Binary_Parameter >> 2) & 1) == 1)
                {
                    btAutoRecovery = false;
                    BT_AutoRecovery.PerformClick();
                }
                else
                {
                    btAutoRecovery = true;
                    BT_AutoRecovery.PerformClick();
                }

                // Same one-decimal conversion as the threshold; for example, 1500 mA gives "1.5".
                tmp_value = Math.Round(S_Parameter.Charging_Current_mA / 1000.0, 1);
                TB_ChargingCurrent.Text = tmp_value.ToString("0.0", CultureInfo.InvariantCulture);

                // The unit follows btDOD as just set from bit 0. Percent is shown as a whole
                // number, and volts as mV/1000 with one decimal, so 19200 gives "19.2". This value
                // and the buffer time replace the defaults the slide clicks put in.
                if (btDOD == true)
                {
                    tmp_value = S_Parameter.Deep_Discharge_Percent;
                    TB_DeepDischarge.Text = tmp_value.ToString();
                }
                else
                {
                    tmp_value = Math.Round(S_Parameter.Deep_Discharge_mV / 1000.0, 1);
                    TB_DeepDischarge.Text = tmp_value.ToString("0.0", CultureInfo.InvariantCulture);
                }

                tmp_value = S_Parameter.Buffer_Time;
                TB_BufferTime.Text = tmp_value.ToString();

                // If bit 0 of PC_User_Mode is set, the device's IPC times are shown. Otherwise,
                // bit 1 set zeroes them. With neither bit set, the fields keep their current text.
                if (((S_Parameter.PC_User_Mode >> 0) & 1) == 1)
                {
                    TB_IPC_Delay_Time.Text = S_Parameter.IPC_Delay_Time.ToString();
                    TB_IPC_Shutdown_Time.Text = S_Parameter.IPC_Shutdown_Time.ToString();
                    TB_IPC_Idle_Time.Text = S_Parameter.IPC_Idle_Time.ToString();
                }
                else if (((S_Parameter.PC_User_Mode >> 1) & 1) == 1)
                {
                    TB_IPC_Delay_Time.Text = "0";
                    TB_IPC_Shutdown_Time.Text = "0";
                    TB_IPC_Idle_Time.Text = "0";
                }

                // Logged as event type 2 with the current grid time; the read and write failures
                // above use type 1.
                DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Configuration Read Success", "-", "-");
            }

        }

        private void BT_Configuration_Write_Click(object sender, EventArgs e)
        {
            int cunnt = 0;
            double tryResult = 0.0;

            if ((UPS_Connected == true) && (fwUpgrading == false) && (UPS_Bootloader_Mode == false))
            {
                // The change-over threshold must lie between 20.0 and 26.0 inclusive and pass
                // HasOnlyOneDecimalPlace.
                if (double.TryParse(TB_BufferThreshold.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= 20.0) && (tryResult <= 26.0) && HasOnlyOneDecimalPlace(TB_BufferThreshold.Text))
                {
                    // The limits come from the model handler (minimum) and the battery handler
                    // (maximum). For example, model index 2 with the 7AH battery allows 0.5 to
                    // 1.0, so 1.2 fails.
                    if (double.TryParse(TB_ChargingCurrent.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= chargingCurrentMin) && (tryResult <= chargingCurrentMax) && HasOnlyOneDecimalPlace(TB_ChargingCurrent.Text))
                    {
                        // Deep discharge must be an integer from 1 to 100 in percent mode, or 18.0
                        // to 24.0 with one decimal in volt mode. The result is kept in the
                        // deepDischargeFormat field.
                        if (btDOD == true)
                        {
                            if (double.TryParse(TB_DeepDischarge.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= 1.0) && (tryResult <= 100.0) && IsInteger(Convert.ToDouble(TB_DeepDischarge.Text, CultureInfo.InvariantCulture)))
                            {
                                deepDischargeFormat = true;
                            }
                            else deepDischargeFormat = false;
                        }
                        else
                        {
                            if (double.TryParse(TB_DeepDischarge.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= 18.0) && (tryResult <= 24.0) && HasOnlyOneDecimalPlace(TB_DeepDischarge.Text))
                            {
                                deepDischargeFormat = true;
                            }
                            else deepDischargeFormat = false;
                        }

                        // An invalid deep discharge blocks the write only while btWO is true. With
                        // btWO false the field is disabled and its result is ignored, so the 15.0
                        // default passes.
                        if ((deepDischargeFormat == true) || (btWO == false))
                        {
                            if (double.TryParse(TB_BufferTime.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= 0.0) && (tryResult <= 65535.0) && IsInteger(Convert.ToDouble(TB_BufferTime.Text, CultureInfo.InvariantCulture)))
                            {
                                // A battery must be selected. SelectedIndex is -1 after the model
                                // handler clears the list, and stays unset when the read finds no
                                // matching name.
                                if (CB_Battery_Selection.SelectedIndex >= 0)
                                {
                                    // IPC times are checked only when bit 0 of PC_User_Mode, as
                                    // last read from the device, is set. Each must be an integer
                                    // from 0 to 65535.
                                    if (((S_Parameter.PC_User_Mode >> 0) & 1) == 1)
                                    {
                                        if (double.TryParse(TB_IPC_Delay_Time.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= 0.0) && (tryResult <= 65535.0) && IsInteger(Convert.ToDouble(TB_IPC_Delay_Time.Text, CultureInfo.InvariantCulture)))
                                        {
                                            if (double.TryParse(TB_IPC_Shutdown_Time.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= 0.0) && (tryResult <= 65535.0) && IsInteger(Convert.ToDouble(TB_IPC_Shutdown_Time.Text, CultureInfo.InvariantCulture)))
                                            {
                                                if (double.TryParse(TB_IPC_Idle_Time.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tryResult) && (tryResult >= 0.0) && (tryResult <= 65535.0) && IsInteger(Convert.ToDouble(TB_IPC_Idle_Time.Text, CultureInfo.InvariantCulture)))
                                                {
                                                    // The re-entry dialog is created with the current
                                                    // user name. OK goes on to the send, No reports a
                                                    // wrong password, and any other result returns
                                                    // without a message.
                                                    recheckForm = new ReEnterForm(TB_User_Name.Text);
                                                    recheckForm.Owner = this;
                                                    DialogResult result = recheckForm.ShowDialog();

                                                    if (result == DialogResult.OK)
                                                    {
                                                        // Same retry rule as the read: up to six sends with
                                                        // 5 ms pauses, then a logged failure and an error
                                                        // box.
                                                        while (Communication_Send(52) == false)
                                                        {
                                                            if (cunnt++ >= 5)
                                                            {
                                                                DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Configuration Write Fail", "-", "-");

                                                                MessageBox.Show(message.Configuration_Write_Fail, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                return;
                                                            }
                                                            Thread.Sleep(5);
                                                        }
                                                    }
                                                    else if (result == DialogResult.No)
                                                    {
                                                        MessageBox.Show(message.Recheck_Password_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show(message.IPC_Idle_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show(message.IPC_Shutdown_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show(message.IPC_Delay_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Same confirmation and send as above, for the case where
                                        // the IPC times are not checked.
                                        recheckForm = new ReEnterForm(TB_User_Name.Text);
                                        recheckForm.Owner = this;
                                        DialogResult result = recheckForm.ShowDialog();

                                        if (result == DialogResult.OK)
                                        {
                                            while (Communication_Send(52) == false)
                                            {
                                                if (cunnt++ >= 5)
                                                {
                                                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Configuration Write Fail", "-", "-");

                                                    MessageBox.Show(message.Configuration_Write_Fail, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    return;
                                                }
                                                Thread.Sleep(5);
                                            }
                                        }
                                        else if (result == DialogResult.No)
                                        {
                                            MessageBox.Show(message.Recheck_Password_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(message.Battery_Selection_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show(message.Buffer_Time_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(message.Deep_Discharge_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(message.Charging_Current_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(message.Change_Over_Threshold_Error, strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Puts default values back into the controls without sending anything to the device; the
        /// Write button is what sends command 52.
        /// </summary>
        private void BT_Configuration_Reset_Click(object sender, EventArgs e)
        {
            int getIndex = 0;
            string tmp_string = "";

            // The flags are preset so the clicks end in volt mode (btDOD false), with btWO true,
            // its fields enabled and buffer time 0, and with btAutoRecovery false. DOD is clicked
            // first so that the WO click picks the 19.2 default.
            btWO = false;
            btDOD = true;
            btAutoRecovery = true;
            BT_DOD.PerformClick();
            BT_WO.PerformClick();
            BT_AutoRecovery.PerformClick();

            TB_BufferThreshold.Text = "21.5";
            getIndex = -1;
            // Picks a default battery from Battery_Name and the model's minimum current. With no
            // model or model 0, getIndex stays -1, the battery selection is untouched and the
            // charging current text becomes empty.
            switch (comboBoxModelName.SelectedIndex)
            {
                case 1:
                    getIndex = CB_Battery_Selection.Items.IndexOf(Battery_Name[0]);
                    chargingCurrentMin = 0.2;
                    tmp_string = "0.2";
                    break;
                case 2:
                    getIndex = CB_Battery_Selection.Items.IndexOf(Battery_Name[1]);
                    chargingCurrentMin = 0.5;
                    tmp_string = "0.5";
                    break;
                case 3:
                    getIndex = CB_Battery_Selection.Items.IndexOf(Battery_Name[1]);
                    chargingCurrentMin = 0.5;
                    tmp_string = "0.5";
                    break;
                case 4:
                    getIndex = CB_Battery_Selection.Items.IndexOf(Battery_Name[2]);
                    chargingCurrentMin = 0.5;
                    tmp_string = "1.0";
                    break;
                default:
                    break;
            }
            // Selecting the battery sets chargingCurrentMax through its handler; the model default
            // written next then replaces the handler's current text.
            if (getIndex >= 0)
            {
                CB_Battery_Selection.SelectedIndex = getIndex;
            }

            TB_ChargingCurrent.Text = tmp_string;
            // btDOD is false after the DOD click above, so the volt default 19.2 is used.
            if (btDOD == true)
            {
                tmp_string = "20";
            }
            else
            {
                tmp_string = "19.2";
            }
            TB_DeepDischarge.Text = tmp_string;
            TB_BufferTime.Text = "0";
            // The IPC times are set to 3 whatever PC_User_Mode holds; the write checks them only
            // when bit 0 of that mode is set.
            TB_IPC_Delay_Time.Text = "3";
            TB_IPC_Idle_Time.Text = "3";
            TB_IPC_Shutdown_Time.Text = "3";
        }
    }
}
