using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The firmware upload from the program's start, logged in as Admin: Connect finds the stand-in
    /// UPS linked as /dev/ttyUSB0 (test.sh holds its lock; the collection runs these tests one at a
    /// time), the file is chosen on the settings tab, Upgrade asks for the password again (Modals
    /// answers it), BT_FW_Upgrade_Click checks the file, then FW_Upgrade_Thread sends frame 55 and
    /// the file by XMODEM.
    /// </summary>
    [Collection("user.json")]
    public class FirmwareTests : IDisposable
    {
        const uint DRU5A = 2934940000, DRU10A = 2934950000, DRU20A = 2934960000, DRU40A = 2934970000;

        readonly StandInUps ups = new StandInUps("/dev/ttyUSB0");
        readonly MainWindow w;
        readonly string path;

        public FirmwareTests()
        {
            // Application.Run gives the program's UI thread this context; the connect button's
            // await comes back to the UI thread through it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            w = new MainWindow(0, Path.Combine(ups.Dir, "log"));
            path = Path.Combine(ups.Dir, "fw.bin");
        }

        public void Dispose()
        {
            w.Dispose();
            w.Form.serialPort.Close(); // a failed upload leaves it open
            ups.Dispose();
        }

        /// <summary>
        /// A firmware file as BT_FW_Upgrade_Click checks it: payload length N (LE), 4 unused bytes,
        /// device identity (LE), CRC-32 of bytes 0..11 and 16..47 (BE), 32 opaque bytes, N payload
        /// bytes, SHA-256 of everything before it.
        /// </summary>
        static byte[] Firmware(uint identity, int payload = 1000)
        {
            var file = new byte[48 + payload + 32];
            new Random(payload).NextBytes(file);
            BitConverter.GetBytes((uint)payload).CopyTo(file, 0);
            BitConverter.GetBytes(identity).CopyTo(file, 8);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in file.Take(48).Where((b, i) => i < 12 || i > 15))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
            }
            crc = ~crc;
            for (int i = 0; i < 4; i++) file[12 + i] = (byte)(crc >> (24 - 8 * i));
            return Sealed(file);
        }

        static byte[] Sealed(byte[] file)
        {
            using (var sha = SHA256.Create()) sha.ComputeHash(file, 0, file.Length - 32).CopyTo(file, file.Length - 32);
            return file;
        }

        // Overview: model DRU-5A (the stand-in's order number), Connect; then the settings tab.
        void Connect()
        {
            w.Get<ComboBox>("comboBoxModelName").SelectedIndex = 1;
            w.Click("buttonComPortConnect");
            MainWindow.Until(() => w.Form.UPS_Connected, "connected");
            w.OpenTab("tabPage_Settings");
        }

        // The file as if dropped on the browse field, then Upgrade.
        List<string> Upgrade(byte[] file)
        {
            File.WriteAllBytes(path, file);
            w.Get<Button>("BT_FW_Browse").Text = path;
            return Upgrade();
        }

        // The messages shown until the upload thread, if one started, has ended.
        List<string> Upgrade()
        {
            w.Modals.Messages.Clear();
            w.Click("BT_FW_Upgrade");
            MainWindow.Until(() => w.Get<Thread>("fwThread")?.IsAlive != true && w.Modals.Messages.Count > 0, "upgrade ended");
            return w.Modals.Messages.ToList();
        }

        [Fact]
        public void FileForConnectedModelUploadsThenProgramDisconnects()
        {
            Connect();
            File.WriteAllBytes(path, Firmware(DRU5A, 20000));
            w.Modals.FileName = path;
            w.Click("BT_FW_Browse");

            Assert.Equal(new[] { w.Message.FW_Upgrade_OK }, Upgrade());
            Assert.Equal(1, w.Modals.PasswordPrompts);
            ups.Says("XMODEM: received " + 157 * 128 + " bytes");
            Assert.False(w.Form.UPS_Connected);
            Assert.False(w.Form.serialPort.IsOpen);
        }

        [Fact]
        public void FileRefusedByUpsShowsUploadFailure()
        {
            ups.Command("set Refuse_FW");
            Connect();

            Assert.Equal(new[] { w.Message.FW_Upgrade_Error }, Upgrade(Firmware(DRU5A)));
            ups.Says("XMODEM: file refused");
            Assert.False(w.Form.UPS_Connected);
        }

        [Fact]
        public void FilesFailingTheChecksAreRefusedWithTheirMessage()
        {
            Connect();
            w.Get<Button>("BT_FW_Browse").Text = "";
            Assert.Equal(new[] { w.Message.FW_Browse_Check }, Upgrade());

            Assert.Equal(new[] { w.Message.FW_Small_Size_Error }, Upgrade(Firmware(DRU5A, 0)));
            Assert.Equal(new[] { w.Message.FW_Type_Error }, Upgrade(Firmware(DRU10A)));
            byte[] corrupted = Firmware(DRU5A);
            corrupted[500] ^= 1;
            Assert.Equal(new[] { w.Message.FW_Hash_Error }, Upgrade(corrupted));
            byte[] badHeader = Firmware(DRU5A);
            badHeader[20] ^= 1;
            Assert.Equal(new[] { w.Message.FW_CRC32_Error }, Upgrade(Sealed(badHeader)));

            Assert.Null(w.Get<Thread>("fwThread"));
            Assert.True(w.Form.UPS_Connected);
        }

        [Fact]
        public void BootloaderTakesFileOfAnyOfTheFourModelsOnly()
        {
            ups.Command("set Bootloader");
            Connect();
            Assert.True(w.Form.UPS_Bootloader_Mode);
            Assert.Equal(new[] { w.Message.FW_Type_Error }, Upgrade(Firmware(2934980000)));

            foreach (uint model in new[] { DRU5A, DRU10A, DRU20A, DRU40A })
            {
                if (!w.Form.UPS_Connected) Connect();
                Assert.Equal(new[] { w.Message.FW_Upgrade_OK }, Upgrade(Firmware(model)));
                ups.Says("XMODEM: received " + 9 * 128 + " bytes");
            }
        }
    }
}
