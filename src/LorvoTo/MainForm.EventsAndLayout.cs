/*
 * Shows live UPS readings on the main form and resets them, turns status-flag changes into rows of
 * the event grid, rescales fonts when the window size changes, and reports firmware-upload
 * progress. Event_Update compares each flag in the current snapshots (M_UPS, A_UPS, S_Batt,
 * A_Charge) with its copy in the matching pre_ snapshot. It writes a grid row only when the two
 * differ, then brings the copy up to date. Because of that shared state, UPS_Value_Clear resets
 * the current and pre_ snapshots together. Get_DGV_Time supplies the timestamp for every row.
 * GetIdleTime asks Windows how long it has been since the user's last input.
 */
using ClosedXML.Excel;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Puts every readout back to its zero text, greys the five status indicators, empties the
        /// data log and firmware progress, and resets the current and previous snapshots. It
        /// touches controls directly, so like any WinForms control access it must run on the thread
        /// that created the form.
        /// </summary>
        public void UPS_Value_Clear()
        {
            // The grey inner colour and the zero texts set below are applied together, so a
            // cleared indicator never shows an old colour next to a zero value.
            LB_Status_Vin.InnerColor = Color.DarkGray;
            LB_Status_Icharge.InnerColor = Color.DarkGray;
            LB_Status_Vbat.InnerColor = Color.DarkGray;
            LB_Status_Vout.InnerColor = Color.DarkGray;
            LB_Status_Iout.InnerColor = Color.DarkGray;

            // The status labels have no space before the unit ("0.0V"), while the monitor labels
            // below have one ("0.0 V"). Keep each group's format as it is when changing either
            // group.
            LB_Status_Vin.Text = "0.0V";
            LB_Status_Vbat.Text = "0.0V";
            LB_Status_Icharge.Text = "0.0A";
            LB_Status_Vout.Text = "0.0V";
            LB_Status_Iout.Text = "0.0A";

            LB_Monitor_Vin.Text = "0.0 V";
            LB_Monitor_Vout.Text = "0.0 V";
            LB_Monitor_Vbat.Text = "0.0 V";
            LB_Monitor_Iout.Text = "0.0 A";
            LB_Monitor_Icharge.Text = "0.0 A";
            // The unit follows comboBoxTempSelect. Index 0 shows °C. Any other index shows °F,
            // including -1 when nothing is selected.
            if(comboBoxTempSelect.SelectedIndex == 0)
                LB_Monitor_Batt_Temp.Text = "0 °C";
            else
                LB_Monitor_Batt_Temp.Text = "0 °F";

            LB_Monitor_Batt_Mode_Count.Text = "0";
            LB_Monitor_Batt_Mode_Hours.Text = "0";
            LB_Monitor_OVP_Count.Text = "0";
            LB_Monitor_SC_Count.Text = "0";
            LB_Monitor_UPS_Hours.Text = "0";

            // These are the same label and progress bar that UpdateFWPercent drives, so this
            // returns the firmware progress display to 0%.
            LB_Bar_Value.Text = "0%";
            PB_FW_Upgrade.Value = 0;
            txbDataLog.Text = "";
            
            // Clears the current snapshots that Event_Update reads on each call.
            M_UPS.ResetValues();
            A_UPS.ResetValues();
            S_Batt.ResetValues();
            A_Charge.ResetValues();
            S_Parameter.ResetValues();

            // Event_Update writes a row whenever a current value differs from its pre_ copy.
            // Resetting the copies here decides what the next call counts as a change. S_Parameter
            // is reset above but has no pre_ counterpart in this reset.
            pre_M_UPS.ResetValues();
            pre_A_UPS.ResetValues();
            pre_S_Batt.ResetValues();
            pre_A_Charge.ResetValues();
        }

        public void DUD_Setting_Init()
        {
            
        }

        /// <summary>
        /// Logs transitions, not levels. For each flag it compares the current value with the pre_
        /// copy, and on a difference it updates the copy and calls DGV_Data_In. That call gets the
        /// post-incremented DGV_Event_Count as the row number, a level code, the Get_DGV_Time
        /// stamp, a message_Log text and two extra columns. The level code is 1 when a fault flag
        /// becomes 1, 0 when it returns to 0, and 2 for mode entries and test starts. Example: if
        /// Batt_NOK reads 0, 1, 1, 0 over four calls, rows appear only on the second call (level 1)
        /// and the fourth (level 0).
        /// </summary>
        public void Event_Update()
        {
            #region /////////// UPS Mode 1 - Normal  //////////////////////////////////////////////////////
            // The mode flags follow a different pattern from the status flags. Only the value 1
            // counts as being in the mode. The copy is set to 1 or 0 instead of being copied, so
            // any other value is treated like 0.
            if (M_UPS.Norminal_Mode == 1)
            {
                // A row is written only on entering normal mode. Staying in the mode on later
                // calls writes nothing.
                if (pre_M_UPS.Norminal_Mode != 1)
                {
                    pre_M_UPS.Norminal_Mode = 1;

                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), message_Log.Nominal_Mode_Change_H, "-", "-");
                }
            }
            else
            {
                // Leaving the mode writes no row. It only clears the copy so the next entry is
                // logged again.
                if (pre_M_UPS.Norminal_Mode == 1)
                {
                    pre_M_UPS.Norminal_Mode = 0;
                }
            }
            #endregion

            #region /////////// UPS Mode 2 - Buffer  //////////////////////////////////////////////////////
            // Buffer mode is tracked independently of normal mode. If both flags read 1 at once,
            // both entry rows are written.
            if(M_UPS.Buffer_Mode == 1)
            {
                if (pre_M_UPS.Buffer_Mode != 1)
                {
                    pre_M_UPS.Buffer_Mode = 1;

                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), message_Log.Buffer_Mode_Change_H, "-", "-");
                }
            }
            else
            {
                if (pre_M_UPS.Buffer_Mode == 1)
                {
                    pre_M_UPS.Buffer_Mode = 0;
                }

            }
            #endregion

            #region /////////// UPS Status 1 -UPS Faiure  //////////////////////////////////////////////////////
            // The copy is updated before the row is written, so each change produces exactly one
            // row. Both directions are logged: the _H text at level 1 when the flag becomes 1, and
            // the _L text at level 0 for any other new value.
            if (A_UPS.UPS_NOK != pre_A_UPS.UPS_NOK)
            {
                pre_A_UPS.UPS_NOK = A_UPS.UPS_NOK;

                if (A_UPS.UPS_NOK == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.UPS_Failure_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.UPS_Failure_L, "-", "-");
                }
            }
           
            #endregion

            #region /////////// UPS Status 2 - UPS LATCH  //////////////////////////////////////////////////////
            // A return of the latch flag to any value other than 1 is logged with the
            // UPS_Latch_Reset message rather than an _L message.
            if (A_UPS.UPS_Latch != pre_A_UPS.UPS_Latch)
            {
                pre_A_UPS.UPS_Latch = A_UPS.UPS_Latch;

                if (A_UPS.UPS_Latch == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.UPS_Latch_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.UPS_Latch_Reset, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Status 3 - Input OVP  //////////////////////////////////////////////////////
            // Input over- and under-voltage are separate flags, each logged on both edges by the
            // same pattern.
            if (A_UPS.IP_OVP != pre_A_UPS.IP_OVP)
            {
                pre_A_UPS.IP_OVP = A_UPS.IP_OVP;

                if (A_UPS.IP_OVP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Input_OVP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Input_OVP_L, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Status 3 - Input UVP  //////////////////////////////////////////////////////
            if (A_UPS.IP_UVP != pre_A_UPS.IP_UVP)
            {
                pre_A_UPS.IP_UVP = A_UPS.IP_UVP;

                if (A_UPS.IP_UVP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Input_UVP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Input_UVP_L, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Status 4 - Batt I/P OVP  //////////////////////////////////////////////////////
            // Battery-input over- and under-voltage follow the same two-edge pattern as the main
            // input flags above.
            if (A_UPS.Batt_IP_OVP != pre_A_UPS.Batt_IP_OVP)
            {
                pre_A_UPS.Batt_IP_OVP = A_UPS.Batt_IP_OVP;

                if (A_UPS.Batt_IP_OVP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Input_OVP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Batt_Input_OVP_L, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Status 4 - Batt I/P UVP  //////////////////////////////////////////////////////
            if (A_UPS.Batt_IP_UVP != pre_A_UPS.Batt_IP_UVP)
            {
                pre_A_UPS.Batt_IP_UVP = A_UPS.Batt_IP_UVP;

                if (A_UPS.Batt_IP_UVP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Input_UVP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Batt_Input_UVP_L, "-", "-");
                }
            }
            #endregion

            #region /////////// UPS Status 5 - Output OVP  //////////////////////////////////////////////////////
            if (A_UPS.OP_OVP != pre_A_UPS.OP_OVP)
            {
                pre_A_UPS.OP_OVP = A_UPS.OP_OVP;

                if (A_UPS.OP_OVP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Output_OVP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Output_OVP_L, "-", "-");
                }
            }
            #endregion

            #region /////////// UPS Status 5 - Output OCP  //////////////////////////////////////////////////////
            // Output OCP logs only the rising edge. When the flag falls, the copy is updated
            // silently and no row is written.
            if (A_UPS.OP_OCP != pre_A_UPS.OP_OCP)
            {
                pre_A_UPS.OP_OCP = A_UPS.OP_OCP;

                if (A_UPS.OP_OCP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Output_OCP_H, "-", "-");
                }
            }
            #endregion

            #region /////////// UPS Status 5 - Output SCP  //////////////////////////////////////////////////////
            // Output SCP, unlike OCP just above, logs both edges.
            if (A_UPS.OP_SCP != pre_A_UPS.OP_SCP)
            {
                pre_A_UPS.OP_SCP = A_UPS.OP_SCP;

                if (A_UPS.OP_SCP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Output_SCP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Output_SCP_L, "-", "-");
                }
            }
            #endregion

            #region /////////// UPS Status 6 - Hiccup  //////////////////////////////////////////////////////
            // Hiccup is inverted compared with the other flags. Only a change to 0 is logged, at
            // level 0. A change to any non-zero value just updates the copy with no row.
            if (A_UPS.Hiccup != pre_A_UPS.Hiccup)
            {
                pre_A_UPS.Hiccup = A_UPS.Hiccup;

                if (A_UPS.Hiccup == 0)
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Hiccup_Mode_L, "-", "-");
                }
            }
            #endregion

            #region /////////// UPS Status 7 - Main OTP  //////////////////////////////////////////////////////
            if (A_UPS.Main_OTP != pre_A_UPS.Main_OTP)
            {
                pre_A_UPS.Main_OTP = A_UPS.Main_OTP;

                if (A_UPS.Main_OTP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.OTP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.OTP_L, "-", "-");
                }
            }
            #endregion

            #region /////////// UPS Battery Status 1  //////////////////////////////////////////////////////
            // No-battery logs only the rising edge. When the battery is detected again, the copy
            // changes without a row.
            if (S_Batt.No_Batterty != pre_S_Batt.No_Batterty)
            {
                pre_S_Batt.No_Batterty = S_Batt.No_Batterty;

                if (S_Batt.No_Batterty == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.No_Batt_H, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Battery Status 2  //////////////////////////////////////////////////////
            // Battery failure logs both edges with the _H and _L messages.
            if (S_Batt.Batt_NOK != pre_S_Batt.Batt_NOK)
            {
                pre_S_Batt.Batt_NOK = S_Batt.Batt_NOK;

                if (S_Batt.Batt_NOK == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Failure_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Batt_Failure_L, "-", "-");
                }
            }
            #endregion

            #region /////////// UPS Battery Status 3  //////////////////////////////////////////////////////
            // Reverse polarity logs only when the flag becomes 1.
            if (S_Batt.Batt_Reverse != pre_S_Batt.Batt_Reverse)
            {
                pre_S_Batt.Batt_Reverse = S_Batt.Batt_Reverse;

                if (S_Batt.Batt_Reverse == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Reverse_H, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Battery Status 4  //////////////////////////////////////////////////////
            // Battery OTP logs both edges, using the Batt_Buffer_OTP messages.
            if (S_Batt.Batt_OTP != pre_S_Batt.Batt_OTP)
            {
                pre_S_Batt.Batt_OTP = S_Batt.Batt_OTP;

                if (S_Batt.Batt_OTP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Buffer_OTP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Batt_Buffer_OTP_L, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Battery Status 5  //////////////////////////////////////////////////////
            // The SOH failure flag logs only its rising edge. The result of the SOH test itself is
            // logged separately through SOH_Status below.
            if (S_Batt.SOH_NOK != pre_S_Batt.SOH_NOK)
            {
                pre_S_Batt.SOH_NOK = S_Batt.SOH_NOK;

                if (S_Batt.SOH_NOK == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.SOH_Failure_H, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Battery Status 6  //////////////////////////////////////////////////////
            // Cell short logs only its rising edge.
            if (S_Batt.Batt_Cell_Short != pre_S_Batt.Batt_Cell_Short)
            {
                pre_S_Batt.Batt_Cell_Short = S_Batt.Batt_Cell_Short;

                if (S_Batt.Batt_Cell_Short == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Cell_Short_H, "-", "-");
                }
            }
    
            #endregion

            #region /////////// UPS Battery Status 7  //////////////////////////////////////////////////////
            // Interlock logs both edges at levels 1 and 0.
            if (S_Batt.Interlock != pre_S_Batt.Interlock)
            {
                pre_S_Batt.Interlock = S_Batt.Interlock;

                if (S_Batt.Interlock == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Interlock_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Interlock_L, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Battery Status 8  //////////////////////////////////////////////////////
            // Battery start is informational (level 2), and only its rising edge is logged.
            if (S_Batt.Batt_Start != pre_S_Batt.Batt_Start)
            {
                pre_S_Batt.Batt_Start = S_Batt.Batt_Start;

                if (S_Batt.Batt_Start == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), message_Log.Batt_Start_H, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Battery Status 9  //////////////////////////////////////////////////////
            // Battery time elapsed is informational (level 2), and only its rising edge is logged.
            if (S_Batt.Batt_Timeup != pre_S_Batt.Batt_Timeup)
            {
                pre_S_Batt.Batt_Timeup = S_Batt.Batt_Timeup;

                if (S_Batt.Batt_Timeup == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), message_Log.Batt_Time_Elapsed_H, "-", "-");
                }
            }
    
            #endregion

            #region /////////// UPS Battery Status 10  //////////////////////////////////////////////////////
            // Temperature sensor failure logs both edges.
            if (S_Batt.Temp_Sensor_Fail != pre_S_Batt.Temp_Sensor_Fail)
            {
                pre_S_Batt.Temp_Sensor_Fail = S_Batt.Temp_Sensor_Fail;

                if (S_Batt.Temp_Sensor_Fail == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Temp_Sensor_Fail_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Temp_Sensor_Fail_L, "-", "-");
                }
            }

            #endregion

            #region /////////// UPS Battery Status 11  //////////////////////////////////////////////////////
            // Charge OTP is a separate flag from the battery OTP above and has its own pair of
            // messages.
            if (S_Batt.Batt_Charge_OTP != pre_S_Batt.Batt_Charge_OTP)
            {
                pre_S_Batt.Batt_Charge_OTP = S_Batt.Batt_Charge_OTP;

                if (S_Batt.Batt_Charge_OTP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Charge_OTP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Batt_Charge_OTP_L, "-", "-");
                }
            }
            
            #endregion

            #region /////////// UPS Battery Status 12  //////////////////////////////////////////////////////
            // SOH_Status holds several values rather than a 0/1 flag. The value 3 marks a running
            // test and logs a start row at level 2. Leaving 3 logs the end row, with "OK" at level
            // 0 if the new value is 1, or "NOK" at level 1 for anything else. Changes between
            // values other than 3 write nothing. Example: 0→3→1 gives a start row and then an OK
            // row; 3→2 gives a NOK row.
            if (S_Batt.SOH_Status != pre_S_Batt.SOH_Status)
            {
                if (S_Batt.SOH_Status == 3)
                {
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), message_Log.SOH_Testing_H, "-", "-");
                }
                else if (pre_S_Batt.SOH_Status == 3)
                {
                    if (S_Batt.SOH_Status == 1)
                    {
                        DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.SOH_Testing_L, "OK", "-");
                    }
                    else
                    {
                        DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.SOH_Testing_L, "NOK", "-");
                    }
                }
                // The copy is updated after the branches, unlike the other flags, because the
                // else-if above reads the old value. Moving this line before the branches would
                // make the end-of-test rows unreachable.
                pre_S_Batt.SOH_Status = S_Batt.SOH_Status;
            }

            #endregion

            #region /////////// UPS Battery Status 13  //////////////////////////////////////////////////////
            // Cell_Status uses the same three-way logic as SOH_Status, with 3 meaning testing and
            // 1 meaning passed.
            if (S_Batt.Cell_Status != pre_S_Batt.Cell_Status)
            {
                if (S_Batt.Cell_Status == 3)
                {
                    DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), message_Log.Batt_Cell_Testing_H, "-", "-");
                }
                else if (pre_S_Batt.Cell_Status == 3)
                {
                    if (S_Batt.Cell_Status == 1)
                    {
                        DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Batt_Cell_Testing_L, "OK", "-");
                    }
                    else
                    {
                        DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Batt_Cell_Testing_L, "NOK", "-");
                    }
                }
                // This update must also stay after the branches so the else-if sees the previous
                // value 3.
                pre_S_Batt.Cell_Status = S_Batt.Cell_Status;
            }
            #endregion

            #region /////////// UPS Charger Status 1  //////////////////////////////////////////////////////
            // The charger flags from here to the end all log both edges: the _H message at level 1
            // and the _L message at level 0.
            if (A_Charge.Charger_NOK != pre_A_Charge.Charger_NOK)
            {
                pre_A_Charge.Charger_NOK = A_Charge.Charger_NOK;

                if (A_Charge.Charger_NOK == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Charger_Failure_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Charger_Failure_L, "-", "-");
                }
            }
     
            #endregion

            #region /////////// UPS Charger Status 2  //////////////////////////////////////////////////////
            if (A_Charge.Charger_Latch != pre_A_Charge.Charger_Latch)
            {
                pre_A_Charge.Charger_Latch = A_Charge.Charger_Latch;

                if (A_Charge.Charger_Latch == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Charger_Latch_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Charger_Latch_L, "-", "-");
                }
            }
    
            #endregion

            #region /////////// UPS Charger Status 3  //////////////////////////////////////////////////////
            // OCP, SCP and OVP here are the charger's own flags from A_Charge. They are separate
            // from the output protections in A_UPS above.
            if (A_Charge.OCP != pre_A_Charge.OCP)
            {
                pre_A_Charge.OCP = A_Charge.OCP;

                if (A_Charge.OCP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Charger_OCP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Charger_OCP_L, "-", "-");
                }
            }

            #endregion

            #region /////////// UPS Charger Status 4  //////////////////////////////////////////////////////
            if (A_Charge.SCP != pre_A_Charge.SCP)
            {
                pre_A_Charge.SCP = A_Charge.SCP;

                if (A_Charge.SCP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Charger_SCP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Charger_SCP_L, "-", "-");
                }
            }

            #endregion

            #region /////////// UPS Charger Status 5  //////////////////////////////////////////////////////
            if (A_Charge.OVP != pre_A_Charge.OVP)
            {
                pre_A_Charge.OVP = A_Charge.OVP;

                if (A_Charge.OVP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Charger_OVP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Charger_OVP_L, "-", "-");
                }
            }

            #endregion

            #region /////////// UPS Charger Status 6  //////////////////////////////////////////////////////
            if (A_Charge.Charger_OTP != pre_A_Charge.Charger_OTP)
            {
                pre_A_Charge.Charger_OTP = A_Charge.Charger_OTP;

                if (A_Charge.Charger_OTP == 1)
                {
                    DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), message_Log.Charger_OTP_H, "-", "-");
                }
                else
                {
                    DGV_Data_In(DGV_Event_Count++, 0, Get_DGV_Time(), message_Log.Charger_OTP_L, "-", "-");
                }
            }

            #endregion
        }
        /// <summary>
        /// Rescales each listed control's font by the mean of the two ratios, multiplying the
        /// font's current size. Ratios must therefore be relative to the previous call, not to the
        /// original layout, because repeated calls compound. Example: xRatio 1.2 and yRatio 1.0
        /// give 1.1, so a 10 pt font becomes 11 pt, and a second identical call makes it 12.1 pt.
        /// </summary>
        public void GUI_Size_Modify(double xRatio, double yRatio)
        {
            // The cast applies to the sum, and the division then happens in float.
            float fontScaleRatio = (float)(xRatio + yRatio) / 2;
            float tempFontSize = 0;

            tempFontSize = LB_Battery_Percent.Font.Size * fontScaleRatio;
            LB_Battery_Percent.Font = new Font(LB_Battery_Percent.Font.FontFamily, tempFontSize, LB_Battery_Percent.Font.Style);

            tempFontSize = LB_UPS_Mode.Font.Size * fontScaleRatio;
            LB_UPS_Mode.Font = new Font(LB_UPS_Mode.Font.FontFamily, tempFontSize, LB_UPS_Mode.Font.Style);

            tempFontSize = LB_Overview.Font.Size * fontScaleRatio;
            LB_Overview.Font = new Font(LB_Overview.Font.FontFamily, tempFontSize, LB_Overview.Font.Style);

            tempFontSize = LB_Flow_ONOFF.Font.Size * fontScaleRatio;
            LB_Flow_ONOFF.Font = new Font(LB_Flow_ONOFF.Font.FontFamily, tempFontSize, LB_Flow_ONOFF.Font.Style);

            tempFontSize = LB_SystemInfo.Font.Size * fontScaleRatio;
            LB_SystemInfo.Font = new Font(LB_SystemInfo.Font.FontFamily, tempFontSize, LB_SystemInfo.Font.Style);

            // The tab header size uses yRatio for both width and height. It is accumulated in the
            // float field TC_Main_GUI_SizeF so that truncation to whole pixels does not build up.
            // Example: 120×30 with yRatio 1.25 is stored as 150×37.5 and applied as 150×37.
            TC_Main_GUI_SizeF = new SizeF((float)(TC_Main_GUI_SizeF.Width * yRatio), (float)(TC_Main_GUI_SizeF.Height * yRatio));
            TC_Main_GUI.ItemSize = new Size((int)TC_Main_GUI_SizeF.Width, (int)TC_Main_GUI_SizeF.Height);

            tempFontSize = LB_T_Model_Name.Font.Size * fontScaleRatio;
            LB_T_Model_Name.Font = new Font(LB_T_Model_Name.Font.FontFamily, tempFontSize, LB_T_Model_Name.Font.Style);

            tempFontSize = comboBoxModelName.Font.Size * fontScaleRatio;
            comboBoxModelName.Font = new Font(comboBoxModelName.Font.FontFamily, tempFontSize, comboBoxModelName.Font.Style);

            tempFontSize = LB_AutoDetect.Font.Size * fontScaleRatio;
            LB_AutoDetect.Font = new Font(LB_AutoDetect.Font.FontFamily, tempFontSize, LB_AutoDetect.Font.Style);

            tempFontSize = LB_T_Serial_Number.Font.Size * fontScaleRatio;
            LB_T_Serial_Number.Font = new Font(LB_T_Serial_Number.Font.FontFamily, tempFontSize, LB_T_Serial_Number.Font.Style);

            tempFontSize = LB_Serial_Number.Font.Size * fontScaleRatio;
            LB_Serial_Number.Font = new Font(LB_Serial_Number.Font.FontFamily, tempFontSize, LB_Serial_Number.Font.Style);

            tempFontSize = LB_T_FW_Ver.Font.Size * fontScaleRatio;
            LB_T_FW_Ver.Font = new Font(LB_T_FW_Ver.Font.FontFamily, tempFontSize, LB_T_FW_Ver.Font.Style);

            tempFontSize = LB_FW_Version.Font.Size * fontScaleRatio;
            LB_FW_Version.Font = new Font(LB_FW_Version.Font.FontFamily, tempFontSize, LB_FW_Version.Font.Style);

            tempFontSize = LB_T_HW_Ver.Font.Size * fontScaleRatio;
            LB_T_HW_Ver.Font = new Font(LB_T_HW_Ver.Font.FontFamily, tempFontSize, LB_T_HW_Ver.Font.Style);

            tempFontSize = LB_HW_Version.Font.Size * fontScaleRatio;
            LB_HW_Version.Font = new Font(LB_HW_Version.Font.FontFamily, tempFontSize, LB_HW_Version.Font.Style);

            tempFontSize = LB_T_SW_Ver.Font.Size * fontScaleRatio;
            LB_T_SW_Ver.Font = new Font(LB_T_SW_Ver.Font.FontFamily, tempFontSize, LB_T_SW_Ver.Font.Style);

            tempFontSize = lblSWVersion.Font.Size * fontScaleRatio;
            lblSWVersion.Font = new Font(lblSWVersion.Font.FontFamily, tempFontSize, lblSWVersion.Font.Style);

            tempFontSize = LB_T_Port_Status.Font.Size * fontScaleRatio;
            LB_T_Port_Status.Font = new Font(LB_T_Port_Status.Font.FontFamily, tempFontSize, LB_T_Port_Status.Font.Style);

            tempFontSize = lblStatusMessage.Font.Size *fontScaleRatio;
            lblStatusMessage.Font = new Font(lblStatusMessage.Font.FontFamily, tempFontSize, lblStatusMessage.Font.Style);

            tempFontSize = LB_Flow_DC.Font.Size * fontScaleRatio;
            LB_Flow_DC.Font = new Font(LB_Flow_DC.Font.FontFamily, tempFontSize, LB_Flow_DC.Font.Style);

            tempFontSize = LB_Flow_Charge.Font.Size * fontScaleRatio;
            LB_Flow_Charge.Font = new Font(LB_Flow_Charge.Font.FontFamily, tempFontSize, LB_Flow_Charge.Font.Style);

            tempFontSize = LB_Flow_Battery.Font.Size * fontScaleRatio;
            LB_Flow_Battery.Font = new Font(LB_Flow_Battery.Font.FontFamily, tempFontSize, LB_Flow_Battery.Font.Style);

            tempFontSize = LB_Flow_Load.Font.Size * fontScaleRatio;
            LB_Flow_Load.Font = new Font(LB_Flow_Load.Font.FontFamily, tempFontSize, LB_Flow_Load.Font.Style);

            tempFontSize = LB_Status_Vbat.Font.Size * fontScaleRatio;
            LB_Status_Vbat.Font = new Font(LB_Status_Vbat.Font.FontFamily, tempFontSize, LB_Status_Vbat.Font.Style);

            tempFontSize = LB_Status_Icharge.Font.Size * fontScaleRatio;
            LB_Status_Icharge.Font = new Font(LB_Status_Icharge.Font.FontFamily, tempFontSize, LB_Status_Icharge.Font.Style);

            tempFontSize = LB_Status_Vout.Font.Size * fontScaleRatio;
            LB_Status_Vout.Font = new Font(LB_Status_Vout.Font.FontFamily, tempFontSize, LB_Status_Vout.Font.Style);

            tempFontSize = LB_Status_Iout.Font.Size * fontScaleRatio;
            LB_Status_Iout.Font = new Font(LB_Status_Iout.Font.FontFamily, tempFontSize, LB_Status_Iout.Font.Style);

            tempFontSize = LB_Status_Vin.Font.Size * fontScaleRatio;
            LB_Status_Vin.Font = new Font(LB_Status_Vin.Font.FontFamily, tempFontSize, LB_Status_Vin.Font.Style);

            tempFontSize = LB_Monitor_Batt_Mode_Hours.Font.Size * fontScaleRatio;
            LB_Monitor_Batt_Mode_Hours.Font = new Font(LB_Monitor_Batt_Mode_Hours.Font.FontFamily, tempFontSize, LB_Monitor_Batt_Mode_Hours.Font.Style);

            tempFontSize = LB_Monitor_UPS_Hours.Font.Size * fontScaleRatio;
            LB_Monitor_UPS_Hours.Font = new Font(LB_Monitor_UPS_Hours.Font.FontFamily, tempFontSize, LB_Monitor_UPS_Hours.Font.Style);

            // The grids scale their HeaderFont property, not Font, so only the header text changes
            // size here.
            tempFontSize = DGV_Event_Status.HeaderFont.Size * fontScaleRatio;
            DGV_Event_Status.HeaderFont = new Font(DGV_Event_Status.HeaderFont.FontFamily, tempFontSize, DGV_Event_Status.HeaderFont.Style);

            tempFontSize = DGV_Admin.HeaderFont.Size * fontScaleRatio;
            DGV_Admin.HeaderFont = new Font(DGV_Admin.HeaderFont.FontFamily, tempFontSize, DGV_Admin.HeaderFont.Style);

            tempFontSize = GB_Settings_Programming_Log.Font.Size * fontScaleRatio;
            GB_Settings_Programming_Log.Font = new Font(GB_Settings_Programming_Log.Font.FontFamily, tempFontSize, GB_Settings_Programming_Log.Font.Style);

            tempFontSize = txbDataLog.Font.Size * fontScaleRatio;
            txbDataLog.Font = new Font(txbDataLog.Font.FontFamily, tempFontSize, txbDataLog.Font.Style);
            
            tempFontSize = LB_FW_Update.Font.Size * fontScaleRatio;
            LB_FW_Update.Font = new Font(LB_FW_Update.Font.FontFamily, tempFontSize, LB_FW_Update.Font.Style);

            tempFontSize = LB_About_Title.Font.Size * fontScaleRatio;
            LB_About_Title.Font = new Font(LB_About_Title.Font.FontFamily, tempFontSize, LB_About_Title.Font.Style);

            tempFontSize = LB_About_BuildDate.Font.Size * fontScaleRatio;
            LB_About_BuildDate.Font = new Font(LB_About_BuildDate.Font.FontFamily, tempFontSize, LB_About_BuildDate.Font.Style);

            tempFontSize = LB_About_Version.Font.Size * fontScaleRatio;
            LB_About_Version.Font = new Font(LB_About_Version.Font.FontFamily, tempFontSize, LB_About_Version.Font.Style);

            tempFontSize = LB_About_License.Font.Size * fontScaleRatio;
            LB_About_License.Font = new Font(LB_About_License.Font.FontFamily, tempFontSize, LB_About_License.Font.Style);

            tempFontSize = LB_About_address.Font.Size * fontScaleRatio;
            LB_About_address.Font = new Font(LB_About_address.Font.FontFamily, tempFontSize, LB_About_address.Font.Style);

            tempFontSize = LB_About_Town.Font.Size * fontScaleRatio;
            LB_About_Town.Font = new Font(LB_About_Town.Font.FontFamily, tempFontSize, LB_About_Town.Font.Style);

            tempFontSize = LB_About_Country.Font.Size * fontScaleRatio;
            LB_About_Country.Font = new Font(LB_About_Country.Font.FontFamily, tempFontSize, LB_About_Country.Font.Style);

            tempFontSize = LB_About_Phone.Font.Size * fontScaleRatio;
            LB_About_Phone.Font = new Font(LB_About_Phone.Font.FontFamily, tempFontSize, LB_About_Phone.Font.Style);

            tempFontSize = LB_About_Fax.Font.Size * fontScaleRatio;
            LB_About_Fax.Font = new Font(LB_About_Fax.Font.FontFamily, tempFontSize, LB_About_Fax.Font.Style);

            tempFontSize = LB_About_Email.Font.Size * fontScaleRatio;
            LB_About_Email.Font = new Font(LB_About_Email.Font.FontFamily, tempFontSize, LB_About_Email.Font.Style);

            tempFontSize = lblBuildDate.Font.Size * fontScaleRatio;
            lblBuildDate.Font = new Font(lblBuildDate.Font.FontFamily, tempFontSize, lblBuildDate.Font.Style);

            tempFontSize = lblVersion.Font.Size * fontScaleRatio;
            lblVersion.Font = new Font(lblVersion.Font.FontFamily, tempFontSize, lblVersion.Font.Style);

            tempFontSize = LB_About_Copyright.Font.Size * fontScaleRatio;
            LB_About_Copyright.Font = new Font(LB_About_Copyright.Font.FontFamily, tempFontSize, LB_About_Copyright.Font.Style);

            // The license panels have two sizes that are scaled separately. One is the control
            // Font set here; the other is the PanelTextSize value scaled just below.
            tempFontSize = EP_License1.Font.Size * fontScaleRatio;
            EP_License1.Font = new Font(EP_License1.Font.FontFamily, tempFontSize, EP_License1.Font.Style);

            tempFontSize = EP_License2.Font.Size * fontScaleRatio;
            EP_License2.Font = new Font(EP_License2.Font.FontFamily, tempFontSize, EP_License2.Font.Style);

            tempFontSize = EP_License1.PanelTextSize * fontScaleRatio;
            EP_License1.PanelTextSize = tempFontSize;

            tempFontSize = EP_License2.PanelTextSize * fontScaleRatio;
            EP_License2.PanelTextSize = tempFontSize;

            // Tooltip fonts are not multiplied by the ratio. They take LB_T_Model_Name's size,
            // which was already scaled above, so these lines must stay after that label's update.
            // They always use the fixed family Microsoft PhagsPa in regular style.
            tempFontSize = LB_T_Model_Name.Font.Size;
            customToolTip1.TooltipFont = new Font("Microsoft PhagsPa", tempFontSize, FontStyle.Regular);

            tempFontSize = LB_T_Model_Name.Font.Size;
            customToolTip2.TooltipFont = new Font("Microsoft PhagsPa", tempFontSize, FontStyle.Regular);

            tempFontSize = LB_T_Model_Name.Font.Size;
            customToolTipDownRow1.TooltipFont = new Font("Microsoft PhagsPa", tempFontSize, FontStyle.Regular);

            tempFontSize = LB_T_Model_Name.Font.Size;
            customToolTipDownRow2.TooltipFont = new Font("Microsoft PhagsPa", tempFontSize, FontStyle.Regular);
        }

        /// <summary>
        /// Returns milliseconds since the last keyboard or mouse input by subtracting the tick
        /// count recorded by the Win32 GetLastInputInfo from Environment.TickCount. Both count
        /// milliseconds since system start. Example: with TickCount 50000 and dwTime 47000, the
        /// result is 3000.
        /// </summary>
        private int GetIdleTime()
        {
            LASTINPUTINFO lastInputInfo = new LASTINPUTINFO();
            // The Win32 call requires cbSize to hold the struct size before it is called.
            lastInputInfo.cbSize = (uint)Marshal.SizeOf(typeof(LASTINPUTINFO));

            // A failed call throws a plain Exception rather than returning a value, so callers
            // that poll this must be ready to catch it.
            if (!GetLastInputInfo(ref lastInputInfo))
            {
                throw new Exception("Failed to get last input info."); // Throw an exception if GetLastInputInfo fails
            }

            int currentTickCount = Environment.TickCount;
            uint lastInputTicks = lastInputInfo.dwTime;
            return currentTickCount - (int)lastInputTicks;
        }
        /// <summary>
        /// Builds the grid timestamp as day.month.two-digit-year, then the time, then the first
        /// digit of the zero-padded milliseconds, with no separator before that digit. Example: at
        /// 14:05:09 and 372 ms the time part reads "14:05:093". Because of the "000" padding, 7 ms
        /// becomes "007", so the appended digit is always the tenths of a second.
        /// </summary>
        private string Get_DGV_Time()
        {
            DateTime timestamp = DateTime.Now;
            string tempDateTime = timestamp.ToString("dd.MM.yy HH:mm:ss");
            string tempMS = timestamp.Millisecond.ToString("000");

            return tempDateTime + tempMS[0];
        }


        //Firmware
        public void UpdateFWPercent(int per)
        {
            // Can be called from a worker thread during the firmware upload. When InvokeRequired
            // is true, both updates are marshalled with synchronous Invoke calls; otherwise the
            // controls are set directly.
            if (LB_Bar_Value.InvokeRequired)
            {
                LB_Bar_Value.Invoke(new Action(() =>
                {
                    LB_Bar_Value.Text = per.ToString() + "%";
                }));

                this.Invoke(new MethodInvoker(() =>
                {
                    // Below the maximum, the bar is first set one step higher and then back to
                    // per. At the maximum only per is set, because ProgressBar throws
                    // ArgumentOutOfRangeException for a Value outside Minimum..Maximum, and per +
                    // 1 would exceed it.
                    if (per < PB_FW_Upgrade.Maximum)
                        PB_FW_Upgrade.Value = per + 1;
                    PB_FW_Upgrade.Value = per;
                }));
            }
            else
            {
                // This same-thread path sets the bar to per directly, without the one-step-higher
                // write. A per outside the bar's range throws on either path.
                LB_Bar_Value.Text = per.ToString() + "%";
                PB_FW_Upgrade.Value = per;
            }
        }
    }
}
