/*
 * Turns the UPS state held in M_UPS, A_UPS, S_Batt, A_Charge and S_Parameter into the form's LEDs,
 * labels and control states. LED_Update reads the mode flags, the battery-level and relay bit
 * fields and each fault flag, and shows them as images and text. It also sets which configuration
 * text boxes and which BT_WO state are enabled, and launches a user-chosen .bat or .exe when the
 * IPC shutdown bit rises. LED_Clear returns the same controls to a neutral gray state and zeroes
 * PC_User_Mode. UPS_Value_Update zeroes near-zero readings, passes them through per-channel
 * ValueFilter objects before showing them, and copies the results into compact status labels.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ClosedXML.Excel;
using System.IO;
using LorvoTo.Properties;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rewrites every status control from the current field values. It carries state across
        /// calls through btWO and pre_IPC_SD_Active, and reads led_Batt_Blink_Signal, so the
        /// battery LED blinks only if that signal changes between calls. The shutdown launch below
        /// fires on a change of state, not on every call.
        /// </summary>
        public void LED_Update()
        {
            // Norminal_Mode is tested first, so if both it and Buffer_Mode are 1 the normal-mode
            // display is shown; if neither is exactly 1 the display falls through to gray "-".
            if (M_UPS.Norminal_Mode == 1)
            {
                LED_UPS_Mode.Image = Resources.Green_LED_1;
                LB_UPS_Mode.Text = strings.LB_UPS_Mode_Nor;
                LB_UPS_Mode.ForeColor = Color.FromArgb(41, 202, 74);
            }
            else if (M_UPS.Buffer_Mode == 1)
            {
                LED_UPS_Mode.Image = Resources.Orange_LED_1;
                LB_UPS_Mode.Text = strings.LB_UPS_Mode_Buffer;
                LB_UPS_Mode.ForeColor = Color.Orange;
            }
            else
            {
                LED_UPS_Mode.Image = Resources.Gray_LED_1;
                LB_UPS_Mode.Text = "-";
                LB_UPS_Mode.ForeColor = Color.DarkGray;
            }

            // The level bits 0x10 down to 0x01 are tested from highest to lowest, so the highest
            // set bit picks the percentage. For example, 0x24 has 0x04 set but not 0x10 or 0x08,
            // giving "60%" in green. Bit 0x20 is separate from the level: when it is set, every
            // branch shows gray while led_Batt_Blink_Signal is 1 and the level color otherwise.
            if ((M_UPS.Battery_Status & 0x10) != 0)
            {
                LB_Battery_Percent.Text = "100%";
                LB_Battery_Percent.ForeColor = Color.FromArgb(41, 202, 74);
                if ((M_UPS.Battery_Status & 0x20) != 0)
                {
                    if (led_Batt_Blink_Signal == 1)
                        LED_Battery.Image = Resources.Gray_LED_1;
                    else
                        LED_Battery.Image = Resources.Green_LED_1;
                }
                else
                    LED_Battery.Image = Resources.Green_LED_1;
            }
            else if ((M_UPS.Battery_Status & 0x08) != 0)
            {
                LB_Battery_Percent.Text = "80%";
                LB_Battery_Percent.ForeColor = Color.FromArgb(41, 202, 74);
                if ((M_UPS.Battery_Status & 0x20) != 0)
                {
                    if (led_Batt_Blink_Signal == 1)
                        LED_Battery.Image = Resources.Gray_LED_1;
                    else
                        LED_Battery.Image = Resources.Green_LED_1;
                }
                else
                    LED_Battery.Image = Resources.Green_LED_1;
            }
            else if ((M_UPS.Battery_Status & 0x04) != 0)
            {
                LB_Battery_Percent.Text = "60%";
                LB_Battery_Percent.ForeColor = Color.FromArgb(41, 202, 74);
                if ((M_UPS.Battery_Status & 0x20) != 0)
                {
                    if (led_Batt_Blink_Signal == 1)
                        LED_Battery.Image = Resources.Gray_LED_1;
                    else
                        LED_Battery.Image = Resources.Green_LED_1;
                }
                else
                    LED_Battery.Image = Resources.Green_LED_1;
            }
            else if ((M_UPS.Battery_Status & 0x02) != 0)
            {
                // 40% is the first level shown in orange; 20% and 0% below use red.
                LB_Battery_Percent.Text = "40%";
                LB_Battery_Percent.ForeColor = Color.Orange;
                if ((M_UPS.Battery_Status & 0x20) != 0)
                {
                    if (led_Batt_Blink_Signal == 1)
                        LED_Battery.Image = Resources.Gray_LED_1;
                    else
                        LED_Battery.Image = Resources.Orange_LED_1;
                }
                else
                    LED_Battery.Image = Resources.Orange_LED_1;
            }
            else if ((M_UPS.Battery_Status & 0x01) != 0)
            {
                LB_Battery_Percent.Text = "20%";
                LB_Battery_Percent.ForeColor = Color.Red;
                if ((M_UPS.Battery_Status & 0x20) != 0)
                {
                    if (led_Batt_Blink_Signal == 1)
                        LED_Battery.Image = Resources.Gray_LED_1;
                    else
                        LED_Battery.Image = Resources.Red_LED_1;
                }
                else
                    LED_Battery.Image = Resources.Red_LED_1;
            }
            else
            {
                // Reached when no level bit is set, for example 0x00 or 0x20 alone, which shows 0%
                // in red.
                LB_Battery_Percent.Text = "0%";
                LB_Battery_Percent.ForeColor = Color.Red;
                if ((M_UPS.Battery_Status & 0x20) != 0)
                {
                    if (led_Batt_Blink_Signal == 1)
                        LED_Battery.Image = Resources.Gray_LED_1;
                    else
                        LED_Battery.Image = Resources.Red_LED_1;
                }
                else
                    LED_Battery.Image = Resources.Red_LED_1;
            }

            // Relay_Status bits 0, 1 and 2 drive the three relay labels. A set bit shows the close
            // string with orange text and border, and a clear bit shows the open string in dim
            // gray. For example, 0x05 shows the alarm and charge relays closed and the
            // battery-mode relay open.
            if ((M_UPS.Relay_Status & 0x01) == 1)
            {
                LB_Relay_Alarm.Text = strings.LB_Relay_Close_String;
                LB_Relay_Alarm.ForeColor = Color.FromArgb(242, 147, 51);
                LB_Relay_Alarm.BorderColor = Color.FromArgb(242, 147, 51);
            }
            else
            {
                LB_Relay_Alarm.Text = strings.LB_Relay_Open_String;
                LB_Relay_Alarm.ForeColor = Color.DimGray;
                LB_Relay_Alarm.BorderColor = Color.DimGray;
            }

            // The shift moves bit 1 down so the result can be compared with 1; the masked value
            // alone would be 2.
            if (((M_UPS.Relay_Status & 0x02) >> 1) == 1)
            {
                LB_Relay_Batt_Mode.Text = strings.LB_Relay_Close_String;
                LB_Relay_Batt_Mode.ForeColor = Color.FromArgb(242, 147, 51);
                LB_Relay_Batt_Mode.BorderColor = Color.FromArgb(242, 147, 51);
            }
            else
            {
                LB_Relay_Batt_Mode.Text = strings.LB_Relay_Open_String;
                LB_Relay_Batt_Mode.ForeColor = Color.DimGray;
                LB_Relay_Batt_Mode.BorderColor = Color.DimGray;
            }

            if (((M_UPS.Relay_Status & 0x04) >> 2) == 1)
            {
                LB_Relay_Batt_Charge.Text = strings.LB_Relay_Close_String;
                LB_Relay_Batt_Charge.ForeColor = Color.FromArgb(242, 147, 51);
                LB_Relay_Batt_Charge.BorderColor = Color.FromArgb(242, 147, 51);
            }
            else
            {
                LB_Relay_Batt_Charge.Text = strings.LB_Relay_Open_String;
                LB_Relay_Batt_Charge.ForeColor = Color.DimGray;
                LB_Relay_Batt_Charge.BorderColor = Color.DimGray;
            }

            // Each fault flag lights red only when it equals exactly 1; 0 or any other value shows
            // gray.
            if (A_UPS.UPS_NOK == 1)
                LED_UPS_NOK.Image = Resources.Red_LED_1;
            else
                LED_UPS_NOK.Image = Resources.Gray_LED_1;

            if (A_UPS.UPS_Latch == 1)
                LED_UPS_Latch.Image = Resources.Red_LED_1;
            else
                LED_UPS_Latch.Image = Resources.Gray_LED_1;

            if (A_UPS.IP_OVP == 1)
                LED_IP_OVP.Image = Resources.Red_LED_1;
            else
                LED_IP_OVP.Image = Resources.Gray_LED_1;

            if (A_UPS.IP_UVP == 1)
                LED_IP_UVP.Image = Resources.Red_LED_1;
            else
                LED_IP_UVP.Image = Resources.Gray_LED_1;

            if (A_UPS.Batt_IP_OVP == 1)
                LED_Batt_IP_OVP.Image = Resources.Red_LED_1;
            else
                LED_Batt_IP_OVP.Image = Resources.Gray_LED_1;

            if (A_UPS.Batt_IP_UVP == 1)
                LED_Batt_IP_UVP.Image = Resources.Red_LED_1;
            else
                LED_Batt_IP_UVP.Image = Resources.Gray_LED_1;

            if (A_UPS.OP_OVP == 1)
                LED_OP_OVP.Image = Resources.Red_LED_1;
            else
                LED_OP_OVP.Image = Resources.Gray_LED_1;

            if (A_UPS.OP_OCP == 1)
                LED_OP_OCP.Image = Resources.Red_LED_1;
            else
                LED_OP_OCP.Image = Resources.Gray_LED_1;

            if (A_UPS.OP_SCP == 1)
                LED_OP_SCP.Image = Resources.Red_LED_1;
            else
                LED_OP_SCP.Image = Resources.Gray_LED_1;

            if (A_UPS.Main_OTP == 1)
                LED_Main_OTP.Image = Resources.Red_LED_1;
            else
                LED_Main_OTP.Image = Resources.Gray_LED_1;

            if (A_UPS.Hiccup == 1)
                LED_Hiccup.Image = Resources.Red_LED_1;
            else
                LED_Hiccup.Image = Resources.Gray_LED_1;

            if (S_Batt.No_Batterty == 1)
                LED_No_Battery.Image = Resources.Red_LED_1;
            else
                LED_No_Battery.Image = Resources.Gray_LED_1;

            if (S_Batt.Batt_NOK == 1)
                LED_battery_NOK.Image = Resources.Red_LED_1;
            else
                LED_battery_NOK.Image = Resources.Gray_LED_1;

            if (S_Batt.Batt_Reverse == 1)
                LED_Batt_Reverse.Image = Resources.Red_LED_1;
            else
                LED_Batt_Reverse.Image = Resources.Gray_LED_1;

            if (S_Batt.Batt_OTP == 1)
                LED_Batt_OTP.Image = Resources.Red_LED_1;
            else
                LED_Batt_OTP.Image = Resources.Gray_LED_1;

            if (S_Batt.SOH_NOK == 1)
                LED_SOH_NOK.Image = Resources.Red_LED_1;
            else
                LED_SOH_NOK.Image = Resources.Gray_LED_1;

            if (S_Batt.Batt_Cell_Short == 1)
                LED_Batt_Cell_Short.Image = Resources.Red_LED_1;
            else
                LED_Batt_Cell_Short.Image = Resources.Gray_LED_1;

            // Interlock and Batt_Start light green rather than red when set.
            if (S_Batt.Interlock == 1)
                LED_Interlock.Image = Resources.Green_LED_1;
            else
                LED_Interlock.Image = Resources.Gray_LED_1;

            if (S_Batt.Batt_Start == 1)
                LED_Batt_Start.Image = Resources.Green_LED_1;
            else
                LED_Batt_Start.Image = Resources.Gray_LED_1;

            if (S_Batt.Batt_Timeup == 1)
                LED_Batt_Timeup.Image = Resources.Red_LED_1;
            else
                LED_Batt_Timeup.Image = Resources.Gray_LED_1;

            if (S_Batt.Temp_Sensor_Fail == 1)
                LED_Temp_Sensor.Image = Resources.Red_LED_1;
            else
                LED_Temp_Sensor.Image = Resources.Gray_LED_1;

            if (S_Batt.Batt_Charge_OTP == 1)
                LED_Batt_Charge_OTP.Image = Resources.Red_LED_1;
            else
                LED_Batt_Charge_OTP.Image = Resources.Gray_LED_1;

            if (A_Charge.Charger_NOK == 1)
                LED_Charger_NOK.Image = Resources.Red_LED_1;
            else
                LED_Charger_NOK.Image = Resources.Gray_LED_1;

            if (A_Charge.Charger_Latch == 1)
                LED_Charger_Latch.Image = Resources.Red_LED_1;
            else
                LED_Charger_Latch.Image = Resources.Gray_LED_1;

            if (A_Charge.OCP == 1)
                LED_Charger_OCP.Image = Resources.Red_LED_1;
            else
                LED_Charger_OCP.Image = Resources.Gray_LED_1;

            if (A_Charge.SCP == 1)
                LED_Charger_SCP.Image = Resources.Red_LED_1;
            else
                LED_Charger_SCP.Image = Resources.Gray_LED_1;

            if (A_Charge.OVP == 1)
                LED_Charger_OVP.Image = Resources.Red_LED_1;
            else
                LED_Charger_OVP.Image = Resources.Gray_LED_1;

            if (A_Charge.Charger_OTP == 1)
                LED_Charger_OTP.Image = Resources.Red_LED_1;
            else
                LED_Charger_OTP.Image = Resources.Gray_LED_1;

            // Bit 0 of PC_User_Mode set: the three IPC timing boxes are enabled and the
            // deep-discharge and buffer-time boxes are locked.
            if ((S_Parameter.PC_User_Mode & 0x01) == 1)
            {
                LED_Confuguration_PC_Mode.Image = Resources.Green_LED_1;
                TB_DeepDischarge.Enabled = false;
                TB_BufferTime.Enabled = false;
                TB_IPC_Delay_Time.Enabled = true;
                TB_IPC_Shutdown_Time.Enabled = true;
                TB_IPC_Idle_Time.Enabled = true;

            }
            else
            {
                LED_Confuguration_PC_Mode.Image = Resources.Gray_LED_1;
                // With bit 0 clear, the deep-discharge and buffer-time boxes are disabled only
                // while btWO is false. When btWO is true their current enabled state is left as it
                // is.
                if (!btWO)
                {
                    TB_DeepDischarge.Enabled = false;
                    TB_BufferTime.Enabled = false;
                }
                TB_IPC_Delay_Time.Enabled = false;
                TB_IPC_Shutdown_Time.Enabled = false;
                TB_IPC_Idle_Time.Enabled = false;
            }
            // Bit 1 of PC_User_Mode governs BT_WO. When the bit is set and the button is disabled,
            // the button is re-enabled and clicked with btWO reset to false, so its click handler
            // starts from that value.
            if (((S_Parameter.PC_User_Mode >> 1) & 0x01) == 1)
            {
                LED_Confuguration_User_Mode.Image = Resources.Green_LED_1;
                // Mono disables the form while a dialog is open, and BT_WO.Enabled follows it.
                if (!BT_WO.Enabled && this.Enabled)
                {
                    BT_WO.Enabled = true;
                    LB_WO.ForeColor = Color.Black;
                    btWO = false;
                    BT_WO.PerformClick();
                }
            }
            else
            {
                LED_Confuguration_User_Mode.Image = Resources.Gray_LED_1;

                // PerformClick raises Click only on an enabled button, so the click happens before
                // Enabled is cleared. Because this branch runs only while BT_WO is enabled, it
                // runs once per drop of bit 1.
                if (BT_WO.Enabled)
                {
                    btWO = false;
                    BT_WO.PerformClick();
                    BT_WO.Enabled = false;
                    LB_WO.ForeColor = Color.Gray;
                }
            }
            // Bit 2 is compared with the stored pre_IPC_SD_Active so the launch runs when the bit
            // rises, not on every update.
            if (((S_Parameter.PC_User_Mode >> 2) & 0x01) != pre_IPC_SD_Active)
            {
                if (((S_Parameter.PC_User_Mode >> 2) & 0x01) == 1)
                {
                    // pre_IPC_SD_Active becomes 1 only when bit 0 is also set. If bit 2 rises
                    // while bit 0 is clear, the stored value stays 0 and this check repeats on
                    // each call. The file is then launched as soon as bit 0 is set while bit 2 is
                    // still 1.
                    if ((S_Parameter.PC_User_Mode & 0x01) == 1)
                    {
                        // The rise is marked as handled before the path is checked. An empty path,
                        // an unsupported extension or a failed start is therefore not retried
                        // until bit 2 returns to 0 and rises again.
                        pre_IPC_SD_Active = 1;

                        if (BT_IPC_Browse.Text != "")
                        {
                            try
                            {
                                string path = BT_IPC_Browse.Text.Trim();
                                // The extension is lowercased so ".BAT" or ".Exe" also match; a
                                // path with no extension yields "" and lands in the warning
                                // branch.
                                string ext = System.IO.Path.GetExtension(path).ToLower();

                                if (ext == ".bat")
                                {
                                    // Batch files run through cmd.exe /c with the path quoted so
                                    // spaces in it survive. The working directory is the file's
                                    // own folder, so relative paths inside the script resolve
                                    // there.
                                    ProcessStartInfo psi = new ProcessStartInfo()
                                    {
                                        FileName = "cmd.exe",
                                        Arguments = "/c \"" + path + "\"",
                                        UseShellExecute = false,
                                        CreateNoWindow = false,
                                        WorkingDirectory = System.IO.Path.GetDirectoryName(path)
                                    };
                                    Process.Start(psi);
                                }
                                else if (ext == ".exe")
                                {
                                    // Executables are started through the shell, also with their
                                    // own folder as the working directory.
                                    ProcessStartInfo psi = new ProcessStartInfo()
                                    {
                                        FileName = path,
                                        UseShellExecute = true ,  
                                        WorkingDirectory = System.IO.Path.GetDirectoryName(path)
                                    };
                                    Process.Start(psi);
                                }
                                else
                                {
                                    MessageBox.Show("Please select a valid .exe or .bat file.", "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            catch (Exception)
                            {
                                // Any exception from building or starting the process, such as a
                                // missing file, ends in this error box rather than propagating out
                                // of LED_Update.
                                MessageBox.Show("Failed to run file. ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                    pre_IPC_SD_Active = 0;
            }
        }
        /// <summary>
        /// Resets every status LED to gray, the text labels to "-" or "-%", and the relays to the
        /// open string, including the serial and version labels that LED_Update never writes.
        /// Zeroing PC_User_Mode means the next LED_Update sees bits 0 to 2 clear. That call
        /// disables the IPC boxes, turns BT_WO off if it is enabled, and resets pre_IPC_SD_Active
        /// to 0.
        /// </summary>
        public void LED_Clear()
        {
            LED_UPS_Mode.Image = Resources.Gray_LED_1;
            LB_UPS_Mode.Text = "-";
            LB_Serial_Number.Text = "-";
            LB_FW_Version.Text = "-";
            LB_HW_Version.Text = "-";
            LB_UPS_Mode.ForeColor = Color.DarkGray;

            LED_Battery.Image = Resources.Gray_LED_1;
            LB_Battery_Percent.Text = "-%";
            LB_Battery_Percent.ForeColor = Color.DarkGray;

            LB_Relay_Alarm.Text = strings.LB_Relay_Open_String;
            LB_Relay_Alarm.ForeColor = Color.DimGray;
            LB_Relay_Alarm.BorderColor = Color.DimGray;

            LB_Relay_Batt_Mode.Text = strings.LB_Relay_Open_String;
            LB_Relay_Batt_Mode.ForeColor = Color.DimGray;
            LB_Relay_Batt_Mode.BorderColor = Color.DimGray;

            LB_Relay_Batt_Charge.Text = strings.LB_Relay_Open_String;
            LB_Relay_Batt_Charge.ForeColor = Color.DimGray;
            LB_Relay_Batt_Charge.BorderColor = Color.DimGray;

            LED_UPS_NOK.Image = Resources.Gray_LED_1;
            LED_UPS_Latch.Image = Resources.Gray_LED_1;
            LED_IP_OVP.Image = Resources.Gray_LED_1;
            LED_IP_UVP.Image = Resources.Gray_LED_1;
            LED_Batt_IP_OVP.Image = Resources.Gray_LED_1;
            LED_Batt_IP_UVP.Image = Resources.Gray_LED_1;
            LED_OP_OVP.Image = Resources.Gray_LED_1;
            LED_OP_OCP.Image = Resources.Gray_LED_1;
            LED_OP_SCP.Image = Resources.Gray_LED_1;
            LED_Main_OTP.Image = Resources.Gray_LED_1;
            LED_Hiccup.Image = Resources.Gray_LED_1;

            LED_No_Battery.Image = Resources.Gray_LED_1;
            LED_battery_NOK.Image = Resources.Gray_LED_1;
            LED_Batt_Reverse.Image = Resources.Gray_LED_1;
            LED_Batt_OTP.Image = Resources.Gray_LED_1;
            LED_SOH_NOK.Image = Resources.Gray_LED_1;
            LED_Batt_Cell_Short.Image = Resources.Gray_LED_1;
            LED_Interlock.Image = Resources.Gray_LED_1;
            LED_Batt_Start.Image = Resources.Gray_LED_1;
            LED_Batt_Timeup.Image = Resources.Gray_LED_1;
            LED_Temp_Sensor.Image = Resources.Gray_LED_1;

            LED_Charger_NOK.Image = Resources.Gray_LED_1;
            LED_Charger_Latch.Image = Resources.Gray_LED_1;
            LED_Charger_OCP.Image = Resources.Gray_LED_1;
            LED_Charger_SCP.Image = Resources.Gray_LED_1;
            LED_Charger_OVP.Image = Resources.Gray_LED_1;
            LED_Charger_OTP.Image = Resources.Gray_LED_1;
            LED_Batt_Charge_OTP.Image = Resources.Gray_LED_1;

            LED_Confuguration_PC_Mode.Image = Resources.Gray_LED_1;
            LED_Confuguration_User_Mode.Image = Resources.Gray_LED_1;

            S_Parameter.PC_User_Mode = 0;
        }
        /// <summary>
        /// Feeds one reading into its ValueFilter and rewrites the label only when AddValue returns
        /// true; otherwise the previous text stays. The value is shown with two decimals plus the
        /// unit, so 24.1 with " V" becomes "24.10 V".
        /// </summary>
        private void UpdateFilteredLabel(double rawValue, ValueFilter filter, Label label, string unit)
        {
            double filteredValue;
            if (filter.AddValue(rawValue, 3, out filteredValue))
            {
                label.Text = filteredValue.ToString("0.00") + unit; 
            }
        }
        /// <summary>
        /// Refreshes the live readings, temperature and counters each time it is called; it also
        /// modifies some M_UPS fields before showing them.
        /// </summary>
        public void UPS_Value_Update()
        {
            // Voltages and output current below 0.2, and charging current below 0.05, are written
            // back as 0 into M_UPS itself. Negative values and near-zero noise therefore read as
            // exactly zero here and for any later reader of those fields.
            if (M_UPS.DC_Input_Voltage < 0.2)
                M_UPS.DC_Input_Voltage = 0;
            if (M_UPS.Output_Voltage < 0.2)
                M_UPS.Output_Voltage = 0;
            if (M_UPS.Battery_Voltage < 0.2)
                M_UPS.Battery_Voltage = 0;
            if (M_UPS.Output_Current < 0.2)
                M_UPS.Output_Current = 0;
            if (M_UPS.Battery_Charging_Current < 0.05)
                M_UPS.Battery_Charging_Current = 0;

            // Each channel has its own filter, so a reading must always go to the same filter to
            // keep that filter's history consistent.
            UpdateFilteredLabel(M_UPS.DC_Input_Voltage, vinFilter, LB_Monitor_Vin, " V");
            UpdateFilteredLabel(M_UPS.Output_Voltage, voutFilter, LB_Monitor_Vout, " V");
            UpdateFilteredLabel(M_UPS.Battery_Voltage, vbatFilter, LB_Monitor_Vbat, " V");
            UpdateFilteredLabel(M_UPS.Output_Current, ioutFilter, LB_Monitor_Iout, " A");
            UpdateFilteredLabel(M_UPS.Battery_Charging_Current, ichargeFilter, LB_Monitor_Icharge, " A");

            // The status labels copy the monitor label text with spaces removed, so "24.10 V"
            // becomes "24.10V". This must follow the filter updates, and the status labels hold
            // their old value whenever a filter withholds a new one.
            LB_Status_Vin.Text = LB_Monitor_Vin.Text.Replace(" ", "");
            LB_Status_Vbat.Text = LB_Monitor_Vbat.Text.Replace(" ", "");
            LB_Status_Icharge.Text = LB_Monitor_Icharge.Text.Replace(" ", "");
            LB_Status_Vout.Text = LB_Monitor_Vout.Text.Replace(" ", "");
            LB_Status_Iout.Text = LB_Monitor_Iout.Text.Replace(" ", "");

            // Index 0 shows the raw temperature in °C with default formatting. Any other index
            // converts to Fahrenheit: 25 gives 25 × 9 / 5 + 32 = 77, shown as "77.00 °F". The 9.0
            // and 5.0 literals keep the arithmetic in floating point.
            if (comboBoxTempSelect.SelectedIndex == 0)
                LB_Monitor_Batt_Temp.Text = M_UPS.Battery_Temperature.ToString() + " °C";
            else
                LB_Monitor_Batt_Temp.Text = (M_UPS.Battery_Temperature * 9.0 / 5.0 + 32.0).ToString("0.00") + " °F";

            // The counters and hour totals are shown unfiltered with default ToString formatting
            // on every call.
            LB_Monitor_Batt_Mode_Count.Text = M_UPS.Battery_Mode_Count.ToString();

            LB_Monitor_Batt_Mode_Count.Text = M_UPS.Battery_Mode_Count.ToString();
            LB_Monitor_Batt_Mode_Hours.Text = M_UPS.Battery_Mode_Hours.ToString();
            LB_Monitor_OVP_Count.Text = M_UPS.Status_OV_Peak_Count.ToString();
            LB_Monitor_SC_Count.Text = M_UPS.Status_Short_Circuit_Count.ToString();
            LB_Monitor_UPS_Hours.Text = M_UPS.Status_UPS_Hours_Run.ToString();
        }

    }
}
