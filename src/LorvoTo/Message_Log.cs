/*
 * Holds the event log texts as public string fields with English defaults, most of them paired per
 * condition: an _H text when the condition appears and an _L text when it ends. Not every
 * condition has both halves, so logging a cleared event needs a matching field to exist first.
 */
namespace LorvoTo
{
    /// <summary>
    /// Event texts that Event_Update writes to the event log ("_H" raised, "_L" cleared).
    /// </summary>
    public class Message_Log
    {
        /// <summary>
        /// Mode changes use two _H texts, one per mode, instead of an _H/_L pair; the Nominal
        /// field's text says Normal.
        /// </summary>
        public string Nominal_Mode_Change_H = "Change to Normal Mode";
        public string Buffer_Mode_Change_H = "Change to Buffer Mode";
        public string UPS_Failure_H = "UPS Failure";
        public string UPS_Failure_L = "UPS Failure Cleared";
        public string UPS_Latch_H = "UPS Latch";
        /// <summary>
        /// The latch is ended by UPS_Latch_Reset, not by an _L text, so its wording differs from
        /// the other cleared events.
        /// </summary>
        public string UPS_Latch_Reset = "UPS Latch Reset";
        public string Input_OVP_H = "Input OVP";
        public string Input_OVP_L = "Input OVP Cleared";
        public string Input_UVP_H = "Input UVP";
        public string Input_UVP_L = "Input UVP Cleared";
        public string Batt_Input_OVP_H = "Battery Input OVP";
        public string Batt_Input_OVP_L = "Battery Input OVP Cleared";
        public string Batt_Input_UVP_H = "Battery Input UVP";
        public string Batt_Input_UVP_L = "Battery Input UVP Cleared";
        public string Output_OVP_H = "Output OVP";
        public string Output_OVP_L = "Output OVP Cleared";
        /// <summary>
        /// Output OCP has only a raised text, while Hiccup Mode just below has only a cleared one.
        /// </summary>
        public string Output_OCP_H = "Output OCP";
        public string Output_SCP_H = "Output SCP";
        public string Output_SCP_L = "Output SCP Cleared";
        public string Hiccup_Mode_L = "Hiccup Mode Cleared";
        public string OTP_H = "Main OTP";
        public string OTP_L = "Main OTP Cleared";
        /// <summary>
        /// No battery, battery reverse, SOH failure and cell short have only raised texts, with no
        /// cleared counterpart.
        /// </summary>
        public string No_Batt_H = "No Battery";
        public string Batt_Failure_H = "Battery Failure";
        public string Batt_Failure_L = "Battery Failure Cleared";
        public string Batt_Reverse_H = "Battery Reverse";
        public string Batt_Buffer_OTP_H = "Battery OTP";
        public string Batt_Buffer_OTP_L = "Battery OTP Cleared";
        public string SOH_Failure_H = "SOH Failure";
        public string Batt_Cell_Short_H = "Battery Cell Short";
        public string Interlock_H = "Interlock";
        public string Interlock_L = "Interlock Cleared";
        /// <summary>
        /// Battery start and battery time elapsed likewise have no cleared text.
        /// </summary>
        public string Batt_Start_H = "Battery Start";
        public string Batt_Time_Elapsed_H = "Battery Time Elapsed";
        public string Temp_Sensor_Fail_H = "Temperature Sensor Fail";
        public string Temp_Sensor_Fail_L = "Temperature Sensor Fail Cleared";
        public string Batt_Charge_OTP_H = "Battery Charge OTP";
        public string Batt_Charge_OTP_L = "Battery Charge OTP Cleared";
        /// <summary>
        /// The testing pairs end with Finished instead of Cleared.
        /// </summary>
        public string SOH_Testing_H = "SOH Testing";
        public string SOH_Testing_L = "SOH Testing Finished";
        public string Batt_Cell_Testing_H = "Battery Cell Testing";
        public string Batt_Cell_Testing_L = "Battery Cell Testing Finished";
        /// <summary>
        /// Each charger condition from here to the end has both an _H and an _L text.
        /// </summary>
        public string Charger_Failure_H = "Charger Failure";
        public string Charger_Failure_L = "Charger Failure Cleared";
        public string Charger_Latch_H = "Charger Latch";
        public string Charger_Latch_L = "Charger Latch Cleared";
        public string Charger_OCP_H = "Charger OCP";
        public string Charger_OCP_L = "Charger OCP Cleared";
        public string Charger_SCP_H = "Charger SCP";
        public string Charger_SCP_L = "Charger SCP Cleared";
        public string Charger_OVP_H = "Charger OVP";
        public string Charger_OVP_L = "Charger OVP Cleared";
        public string Charger_OTP_H = "Charger OTP";
        public string Charger_OTP_L = "Charger OTP Cleared";
    }
}
