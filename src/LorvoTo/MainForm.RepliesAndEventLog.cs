/*
 * Decodes reply packets from the connected unit by command number and also keeps the event log.
 * Each reply either fills the shared state objects (M_UPS, A_UPS, S_Batt, A_Charge, S_Parameter),
 * updates a form label, or records a logged event. Each event is appended to five parallel
 * DGV_List_* lists, redrawn as one page of DGV_Event_Status, and then appended as a row to the
 * EventLog sheet of an .xlsx workbook through ClosedXML. InitLog and LoadOrCreateEventLogXLSX
 * prepare that workbook, and LoadOrCreateEventLogXLSX also reloads its rows into the lists.
 * DGV_Event_Count, not the list lengths, decides how many entries paging shows, so any code that
 * adds an entry must also increment it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using LorvoTo.Properties;
using System.Linq;
using ClosedXML.Excel;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        //*********************communication function part*************************************
        private bool Communication_Handle(Packet pkt)
        {
            // Reused by the command-35 branches to hold one row of Device_Order_Number as bytes.
            // Communication_Handle returns true when a packet is accepted and false when its
            // length check fails or its command is not handled.
            byte[] compareA;

            // Most length checks compare against Command_Rx_Length at index command minus one
            // (command 35 uses [34]). Commands 1 and 39 to 58 read the buffer at fixed offsets
            // without checking its length.
            switch (pkt.u8Command)
            {
                case 1:
                    // Command 1 has a fixed length of 11 and carries one float in the host's byte
                    // order at offset 0.
                    if (pkt.u8PckLength == 11)
                    {
                        M_UPS.DC_Input_Voltage = BitConverter.ToSingle(pkt.u8DataBuffer, 0);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 35:
                    if (pkt.u8PckLength == this.Command_Rx_Length[34])
                    {
                        // Stays -1 unless read from the combo box. Combo index 0 has no table row,
                        // so an index of 0 or less counts as no match.
                        int deviceOrderMatchIdx = -1;
                        // Auto-detection is only tried while not connected, or while
                        // UPS_Bootloader_Mode_Pre is set. Otherwise the reply is checked against
                        // the model the user already selected.
                        if (UPS_Connected == false || UPS_Bootloader_Mode_Pre == true)
                        {
                            if (btAutoDetect == true)
                            {
                                // Combo index i maps to table row i - 1, so this loop tries rows 0
                                // to 3. The first matching row selects index i and locks the combo
                                // box.
                                for (int i = 1; i < 5; i++)
                                {
                                    compareA = GetRow(ConvertCharArrayToByteArray(this.Device_Order_Number), (i - 1));
                                    // Only pkt.u8DataBuffer.Length bytes are compared, so each
                                    // table row must be at least that long.
                                    if (byte_Compare(pkt.u8DataBuffer, compareA, pkt.u8DataBuffer.Length) == true)
                                    {
                                        if (this.comboBoxModelName.InvokeRequired)
                                        {
                                            // Invoke blocks until the UI thread has run the
                                            // delegate, so the captured loop variable i still
                                            // holds the matched index.
                                            this.comboBoxModelName.Invoke(new Action(() => this.comboBoxModelName.SelectedIndex = i));
                                            this.comboBoxModelName.Invoke(new Action(() => this.comboBoxModelName.Enabled = false));
                                        }
                                        else
                                        {
                                            this.comboBoxModelName.SelectedIndex = i;
                                            this.comboBoxModelName.Enabled = false;
                                        }
                                        return true;
                                    }
                                }
                                // With auto-detect on, an unmatched order number is still
                                // accepted: nothing is selected and the combo box stays enabled.
                                return true;
                            }
                            else
                            {
                                if (this.comboBoxModelName.InvokeRequired)
                                    deviceOrderMatchIdx = (int)this.comboBoxModelName.Invoke(new Func<int>(() => this.comboBoxModelName.SelectedIndex));
                                else
                                    deviceOrderMatchIdx = this.comboBoxModelName.SelectedIndex;
                                if (deviceOrderMatchIdx > 0)
                                {
                                    // Row deviceOrderMatchIdx - 1 of the order-number table is the
                                    // expected reply for the selected model. For example, combo
                                    // index 2 is compared with row 1.
                                    compareA = GetRow(ConvertCharArrayToByteArray(this.Device_Order_Number), (deviceOrderMatchIdx - 1));
                                    if (byte_Compare(pkt.u8DataBuffer, compareA, pkt.u8DataBuffer.Length) == true)
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // This path runs while already connected and not in pre-bootloader
                            // mode, and it uses the same selected-model check as the manual branch
                            // above.
                            if (this.comboBoxModelName.InvokeRequired)
                                deviceOrderMatchIdx = (int)this.comboBoxModelName.Invoke(new Func<int>(() => this.comboBoxModelName.SelectedIndex));
                            else
                                deviceOrderMatchIdx = this.comboBoxModelName.SelectedIndex;
                            if (deviceOrderMatchIdx > 0)
                            {
                                compareA = GetRow(ConvertCharArrayToByteArray(this.Device_Order_Number), (deviceOrderMatchIdx - 1));
                                if (byte_Compare(pkt.u8DataBuffer, compareA, pkt.u8DataBuffer.Length) == true)
                                {
                                    return true;
                                }
                                return false;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                case 36:
                    if (pkt.u8PckLength == Command_Rx_Length[35])
                    {
                        // The whole data buffer is decoded as UTF-8, so any padding bytes in it
                        // appear in the serial number text.
                        if (this.LB_Serial_Number.InvokeRequired)
                            this.LB_Serial_Number.Invoke(new Action(() => this.LB_Serial_Number.Text = Encoding.UTF8.GetString(pkt.u8DataBuffer)));
                        else
                            LB_Serial_Number.Text = Encoding.UTF8.GetString(pkt.u8DataBuffer);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 37:
                    if (pkt.u8PckLength == Command_Rx_Length[36])
                    {
                        // The first three bytes are joined as decimal parts. For example, bytes 1,
                        // 4, 0 show as "1.4.0".
                        if (this.LB_HW_Version.InvokeRequired)
                            this.LB_HW_Version.Invoke(new Action(() => this.LB_HW_Version.Text = pkt.u8DataBuffer[0].ToString() + "." + pkt.u8DataBuffer[1].ToString() + "." + pkt.u8DataBuffer[2].ToString()));
                        else
                            LB_HW_Version.Text = pkt.u8DataBuffer[0].ToString() + "." + pkt.u8DataBuffer[1].ToString() + "." + pkt.u8DataBuffer[2].ToString();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 38:
                    if (pkt.u8PckLength == Command_Rx_Length[37])
                    {
                        if (this.LB_FW_Version.InvokeRequired)
                            this.LB_FW_Version.Invoke(new Action(() => this.LB_FW_Version.Text = pkt.u8DataBuffer[0].ToString() + "." + pkt.u8DataBuffer[1].ToString() + "." + pkt.u8DataBuffer[2].ToString()));
                        else
                            LB_FW_Version.Text = pkt.u8DataBuffer[0].ToString() + "." + pkt.u8DataBuffer[1].ToString() + "." + pkt.u8DataBuffer[2].ToString();

                        // The label text is read back right after it is set; Invoke is
                        // synchronous, so the new text is already in place. A version of
                        // "255.255.255" (all three bytes 0xFF) sets UPS_Bootloader_Mode, and any
                        // other version clears it.
                        if (this.LB_FW_Version.Text == "255.255.255")
                            UPS_Bootloader_Mode = true;
                        else
                            UPS_Bootloader_Mode = false;

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 44:
                    if (pkt.u8PckLength == Command_Rx_Length[43])
                    {
                        // Bit 0 is the least significant bit. Bytes 0 to 3 are unpacked in order
                        // into single-bit flags, and bit 7 of byte 3 is not read. For example,
                        // byte 0 = 0x05 sets Norminal_Mode and UPS_NOK and clears the other six
                        // flags from that byte.
                        M_UPS.Norminal_Mode = (byte)GetBitValue(pkt.u8DataBuffer[0], 0);
                        M_UPS.Buffer_Mode = (byte)GetBitValue(pkt.u8DataBuffer[0], 1);
                        A_UPS.UPS_NOK = (byte)GetBitValue(pkt.u8DataBuffer[0], 2);
                        A_UPS.UPS_Latch = (byte)GetBitValue(pkt.u8DataBuffer[0], 3);
                        A_UPS.IP_OVP = (byte)GetBitValue(pkt.u8DataBuffer[0], 4);
                        A_UPS.IP_UVP = (byte)GetBitValue(pkt.u8DataBuffer[0], 5);
                        A_UPS.Batt_IP_OVP = (byte)GetBitValue(pkt.u8DataBuffer[0], 6);
                        A_UPS.Batt_IP_UVP = (byte)GetBitValue(pkt.u8DataBuffer[0], 7);
                        A_UPS.OP_OVP = (byte)GetBitValue(pkt.u8DataBuffer[1], 0);
                        A_UPS.OP_OCP = (byte)GetBitValue(pkt.u8DataBuffer[1], 1);
                        A_UPS.OP_SCP = (byte)GetBitValue(pkt.u8DataBuffer[1], 2);
                        A_UPS.Main_OTP = (byte)GetBitValue(pkt.u8DataBuffer[1], 3);
                        A_UPS.Hiccup = (byte)GetBitValue(pkt.u8DataBuffer[1], 4);
                        S_Batt.No_Batterty = (byte)GetBitValue(pkt.u8DataBuffer[1], 5);
                        S_Batt.Batt_NOK = (byte)GetBitValue(pkt.u8DataBuffer[1], 6);
                        S_Batt.Batt_Reverse = (byte)GetBitValue(pkt.u8DataBuffer[1], 7);
                        S_Batt.Batt_OTP = (byte)GetBitValue(pkt.u8DataBuffer[2], 0);
                        S_Batt.SOH_NOK = (byte)GetBitValue(pkt.u8DataBuffer[2], 1);
                        S_Batt.Batt_Cell_Short = (byte)GetBitValue(pkt.u8DataBuffer[2], 2);
                        S_Batt.Interlock = (byte)GetBitValue(pkt.u8DataBuffer[2], 3);
                        S_Batt.Batt_Start = (byte)GetBitValue(pkt.u8DataBuffer[2], 4);
                        A_Charge.Charger_ON = (byte)GetBitValue(pkt.u8DataBuffer[2], 5);
                        A_Charge.Charger_Latch = (byte)GetBitValue(pkt.u8DataBuffer[2], 6);
                        A_Charge.OCP = (byte)GetBitValue(pkt.u8DataBuffer[2], 7);
                        A_Charge.SCP = (byte)GetBitValue(pkt.u8DataBuffer[3], 0);
                        A_Charge.OVP = (byte)GetBitValue(pkt.u8DataBuffer[3], 1);
                        A_Charge.Charger_OTP = (byte)GetBitValue(pkt.u8DataBuffer[3], 2);
                        A_Charge.Charger_NOK = (byte)GetBitValue(pkt.u8DataBuffer[3], 3);
                        S_Batt.Temp_Sensor_Fail = (byte)GetBitValue(pkt.u8DataBuffer[3], 4);
                        S_Batt.Batt_Timeup = (byte)GetBitValue(pkt.u8DataBuffer[3], 5);
                        S_Batt.Batt_Charge_OTP = (byte)GetBitValue(pkt.u8DataBuffer[3], 6);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 45:
                    // The status bytes are reset and then rebuilt from selected bits. Bits 0 to 4
                    // of byte 0 become Battery_Status bits 0 to 4, and bit 0 of byte 1 becomes bit
                    // 5. For example, byte 0 = 0x13 and byte 1 = 0x11 give Battery_Status 0x33.
                    M_UPS.Battery_Status = 0;
                    M_UPS.Battery_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[0], 0) & 0x01));
                    M_UPS.Battery_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[0], 1) << 1) & 0x02);
                    M_UPS.Battery_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[0], 2) << 2) & 0x04);
                    M_UPS.Battery_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[0], 3) << 3) & 0x08);
                    M_UPS.Battery_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[0], 4) << 4) & 0x10);
                    M_UPS.Battery_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[1], 0) << 5) & 0x20);
                    // Bits 4, 5 and 6 of byte 1 become Relay_Status bits 0, 1 and 2. With byte 1 =
                    // 0x11, Relay_Status is 0x01.
                    M_UPS.Relay_Status = 0;
                    M_UPS.Relay_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[1], 4) & 0x01));
                    M_UPS.Relay_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[1], 5) << 1) & 0x02);
                    M_UPS.Relay_Status |= (byte)((GetBitValue(pkt.u8DataBuffer[1], 6) << 2) & 0x04);
                    return true;
                case 39:
                    // Bytes 0 and 1 form a big-endian 16-bit raw count. The float in bytes 6 to 9
                    // is subtracted from it, and the result is divided by the float in bytes 2 to
                    // 5. For example, bytes 0x01 0xF4 give 500; with 20 and 10 as the floats, the
                    // result is (500 - 20) / 10 = 48. Commands 40 to 43 use the same layout.
                    M_UPS.DC_Input_Voltage = ((pkt.u8DataBuffer[0] << 8) + pkt.u8DataBuffer[1] - BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 6, 4), 0)) / BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 2, 4), 0);
                    return true;
                case 40:
                    M_UPS.Output_Voltage = ((pkt.u8DataBuffer[0] << 8) + pkt.u8DataBuffer[1] - BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 6, 4), 0)) / BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 2, 4), 0);
                    return true;
                case 41:
                    M_UPS.Battery_Voltage = ((pkt.u8DataBuffer[0] << 8) + pkt.u8DataBuffer[1] - BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 6, 4), 0)) / BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 2, 4), 0);
                    return true;
                case 42:
                    M_UPS.Output_Current = ((pkt.u8DataBuffer[0] << 8) + pkt.u8DataBuffer[1] - BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 6, 4), 0)) / BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 2, 4), 0);
                    return true;
                case 43:
                    M_UPS.Battery_Charging_Current = ((pkt.u8DataBuffer[0] << 8) + pkt.u8DataBuffer[1] - BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 6, 4), 0)) / BitConverter.ToSingle(byte_Array_Cut(pkt.u8DataBuffer, 2, 4), 0);
                    return true;
                case 46:
                    // The big-endian 16-bit raw value is passed to Temp_Calculation. For example,
                    // bytes 0x03 0xE8 pass 1000.
                    M_UPS.Battery_Temperature = Temp_Calculation(((pkt.u8DataBuffer[0] << 8) + pkt.u8DataBuffer[1]));
                    return true;
                case 47:
                    // Unlike the measurement replies, these counters are little-endian (low byte
                    // first). For example, bytes 0x10 0x27 0x00 0x00 give 10000.
                    M_UPS.Status_UPS_Hours_Run = (uint)((pkt.u8DataBuffer[3] << 24) + (pkt.u8DataBuffer[2] << 16) + (pkt.u8DataBuffer[1] << 8) + pkt.u8DataBuffer[0]);
                    M_UPS.Battery_Mode_Hours = (uint)((pkt.u8DataBuffer[7] << 24) + (pkt.u8DataBuffer[6] << 16) + (pkt.u8DataBuffer[5] << 8) + pkt.u8DataBuffer[4]);
                    M_UPS.Battery_Mode_Count = (pkt.u8DataBuffer[9] << 8) + pkt.u8DataBuffer[8];
                    M_UPS.Status_OV_Peak_Count = (pkt.u8DataBuffer[11] << 8) + pkt.u8DataBuffer[10];
                    M_UPS.Status_Short_Circuit_Count = (pkt.u8DataBuffer[13] << 8) + pkt.u8DataBuffer[12];
                    return true;
                case 51:
                    // Each 16-bit field is read low byte first from consecutive byte pairs 0 to
                    // 13, followed by three single-byte fields at 14, 15 and 16.
                    S_Parameter.Deep_Discharge_mV = (ushort)((pkt.u8DataBuffer[1] << 8) + (pkt.u8DataBuffer[0]));
                    S_Parameter.Charge_Over_mV = (ushort)((pkt.u8DataBuffer[3] << 8) + (pkt.u8DataBuffer[2]));
                    S_Parameter.Charging_Current_mA = (ushort)((pkt.u8DataBuffer[5] << 8) + (pkt.u8DataBuffer[4]));
                    S_Parameter.Buffer_Time = (ushort)((pkt.u8DataBuffer[7] << 8) + (pkt.u8DataBuffer[6]));
                    S_Parameter.IPC_Delay_Time = (ushort)((pkt.u8DataBuffer[9] << 8) + (pkt.u8DataBuffer[8]));
                    S_Parameter.IPC_Shutdown_Time = (ushort)((pkt.u8DataBuffer[11] << 8) + (pkt.u8DataBuffer[10]));
                    S_Parameter.IPC_Idle_Time = (ushort)((pkt.u8DataBuffer[13] << 8) + (pkt.u8DataBuffer[12]));
                    S_Parameter.Deep_Discharge_Percent = pkt.u8DataBuffer[14];
                    S_Parameter.Battery_Selection = pkt.u8DataBuffer[15];
                    S_Parameter.Binary_Parameter = pkt.u8DataBuffer[16];
                    // The message box is shown from inside the packet handler, so this call does
                    // not return until the user closes the box.
                    MessageBox.Show(message.R_Parameter_OK, Properties.strings.MG_Notification, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                case 52:
                    // Byte 0 is the result code of a configuration write. Only code 1 counts as
                    // success and is logged with image 2; codes 2, 3 and 4 and any other value are
                    // logged as failures with image 1, each with its own message. The packet is
                    // accepted whatever the code.
                    switch (pkt.u8DataBuffer[0])
                    {
                        case 1:
                            // The post-increment passes the old count as the event number and then
                            // raises DGV_Event_Count before DGV_Data_In pages the grid. For
                            // example, with a count of 5 the event is number 5, written as Index
                            // 6, and the count becomes 6.
                            DGV_Data_In(DGV_Event_Count++, 2, Get_DGV_Time(), "Configuration Write Success", "-", "-");
                            MessageBox.Show(message.W_Parameter_OK, Properties.strings.MG_Notification, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case 2:
                            DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Configuration Write Fail", "-", "-");
                            MessageBox.Show(message.W_Parameter_Abort, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 3:
                            DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Configuration Write Fail", "-", "-");
                            MessageBox.Show(message.W_Parameter_Busy, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 4:
                            DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Configuration Write Fail", "-", "-");
                            MessageBox.Show(message.W_Parameter_Mode_Fail, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            DGV_Data_In(DGV_Event_Count++, 1, Get_DGV_Time(), "Configuration Write Fail", "-", "-");
                            MessageBox.Show(message.W_Parameter_Comm_Error, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    return true;
                case 53:
                    S_Parameter.PC_User_Mode = pkt.u8DataBuffer[0];
                    return true;
                case 54:
                    // Command 54 is accepted without reading any data.
                    return true;
                case 58:
                    // Only bytes 4 and 5 of this reply are read.
                    S_Batt.SOH_Status = pkt.u8DataBuffer[4];
                    S_Batt.Cell_Status = pkt.u8DataBuffer[5];
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Shifts the wanted bit down to position 0 and masks it, giving 0 or 1. For example,
        /// GetBitValue(0xA0, 5) is 1 and GetBitValue(0xA0, 4) is 0.
        /// </summary>
        public static int GetBitValue(byte b, int bitIndex)
        {
            return (b >> bitIndex) & 1;
        }

        /// <summary>
        /// Copies each char into a new byte matrix of the same shape. The cast keeps only the low 8
        /// bits of each char, so 'A' (65) stays 65 and chars above 255 are truncated.
        /// </summary>
        public static byte[,] ConvertCharArrayToByteArray(char[,] charArray)
        {
            int rows = charArray.GetLength(0);
            int cols = charArray.GetLength(1);

            byte[,] byteArray = new byte[rows, cols];

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    byteArray[i, j] = (byte)charArray[i, j];
                }
            }

            return byteArray;
        }

        /// <summary>
        /// Copies one row of a 2D array into a new 1D array as long as the column count. rowIndex
        /// must be in range or an IndexOutOfRangeException is thrown.
        /// </summary>
        public static byte[] GetRow(byte[,] matrix, int rowIndex)
        {
            int cols = matrix.GetLength(1);
            byte[] rowArray = new byte[cols];
            for (int i = 0; i < cols; i++)
            {
                rowArray[i] = matrix[rowIndex, i];
            }
            return rowArray;
        }

        /// <summary>
        /// Compares only the first size bytes and returns false at the first difference. Both
        /// arrays must hold at least size bytes, and a size of 0 returns true.
        /// </summary>
        public bool byte_Compare(byte[] source, byte[] compare, int size)
        {
            for (int i = 0; i < size; i++)
            {
                if (compare[i] != source[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Copies size bytes starting at start_Addr into a new array, which here feeds
        /// BitConverter.ToSingle. source must hold at least start_Addr + size bytes.
        /// </summary>
        public byte[] byte_Array_Cut(byte[] source, int start_Addr, int size)
        {
            byte[] v_byte_array = new byte[size];

            for (int i = 0; i < size; i++)
                v_byte_array[i] = source[start_Addr + i];
            return v_byte_array;
        }
        //*************check function******** 
        bool HasOnlyOneDecimalPlace(string input)
        {
            // Accepts only text that parses as an invariant-culture decimal. For example, "abc"
            // and "1.2.3" return false before the separator is counted.
            decimal number;
            if (decimal.TryParse(input, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                // Only a '.' separator is counted, so "1,25" parses (',' as a thousands separator)
                // yet passes with no decimals counted.
                string[] parts = input.Split('.');

                // "2" has no fraction part and "2.5" has one digit, so both return true; "2.55"
                // falls through to false.
                if (parts.Length == 1 || parts[1].Length <= 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the value has no fraction: 3.0 gives true and 3.5 gives false. NaN gives false
        /// because NaN never equals itself.
        /// </summary>
        bool IsInteger(double value)
        {
            return value == Math.Floor(value);
        }

        bool IsValidPassword(string password)
        {
            // Requires 8 to 16 characters, each a letter, a digit or one of ! @ # $ - _. For
            // example, "abc12345" matches, while "abc 1234" (a space) and "abc123" (too short) do
            // not.
            string pattern = @"^[A-Za-z0-9!@#$\-_]{8,16}$";
            return Regex.IsMatch(password, pattern);
        }


        //*********************************************
        private string BytesToHex(byte[] data)
        {
            // Emits the bytes last-first as uppercase hex with the dashes removed. For example, {
            // 0x12, 0x34 } becomes "3412".
            return BitConverter.ToString(data.Reverse().ToArray()).Replace("-", "");
        }

        //***DCU-PS EventLog EXCEL function***
        private string logFilePath
        {
            // Combines logFolder and logFileName; every caller replaces the extension with .xlsx
            // before use.
            get { return System.IO.Path.Combine(logFolder, logFileName); }
        }

        /// <summary>
        /// Brings the on-disk log into memory. Without a file, it only creates an empty workbook
        /// with a bold header row and returns, leaving the in-memory lists as they were.
        /// </summary>
        public void LoadOrCreateEventLogXLSX()
        {
            string filePath = Path.ChangeExtension(logFilePath, ".xlsx");

            if (!Directory.Exists(logFolder))
                Directory.CreateDirectory(logFolder);

            if (!File.Exists(filePath))
            {
                var wb = new XLWorkbook();
                var ws = wb.Worksheets.Add("EventLog");

                ws.Cell(1, 1).Value = "Index";
                ws.Cell(1, 2).Value = "Time";
                ws.Cell(1, 3).Value = "Event";
                ws.Cell(1, 4).Value = "Value";
                ws.Cell(1, 5).Value = "Unit";
                ws.Cell(1, 6).Value = "Status";
                ws.Row(1).Style.Font.Bold = true;

                try
                {
                    // Save EventLog.xlsx
                    wb.SaveAs(filePath);
                }
                catch
                {
                    try
                    {
                        System.IO.File.Delete(filePath);
                    }
                    catch
                    {
                        Console.Write("Event Log delete failed.");
                    }
                    MessageBox.Show(message.Excel_Creation_Warning, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // The log folder is given the Hidden attribute only on this path, that is, when the
            // workbook already exists.
            FileAttributes folderAttributes = File.GetAttributes(logFolder);
            File.SetAttributes(logFolder, folderAttributes | FileAttributes.Hidden);

            try
            {
                // The lists and the count are cleared before any check, so an empty, locked or
                // unwritable file leaves the grid data empty rather than stale.
                DGV_List_Image.Clear();
                DGV_List_Time.Clear();
                DGV_List_Event.Clear();
                DGV_List_Value.Clear();
                DGV_List_Unit.Clear();
                DGV_Event_Count = 0;
                // 如果檔案大小為 0 
                var fileInfo = new FileInfo(filePath);
                if (fileInfo.Length == 0)
                {
                    MessageBox.Show(message.Excel_Empty_Warning, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    File.Delete(filePath);
                    return;
                }

                // A locked or unwritable workbook is reported and not read, so events from this
                // session are only held in memory.
                if (IsFileLocked(filePath))
                {
                    MessageBox.Show(message.Excel_Open_Warning, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (!CanWriteFile(filePath, out string detail))
                {
                    MessageBox.Show(message.Excel_Creation_Warning, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var wb = new XLWorkbook(filePath);
                var ws = wb.Worksheet("EventLog");

                // Reads from row 2, below the header, and stops at the first empty row, so any
                // rows after a blank row are not loaded.
                for (int row = 2; !ws.Row(row).IsEmpty(); row++)
                {
                    var index = ws.Cell(row, 1).GetString();
                    var time = ws.Cell(row, 2).GetString();
                    var eventLogText = ws.Cell(row, 3).GetString();
                    var value = ws.Cell(row, 4).GetString();
                    var unit = ws.Cell(row, 5).GetString();
                    var statusStr = ws.Cell(row, 6).GetString();

                    DGV_List_Time.Add(time);
                    DGV_List_Event.Add(eventLogText);
                    DGV_List_Value.Add(value);
                    DGV_List_Unit.Add(unit);
                    // The Status column holds the image index written by DGV_Export_EventLog. Text
                    // that is not a byte, such as "" or "300", loads as image 0.
                    if (byte.TryParse(statusStr, out byte statusByte))
                        DGV_List_Image.Add(statusByte);
                    else
                        DGV_List_Image.Add(0);
                    DGV_Event_Count++;
                }
                // DGV_Event_Count now equals the number of loaded rows, which the paging in
                // DGV_Data_Handle relies on.
                DGV_Data_Handle();
            }
            catch (Exception e)
            {
                // Failures while reading, including a missing EventLog sheet, are only written to
                // the console, and the lists may be partly filled.
                Console.WriteLine("Log event error: " + e.ToString());
            }
        }


        /// <summary>
        /// Appends one event to the five parallel lists, redraws the current page, then writes the
        /// event to the workbook. The caller must already have raised DGV_Event_Count, because
        /// paging counts that value and not the list lengths.
        /// </summary>
        public void DGV_Data_In(int number, int image, string time, string eventLog, string value, string unit)
        {
            DGV_List_Image.Add(image);
            DGV_List_Time.Add(time);
            DGV_List_Event.Add(eventLog);
            DGV_List_Value.Add(value);
            DGV_List_Unit.Add(unit);
            DGV_Data_Handle();
            DGV_Export_EventLog(number, image, time, eventLog, value, unit);
        }

        /// <summary>
        /// Rebuilds the visible page from the lists. Because CB_NumPerPage.Text is converted with
        /// Convert.ToInt16, it must hold a positive whole number.
        /// </summary>
        public void DGV_Data_Handle()
        {
            int number = 0;
            int startNum;

            DGV_Event_Status.Rows.Clear();

            numPerPage = System.Convert.ToInt16(this.CB_NumPerPage.Text);

            // This is ceiling division. For example, 23 events at 10 per page give 3 pages, and 20
            // events give 2.
            if (DGV_Event_Count % numPerPage != 0)
                totalPage = (DGV_Event_Count / numPerPage) + 1;
            else
                totalPage = (DGV_Event_Count / numPerPage);

            // With no events the grid stays cleared and the page labels keep their old text.
            if (totalPage <= 0)
                return;

            // Clamping keeps the current page valid after the page size grows or events are
            // removed. For example, page 5 becomes page 3 when only 3 pages remain.
            if (currentPageIndex > totalPage)
                currentPageIndex = totalPage;
            TB_Page.Text = currentPageIndex.ToString();

            // For example, page 3 at 10 per page starts at index 20 and adds rows 20 to 22 when
            // there are 23 events. The loop stops when number reaches DGV_Event_Count.
            startNum = (currentPageIndex - 1) * numPerPage;
            number = startNum;
            for (; number < (numPerPage + startNum); number++)
            {
                if (DGV_Event_Count <= number)
                    break;
                // Each stored image value is used as an index into Event_Image, so it must be a
                // valid position there.
                DGV_Event_Status.Rows.Add(Event_Image[DGV_List_Image[number]], DGV_List_Time[number], DGV_List_Event[number], DGV_List_Value[number], DGV_List_Unit[number]);
            }

            // Combo index 1 selects German text, index 2 selects Chinese text, and any other index
            // selects English. Each shows the range as startNum + 1 through number.
            if (comboBoxLanguage.SelectedIndex == 1)
            {
                LB_DGV_ShowingRange.Text = string.Format("Es werden {0} - {1} von {2} Ereignissen angezeigt", startNum + 1, number, DGV_Event_Count);
                LB_DGV_PerPage.Text = "Ereignisse pro Seite :";
                LB_TotalPage.Text = "von " + totalPage.ToString();
            }
            else if (comboBoxLanguage.SelectedIndex == 2)
            {
                LB_DGV_ShowingRange.Text = string.Format("顯示第 {0} 到 {1} 筆，共 {2} 筆", startNum + 1, number, DGV_Event_Count);
                LB_DGV_PerPage.Text = "每頁顯示筆數 :";
                LB_TotalPage.Text = "/ " + totalPage.ToString();
            }
            else
            {
                LB_DGV_ShowingRange.Text = string.Format("Showing {0} - {1} of {2} items", startNum + 1, number, DGV_Event_Count);
                LB_DGV_PerPage.Text = "Items per page :";
                LB_TotalPage.Text = "of " + totalPage.ToString();
            }


            // 計算單格基本高度
            int headerHeight = DGV_Event_Status.HeaderFont.Height + 20;
            // The grid height minus the header is shared out evenly among numPerPage rows, and the
            // remainder is given to the header. For example, a height of 330 with a 15-pixel
            // header font gives a header of 35, 295 for the rows, cells of 29, and a remainder of
            // 5.
            int allRowBaseHeight = DGV_Event_Status.Height - headerHeight;
            int cellBaseHeight = allRowBaseHeight / numPerPage;

            // 計算額外高度
            int extraForRow = allRowBaseHeight - (cellBaseHeight * numPerPage);

            // 額外高度來源
            int rowPoint = 1;

            // 調整每一個欄位高度
            foreach (DataGridViewRow row in DGV_Event_Status.Rows)
            {
                row.Height = cellBaseHeight;
                // The header is enlarged only when a full page of numPerPage rows is shown. A
                // shorter page does not change the header height here.
                if (rowPoint++ == numPerPage)
                    DGV_Event_Status.ColumnHeadersHeight = DGV_Event_Status.HeaderFont.Height + 20 + extraForRow;
            }
        }

        //***DCU-PS EventLog EXCEL function***
        //***initialize the eventlog excel file***
        private void InitLog()
        {
            // Checks that a readable workbook is in place before logging starts. If opening the
            // workbook or fetching its EventLog sheet throws, the file is deleted so that it is
            // created again below.
            if (!Directory.Exists(logFolder))
                Directory.CreateDirectory(logFolder);

            string filePath = Path.ChangeExtension(logFilePath, ".xlsx");
            if (File.Exists(filePath))
            {
                try
                {
                    var wb = new XLWorkbook(filePath);
                    var ws = wb.Worksheet("EventLog");
                }
                catch
                {
                    try
                    {
                        System.IO.File.Delete(filePath);
                    }
                    catch
                    {
                        MessageBox.Show(message.Excel_Creation_Warning, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // If the unreadable file cannot be deleted, logging setup stops here and
                        // no new workbook is made.
                        return;
                    }
                }
            }

            // This runs both when no file existed and when an unreadable one was just deleted, and
            // writes the same header row that LoadOrCreateEventLogXLSX uses.
            if (!File.Exists(filePath))
            {
                var wb = new XLWorkbook();
                var ws = wb.Worksheets.Add("EventLog");

                // Set title
                ws.Cell(1, 1).Value = "Index";
                ws.Cell(1, 2).Value = "Time";
                ws.Cell(1, 3).Value = "Event";
                ws.Cell(1, 4).Value = "Value";
                ws.Cell(1, 5).Value = "Unit";
                ws.Cell(1, 6).Value = "Status";

                ws.Row(1).Style.Font.Bold = true;

                // Save EventLog.xlsx
                try
                {
                    wb.SaveAs(filePath);
                }
                catch
                {
                    try
                    {
                        System.IO.File.Delete(filePath);
                    }
                    catch
                    {
                        Console.Write("Event Log delete failed.");
                    }
                    MessageBox.Show(message.Excel_Creation_Warning, Properties.strings.MG_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //***export the event log to the excel file***
        private void DGV_Export_EventLog(int number, int image, string time, string eventLog, string value, string unit)
        {
            // Appends one event row to the workbook on disk. Errors, including a missing file
            // (FileInfo.Length throws FileNotFoundException), are only written to the console, and
            // the event stays in memory.
            string filePath = Path.ChangeExtension(logFilePath, ".xlsx");
            try
            {
                FileInfo fi = new FileInfo(filePath);

                // A zero-length file throws when opened, so it is deleted and made again with its
                // header row; this event is not written.
                if (fi.Length == 0)
                {
                    File.Delete(filePath);
                    InitLog();
                    return;
                }
                // A locked or unwritable workbook skips the write silently, with no message box,
                // unlike the load path.
                if (IsFileLocked(filePath))
                {
                    return;
                }

                if (!CanWriteFile(filePath, out string detail))
                {
                    return;
                }
                var wb = new XLWorkbook(filePath);
                var ws = wb.Worksheet("EventLog");

                // The new row goes just below the last used row, which is at least the header row
                // 1, so the first event lands in row 2.
                int newRow = ws.LastRowUsed().RowNumber() + 1;
                // Index is stored one-based (number + 1), and Status stores the image index that
                // LoadOrCreateEventLogXLSX parses back on the next load.
                ws.Cell(newRow, 1).Value = number + 1;
                ws.Cell(newRow, 2).Value = time;
                ws.Cell(newRow, 3).Value = eventLog;
                ws.Cell(newRow, 4).Value = value;
                ws.Cell(newRow, 5).Value = unit;
                ws.Cell(newRow, 6).Value = image;
                wb.Save();
            }
            catch (Exception e)
            {
                Console.WriteLine("Log event error：" + e.ToString());
            }
        }
        //DCU-PS EventLog EXCEL function***

        //Admin function
        public void DGV_Admin_Data_In(int number, string name, string pswd, string level, string time)
        {
            // Adds one admin entry to four parallel lists and then redraws. The password text is
            // passed through Encryption.DecryptPassword with 1 before it is stored.
            DGV_Admin_List_User.Add(name);
            DGV_Admin_List_PSWD.Add(Encryption.DecryptPassword(pswd, 1));
            DGV_Admin_List_Level.Add(level);
            DGV_Admin_List_Time.Add(time);
            DGV_Admin_Data_Handle();
        }
    }
}
