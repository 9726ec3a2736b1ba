using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// XmodemLib.SendFile over the program's own port class against an XMODEM-CRC receiver written
    /// here, on the other end of a socat pty pair. Mono opens a pty as a SerialPort only with
    /// stubs/ptyioctl.c preloaded.
    /// </summary>
    public class XmodemTests : IDisposable
    {
        const byte EOT = 0x04, ACK = 0x06, NAK = 0x15, CAN = 0x18;

        readonly string dir = Path.Combine(Path.GetTempPath(), "xmodem-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        readonly mySerialPortCtrl pc;
        readonly SerialPort ups;
        readonly MainForm form = new MainForm(0, "Tech1", "Secret-123");

        public XmodemTests()
        {
            Directory.CreateDirectory(dir);
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={dir}/pc pty,raw,echo=0,link={dir}/ups") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(dir + "/pc") && File.Exists(dir + "/ups")); i++) Thread.Sleep(100);
            pc = new mySerialPortCtrl(dir + "/pc");
            Assert.Equal(0, pc.Open());
            ups = new SerialPort(dir + "/ups", 115200, Parity.None, 8, StopBits.One) { ReadTimeout = 1000, WriteTimeout = 1000 };
            ups.Open();
        }

        public void Dispose()
        {
            ups.Close();
            pc.Close();
            socat.Kill();
            socat.WaitForExit();
            form.Dispose();
            Directory.Delete(dir, true);
        }

        byte[] Read(int n)
        {
            var b = new byte[n];
            for (int got = 0; got < n; ) got += ups.Read(b, got, n - got);
            return b;
        }

        void Answer(byte b) => ups.Write(new[] { b }, 0, 1);

        // CRC-16/XMODEM: polynomial 0x1021, start 0.
        static int Crc16(byte[] b, int off, int len)
        {
            int c = 0;
            for (int i = off; i < off + len; i++)
            {
                c ^= b[i] << 8;
                for (int k = 0; k < 8; k++) c = (c & 0x8000) != 0 ? (c << 1) ^ 0x1021 : c << 1;
            }
            return c & 0xFFFF;
        }

        string WriteFirmware(byte[] bytes)
        {
            string path = Path.Combine(dir, "fw.bin");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void FirmwareFileReachesReceiverWholeWithProgressTo100()
        {
            var firmware = new byte[40000]; // 313 blocks, so block numbers wrap past 255
            new Random(1).NextBytes(firmware);
            string path = WriteFirmware(firmware);

            var receiver = Task.Run(() =>
            {
                var data = new MemoryStream();
                bool naked = false;
                Answer((byte)'C');
                for (int expected = 1; ; )
                {
                    byte head = Read(1)[0];
                    if (head == EOT) { Answer(ACK); return data.ToArray(); }
                    byte[] b = Read(132);
                    bool ok = head == 0x01 && b[0] == (byte)expected && b[1] == (byte)(255 - (byte)expected)
                        && Crc16(b, 2, 128) == (b[130] << 8 | b[131]);
                    Assert.True(ok, "bad block " + expected);
                    if (expected == 2 && !naked) { naked = true; Answer(NAK); continue; } // one resend
                    data.Write(b, 2, 128);
                    expected++;
                    Answer(ACK);
                }
            });

            Assert.True(XmodemLib.SendFile(form, path, pc.Port));
            byte[] received = receiver.Result;
            Assert.Equal(313 * 128, received.Length);
            Assert.Equal(firmware, received.Take(firmware.Length).ToArray());
            Assert.All(received.Skip(firmware.Length), b => Assert.Equal(0x1A, b));
            var bar = (Label)typeof(MainForm).GetField("LB_Bar_Value", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal("100%", bar.Text);
        }

        [Theory]
        [InlineData(CAN, 1)]  // receiver cancels at the first block
        [InlineData(NAK, 10)] // receiver refuses every copy: 10 tries, then the sender gives up
        public void UploadFailsWhenReceiverCancelsOrKeepsRefusing(byte answer, int copies)
        {
            string path = WriteFirmware(new byte[1000]);

            var receiver = Task.Run(() =>
            {
                int n = 0;
                Answer((byte)'C');
                try
                {
                    for (; ; n++)
                    {
                        Read(133);
                        Answer(answer);
                    }
                }
                catch (TimeoutException) { }
                return n;
            });

            Assert.False(XmodemLib.SendFile(form, path, pc.Port));
            Assert.Equal(copies, receiver.Result);
        }
    }
}
