/*
 * Switches the form's visible language between English, German and Traditional Chinese whenever
 * the language combo box selection changes. The chosen branch sets the thread's UI culture, saves
 * a two-letter language code to the application settings, fills the shared message object with
 * literal strings in that language, and picks language-specific button images together with
 * offsets into level_Name and Connect_Image. After the branch, a shared block reads every label,
 * tab title, group box, grid header and menu text from Properties.strings, which now resolves
 * against the new culture. It then rebuilds the connect button image and status text from
 * UPS_Connected, and the relay labels from the bits of M_UPS.Relay_Status.
 */
#define SHOW_CRASH_MESSAGE

using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        //This is load system language into system.
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text rewrites in each branch run while this handler is still active, so the
            // flag is set before them; if those writes raise SelectedIndexChanged again, the
            // nested call returns here at once instead of re-running the whole update.
            if (_updatingLanguage) return;
            // A negative user level stops the handler before anything changes. Without this check
            // level_Name would be indexed with userLevel plus a language offset, so userLevel -1
            // would be out of range in English and would read entry 2 of the English block in
            // German.
            if (userLevel < 0) return;
            // The three branches rely on the fixed item order English = 0, German = 1, Chinese =
            // 2, which every branch keeps when it rewrites the item texts. With no selection
            // (SelectedIndex -1) no branch runs: the culture, messages and offsets stay as they
            // were, but the shared block below still re-applies all control texts.
            if (comboBoxLanguage.SelectedIndex == 0)
            {
                // Set again in each branch so the flag is raised right before that branch starts
                // changing the combo box items.
                _updatingLanguage = true;
                // Only the displayed names change, into the newly chosen language. The indexes
                // stay the same, so the selection and the branch tests keep working after the
                // rewrite.
                comboBoxLanguage.Items[0] = "English";
                comboBoxLanguage.Items[1] = "Deutsch";
                comboBoxLanguage.Items[2] = "Chinese";
                // This affects only the thread that runs this handler, the UI thread. It must come
                // before the shared block below, because every Properties.strings read there
                // follows this culture.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");

                // The code written here is EN, DE or TW, matching the branch, and is persisted
                // through the application settings.
                Properties.Settings.Default.Language = "EN";
                // Save persists the Language value through the settings provider so the choice
                // outlives this session; without it, only the in-memory setting changes.
                Properties.Settings.Default.Save();

                // Entry 0 of the model combo box is the placeholder shown when no device is
                // chosen, so it is renamed here along with the language.
                comboBoxModelName.Items[0] = "No Selected Device";
                // These messages come from literals rather than Properties.strings, so they follow
                // the selected branch and not the UI culture. Each branch assigns the same fields
                // in the same order, so a later switch overwrites all of them. A message added to
                // only one branch would keep the previous language's text after a switch.
                message.Connect = "No available serial port.\nPlease confirm the connection is successful with target board.";
                message.Connect_COM = "Please choose the serial port.";
                message.Connect_UPS_Model_Error = "The model of UPS is not correct. \nPlease confirm the connection is correct.";
                message.Disconnect = "Disconnect serial port error.";
                message.Loss_Connect = "The serial port connection has been lost.";
                message.R_Parameter_OK = "Read successful!";
                message.W_Parameter_OK = "Write successful!";
                message.W_Parameter_Abort = "Aborted, failed";
                message.W_Parameter_Busy = "Busy, failed.";
                message.W_Parameter_Mode_Fail = "Not in same mode, failed.";
                message.W_Parameter_Comm_Error = "Communication Error.";
                message.Tab_Select_Configuration_Non_Connect = "Please connect to the UPS to read the configuration.";
                message.Monitor_Latch_Fail = "Send Latch Reset failed.";
                message.W_XMODEM_Fail = "Set UPS to XMODEM mode failed.";
                message.W_Bootloader_Fail = "Set UPS to Bootloader mode failed.";
                message.Configuration_Read_Fail = "Read Parameter Setting failed.";
                message.Configuration_Write_Fail = "Write Parameter Setting failed.";
                message.IPC_Idle_Error = "IPC Idle Time value error.";
                message.IPC_Shutdown_Error = "IPC Shutdown Time value error.";
                message.IPC_Delay_Error = "IPC Delay Time value error.";
                message.Battery_Selection_Error = "Battery selection error.";
                message.Buffer_Time_Error = "Buffer time value error.";
                message.Deep_Discharge_Error = "Deep discharge value error.";
                message.Charging_Current_Error = "Charging current value error.";
                message.Change_Over_Threshold_Error = "Change over Threshold value error.";
                message.Import_OK = "Import successful!";
                message.Import_IPC_Error = "Only .Bat and .EXE should be allow to browse.";
                message.Import_Mode_Error = "Please check Configuration file for current mode.";
                message.Import_Mode_Value_Empty = "The [Value] in [Mode] not exist.";
                message.Import_Mode_Empty = "The [Mode] not exist.";
                message.Export_OK = "Export successful!";
                message.Save_OK = "Save successful!";
                message.Save_Error = "User file save failed.\nPlease close it and try again.";
                message.FW_Browse_Check = "Please browse the firmware file.";
                message.FW_Upgrade_OK = "Firmware file uploaded successfully.\r\nPlease do power reset and wait for 20sec for firmware update.";
                message.FW_Upgrade_Error = "Upload Fail. Please do power reset and upload again.";
                message.FW_Size_Error = "File Header Length Exceed Max Limit.";
                message.FW_Type_Error = "File Mismatch With Connected Model.";
                message.FW_File_Error = "FW file does not exist.";
                message.Check_UPS_Connect = "Check the UPS have been connected.";
                message.UPS_Mode_Error = "User mode value error, please check the UPS have been connected.";
                message.Check_Delete = "Are you sure delete ?";
                message.Admin_Modify_Error = "Admin can't to modify.";
                message.Apply_Password_Success = "Apply new password successful.";
                message.Apply_Password_Error = "Apply new password error.";
                message.Recheck_Password_Error = "The password is incorrect.";
                message.Check_Password_Error = "New password does not match confirmation password.";
                message.Policy_Username_Error = "Username must be 8 to 16 characters long and can only contain letters (A–Z, a–z), digits (0–9), and the following symbols: ! @ # $ - _";
                message.Policy_Password_Error = "Password must be 8 to 16 characters long and can only contain letters (A–Z, a–z), digits (0–9), and the following symbols: ! @ # $ - _";
                message.NoPC_Warning = "Please disconnect the USB cable.";
                message.Pop_Port_Status = "The device can only be paired \r\nif the port is connected.";
                message.Pop_FW_Update = "Firmware update information.\r\nImport the FW file.";
                message.Idle_Switch_Msg = "Switching to login page due to inactivity.";
                message.Pop_Relay_Status = "Alarm : Normally Open\r\nBattery Mode : Normally Open\r\nBattery Charge : Normally Open";
                message.Excel_Open_Warning = "Event log is currently open in Excel.\nPlease close it and try again.";
                message.Excel_Empty_Warning = "Event Log file creation failed and cannot be written properly.\nPlease check the permission settings.";
                message.Excel_Creation_Warning = "Event Log creation or write failed. Please check permissions.";
                message.UserConfig_Warning = "user config file creation failed and cannot be written properly.\nPlease check the permission settings.";
                message.UserFileLoadError = "User file load failed.\r\nPlease check if the file is empty or if permissions are insufficient.";
                message.Admin_Only_Warning = "Only Admin is allowed to perform this operation.";
                message.Exists_Username_Error = "Username already exists, please check and add the user again.";
                message.FW_CRC32_Error = "File Header CRC Check Fail.";
                message.FW_Hash_Error = "File Hash Check Fail.";
                message.FW_Actual_Size_Error = "File Length Mismatch With Header Length info.";
                message.FW_Ver_Error = "FW Ver. Not compatable with Connected Device HW Ver.";
                message.FW_Small_Size_Error = "The file header length is below the minimum limit.";
                message.HW_Ver_Error = "FW Ver. Not compatible with Connected Device HW Ver.";


                // level_Name holds three level names per language, in blocks of three: English at
                // 0 to 2, German at 3 to 5, Chinese at 6 to 8. English uses userLevel directly, so
                // userLevel 1 shows entry 1.
                TB_User_Level.Text = level_Name[userLevel];

                // The browse image is replaced only while the button shows no text; once the
                // button carries text, its current image is left as it is.
                if (BT_IPC_Browse.Text == "") BT_IPC_Browse.BackgroundImage = Properties.Resources.PN_Browse;
                if (BT_FW_Browse.Text == "") BT_FW_Browse.BackgroundImage = Properties.Resources.PN_Browse;
                // The remaining action buttons get their English images every time, whatever they
                // showed before.
                BT_Configuration_Export.BackgroundImage        =   Properties.Resources.BT_Export;
                BT_Configuration_Import.BackgroundImage        =   Properties.Resources.BT_Import;
                BT_FW_Upgrade.BackgroundImage                  =   Properties.Resources.BT_Update;
                BT_Configuration_Read.BackgroundImage          =   Properties.Resources.BT_Read;
                BT_Configuration_Write.BackgroundImage         =   Properties.Resources.BT_Write;
                BT_Configuration_Reset.BackgroundImage         =   Properties.Resources.BT_ResetD;
                BT_Monitor_Latch_Reset.BackgroundImage         =   Properties.Resources.BT_LatchReset;
                BT_User_Apply.BackgroundImage                  =   Properties.Resources.BT_Apply;

                // Connect_Language_Cnt is the language offset into Connect_Image: 0 for English, 3
                // for German, 6 for Chinese. It is added to Connect_Language_Mode wherever the
                // connect image is chosen.
                Connect_Language_Cnt = 0;
                // Connect_Language_Mode still holds its earlier value at this point. The image is
                // set again in the shared block after the mode is recomputed from UPS_Connected.
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];

            }
            else if (comboBoxLanguage.SelectedIndex == 1)
            {
                // Raised before the items are rewritten so that any re-entry caused by the
                // rewrites is ignored.
                _updatingLanguage = true;
                // The item names are written in German, while the English = 0, German = 1, Chinese
                // = 2 order stays the same.
                comboBoxLanguage.Items[0] = "Englisch";
                comboBoxLanguage.Items[1] = "Deutsch";
                comboBoxLanguage.Items[2] = "Chinesisch";

                // setting system language
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("de-DE");
                // Stores DE for the German selection; Save on the next line persists it.
                Properties.Settings.Default.Language = "DE";
                Properties.Settings.Default.Save();

                // The model placeholder at entry 0 is renamed so it matches the German UI.
                comboBoxModelName.Items[0] = "Auswahl der Geräte";
                // Same fields as the English branch, written in German; they take effect for every
                // later use of the message object.
                message.Connect = "Kein verfügbarer serieller Port.\nBitte überprüfen Sie, ob die Verbindung zum Zielgerät erfolgreich ist.";
                message.Connect_COM = "Bitte wählen Sie den seriellen Port aus.";
                message.Connect_UPS_Model_Error = "Das Modell der USV ist nicht korrekt.\nBitte überprüfen Sie die Verbindung.";
                message.Disconnect = "Fehler beim Trennen des seriellen Ports.";
                message.Loss_Connect = "Die Verbindung zum seriellen Port wurde unterbrochen.";
                message.R_Parameter_OK = "Lesen erfolgreich!";
                message.W_Parameter_OK = "Schreiben erfolgreich!";
                message.W_Parameter_Abort = "Abgebrochen, fehlgeschlagen.";
                message.W_Parameter_Busy = "Belegt, fehlgeschlagen.";
                message.W_Parameter_Mode_Fail = "Nicht im gleichen Modus, fehlgeschlagen.";
                message.W_Parameter_Comm_Error = "Kommunikationsfehler.";
                message.Tab_Select_Configuration_Non_Connect = "Bitte verbinden Sie sich mit der USV, um die Konfiguration zu lesen.";
                message.Monitor_Latch_Fail = "Latch-Reset senden fehlgeschlagen.";
                message.W_XMODEM_Fail = "USV in den XMODEM-Modus versetzen fehlgeschlagen.";
                message.W_Bootloader_Fail = "USV in den Bootloader-Modus versetzen fehlgeschlagen.";
                message.Configuration_Read_Fail = "Parameter lesen fehlgeschlagen.";
                message.Configuration_Write_Fail = "Parameter schreiben fehlgeschlagen.";
                message.IPC_Idle_Error = "Fehlerhafter IPC-Leerlaufzeitwert.";
                message.IPC_Shutdown_Error = "Fehlerhafter IPC-Abschaltzeitwert.";
                message.IPC_Delay_Error = "Fehlerhafter IPC-Verzögerungswert.";
                message.Battery_Selection_Error = "Fehler bei der Batterieauswahl.";
                message.Buffer_Time_Error = "Fehlerhafter Pufferzeitwert.";
                message.Deep_Discharge_Error = "Fehlerhafter Tiefentladungswert.";
                message.Charging_Current_Error = "Fehlerhafter Ladestromwert.";
                message.Change_Over_Threshold_Error = "Fehlerhafter Umschalt-Schwellenwert.";
                message.Import_OK = "Import erfolgreich!";
                message.Import_IPC_Error = "Nur .BAT- und .EXE-Dateien dürfen ausgewählt werden.";
                message.Import_Mode_Error = "Bitte prüfen Sie die Konfigurationsdatei auf den aktuellen Modus.";
                message.Import_Mode_Value_Empty = "Der [Wert] in [Modus] ist nicht vorhanden.";
                message.Import_Mode_Empty = "Der [Modus] ist nicht vorhanden.";
                message.Export_OK = "Export erfolgreich!";
                message.Save_OK = "Speichern erfolgreich!";
                message.Save_Error = "Speichern der Benutzerdatei fehlgeschlagen.\nBitte schließen Sie die Datei und versuchen Sie es erneut.";
                message.FW_Browse_Check = "Bitte wählen Sie die Firmware-Datei aus.";
                message.FW_Upgrade_OK = "Firmware-Datei erfolgreich hochgeladen.\r\nBitte führen Sie einen Power-Reset durch und warten Sie 20 Sekunden für das Firmware-Update.";
                message.FW_Upgrade_Error = "Upload fehlgeschlagen. Bitte führen Sie einen Power-Reset durch und laden Sie erneut hoch.";
                message.FW_Size_Error = "Dateikopf-Länge überschreitet das maximale Limit.";
                message.FW_Type_Error = "Datei stimmt nicht mit dem verbundenen Modell überein.";
                message.FW_File_Error = "FW-Datei existiert nicht.";
                message.Check_UPS_Connect = "Bitte überprüfen Sie, ob die USV angeschlossen ist.";
                message.UPS_Mode_Error = "Fehlerhafter Benutzer-Moduswert, bitte überprüfen Sie, ob die USV angeschlossen ist.";
                message.Check_Delete = "Wirklich löschen?";
                message.Admin_Modify_Error = "Admin kann nicht geändert werden.";
                message.Apply_Password_Success = "Neues Passwort erfolgreich übernommen.";
                message.Apply_Password_Error = "Fehler beim Übernehmen des neuen Passworts.";
                message.Recheck_Password_Error = "Das Passwort ist falsch.";
                message.Check_Password_Error = "Neues Passwort stimmt nicht mit Bestätigung überein.";
                message.Policy_Username_Error = "Benutzername muss 8–16 Zeichen lang sein und darf nur Buchstaben (A–Z, a–z), Ziffern (0–9) und folgende Symbole enthalten: ! @ # $ - _";
                message.Policy_Password_Error = "Passwort muss 8–16 Zeichen lang sein und darf nur Buchstaben (A–Z, a–z), Ziffern (0–9) und folgende Symbole enthalten: ! @ # $ - _";
                message.NoPC_Warning = "Bitte trennen Sie das USB-Kabel.";
                message.Pop_Port_Status = "Das Gerät kann nur gekoppelt werden\r\nwenn der Anschluss verbunden ist.";
                message.Pop_FW_Update = "Information zur Firmware-Aktualisierung.\r\nImportieren Sie die Firmware-Datei.";
                message.Idle_Switch_Msg = "Wegen Inaktivität wird zur Anmeldeseite gewechselt.";
                message.Pop_Relay_Status = "Alarm : Normalerweise offen\r\nBatterie Modus : Normalerweise offen\r\nLadeeinheit : Normalerweise offen";
                message.Excel_Open_Warning = "Das Ereignisprotokoll ist derzeit in Excel geöffnet.\nBitte schließen Sie es und versuchen Sie es erneut.";
                message.Excel_Empty_Warning = "Die Ereignisprotokolldatei konnte nicht erstellt oder korrekt geschrieben werden.\nBitte überprüfen Sie die Berechtigungseinstellungen.";
                message.Excel_Creation_Warning = "Ereignisprotokoll konnte nicht erstellt oder geschrieben werden. Bitte Berechtigungen prüfen.";
                message.UserConfig_Warning = "Die Benutzerkonfigurationsdatei konnte nicht erstellt oder korrekt geschrieben werden.\nBitte überprüfen Sie die Berechtigungseinstellungen.";
                message.UserFileLoadError = "Laden der Benutzerdatei fehlgeschlagen.\r\nBitte prüfen Sie, ob die Datei leer ist oder unzureichende Berechtigungen vorliegen.";
                message.Admin_Only_Warning = "Nur der Administrator darf diese Aktion durchführen.";
                message.Exists_Username_Error = "Benutzername existiert bereits. Bitte überprüfen und den Benutzer erneut hinzufügen.";
                message.FW_CRC32_Error = "CRC-Prüfung des Dateikopfs fehlgeschlagen.";
                message.FW_Hash_Error = "Datei-Hash-Prüfung fehlgeschlagen.";
                message.FW_Actual_Size_Error = "Dateilänge stimmt nicht mit den Kopfzeileninformationen überein.";
                message.FW_Ver_Error = "Firmware-Version ist nicht mit der Hardware-Version des verbundenen Geräts kompatibel.";
                message.FW_Small_Size_Error = "Dateikopf-Länge liegt unter dem Mindestlimit.";
                message.HW_Ver_Error = "Firmware-Version ist nicht mit der Hardware-Version des verbundenen Geräts kompatibel.";


                // German level names start at offset 3; for example, userLevel 2 reads
                // level_Name[5].
                TB_User_Level.Text = level_Name[userLevel + 3];
                // As in the English branch, the German browse image is applied only while the
                // button has no text.
                if (BT_IPC_Browse.Text == "") BT_IPC_Browse.BackgroundImage = Properties.Resources.PN_Browse_DE;
                if (BT_FW_Browse.Text == "") BT_FW_Browse.BackgroundImage = Properties.Resources.PN_Browse_DE;
                // The German image set. The firmware upgrade button is assigned the same BT_Update
                // image used in the English branch.
                BT_Configuration_Export.BackgroundImage        =   Properties.Resources.BT_Export_DE;
                BT_Configuration_Import.BackgroundImage        =   Properties.Resources.BT_Import_DE;
                BT_FW_Upgrade.BackgroundImage                  =   Properties.Resources.BT_Update;
                BT_Configuration_Read.BackgroundImage          =   Properties.Resources.BT_Read_DE;
                BT_Configuration_Write.BackgroundImage         =   Properties.Resources.BT_Write_DE;
                BT_Configuration_Reset.BackgroundImage         =   Properties.Resources.BT_ResetD_DE;
                BT_Monitor_Latch_Reset.BackgroundImage         =   Properties.Resources.BT_LatchReset_DE;
                BT_User_Apply.BackgroundImage                  =   Properties.Resources.BT_Apply_DE;

                // An offset of 3 selects the German pair of connect images; the shared block below
                // adds the connection mode to it.
                Connect_Language_Cnt = 3;
                // This uses the previous Connect_Language_Mode; it is overwritten once
                // UPS_Connected has been checked below.
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
            }
            else if (comboBoxLanguage.SelectedIndex == 2)
            {
                // Raised before the Chinese item names are written so that a re-entrant event from
                // those writes is ignored.
                _updatingLanguage = true;
                // The Chinese texts replace the names at the same three indexes, so the branch
                // tests still match the languages.
                comboBoxLanguage.Items[0] = "英文";
                comboBoxLanguage.Items[1] = "德文";
                comboBoxLanguage.Items[2] = "中文";

                // setting system language
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
                // TW is the code stored for the zh-TW culture chosen just above.
                Properties.Settings.Default.Language = "TW";
                Properties.Settings.Default.Save();

                // The model placeholder at entry 0 is renamed to the Chinese text.
                comboBoxModelName.Items[0] = "尚未選擇裝置";
                // Same field set as the other two branches, written in Chinese; every earlier
                // value is replaced.
                message.Connect = "無可用的序列埠。\n請確認與目標板的連線是否成功。";
                message.Connect_COM = "請選擇序列埠。";
                message.Connect_UPS_Model_Error = "UPS 型號不正確。\n請確認連線是否正確。";
                message.Disconnect = "斷開序列埠時發生錯誤。";
                message.Loss_Connect = "序列埠連線已中斷。";
                message.R_Parameter_OK = "讀取成功！";
                message.W_Parameter_OK = "寫入成功！";
                message.W_Parameter_Abort = "已中止，失敗";
                message.W_Parameter_Busy = "裝置忙碌，失敗。";
                message.W_Parameter_Mode_Fail = "模式不一致，失敗。";
                message.W_Parameter_Comm_Error = "通訊錯誤。";
                message.Tab_Select_Configuration_Non_Connect = "請連接 UPS 以讀取設定。";
                message.Monitor_Latch_Fail = "發送鎖定重置失敗。";
                message.W_XMODEM_Fail = "設置 UPS 為 XMODEM 模式失敗。";
                message.W_Bootloader_Fail = "設置 UPS 為 Bootloader 模式失敗。";
                message.Configuration_Read_Fail = "讀取參數設定失敗。";
                message.Configuration_Write_Fail = "寫入參數設定失敗。";
                message.IPC_Idle_Error = "IPC 閒置時間設定錯誤。";
                message.IPC_Shutdown_Error = "IPC 關機時間設定錯誤。";
                message.IPC_Delay_Error = "IPC 延遲時間設定錯誤。";
                message.Battery_Selection_Error = "電池選擇錯誤。";
                message.Buffer_Time_Error = "備援時間設定錯誤。";
                message.Deep_Discharge_Error = "深度放電設定錯誤。";
                message.Charging_Current_Error = "充電電流設定錯誤。";
                message.Change_Over_Threshold_Error = "切換門檻設定錯誤。";
                message.Import_OK = "匯入成功！";
                message.Import_IPC_Error = "僅允許選取 .BAT 與 .EXE 檔案。";
                message.Import_Mode_Error = "請檢查設定檔是否為當前模式。";
                message.Import_Mode_Value_Empty = "[Mode] 中的 [Value] 不存在。";
                message.Import_Mode_Empty = "[Mode] 不存在。";
                message.Export_OK = "匯出成功！";
                message.Save_OK = "儲存成功！";
                message.Save_Error = "使用者檔案儲存失敗。\n請關閉檔案後再試一次。";
                message.FW_Browse_Check = "請選取韌體檔案。";
                message.FW_Upgrade_OK = "韌體檔案上傳成功。\r\n請進行電源重置並等待 20 秒以完成韌體更新。";
                message.FW_Upgrade_Error = "上傳失敗。請進行電源重置並重新上傳。";
                message.FW_Size_Error = "檔案標頭長度超過最大限制。";
                message.FW_Type_Error = "檔案與目前連接的型號不匹配。";
                message.FW_File_Error = "韌體檔案不存在。";
                message.Check_UPS_Connect = "請確認 UPS 是否已連接。";
                message.UPS_Mode_Error = "使用者模式設定錯誤，請確認 UPS 是否已連接。";
                message.Check_Delete = "確定要刪除嗎？";
                message.Admin_Modify_Error = "管理員無法進行修改。";
                message.Apply_Password_Success = "新密碼設定成功。";
                message.Apply_Password_Error = "新密碼設定失敗。";
                message.Recheck_Password_Error = "密碼不正確。";
                message.Check_Password_Error = "新密碼與確認密碼不一致。";
                message.Policy_Username_Error = "使用者名稱長度須為 8 到 16 個字元，只能包含英文字母 (A–Z, a–z)、數字 (0–9)，以及以下符號：! @ # $ - _";
                message.Policy_Password_Error = "密碼長度須為 8 到 16 個字元，只能包含英文字母 (A–Z, a–z)、數字 (0–9)，以及以下符號：! @ # $ - _";
                message.NoPC_Warning = "請拔除 USB 連接線。";
                message.Pop_Port_Status = "僅在序列埠已連接時才能配對裝置。";
                message.Pop_FW_Update = "韌體更新資訊。\r\n請匯入韌體檔案。";
                message.Idle_Switch_Msg = "閒置太久，自動跳轉回登入畫面。";
                message.Pop_Relay_Status = "警報：常開\r\n電池模式：常開\r\n電池充電：常開";
                message.Excel_Open_Warning = "事件記錄檔目前已在 Excel 中開啟。\n請關閉後再試一次。";
                message.Excel_Empty_Warning = "事件記錄檔建立失敗或無法正確寫入。\n請檢查權限設定。";
                message.Excel_Creation_Warning = "事件記錄建立或寫入失敗。請檢查權限設定。";
                message.UserConfig_Warning = "使用者設定檔建立失敗或無法正確寫入。\n請檢查權限設定。";
                message.UserFileLoadError = "使用者檔案載入失敗。\r\n請檢查檔案是否為空或權限是否不足。";
                message.Admin_Only_Warning = "僅限管理員執行此操作。";
                message.Exists_Username_Error = "使用者名稱已存在，請確認後重新新增使用者。";
                message.FW_CRC32_Error = "檔案標頭 CRC 檢查失敗。";
                message.FW_Hash_Error = "檔案 Hash 檢查失敗。";
                message.FW_Actual_Size_Error = "檔案長度與標頭資訊不一致。";
                message.FW_Ver_Error = "韌體版本與連接裝置的硬體版本不相容。";
                message.FW_Small_Size_Error = "檔案標頭長度低於最小限制。";
                message.HW_Ver_Error = "韌體版本與連接裝置的硬體版本不相容。";



                // Chinese level names start at offset 6; for example, userLevel 0 reads
                // level_Name[6].
                TB_User_Level.Text = level_Name[userLevel + 6];
                // The Chinese browse image is applied only while the button text is empty, as in
                // the other branches.
                if (BT_IPC_Browse.Text == "") BT_IPC_Browse.BackgroundImage = Properties.Resources.PN_Browse_TW;
                if (BT_FW_Browse.Text == "") BT_FW_Browse.BackgroundImage = Properties.Resources.PN_Browse_TW;
                // The Chinese image set covers the same buttons as the other branches, including
                // the firmware upgrade button.
                BT_Configuration_Export.BackgroundImage = Properties.Resources.BT_Export_TW;
                BT_Configuration_Import.BackgroundImage = Properties.Resources.BT_Import_TW;
                BT_FW_Upgrade.BackgroundImage = Properties.Resources.BT_Update_TW;
                BT_Configuration_Read.BackgroundImage = Properties.Resources.BT_Read_TW;
                BT_Configuration_Write.BackgroundImage = Properties.Resources.BT_Write_TW;
                BT_Configuration_Reset.BackgroundImage = Properties.Resources.BT_ResetD_TW;
                BT_Monitor_Latch_Reset.BackgroundImage = Properties.Resources.BT_LatchReset_TW;
                BT_User_Apply.BackgroundImage = Properties.Resources.BT_Apply_TW;

                // An offset of 6 selects the Chinese pair of connect images.
                Connect_Language_Cnt = 6;
                // This is replaced below once Connect_Language_Mode has been set from
                // UPS_Connected.
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];
            }
            // Cleared after the branch, so a later user selection is processed again. This line
            // also runs when no branch matched.
            _updatingLanguage = false;

            // From here on every text comes from Properties.strings, which resolves each key
            // against the UI culture the branch just assigned. With no selection, the texts are
            // re-read in the culture already in effect.
            LB_Overview.Text = Properties.strings.LB_Overview;
            LB_T_Model_Name.Text = Properties.strings.LB_T_Model_Name;
            LB_T_Serial_Number.Text = Properties.strings.LB_T_Serial_Number;
            LB_T_FW_Ver.Text = Properties.strings.LB_T_FW_Ver;
            LB_T_HW_Ver.Text = Properties.strings.LB_T_HW_Ver;
            LB_T_SW_Ver.Text = Properties.strings.LB_T_SW_Ver;
            // The auto-detect label takes its text from the checkBoxAutoDetect key.
            LB_AutoDetect.Text = Properties.strings.checkBoxAutoDetect;
            LB_T_Port_Status.Text = Properties.strings.LB_T_Port_Status;

            // Connect_Language_Mode is 0 when disconnected and 1 when connected, and it is added
            // to the language offset. For example, German while connected gives 1 + 3 = 4, and
            // Chinese while disconnected gives 0 + 6 = 6.
            if (UPS_Connected == false)
            {
                Connect_Language_Mode = 0;
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];

                // While disconnected, hovering over or pressing the connect button shows DimGray;
                // while connected, it shows OldLace. The status message switches between the
                // disconnected and connected strings in the same way.
                buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.DimGray;
                buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.DimGray;
                lblStatusMessage.Text = Properties.strings.LB_Disconnect_String;
            }
            else
            {
                // Mode 1 selects the connected image of the current language pair; for example,
                // English while connected uses Connect_Image[1].
                Connect_Language_Mode = 1;
                buttonComPortConnect.BackgroundImage = Connect_Image[Connect_Language_Mode + Connect_Language_Cnt];

                buttonComPortConnect.FlatAppearance.MouseOverBackColor = Color.OldLace;
                buttonComPortConnect.FlatAppearance.MouseDownBackColor = Color.OldLace;
                lblStatusMessage.Text = Properties.strings.LB_Connected_String;
            }

            // TabPages[key] returns null when no page has that name, so each page is checked with
            // Any first. Without the checks, a page that is not in the tab control at this moment
            // would cause a null dereference when its Text is set.
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_Status"))
                TC_Main_GUI.TabPages["tabPage_Status"].Text = Properties.strings.TC_1_Status;
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_Monitor"))
                TC_Main_GUI.TabPages["tabPage_Monitor"].Text = Properties.strings.TC_2_Monitor;
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_Configuration"))
                TC_Main_GUI.TabPages["tabPage_Configuration"].Text = Properties.strings.TC_3_Configuration;
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_EventStatus"))
                TC_Main_GUI.TabPages["tabPage_EventStatus"].Text = Properties.strings.TC_4_EventStatus;
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_Settings"))
                TC_Main_GUI.TabPages["tabPage_Settings"].Text = Properties.strings.TC_5_Settings;
            // The About, Admin and User pages are guarded the same way, so each one that is
            // present gets its title and each absent one is skipped.
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_About"))
                TC_Main_GUI.TabPages["tabPage_About"].Text = Properties.strings.TC_6_About;
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_Admin"))
                TC_Main_GUI.TabPages["tabPage_Admin"].Text = Properties.strings.TC_7_Admin;
            if (TC_Main_GUI.TabPages.Cast<TabPage>().Any(tab => tab.Name == "tabPage_User"))
                TC_Main_GUI.TabPages["tabPage_User"].Text = Properties.strings.TC_8_User;

            // These are the system info label and the power-flow labels (DC, charge, battery,
            // load).
            LB_SystemInfo.Text = Properties.strings.LB_SystemInfo;
            LB_Flow_DC.Text = Properties.strings.LB_Flow_DC;
            LB_Flow_Charge.Text = Properties.strings.LB_Flow_Charge;
            LB_Flow_Battery.Text = Properties.strings.LB_Flow_Battery;
            LB_Flow_Load.Text = Properties.strings.LB_Flow_Load;
            // The ON/OFF flow label takes the OFF text on every language change; this method does
            // not read any on or off state for it.
            LB_Flow_ONOFF.Text = Properties.strings.LB_Flow_ONOFF_OFF;
            // Relay_Status bit 0 drives the alarm relay label, bit 1 the battery mode label and
            // bit 2 the battery charge label. A set bit shows the close string and a clear bit the
            // open string. For example, 0x06 gives alarm open, while (0x06 & 0x02) >> 1 = 1 and
            // (0x06 & 0x04) >> 2 = 1 give battery mode and battery charge closed.
            if ((M_UPS.Relay_Status & 0x01) == 0x01) LB_Relay_Alarm.Text      = Properties.strings.LB_Relay_Close_String;
            else LB_Relay_Alarm.Text = Properties.strings.LB_Relay_Open_String;
            // Masking with 0x02 and shifting right by one turns bit 1 into 0 or 1 before the
            // comparison.
            if (((M_UPS.Relay_Status & 0x02) >> 1) == 1) LB_Relay_Batt_Mode.Text = Properties.strings.LB_Relay_Close_String;
            else LB_Relay_Batt_Mode.Text = Properties.strings.LB_Relay_Open_String;
            // Masking with 0x04 and shifting right by two turns bit 2 into 0 or 1.
            if (((M_UPS.Relay_Status & 0x04) >> 2) == 1) LB_Relay_Batt_Charge.Text = Properties.strings.LB_Relay_Close_String;
            else LB_Relay_Batt_Charge.Text = Properties.strings.LB_Relay_Open_String;
            // The monitor group box titles use resource keys whose names differ from the control
            // names, for example GB_Monitor_DC_OUTPUT takes GB_Monitor_Output. Keep this pairing
            // when renaming either side.
            GB_Monitor_DC_INPUT.Text = Properties.strings.GB_Monitor_DC_INPUT;
            GB_Monitor_DC_OUTPUT.Text = Properties.strings.GB_Monitor_Output;
            GB_Monitor_DC_Current.Text = Properties.strings.GB_Monitor_Iout;
            GB_Monitor_Battery_Voltage.Text = Properties.strings.GB_Monitor_Battery;
            GB_Monitor_Battery_Current.Text = Properties.strings.GB_Monitor_Battery_Icharge;
            GB_Monitor_Battery_Temp.Text = Properties.strings.GB_Monitor_Battery_Temp;
            GB_Monitor_Battery_Cnt.Text = Properties.strings.GB_Monitor_Battery_Count;
            GB_Monitor_Battery_Hours.Text = Properties.strings.GB_Monitor_Battery_Hours;
            GB_Monitor_Peak_Count.Text = Properties.strings.GB_Monitor_Status_Count;
            GB_Monitor_SC_Cnt.Text = Properties.strings.GB_Monitor_Status_SCP_Count;
            GB_Monitor_UPS_Hours.Text = Properties.strings.GB_Monitor_Status_UPS_Hours;
            GB_Monitor_UPS_Alarm.Text = Properties.strings.GB_Monitor_UPS_Alarm;
            // These are the UPS alarm indicator captions; each label takes the key of the same
            // name, except the temperature sensor label, which takes the key ending in _Fail.
            LB_Monitor_led_UPS_NOK.Text = Properties.strings.LB_Monitor_led_UPS_NOK;
            LB_Monitor_led_UPS_Latch.Text = Properties.strings.LB_Monitor_led_UPS_Latch;
            LB_Monitor_led_IP_OVP.Text = Properties.strings.LB_Monitor_led_IP_OVP;
            LB_Monitor_led_IP_UVP.Text = Properties.strings.LB_Monitor_led_IP_UVP;
            LB_Monitor_led_Batt_IP_OVP.Text = Properties.strings.LB_Monitor_led_Batt_IP_OVP;
            LB_Monitor_led_Batt_IP_UVP.Text = Properties.strings.LB_Monitor_led_Batt_IP_UVP;
            LB_Monitor_led_OP_OVP.Text = Properties.strings.LB_Monitor_led_OP_OVP;
            LB_Monitor_led_OP_OCP.Text = Properties.strings.LB_Monitor_led_OP_OCP;
            LB_Monitor_led_OP_SCP.Text = Properties.strings.LB_Monitor_led_OP_SCP;
            LB_Monitor_led_Main_OTP.Text = Properties.strings.LB_Monitor_led_Main_OTP;
            LB_Monitor_led_Hiccup.Text = Properties.strings.LB_Monitor_led_Hiccup;
            // These are the battery status group and its indicator captions.
            GB_Monitor_Batt_Status.Text = Properties.strings.GB_Monitor_Batt_Status;
            LB_Monitor_led_No_Batt.Text = Properties.strings.LB_Monitor_led_No_Batt;
            LB_Monitor_led_Batt_NOK.Text = Properties.strings.LB_Monitor_led_Batt_NOK;
            LB_Monitor_led_Batt_Reverse.Text = Properties.strings.LB_Monitor_led_Batt_Reverse;
            LB_Monitor_led_Batt_OTP.Text = Properties.strings.LB_Monitor_led_Batt_OTP;
            LB_Monitor_led_Batt_Charge_OTP.Text = Properties.strings.LB_Monitor_led_Batt_Charge_OTP;
            LB_Monitor_led_SOH_NOK.Text = Properties.strings.LB_Monitor_led_SOH_NOK;
            LB_Monitor_led_Batt_Cell_short.Text = Properties.strings.LB_Monitor_led_Batt_Cell_short;
            LB_Monitor_led_Interlock.Text = Properties.strings.LB_Monitor_led_Interlock;
            LB_Monitor_led_Batt_Start.Text = Properties.strings.LB_Monitor_led_Batt_Start;
            LB_Monitor_led_Batt_Timeup.Text = Properties.strings.LB_Monitor_led_Batt_Timeup;
            LB_Monitor_led_Temp_Sensor.Text = Properties.strings.LB_Monitor_led_Temp_Sensor_Fail;
            // These are the charger alarm group and its indicator captions.
            GB_Monitor_Charge_Alarm.Text = Properties.strings.GB_Monitor_Charge_Alarm;
            LB_Monitor_led_Charger_NOK.Text = Properties.strings.LB_Monitor_led_Charger_NOK;
            LB_Monitor_led_Charger_Latch.Text = Properties.strings.LB_Monitor_led_Charger_Latch;
            LB_Monitor_led_Charger_OCP.Text = Properties.strings.LB_Monitor_led_Charger_OCP;
            LB_Monitor_led_Charger_SCP.Text = Properties.strings.LB_Monitor_led_Charger_SCP;
            LB_Monitor_led_Charger_OVP.Text = Properties.strings.LB_Monitor_led_Charger_OVP;
            LB_Monitor_led_Charger_OTP.Text = Properties.strings.LB_Monitor_led_Charger_OTP;

            // These are the relay group title and the captions next to the three relay state
            // labels set above from Relay_Status.
            GB_Relay_Status.Text = Properties.strings.GB_Relay_Status;
            LB_T_Relay_Alarm.Text = Properties.strings.LB_T_Status_Alarm;
            LB_T_Relay_Mode.Text = Properties.strings.LB_T_Batt_Mode; 
            LB_T_Relay_Charge.Text = Properties.strings.LB_T_Batt_Charge;
            // This is the title of the group that holds the monitor command buttons, such as the
            // latch reset button, whose image is set per language in the branches.
            GB_Monitor_UPS_Command.Text = Properties.strings.GB_Monitor_UPS_Command;

            // The localized latch-reset text is only written to standard output; no control text
            // is set from it here.
            System.Console.WriteLine(Properties.strings.BT_Monitor_Latch_Reset);

            // The configuration group boxes reuse keys named after labels, checkboxes and text
            // boxes (LB_T_..., CKB_..., TB_IPC_...), so the key name is not a reliable guide to
            // which control it feeds.
            GB_Configuration_Batt_Param.Text = Properties.strings.GB_Configuration_Batt_Param;
            GB_BufferThreshold.Text = Properties.strings.LB_T_Configuration_Buffer_Threshold;
            GB_ChargingCurrent.Text = Properties.strings.LB_T_Configuration_Icharge;
            GB_DeepDischarge.Text = Properties.strings.LB_T_Configuration_Discharge;
            GB_BufferTime.Text = Properties.strings.LB_T_Configuration_Buffer_Time;
            GB_BatterySelection.Text = Properties.strings.LB_T_Configuration_Batt_Selection;
            // The W/O, DOD and auto-recovery labels take the CKB_ checkbox keys.
            LB_WO.Text = Properties.strings.CKB_W_O;
            LB_DOD.Text = Properties.strings.CKB_DOD;
            LB_AutoRecovery.Text = Properties.strings.CKB_AutoRecovery;
            GB_Configuration_IPC_File.Text = Properties.strings.GB_Configuration_IPC_File;
            GB_DelayTime.Text = Properties.strings.TB_IPC_Delay_Time;
            GB_ShutdownTime.Text = Properties.strings.TB_IPC_Shutdown_Time;
            GB_IdleTIme.Text = Properties.strings.TB_IPC_Idle_Time;
            GB_Configuration.Text = Properties.strings.GB_Configuration;
            LB_T_Configuration_UserMode.Text = Properties.strings.LB_T_Configuration_UserMode;
            LB_T_Configuration_PCMode.Text = Properties.strings.LB_T_Configuration_PCMode;
            // Event grid headers are set by column position, so this assumes the columns stay in
            // the order number, time, event name, value, unit. Reordering the columns in the
            // designer would mislabel them.
            DGV_Event_Status.Columns[0].HeaderCell.Value = Properties.strings.DGV_1_NO;
            DGV_Event_Status.Columns[1].HeaderCell.Value = Properties.strings.DGV_2_Time;
            DGV_Event_Status.Columns[2].HeaderCell.Value = Properties.strings.DGV_3_EventName;
            DGV_Event_Status.Columns[3].HeaderCell.Value = Properties.strings.DGV_4_Value;
            DGV_Event_Status.Columns[4].HeaderCell.Value = Properties.strings.DGV_5_Unit;

            // The admin grid is also set by position; column 0 takes the key numbered _2_, so the
            // digit in each key is one higher than the column index.
            DGV_Admin.Columns[0].HeaderCell.Value = Properties.strings.DGV_Admin_2_Username;
            DGV_Admin.Columns[1].HeaderCell.Value = Properties.strings.DGV_Admin_3_Password;
            DGV_Admin.Columns[2].HeaderCell.Value = Properties.strings.DGV_Admin_4_Level; 

            // These are the user account group and its username, password and level fields.
            GB_UserAccount.Text = Properties.strings.GB_UserAccount;
            GB_UserName.Text = Properties.strings.GB_UserName;
            GB_Password.Text = Properties.strings.GB_Password;
            GB_Level.Text = Properties.strings.GB_Level;

            // These are the event log context-menu items for the log entry and the clean entry.
            CMS_Event_Log.Text = Properties.strings.CMS_Event_Log; 
            CMS_Event_Clean.Text = Properties.strings.CMS_Event_Clean;

            // Admin grid context-menu items; the item named CMS_AdminItem_PSWD takes the
            // CMS_AdminItem_Edit text.
            CMS_Admin_Add.Text = Properties.strings.CMS_Admin_Add;
            CMS_AdminItem_PSWD.Text = Properties.strings.CMS_AdminItem_Edit;
            CMS_AdminItem_Delete.Text = Properties.strings.CMS_AdminItem_Delete;

            // These are the settings tab labels; the firmware update label takes the
            // GB_Settings_FW_Upgrade key.
            LB_T_Settings_Language.Text = Properties.strings.LB_T_Settings_Language;
            LB_T_Settings_Temp.Text = Properties.strings.LB_T_Settings_Temp;
            GB_Settings_Programming_Log.Text = Properties.strings.GB_Settings_Programming_Log;
            LB_FW_Update.Text = Properties.strings.GB_Settings_FW_Upgrade;

            // These are the About tab captions for country, phone, build date, version and
            // license.
            LB_About_Country.Text = Properties.strings.LB_About_Country;
            LB_About_Phone.Text = Properties.strings.LB_About_Phone;
            LB_About_BuildDate.Text = Properties.strings.LB_About_BuildDate;
            LB_About_Version.Text = Properties.strings.LB_About_Version;
            LB_About_License.Text = Properties.strings.LB_About_License;
            // The two license panels show their localized text through the Title property rather
            // than Text.
            EP_License1.Title = Properties.strings.EP_License1;
            EP_License2.Title = Properties.strings.EP_License2;
        }
    }
}
