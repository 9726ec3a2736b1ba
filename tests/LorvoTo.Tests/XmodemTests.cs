using System;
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
    /// against the stand-in UPS.
    /// </summary>
    [Collection("user.json")]
    public class XmodemTests : IDisposable
    {
        readonly StandInUps ups = new StandInUps();
        readonly mySerialPortCtrl pc;
        readonly MainForm form = new MainForm(0, "Tech1", "Secret-123");

        public XmodemTests()
        {
            pc = new mySerialPortCtrl(ups.Port);
            Assert.Equal(0, pc.Open());
        }

        public void Dispose()
        {
            pc.Close();
            ups.Dispose();
            form.Dispose();
        }

        // What FW_Upgrade_Thread does: frame 55 "XMODEM", then the file by XMODEM.
        bool Upload(byte[] firmware)
        {
            string path = Path.Combine(ups.Dir, "fw.bin");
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
            ups.Says("XMODEM: received " + 313 * 128 + " bytes");
            var bar = (Label)typeof(MainForm).GetField("LB_Bar_Value", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal("100%", bar.Text);
        }

        [Fact]
        public void UploadFailsAtOnceWhenUpsCancels()
        {
            ups.Command("set Refuse_FW");

            var watch = Stopwatch.StartNew();
            Assert.False(Upload(new byte[1000]));
            Assert.InRange(watch.ElapsedMilliseconds, 0, 5000); // on the CAN, not after a reply timeout
            ups.Says("XMODEM: file refused");
        }
    }
}
