using System.Windows.Forms;

namespace LorvoTo
{
    public class Charge_Alarm
    {
        public byte Charger_ON = 0;
        public byte Charger_Latch = 0;
        public byte OCP = 0;
        public byte SCP = 0;
        public byte OVP = 0;
        public byte Charger_OTP = 0;
        public byte Charger_NOK = 0;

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
}
