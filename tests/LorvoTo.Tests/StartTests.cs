using System;
using System.Diagnostics;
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
    /// The main window as Program.cs opens it after the log-in: new MainForm(level, name, password),
    /// shown, with the message loop pumped (an exception in a handler comes out of
    /// Application.DoEvents and fails the test). The idle timer calls GetLastInputInfo, which Mono finds
    /// in stubs/bin/libuser32.so (LD_LIBRARY_PATH, set by test.sh). The log-in writes the user's
    /// time into "user.json", which is put back afterwards.
    /// </summary>
    [Collection("user.json")]
    public class StartTests : IDisposable
    {
        readonly string saved = File.ReadAllText("user.json");
        readonly MainForm form = new MainForm(0, "Admin", "Secret-123");

        public StartTests()
        {
            form.Show();
            Pump(500);
        }

        public void Dispose()
        {
            form.Dispose();
            File.WriteAllText("user.json", saved);
        }

        static void Pump(int ms)
        {
            for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < ms; Thread.Sleep(10))
                Application.DoEvents();
        }

        T Get<T>(string field) => (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void MainWindowStaysOpenPastIdleTimerTicks()
        {
            Pump(2500);
            Assert.True(form.Visible);
        }

        [Fact]
        public void ResizeRescalesControlsAndCentresThem()
        {
            int height = Get<RoundedPanel>("roundedPanel2").Height;
            float ratio = (form.Height + 100f) / form.Height;
            form.Size = new Size(form.Width + 100, form.Height + 100);
            Pump(200);

            var card = Get<RoundedPanel>("roundedPanel2");
            Assert.InRange(card.Height, height * ratio - 2, height * ratio + 2);
            Assert.Equal((int)(form.Width - card.Width * 1.03) / 2, Get<Panel>("panel1").Width);
            Assert.Equal(Get<Panel>("panel1").Width, Get<Panel>("panel2").Width);
        }

        [Fact]
        public void AboutShowsBuildDateFromAssemblyVersion()
        {
            Version version = typeof(MainForm).Assembly.GetName().Version;
            DateTime built = new DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(version.Revision * 2);
            Assert.Equal(built.ToString("dd.MM.yyyy"), Get<Label>("lblBuildDate").Text);
        }

        [Fact]
        public void LicenceTextIsCentredInItsBox()
        {
            var body = new BorderPanel { Size = new Size(400, 60), DisplayText = "Based on .NET Framework" };
            using (var bitmap = new Bitmap(body.Width, body.Height))
            {
                body.DrawToBitmap(bitmap, new Rectangle(0, 0, body.Width, body.Height));
                var rows = Enumerable.Range(1, body.Height - 2).Where(y => Enumerable.Range(1, body.Width - 2).Any(x => bitmap.GetPixel(x, y).R < 200)).ToArray();
                Assert.InRange(rows.Min() + rows.Max(), body.Height - 6, body.Height + 4);
            }
        }

        [Fact]
        public void FahrenheitChoiceConvertsDisplayedTemperature()
        {
            var unit = Get<FlatCombo>("comboBoxTempSelect");
            Get<UPS_Monitor>("M_UPS").Battery_Temperature = 25;
            try
            {
                unit.SelectedIndex = 1;
                form.UPS_Value_Update();
                Assert.Equal("77.00 °F", Get<Label>("LB_Monitor_Batt_Temp").Text);
            }
            finally
            {
                unit.SelectedIndex = 0; // the choice is saved in the settings: back to °C
            }
        }
    }
}
