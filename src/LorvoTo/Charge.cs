/*
 * Plain data holders for five groups of device values: charger alarms, parameter settings, UPS
 * monitor readings, UPS alarms and battery status. Each class starts every field at zero, and its
 * ResetValues sets every field back to zero, so a holder can be cleared and reused. None of the
 * classes reads or writes values itself; other code fills and reads the public fields directly.
 */
using System.Windows.Forms;

namespace LorvoTo
{
    /// <summary>
    /// Seven byte fields for charger alarm states, each starting at zero.
    /// </summary>
    public class Charge_Alarm
    {
        public byte Charger_ON = 0;
        public byte Charger_Latch = 0;
        public byte OCP = 0;
        public byte SCP = 0;
        public byte OVP = 0;
        public byte Charger_OTP = 0;
        public byte Charger_NOK = 0;

        /// <summary>
        /// Puts every field back to its starting zero. A new field must also be added here, or it
        /// keeps its old value after a reset.
        /// </summary>
        public void ResetValues()
        {
            Charger_ON = 0;
            Charger_Latch = 0;
            OCP = 0;
            SCP = 0;
            OVP = 0;
            Charger_OTP = 0;
            Charger_NOK = 0;
        }
    }

    /// <summary>
    /// Setting values kept as unsigned integers: ushort for the millivolt, milliamp and time
    /// values, byte for the percent, mode and selection values. The code does not say what units
    /// the time fields use.
    /// </summary>
    public class Parameter_Setting
    {
        public ushort Deep_Discharge_mV = 0;
        public ushort Charge_Over_mV = 0;
        public byte Deep_Discharge_Percent = 0;
        public byte Binary_Parameter = 0;
        public ushort Charging_Current_mA = 0;
        public byte Battery_Selection = 0;
        public ushort Buffer_Time = 0;
        public ushort IPC_Delay_Time = 0;
        public ushort IPC_Shutdown_Time = 0;
        public ushort IPC_Idle_Time = 0;
        public byte PC_User_Mode = 0;

        /// <summary>
        /// Zeroes all eleven settings. This must stay in step with the field list above.
        /// </summary>
        public void ResetValues()
        {
            Deep_Discharge_mV = 0;
            Charge_Over_mV = 0;
            Deep_Discharge_Percent = 0;
            Binary_Parameter = 0;
            Charging_Current_mA = 0;
            Battery_Selection = 0;
            Buffer_Time = 0;
            IPC_Delay_Time = 0;
            IPC_Shutdown_Time = 0;
            IPC_Idle_Time = 0;
            PC_User_Mode = 0;
        }
    }

    /// <summary>
    /// Mixes byte status flags, float electrical readings, an int temperature, uint hour totals and
    /// int event counters.
    /// </summary>
    public class UPS_Monitor
    {
        /// <summary>
        /// The spelling Norminal_Mode is the field name other code uses, so renaming it means
        /// changing every caller.
        /// </summary>
        public byte Norminal_Mode = 0;
        public byte Buffer_Mode = 0;
        public byte Battery_Status = 0;
        public byte Relay_Status = 0;
        public float DC_Input_Voltage = 0;
        public float Output_Voltage = 0;
        public float Battery_Voltage = 0;
        public float Output_Current = 0;
        public float Battery_Charging_Current = 0;
        public int Battery_Temperature = 0;
        public uint Status_UPS_Hours_Run = 0;
        public uint Battery_Mode_Hours = 0;
        public int Battery_Mode_Count = 0;
        public int Status_OV_Peak_Count = 0;
        public int Status_Short_Circuit_Count = 0;

        /// <summary>
        /// Clears the flags, the readings and the running counters alike, so hour totals and counts
        /// restart from zero too.
        /// </summary>
        public void ResetValues()
        {
            Norminal_Mode = 0;
            Buffer_Mode = 0;
            Battery_Status = 0;
            Relay_Status = 0;
            DC_Input_Voltage = 0;
            Output_Voltage = 0;
            Battery_Voltage = 0;
            Output_Current = 0;
            Battery_Charging_Current = 0;
            Battery_Temperature = 0;
            Status_UPS_Hours_Run = 0;
            Battery_Mode_Hours = 0;
            Battery_Mode_Count = 0;
            Status_OV_Peak_Count = 0;
            Status_Short_Circuit_Count = 0;
        }
    }

    /// <summary>
    /// Eleven byte alarm flags, each starting at zero.
    /// </summary>
    public class UPS_Alarm
    {
        public byte UPS_NOK = 0;
        public byte UPS_Latch = 0;
        public byte IP_OVP = 0;
        public byte IP_UVP = 0;
        public byte Batt_IP_OVP = 0;
        public byte Batt_IP_UVP = 0;
        public byte OP_OVP = 0;
        public byte OP_OCP = 0;
        public byte OP_SCP = 0;
        public byte Main_OTP = 0;
        public byte Hiccup = 0;

        /// <summary>
        /// Returns every alarm flag to zero, the same value the fields start with.
        /// </summary>
        public void ResetValues()
        {
            UPS_NOK = 0;
            UPS_Latch = 0;
            IP_OVP = 0;
            IP_UVP = 0;
            Batt_IP_OVP = 0;
            Batt_IP_UVP = 0;
            OP_OVP = 0;
            OP_OCP = 0;
            OP_SCP = 0;
            Main_OTP = 0;
            Hiccup = 0;
        }
    }

    /// <summary>
    /// Thirteen byte battery status fields. No_Batterty keeps its spelling as the field name.
    /// </summary>
    public class Batt_Status
    {
        public byte No_Batterty = 0;
        public byte Batt_NOK = 0;
        public byte Batt_Reverse = 0;
        public byte Batt_OTP = 0;
        public byte SOH_NOK = 0;
        public byte Batt_Cell_Short = 0;
        public byte Interlock = 0;
        public byte Batt_Start = 0;
        public byte Temp_Sensor_Fail = 0;
        public byte Batt_Timeup = 0;
        public byte Batt_Charge_OTP = 0;
        public byte SOH_Status = 0;
        public byte Cell_Status = 0;

        /// <summary>
        /// Zeroes all thirteen battery fields, including SOH_Status and Cell_Status.
        /// </summary>
        public void ResetValues()
        {
            No_Batterty = 0;
            Batt_NOK = 0;
            Batt_Reverse = 0;
            Batt_OTP = 0;
            SOH_NOK = 0;
            Batt_Cell_Short = 0;
            Interlock = 0;
            Batt_Start = 0;
            Temp_Sensor_Fail = 0;
            Batt_Timeup = 0;
            Batt_Charge_OTP = 0;
            SOH_Status = 0;
            Cell_Status = 0;
        }
    }
}
