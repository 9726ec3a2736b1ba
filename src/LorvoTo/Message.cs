/*
 * Holds the user-facing message box texts as public string fields with English defaults. They are
 * instance fields, not constants, so each new Message starts from these defaults and a form can
 * overwrite single texts after construction, as LoginForm.OnLoad does for the two it shows.
 */
namespace LorvoTo
{
    /// <summary>
    /// Message box texts; the language handler in MainForm sets them again for the chosen language.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Texts mix \n and \r\n as line breaks; a message box breaks the line on either, so both
        /// show the same.
        /// </summary>
        public string Connect = "No available serial port.\nPlease confirm the connection is successful with target board.";
        public string Connect_COM = "Please choose the serial port.";
        public string Connect_UPS_Model_Error = "The model of UPS is not correct. \nPlease confirm the connection is correct.";
        public string Disconnect = "Disconnect serial port error.";
        public string Loss_Connect = "The serial port connection has been lost.";
        /// <summary>
        /// The R_ and W_ texts report the outcome of reading or writing parameters; the
        /// W_Parameter_ texts name separate failure cases, so a caller can show which one happened.
        /// </summary>
        public string R_Parameter_OK = "Read successful!";
        public string W_Parameter_OK = "Write successful!";
        public string W_Parameter_Abort = "Aborted, failed";
        public string W_Parameter_Busy = "Busy, failed.";
        public string W_Parameter_Mode_Fail = "Not in same mode, failed.";
        public string W_Parameter_Comm_Error = "Communication Error.";
        public string Tab_Select_Configuration_Non_Connect = "Please connect to the UPS to read the configuration.";
        public string Monitor_Latch_Fail = "Send Latch Reset failed.";
        public string W_XMODEM_Fail = "Set UPS to XMODEM mode failed.";
        public string W_Bootloader_Fail = "Set UPS to Bootloader mode failed.";
        public string Configuration_Read_Fail = "Read Parameter Setting failed.";
        public string Configuration_Write_Fail = "Write Parameter Setting failed.";
        /// <summary>
        /// Each value check from IPC idle time through change-over threshold has its own error
        /// text, so the message names the setting that failed.
        /// </summary>
        public string IPC_Idle_Error = "IPC Idle Time value error.";
        public string IPC_Shutdown_Error = "IPC Shutdown Time value error.";
        public string IPC_Delay_Error = "IPC Delay Time value error.";
        public string Battery_Selection_Error = "Battery selection error.";
        public string Buffer_Time_Error = "Buffer time value error.";
        public string Deep_Discharge_Error = "Deep discharge value error.";
        public string Charging_Current_Error = "Charging current value error.";
        public string Change_Over_Threshold_Error = "Change over Threshold value error.";
        public string Import_OK = "Import successful!";
        /// <summary>
        /// The allowed extensions are spelled out in this text, so it has to change together with
        /// the file types the import accepts.
        /// </summary>
        public string Import_IPC_Error = "Only .Bat and .EXE should be allow to browse.";
        public string Import_Mode_Error = "Please check Configuration file for current mode.";
        public string Import_Mode_Value_Empty = "The [Value] in [Mode] not exist.";
        public string Import_Mode_Empty = "The [Mode] not exist.";
        public string Export_OK = "Export successful!";
        public string Save_OK = "Save successful!";
        /// <summary>
        /// Save_Error and the Excel and user config warnings tell the user how to recover, by
        /// closing the file or checking permissions, not only that something failed.
        /// </summary>
        public string Save_Error = "User file save failed.\nPlease close it and try again.";
        public string FW_Browse_Check = "Please browse the firmware file.";
        public string FW_Upgrade_OK = "Firmware file uploaded successfully.\r\nPlease do power reset and wait for 20sec for firmware update.";
        public string FW_Upgrade_Error = "Upload Fail. Please do power reset and upload again.";
        public string FW_Size_Error = "File Header Length Exceed Max Limit.";
        public string FW_Type_Error = "File Mismatch With Connected Model.";
        public string FW_File_Error = "FW file does not exist.";
        public string Check_UPS_Connect = "Check the UPS have been connected.";
        public string UPS_Mode_Error = "User mode value error, please check the UPS have been connected.";
        public string Check_Delete = "Are you sure delete ?";
        public string Admin_Modify_Error = "Admin can't to modify.";
        public string Apply_Password_Success = "Apply new password successful.";
        public string Apply_Password_Error = "Apply new password error.";
        /// <summary>
        /// LoginForm.OnLoad overwrites this field and UserFileLoadError for EN, DE and TW; the EN
        /// texts equal these defaults, so English reads the same either way.
        /// </summary>
        public string Recheck_Password_Error = "The password is incorrect.";
        public string Check_Password_Error = "New password does not match confirmation password.";
        /// <summary>
        /// The length range and symbol list live only in these two texts; any rule that enforces
        /// them has to be kept in step by hand, translations included.
        /// </summary>
        public string Policy_Username_Error = "Username must be 8 to 16 characters long and can only contain letters (A–Z, a–z), digits (0–9), and the following symbols: ! @ # $ - _";
        public string Policy_Password_Error = "Password must be 8 to 16 characters long and can only contain letters (A–Z, a–z), digits (0–9), and the following symbols: ! @ # $ - _";
        public string NoPC_Warning = "Please disconnect the USB cable.";
        public string Pop_Port_Status = "The device can only be paired \r\nif the port is connected.";
        public string Pop_FW_Update = "Firmware update information.\r\nImport the FW file.";
        /// <summary>
        /// Tells the user why the login page appears after a period of inactivity.
        /// </summary>
        public string Idle_Switch_Msg = "Switching to login page due to inactivity.";
        public string Pop_Relay_Status = "Alarm : Normally Open\r\nBattery Mode : Normally Open\r\nBattery Charge : Normally Open";
        public string Excel_Open_Warning = "Event log is currently open in Excel.\nPlease close it and try again.";
        public string Excel_Empty_Warning = "Event Log file creation failed and cannot be written properly.\nPlease check the permission settings.";
        public string Excel_Creation_Warning = "Event Log creation or write failed. Please check permissions.";
        public string UserConfig_Warning = "user config file creation failed and cannot be written properly.\nPlease check the permission settings.";
        public string UserFileLoadError = "User file load failed.\r\nPlease check if the file is empty or if permissions are insufficient.";
        public string Admin_Only_Warning = "Only Admin is allowed to perform this operation.";
        public string Exists_Username_Error = "Username already exists, please check and add the user again.";
        /// <summary>
        /// The FW_ check texts for CRC, hash, length against header, version and minimum header
        /// length are separate fields, so each failed check can report its own cause.
        /// </summary>
        public string FW_CRC32_Error = "File Header CRC Check Fail.";
        public string FW_Hash_Error = "File Hash Check Fail.";
        public string FW_Actual_Size_Error = "File Length Mismatch With Header Length info.";
        public string FW_Ver_Error = "FW Ver. Not compatable with Connected Device HW Ver.";
        public string FW_Small_Size_Error = "The file header length is below the minimum limit.";
        /// <summary>
        /// HW_Ver_Error holds nearly the same wording as FW_Ver_Error; being separate fields, each
        /// can be translated or changed on its own.
        /// </summary>
        public string HW_Ver_Error = "FW Ver. Not compatible with Connected Device HW Ver.";
    }
}
