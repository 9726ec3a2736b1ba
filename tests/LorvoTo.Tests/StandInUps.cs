using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace LorvoTo.Tests
{
    /// <summary>
    /// The stand-in UPS (stubs/bin/UpsStandIn.exe, built by stubs/build.sh) on the far end of a
    /// socat pty pair in a folder of its own; the program's port opens the near end, Port (or a
    /// link of the given name, e.g. /dev/ttyUSB0, which the program's port scan finds). Mono
    /// opens a pty as a SerialPort only with stubs/bin/libptyioctl.so preloaded, in this test
    /// process as well.
    /// </summary>
    public sealed class StandInUps : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ups-" + Guid.NewGuid().ToString("N"));
        readonly Process socat, ups;
        readonly BlockingCollection<string> upsOutput = new BlockingCollection<string>();

        public readonly string Port;

        public StandInUps(string port = null)
        {
            Port = port ?? Dir + "/pc";
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            stubs = Path.Combine(stubs, "stubs", "bin");

            Directory.CreateDirectory(Dir);
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={Dir}/ups") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(Dir + "/ups")); i++) Thread.Sleep(100);

            var start = new ProcessStartInfo("mono", $"{stubs}/UpsStandIn.exe {Dir}/ups") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            start.EnvironmentVariables["LD_PRELOAD"] = stubs + "/libptyioctl.so";
            ups = Process.Start(start);
            ups.OutputDataReceived += (s, e) => { if (e.Data != null) upsOutput.Add(e.Data); };
            ups.BeginOutputReadLine();
            try
            {
                Says("UPS stand-in on");
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// One state command of the stand-in (top of stubs/UpsStandIn/Program.cs), once it took it.
        /// </summary>
        public void Command(string line)
        {
            ups.StandardInput.WriteLine(line);
            Says("ok");
        }

        public void Says(string text)
        {
            string line = "";
            while (!line.StartsWith(text))
                Assert.True(upsOutput.TryTake(out line, 15000), "stand-in UPS never said: " + text);
        }

        public void Dispose()
        {
            ups.Kill();
            ups.WaitForExit();
            socat.Kill();
            socat.WaitForExit();
            File.Delete(Port);
            Directory.Delete(Dir, true);
        }
    }
}
