/*
 * Drives the Configuration tab of a MainWindow logged in at level 0 and connected to a StandInUps
 * serial port. Each test gets its own UPS and window, and Dispose closes both. The constructor
 * opens the tab, expects exactly one R_Parameter_OK box from that first read, and clears it, so
 * each test sees only the messages its own actions raise. Modals supplies the answers to file
 * dialogs and password prompts and records the message boxes. A test changes fields, clicks Write,
 * Reset, Read, Export or Import, and then checks boxes, fields, switch flags and the last grid
 * event.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The Configuration tab against the stand-in UPS, logged in as Admin and connected: opening
    /// the tab reads the UPS (51) first. The stand-in holds threshold 21.5 V, charging current
    /// 0.5 A, deep discharge 19.2 V, buffer time 0 s, IPC times 3/3/3 s, battery index 1, WO on,
    /// DOD in volts, auto-recovery on, and is in User mode.
    /// </summary>
    [Collection("user.json")]
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// Combo items end with a space, and SelectedItem must match the item text exactly.
        /// </summary>
        const string Battery3Ah4 = "DURA ECO LA-BAT 24V 3.4AH ", Battery12Ah = "DURA ECO LA-BAT 24V 12AH ";
        readonly StandInUps ups = new StandInUps();
        readonly MainWindow w;

        public ConfigurationTests()
        {
            // When a constructor throws, the test framework never gets an instance to dispose, so
            // the UPS and the window are released here before rethrowing.
            try
            {
                w = new MainWindow(0, Path.Combine(ups.Dir, "Log"));
                w.Connect(ups.Port);
                w.OpenTab("tabPage_Configuration");
                Assert.Equal(new[] { w.Message.R_Parameter_OK }, w.Modals.Messages);
                w.Modals.Messages.Clear();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            // Null when the MainWindow constructor threw. The UPS is disposed in either case.
            w?.Dispose();
            ups.Dispose();
        }

        string Field(string name) => w.Text(name);
        /// <summary>
        /// Reads a private bool switch field of the form, such as btWO, btDOD or btAutoRecovery.
        /// </summary>
        bool Flag(string name) => w.Get<bool>(name);
        void PickBattery(string name) => w.Get<ComboBox>("CB_Battery_Selection").SelectedItem = name;

        string ExportTo(string name)
        {
            // Modals.FileName answers the save dialog. The method returns the value that
            // Modals.FileName holds after the click.
            w.Modals.FileName = Path.Combine(ups.Dir, name);
            w.Click("BT_Configuration_Export");
            return w.Modals.FileName;
        }

        [Fact]
        public void ReadFillsFieldsAndSwitchesFromUps()
        {
            // Every field is set to 7 first, so the following Read must overwrite each of them.
            foreach (string box in new[] { "TB_BufferThreshold", "TB_ChargingCurrent", "TB_DeepDischarge", "TB_BufferTime", "TB_IPC_Delay_Time" })
                w.Type(box, "7");
            PickBattery(Battery12Ah);
            w.Click("BT_AutoRecovery");

            w.Click("BT_Configuration_Read");

            Assert.Equal(new[] { w.Message.R_Parameter_OK }, w.Modals.Messages);
            // The IPC delay reads 0 in User mode. The UPS's 3 s values appear only after the
            // switch to PC mode.
            Assert.Equal(new[] { "21.5", "0.5", "19.2", "0", Battery3Ah4, "0" },
                new[] { Field("TB_BufferThreshold"), Field("TB_ChargingCurrent"), Field("TB_DeepDischarge"), Field("TB_BufferTime"), Field("CB_Battery_Selection"), Field("TB_IPC_Delay_Time") });
            Assert.True(Flag("btWO"));
            // False means deep discharge is given in volts.
            Assert.False(Flag("btDOD"));
            Assert.True(Flag("btAutoRecovery"));
            Assert.Equal("Configuration Read Success", w.GridEvents[w.GridEvents.Length - 1]);
        }

        [Fact]
        public void WriteAsksPasswordSendsFieldsAndShowsUpsResult()
        {
            PickBattery(Battery12Ah);
            w.Type("TB_ChargingCurrent", "1.2");
            w.Type("TB_BufferThreshold", "22.5");
            // With btDOD switched on, 35 is written as the deep discharge and is read back
            // unchanged.
            w.Click("BT_DOD");
            w.Type("TB_DeepDischarge", "35");
            w.Click("BT_AutoRecovery");

            w.Click("BT_Configuration_Write");

            // Exactly one password prompt comes before the write, answered from Modals.
            Assert.Equal(1, w.Modals.PasswordPrompts);
            Assert.Equal(new[] { w.Message.W_Parameter_OK }, w.Modals.Messages);
            Assert.Equal("Configuration Write Success", w.GridEvents[w.GridEvents.Length - 1]);
            // Reset before Read, so the checked values come from the UPS and not from the fields
            // as they were typed.
            w.Click("BT_Configuration_Reset");
            w.Click("BT_Configuration_Read");
            Assert.Equal(new[] { "22.5", "1.2", "35", Battery12Ah },
                new[] { Field("TB_BufferThreshold"), Field("TB_ChargingCurrent"), Field("TB_DeepDischarge"), Field("CB_Battery_Selection") });
            Assert.True(Flag("btDOD"));
            Assert.False(Flag("btAutoRecovery"));
        }

        [Fact]
        public void DefaultsAreWrittenAndReadWithTheirPointUnderACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as the decimal separator. The fields must still be written and
            // read with a point.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                w.Click("BT_Configuration_Reset");
                w.Type("TB_BufferThreshold", "22.5");

                w.Click("BT_Configuration_Write");

                Assert.Equal(new[] { w.Message.W_Parameter_OK }, w.Modals.Messages);
                w.Click("BT_Configuration_Read");
                // 0.2 and 19.2 are the values Reset puts in, sent and then read back.
                Assert.Equal(new[] { "22.5", "0.2", "19.2" }, new[] { Field("TB_BufferThreshold"), Field("TB_ChargingCurrent"), Field("TB_DeepDischarge") });
            }
            finally
            {
                // Restored in finally, so a failing assertion cannot leave the thread in the
                // German culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WoOffLocksDeepDischargeAndBufferTimeAndIsWritten()
        {
            w.Click("BT_WO");
            Assert.False(Flag("btWO"));
            // Turning WO off forces deep discharge to 15.0 and buffer time to 65535, and locks the
            // deep discharge box.
            Assert.Equal(new[] { "15.0", "65535" }, new[] { Field("TB_DeepDischarge"), Field("TB_BufferTime") });
            Assert.False(w.Get<TextBox>("TB_DeepDischarge").Enabled);

            w.Click("BT_Configuration_Write");
            w.Click("BT_Configuration_Reset");
            // Reset turns WO back on, so the false after Read must come from the UPS.
            Assert.True(Flag("btWO"));
            w.Click("BT_Configuration_Read");

            Assert.False(Flag("btWO"));
            Assert.Equal(new[] { "15.0", "65535" }, new[] { Field("TB_DeepDischarge"), Field("TB_BufferTime") });
        }

        [Fact]
        public void ResetPutsModelDefaults()
        {
            w.Click("BT_AutoRecovery");
            w.Click("BT_DOD");
            w.Type("TB_BufferThreshold", "25.0");

            w.Click("BT_Configuration_Reset");

            // The model defaults; they differ from the values the UPS holds (battery 3.4AH,
            // charging current 0.5).
            Assert.Equal(new[] { "21.5", "DURA ECO LA-BAT 24V 1.2AH ", "0.2", "19.2", "0", "3", "3", "3" },
                new[] { Field("TB_BufferThreshold"), Field("CB_Battery_Selection"), Field("TB_ChargingCurrent"), Field("TB_DeepDischarge"), Field("TB_BufferTime"),
                    Field("TB_IPC_Delay_Time"), Field("TB_IPC_Shutdown_Time"), Field("TB_IPC_Idle_Time") });
            Assert.True(Flag("btWO"));
            Assert.False(Flag("btDOD"));
            Assert.False(Flag("btAutoRecovery"));
        }

        [Fact]
        public void ExportWritesConfigurationFileWithPickedBattery()
        {
            PickBattery(Battery12Ah);

            string file = ExportTo("config.ini");

            Assert.Equal(new[] { w.Message.Export_OK }, w.Modals.Messages);
            // Picking the 12AH battery gives index 3 and a charging current of 1.5. The IPC times
            // export as 0 in User mode, each section ends with a blank line, and Mode is 1.
            Assert.Equal(new[]
            {
                "[CHANGEONVER_THRD]", "Value_V=21.5", "",
                "[CHARGING_CURRENT]", "Value_I=1.5", "",
                "[DEEP_DISCHARGE]", "Value=19.2", "Type=V", "",
                "[MAX_BUFF_TIME]", "Value_S=0", "",
                "[BATT_SELECTION]", "Value_INDEX=3", "",
                "[IPC_PROGRAM]", "DelayTime_S=0", "ShutDownTime_S=0", "IdleTime_S=0", "",
                "[W_O_Inifinity]", "Value=0", "",
                "[DOD_PER]", "Value=0", "",
                "[AUTO_RECOVERY_OVP_VIN]", "Value=1", "",
                "[Mode]", "Value=1", ""
            }, File.ReadAllLines(file));
        }

        [Fact]
        public void ImportReadsExportedFileBack()
        {
            PickBattery(Battery12Ah);
            w.Type("TB_BufferThreshold", "23.0");
            w.Click("BT_DOD");
            w.Type("TB_DeepDischarge", "40");
            string file = ExportTo("config.ini");
            w.Click("BT_Configuration_Reset");
            // Clears the Export_OK box, so only the import's message is checked.
            w.Modals.Messages.Clear();

            w.Modals.FileName = file;
            w.Click("BT_Configuration_Import");

            Assert.Equal(new[] { w.Message.Import_OK }, w.Modals.Messages);
            Assert.Equal(new[] { "23.0", Battery12Ah, "1.5", "40" },
                new[] { Field("TB_BufferThreshold"), Field("CB_Battery_Selection"), Field("TB_ChargingCurrent"), Field("TB_DeepDischarge") });
            Assert.True(Flag("btDOD"));
            // Auto-recovery came on from the UPS read at start, was exported as 1 and turned off
            // by Reset, and is back on after the import.
            Assert.True(Flag("btAutoRecovery"));
        }

        [Fact]
        public void IpcTimesAreWrittenAndReadInPcMode()
        {
            ups.Command("pc");
            // Polls until the IPC boxes are enabled. The string is the failure text.
            MainWindow.Until(() => w.Get<TextBox>("TB_IPC_Delay_Time").Enabled, "the IPC times open in PC mode");
            w.Click("BT_Configuration_Read");
            Assert.Equal(new[] { "3", "3", "3" }, new[] { Field("TB_IPC_Delay_Time"), Field("TB_IPC_Shutdown_Time"), Field("TB_IPC_Idle_Time") });
            w.Type("TB_IPC_Delay_Time", "10");
            w.Type("TB_IPC_Shutdown_Time", "20");
            w.Type("TB_IPC_Idle_Time", "30");

            w.Click("BT_Configuration_Write");
            w.Click("BT_Configuration_Reset");
            w.Click("BT_Configuration_Read");

            // Contains rather than Equal, so other boxes shown along the way do not fail the test.
            Assert.Contains(w.Message.W_Parameter_OK, w.Modals.Messages);
            Assert.Equal(new[] { "10", "20", "30" }, new[] { Field("TB_IPC_Delay_Time"), Field("TB_IPC_Shutdown_Time"), Field("TB_IPC_Idle_Time") });
        }

        [Fact]
        public void BrowseSetsIpcShutdownProgram()
        {
            string program = Path.Combine(ups.Dir, "shutdown.bat");
            File.WriteAllText(program, "shutdown /s\r\n");
            w.Modals.FileName = program;

            w.Click("BT_IPC_Browse");

            // After browsing, the button's text is the chosen program path.
            Assert.Equal(program, Field("BT_IPC_Browse"));
        }

        /// <summary>
        /// 26.1 lies above the threshold range. 21.55 sits between the accepted 21.5 and 22.5, so
        /// it is refused for its second decimal. With the UPS's 3.4AH battery, 0.6 A is too high,
        /// and buffer time must be whole seconds.
        /// </summary>
        [Theory]
        [InlineData("TB_BufferThreshold", "26.1", "Change_Over_Threshold_Error")]
        [InlineData("TB_BufferThreshold", "21.55", "Change_Over_Threshold_Error")]
        [InlineData("TB_ChargingCurrent", "0.6", "Charging_Current_Error")]
        [InlineData("TB_DeepDischarge", "17.9", "Deep_Discharge_Error")]
        [InlineData("TB_BufferTime", "1.5", "Buffer_Time_Error")]
        public void WriteRefusesFieldWithItsMessageBeforeAskingPassword(string box, string text, string message)
        {
            w.Type(box, text);

            w.Click("BT_Configuration_Write");

            // The expected text is read, by reflection, from the Message field named in the case.
            Assert.Equal(new[] { (string)typeof(Message).GetField(message).GetValue(w.Message) }, w.Modals.Messages);
            Assert.Equal(0, w.Modals.PasswordPrompts);
        }

        [Fact]
        public void WriteWithWrongPasswordIsRefusedAndSendsNothing()
        {
            // Differs from the Admin-123 login only in its last character.
            w.Modals.Password = "Admin-124";
            w.Type("TB_BufferThreshold", "22.0");

            w.Click("BT_Configuration_Write");
            w.Click("BT_Configuration_Read");

            Assert.Equal(w.Message.Recheck_Password_Error, w.Modals.Messages[0]);
            // The UPS still returns 21.5, so nothing was written.
            Assert.Equal("21.5", Field("TB_BufferThreshold"));
        }

        [Fact]
        public void WriteRefusedByUpsIsShownAndLogged()
        {
            // Makes the UPS refuse the next write, which the window reports as W_Parameter_Busy.
            ups.Command("write 3");

            w.Click("BT_Configuration_Write");

            Assert.Equal(new[] { w.Message.W_Parameter_Busy }, w.Modals.Messages);
            Assert.Equal("Configuration Write Fail", w.GridEvents[w.GridEvents.Length - 1]);
        }

        /// <summary>
        /// The Mode section has value 0, is missing, or has no value. Lines end in a bare \n.
        /// </summary>
        [Theory]
        [InlineData("[CHANGEONVER_THRD]\nValue_V=23.0\n[Mode]\nValue=0\n", "Import_Mode_Error")]
        [InlineData("[CHANGEONVER_THRD]\nValue_V=23.0\n", "Import_Mode_Empty")]
        [InlineData("[CHANGEONVER_THRD]\nValue_V=23.0\n[Mode]\n", "Import_Mode_Value_Empty")]
        public void ImportRefusesFileOfOtherModeOrWithoutModeAndChangesNothing(string content, string message)
        {
            w.Modals.FileName = Path.Combine(ups.Dir, "other.ini");
            File.WriteAllText(w.Modals.FileName, content);

            w.Click("BT_Configuration_Import");

            Assert.Equal(new[] { (string)typeof(Message).GetField(message).GetValue(w.Message) }, w.Modals.Messages);
            Assert.Equal("21.5", Field("TB_BufferThreshold"));
        }

        [Fact]
        public void DroppedIpcProgramMustBeExeOrBat()
        {
            // A single .sh path dropped as a file, and the handler is called directly with it.
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "/usr/local/bin/shutdown.sh" }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

            w.Call("BT_IPC_Browse_DragDrop", w.Get<Button>("BT_IPC_Browse"), drop);

            Assert.Equal(new[] { w.Message.Import_IPC_Error }, w.Modals.Messages);
            // The button text stays empty, so no program was set.
            Assert.Equal("", Field("BT_IPC_Browse"));
        }
    }
}
