using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The live jobs from the program's start, logged in as Admin: the Connect button scans the
    /// serial ports (SerialPort.GetPortNames) and finds the stand-in UPS linked as /dev/ttyUSB0;
    /// then the polling thread and the update timer keep the window with the stand-in's state.
    /// /dev/ttyUSB0 is one name for the whole machine: test.sh holds its lock for the run, and the
    /// collection runs these tests one at a time. The stand-in answers order number 2934940000
    /// (model list item 1), serial SN24010001, HW 1.1.0, FW 1.0.5, and starts on mains, charging,
    /// battery 100 %, 25 °C, in User mode.
    /// </summary>
    [Collection("user.json")]
    public class LiveTests : IDisposable
    {
        /// <summary>
        /// These colours are read once from the program's resources, so a lit LED matches exactly
        /// when its PictureBox shows the same resource image.
        /// </summary>
        static readonly Color Red = Resource("Red_LED_1"), Green = Resource("Green_LED_1"), Orange = Resource("Orange_LED_1"), Gray = Resource("Gray_LED_1");
        readonly string log = Path.Combine(Path.GetTempPath(), "live-" + Guid.NewGuid().ToString("N"));
        StandInUps ups = new StandInUps("/dev/ttyUSB0");
        readonly MainWindow w;

        public LiveTests()
        {
            // Application.Run gives the program's UI thread this context; the connect button's
            // await comes back to the UI thread through it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            w = new MainWindow(0, log);
        }

        public void Dispose()
        {
            // A lock-out's log-in closes the main window with it, which ends the process while the
            // polling thread still runs
            foreach (Form login in Application.OpenForms.OfType<LoginForm>().ToArray())
            {
                // Joining the polling thread lets it finish its last work before the log-in form
                // it may touch is disposed.
                w.Get<Thread>("serialThread")?.Join();
                login.Dispose();
            }
            w.Dispose();
            ups?.Dispose();
            // The recursive delete removes the event workbook and anything else the program wrote
            // into the log folder.
            Directory.Delete(log, true);
        }

        /// <summary>
        /// Pixel reads the image's centre; a 20 × 20 image, for example, is read at (10, 10).
        /// </summary>
        static Color Pixel(Image image) => ((Bitmap)image).GetPixel(image.Width / 2, image.Height / 2);
        /// <summary>
        /// The Resources properties are internal and static, hence the NonPublic and Static flags.
        /// </summary>
        static Color Resource(string name) => Pixel((Image)typeof(MainForm).Assembly.GetType("LorvoTo.Properties.Resources").GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        Color Led(string name) => Pixel(w.Get<PictureBox>(name).Image);
        /// <summary>
        /// This is the private list behind the grid, in logging order, which Take(2) and Last()
        /// rely on.
        /// </summary>
        List<string> Events => w.Get<List<string>>("DGV_List_Event");
        string Model => w.Text("comboBoxModelName");

        /// <summary>
        /// A click on Connect (or Disconnect), until the connect has ended.
        /// </summary>
        void ClickConnect()
        {
            w.Click("buttonComPortConnect");
            // The wait ends once the button is enabled again, which the tests treat as the end of
            // the attempt, whether it connected or failed. The same click also disconnects.
            MainWindow.Until(() => w.Get<Button>("buttonComPortConnect").Enabled, "the connect ended");
        }

        void Connected()
        {
            // AutoDetect comes before Connect; ChosenModelConnectsOnlyToItsOwnOrderNumber shows
            // that a chosen model must match the UPS.
            w.Click("BT_AutoDetect");
            ClickConnect();
            Assert.True(w.Form.UPS_Connected);
        }

        [Fact]
        public void ConnectFindsUpsWithAutoDetectAndDisconnectGoesBackToIdle()
        {
            Connected();

            // The model comes from the UPS's order number, and the list is locked while connected.
            Assert.Equal(1, w.Get<ComboBox>("comboBoxModelName").SelectedIndex);
            Assert.False(w.Get<ComboBox>("comboBoxModelName").Enabled);
            Assert.Equal(new[] { "SN24010001", "1.1.0", "1.0.5", Properties.strings.LB_Connected_String },
                new[] { w.Text("LB_Serial_Number"), w.Text("LB_HW_Version"), w.Text("LB_FW_Version"), w.Text("lblStatusMessage") });
            Assert.Equal(Green, Led("LED_Port_Status"));
            // The first two events after a connect are the model and the serial number.
            Assert.Equal(new[] { "Model " + Model + " Connected", "S/N SN24010001 Connected" }, Events.Take(2));
            // The mode label arrives later from polling, so the test waits for it.
            MainWindow.Until(() => w.Text("LB_UPS_Mode") == Properties.strings.LB_UPS_Mode_Nor, "the mode shown");

            w.Disconnect();

            // Disconnecting resets the info labels to "-".
            Assert.Equal(new[] { "-", "-", "-", "-", Properties.strings.LB_Disconnect_String },
                new[] { w.Text("LB_Serial_Number"), w.Text("LB_HW_Version"), w.Text("LB_FW_Version"), w.Text("LB_UPS_Mode"), w.Text("lblStatusMessage") });
            Assert.Equal(Gray, Led("LED_Port_Status"));
            Assert.True(w.Get<ComboBox>("comboBoxModelName").Enabled);
            Assert.Equal("Model " + Model + " Disconnected", Events.Last());
            // Neither a normal connect nor a normal disconnect shows any message box.
            Assert.Empty(w.Modals.Messages);
        }

        [Fact]
        public void ChosenModelConnectsOnlyToItsOwnOrderNumber()
        {
            var model = w.Get<ComboBox>("comboBoxModelName");
            model.SelectedIndex = 2;
            ClickConnect();
            Assert.False(w.Form.UPS_Connected);
            Assert.Equal(new[] { w.Message.Connect_UPS_Model_Error }, w.Modals.Messages);

            model.SelectedIndex = 1;
            ClickConnect();
            Assert.True(w.Form.UPS_Connected);
            Assert.Equal(1, model.SelectedIndex);
            // The second, successful connect adds no message to the first one.
            Assert.Single(w.Modals.Messages);
        }

        [Fact]
        public void NoAnsweringUpsGivesNoPortMessage()
        {
            ups.Command("set Mute");
            w.Click("BT_AutoDetect");
            ClickConnect();
            Assert.False(w.Form.UPS_Connected);
            Assert.Equal(new[] { w.Message.Connect }, w.Modals.Messages);
        }

        [Fact]
        public void StatusAndMonitorFollowUps()
        {
            Connected();
            // Reading takes the text before the first space as a number. Anything that does not
            // parse, such as "-", counts as 0, which keeps Until waiting.
            double Reading(string label) => double.TryParse(w.Text(label).Split(' ')[0], out double value) ? value : 0;
            // The readings are 3-second means: the first can still take in zeros from before the connect
            MainWindow.Until(() => Reading("LB_Monitor_Vout") >= 23.8 && w.Text("LB_UPS_Mode") == Properties.strings.LB_UPS_Mode_Nor, "the first full readings");

            Assert.InRange(Reading("LB_Monitor_Vin"), 23.9, 24.1);
            Assert.InRange(Reading("LB_Monitor_Vout"), 23.8, 24.0);
            Assert.InRange(Reading("LB_Monitor_Vbat"), 27.1, 27.3);
            Assert.InRange(Reading("LB_Monitor_Iout"), 2.35, 2.65);
            Assert.InRange(Reading("LB_Monitor_Icharge"), 0.45, 0.55);
            // The status tab shows the same value as the monitor tab, without the space.
            Assert.Equal(w.Text("LB_Monitor_Vin").Replace(" ", ""), w.Text("LB_Status_Vin"));
            Assert.Equal(new[] { "100%", "25 °C", "1234", "56", "7", "2", "1" },
                new[] { w.Text("LB_Battery_Percent"), w.Text("LB_Monitor_Batt_Temp"), w.Text("LB_Monitor_UPS_Hours"), w.Text("LB_Monitor_Batt_Mode_Hours"),
                    w.Text("LB_Monitor_Batt_Mode_Count"), w.Text("LB_Monitor_OVP_Count"), w.Text("LB_Monitor_SC_Count") });
            Assert.Equal(new[] { Green, Green }, new[] { Led("LED_UPS_Mode"), Led("LED_Confuguration_User_Mode") });
            // This private field picks the flow picture.
            Assert.Equal(0, w.Get<int>("UPS_Mode")); // picture: on mains, charging
            Assert.Equal(Properties.strings.LB_Flow_ONOFF_ON, w.Text("LB_Flow_ONOFF"));
            Assert.Equal(new[] { Properties.strings.LB_Relay_Open_String, Properties.strings.LB_Relay_Open_String, Properties.strings.LB_Relay_Close_String },
                new[] { w.Text("LB_Relay_Alarm"), w.Text("LB_Relay_Batt_Mode"), w.Text("LB_Relay_Batt_Charge") });

            ups.Command("battery");
            ups.Command("level 2");
            ups.Command("temp 40");
            // The test waits for all four labels together, because each is checked later. The
            // battery-mode count goes from 7 to 8 when the UPS enters battery mode once more.
            MainWindow.Until(() => w.Text("LB_UPS_Mode") == Properties.strings.LB_UPS_Mode_Buffer && w.Text("LB_Battery_Percent") == "40%" && w.Text("LB_Monitor_Batt_Temp") == "40 °C" && w.Text("LB_Monitor_Batt_Mode_Count") == "8", "battery mode shown");

            Assert.Equal(Orange, Led("LED_UPS_Mode"));
            Assert.Equal(2, w.Get<int>("UPS_Mode")); // picture: on battery
            Assert.Equal(Properties.strings.LB_Flow_ONOFF_OFF, w.Text("LB_Flow_ONOFF"));
            // In battery mode the two battery relays swap: Batt_Mode closes and Batt_Charge opens.
            Assert.Equal(new[] { Properties.strings.LB_Relay_Close_String, Properties.strings.LB_Relay_Open_String },
                new[] { w.Text("LB_Relay_Batt_Mode"), w.Text("LB_Relay_Batt_Charge") });
        }

        [Fact]
        public void EveryAlarmLedFollowsItsOwnFlag()
        {
            var leds = new Dictionary<string, string>
            {
                ["UPS_NOK"] = "LED_UPS_NOK", ["UPS_Latch"] = "LED_UPS_Latch", ["IP_OVP"] = "LED_IP_OVP", ["IP_UVP"] = "LED_IP_UVP",
                ["Batt_IP_OVP"] = "LED_Batt_IP_OVP", ["Batt_IP_UVP"] = "LED_Batt_IP_UVP", ["OP_OVP"] = "LED_OP_OVP", ["OP_OCP"] = "LED_OP_OCP",
                ["OP_SCP"] = "LED_OP_SCP", ["Main_OTP"] = "LED_Main_OTP", ["Hiccup"] = "LED_Hiccup", ["No_Batterty"] = "LED_No_Battery",
                ["Batt_NOK"] = "LED_battery_NOK", ["Batt_Reverse"] = "LED_Batt_Reverse", ["Batt_OTP"] = "LED_Batt_OTP", ["SOH_NOK"] = "LED_SOH_NOK",
                ["Batt_Cell_Short"] = "LED_Batt_Cell_Short", ["Interlock"] = "LED_Interlock", ["Batt_Start"] = "LED_Batt_Start",
                ["Charger_Latch"] = "LED_Charger_Latch", ["OCP"] = "LED_Charger_OCP", ["SCP"] = "LED_Charger_SCP", ["OVP"] = "LED_Charger_OVP",
                ["Charger_OTP"] = "LED_Charger_OTP", ["Charger_NOK"] = "LED_Charger_NOK", ["Temp_Sensor_Fail"] = "LED_Temp_Sensor",
                ["Batt_Timeup"] = "LED_Batt_Timeup", ["Batt_Charge_OTP"] = "LED_Batt_Charge_OTP"
            };
            Connected();
            // Lit lists, in dictionary order, every LED that is not gray.
            string[] Lit() => leds.Values.Where(led => Led(led) != Gray).ToArray();

            foreach (var flag in leds)
            {
                ups.Command("set " + flag.Key);
                // Flags are set one at a time, so waiting until only this LED is lit also confirms
                // that the previous flag's clear has arrived.
                MainWindow.Until(() => Lit().SequenceEqual(new[] { flag.Value }), flag.Value + " alone lit");
                // Interlock and Batt_Start light green; every other flag lights red.
                Assert.Equal(flag.Key == "Interlock" || flag.Key == "Batt_Start" ? Green : Red, Led(flag.Value));
                ups.Command("clear " + flag.Key);
            }
            // After the last clear, no LED stays lit.
            MainWindow.Until(() => Lit().Length == 0, "all LEDs off");
        }

        [Fact]
        public void LatchResetClearsTheLatches()
        {
            // The latches are set before connecting, so they show from the first poll onward.
            ups.Command("set UPS_Latch");
            ups.Command("set Charger_Latch");
            Connected();
            MainWindow.Until(() => Led("LED_UPS_Latch") == Red && Led("LED_Charger_Latch") == Red, "latches shown");

            w.OpenTab("tabPage_Monitor");
            w.Click("BT_Monitor_Latch_Reset");

            // The reset clears both latches without showing a message box.
            MainWindow.Until(() => Led("LED_UPS_Latch") == Gray && Led("LED_Charger_Latch") == Gray, "latches cleared");
            Assert.Empty(w.Modals.Messages);
        }

        [Fact]
        public void ShutdownRequestInPcModeStartsChosenProgram()
        {
            // Process.Start with UseShellExecute runs an executable file; this one leaves a mark
            string program = Path.Combine(ups.Dir, "shutdown.exe"), mark = Path.Combine(ups.Dir, "started");
            // The script starts with a shebang line and appends a line to the mark file each time
            // it runs.
            File.WriteAllText(program, "#!/bin/sh\necho started >> \"" + mark + "\"\n");
            // chmod makes the script executable, and WaitForExit makes sure that is done before
            // the test goes on.
            System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
            ups.Command("pc");
            Connected();
            w.OpenTab("tabPage_Configuration");
            w.Modals.FileName = program;
            w.Click("BT_IPC_Browse");
            // Browsing with the answered file name puts its path into the button's text.
            Assert.Equal(program, w.Text("BT_IPC_Browse"));
            MainWindow.Until(() => Led("LED_Confuguration_PC_Mode") == Green, "PC mode shown");

            ups.Command("set IPC_Shutdown");

            MainWindow.Until(() => File.Exists(mark), "the program started");
            Assert.Equal(new[] { w.Message.R_Parameter_OK }, w.Modals.Messages); // the tab's read, no error
        }

        [Fact]
        public void UpsInBootloaderPutsProgramInBootloaderModeUntilItLeavesIt()
        {
            ups.Command("set Bootloader");
            Connected();
            MainWindow.Until(() => w.Text("LB_UPS_Mode") == Properties.strings.LB_UPS_Mode_Bootloader, "bootloader mode shown");

            Assert.True(w.Form.UPS_Bootloader_Mode);
            Assert.Equal(Red, Led("LED_UPS_Mode"));
            Assert.Equal(Color.Red, w.Get<Label>("LB_UPS_Mode").ForeColor);
            // While the UPS is in bootloader mode, the firmware version reads 255.255.255, the
            // serial number reads "-" and the model list goes back to item 0.
            Assert.Equal(new[] { "255.255.255", "-" }, new[] { w.Text("LB_FW_Version"), w.Text("LB_Serial_Number") });
            Assert.Equal(0, w.Get<ComboBox>("comboBoxModelName").SelectedIndex);

            ups.Command("clear Bootloader");

            // After the flag clears, the normal values and model item 1 come back without a new
            // click on Connect.
            MainWindow.Until(() => w.Text("LB_UPS_Mode") == Properties.strings.LB_UPS_Mode_Nor, "normal mode shown");
            Assert.Equal(new[] { "1.0.5", "SN24010001" }, new[] { w.Text("LB_FW_Version"), w.Text("LB_Serial_Number") });
            Assert.Equal(1, w.Get<ComboBox>("comboBoxModelName").SelectedIndex);
        }

        [Fact]
        public void SilentUpsShowsLossUntilItAnswersAgain()
        {
            Connected();
            ups.Command("set Mute");
            // While the UPS is silent, the status shows the reconnect text with an orange LED, and
            // a Communication Loss event is logged.
            MainWindow.Until(() => w.Text("lblStatusMessage") == Properties.strings.LB_Reconnected_String, "the loss shown");
            Assert.Equal(Orange, Led("LED_Port_Status"));
            Assert.Contains("Communication Loss", Events);

            ups.Command("clear Mute");

            // When answers resume, the program reconnects by itself and logs "Reconnected".
            MainWindow.Until(() => w.Text("lblStatusMessage") == Properties.strings.LB_Connected_String, "connected again");
            Assert.Equal(Green, Led("LED_Port_Status"));
            Assert.Contains("Model " + Model + " Reconnected", Events);
            Assert.True(w.Form.UPS_Connected);
        }

        [Fact]
        public void ClosedPortIsOpenedAgain()
        {
            Connected();
            // The test keeps the polling thread to compare it with the one after the port reopens.
            Thread polling = w.Get<Thread>("serialThread");

            // Windows closes the port of a USB device that went away; Mono's stays open
            w.Form.serialPort.Close();

            MainWindow.Until(() => w.Text("lblStatusMessage") == Properties.strings.LB_Reconnected_String, "the loss shown");
            MainWindow.Until(() => w.Form.UPS_Connected && w.Text("lblStatusMessage") == Properties.strings.LB_Connected_String, "connected again");
            Assert.Contains("Model " + Model + " Reconnected", Events);
            // Reopening the port starts a new polling thread instead of reusing the old one.
            Assert.NotSame(polling, w.Get<Thread>("serialThread"));
            Assert.Empty(w.Modals.Messages);
        }

        [Fact]
        public void LostLineEndsInLogIn()
        {
            Connected();

            ups.Dispose();
            ups = null;

            // The program hides the main window, shows Loss_Connect, logs the disconnect and shows
            // a log-in form, which Dispose later closes after joining the polling thread.
            MainWindow.Until(() => !w.Form.Visible, "the main window hidden");
            Assert.False(w.Form.UPS_Connected);
            Assert.Equal(new[] { w.Message.Loss_Connect }, w.Modals.Messages);
            Assert.Equal("Model " + Model + " Disconnected", Events.Last());
            Assert.Single(Application.OpenForms.OfType<LoginForm>(), login => login.Visible);
        }
    }
}
