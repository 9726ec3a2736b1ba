using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The firmware upload (frame 55, then XmodemLib.SendFile) over the program's own port class
    /// against the stand-in UPS (stubs/bin/UpsStandIn.exe, built by stubs/build.sh) on the other
    /// end of a socat pty pair. Mono opens a pty as a SerialPort only with stubs/bin/libptyioctl.so
    /// preloaded, in this test process as well.
    /// </summary>
    public class XmodemTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "xmodem-" + Guid.NewGuid().ToString("N"));
        readonly Process socat, ups;
        readonly BlockingCollection<string> upsOutput = new BlockingCollection<string>();
        readonly mySerialPortCtrl pc;
        readonly MainForm form = new MainForm(0, "Tech1", "Secret-123");

        public XmodemTests()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            stubs = Path.Combine(stubs, "stubs", "bin");

            Directory.CreateDirectory(dir);
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={dir}/pc pty,raw,echo=0,link={dir}/ups") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(dir + "/pc") && File.Exists(dir + "/ups")); i++) Thread.Sleep(100);

            var start = new ProcessStartInfo("mono", $"{stubs}/UpsStandIn.exe {dir}/ups") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            start.EnvironmentVariables["LD_PRELOAD"] = stubs + "/libptyioctl.so";
            ups = Process.Start(start);
            ups.OutputDataReceived += (s, e) => { if (e.Data != null) upsOutput.Add(e.Data); };
            ups.BeginOutputReadLine();
            UpsSays("UPS stand-in on");

            pc = new mySerialPortCtrl(dir + "/pc");
            Assert.Equal(0, pc.Open());
        }

        public void Dispose()
        {
            pc.Close();
            ups.Kill();
            ups.WaitForExit();
            socat.Kill();
            socat.WaitForExit();
            form.Dispose();
            Directory.Delete(dir, true);
        }

        void UpsSays(string text)
        {
            string line = "";
            while (!line.StartsWith(text))
                Assert.True(upsOutput.TryTake(out line, 15000), "stand-in UPS never said: " + text);
        }

        // What FW_Upgrade_Thread does: frame 55 "XMODEM", then the file by XMODEM.
        bool Upload(byte[] firmware)
        {
            string path = Path.Combine(dir, "fw.bin");
            File.WriteAllBytes(path, firmware);
            var pkt = new Packet(6) { u8Command = 55, u8DataBuffer = Encoding.ASCII.GetBytes("XMODEM") };
            Assert.True(pc.Send(pkt));
            return XmodemLib.SendFile(form, path, pc.Port);
        }

        [Fact]
        public void FirmwareFileReachesUpsWholeWithProgressTo100()
        {
            var firmware = new byte[40000]; // 313 blocks, so block numbers wrap past 255
            new Random(1).NextBytes(firmware);

            Assert.True(Upload(firmware));
            UpsSays("XMODEM: received " + 313 * 128 + " bytes");
            var bar = (Label)typeof(MainForm).GetField("LB_Bar_Value", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal("100%", bar.Text);
        }

        [Fact]
        public void UploadFailsAtOnceWhenUpsCancels()
        {
            ups.StandardInput.WriteLine("set Refuse_FW");
            UpsSays("ok");

            var watch = Stopwatch.StartNew();
            Assert.False(Upload(new byte[1000]));
            Assert.InRange(watch.ElapsedMilliseconds, 0, 5000); // on the CAN, not after a reply timeout
            UpsSays("XMODEM: file refused");
        }
    }
}
