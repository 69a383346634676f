using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace HostRunTests
{
    /// <summary>
    /// Runs a viewer through the host stand-in (stubs/MA1Host) with a script, on its own copy of
    /// the sample service and its own home folder (compiled into the EV1 and VM1EX test projects).
    /// </summary>
    public abstract class HostRun : IDisposable
    {
        protected static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        protected static string Key(int n) => "3f2b6a10c4d84e0f9a51e0d6b7c8000" + n;

        readonly string dir;
        protected string Home => Path.Combine(dir, "home");
        protected string Service => Path.Combine(dir, "service");

        /// <param name="prefix">the name of the test's temporary folder, before a new GUID</param>
        protected HostRun(string prefix)
        {
            dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            string sample = Path.Combine(Root, "stubs/Evnevo.VCAM/sample");
            foreach (string f in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(Service, f.Substring(sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
        }

        public void Dispose() => Directory.Delete(dir, true);

        protected static string Keys(params int[] keys) => string.Concat(keys.Select(k => $"send 100 keys={k}\nsleep 700\n"));

        /// <summary>
        /// Runs the host with the script; at each output line starting with a key of clicks, the
        /// mouse clicks the window at that point, and then onLine is called with the line. Returns
        /// the host's output lines.
        /// </summary>
        protected List<string> Run(string script, Dictionary<string, (int x, int y)> clicks = null, Action<string> onLine = null)
        {
            string file = Path.Combine(dir, "script.txt");
            File.WriteAllText(file, script);
            var psi = new ProcessStartInfo("mono", $"\"{Root}/stubs/MA1Host/bin/Release/net48/MA1Host.exe\" \"{file}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables["HOME"] = Home;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["EVNEVO_VCAM_FOLDER"] = Service;
            var lines = new List<string>();
            using (Process p = Process.Start(psi))
            {
                p.OutputDataReceived += (s, e) =>
                {
                    if (e.Data == null) return;
                    lock (lines) lines.Add(e.Data);
                    foreach (var c in (clicks ?? new Dictionary<string, (int, int)>()).Where(c => e.Data.StartsWith(c.Key)))
                    {
                        System.Threading.Thread.Sleep(1500);
                        Process.Start("xdotool", $"mousemove {c.Value.x} {c.Value.y} click 1").WaitForExit();
                    }
                    onLine?.Invoke(e.Data);
                };
                p.BeginOutputReadLine();
                if (!p.WaitForExit(120000))
                {
                    p.Kill();
                }
                p.WaitForExit();
            }
            Assert.DoesNotContain(lines, l => l.StartsWith("timeout") || l.StartsWith("exception"));
            return lines;
        }

        /// <summary>
        /// Runs the start-up script, whose account the service refuses: the viewer reports -9 and
        /// ends (117, exit) only after the error box's OK is clicked.
        /// </summary>
        protected void EndsAfterTheErrorBoxsOk(string start)
        {
            List<string> lines = Run(start + "wait 117\n", new Dictionary<string, (int, int)> { ["sent 113 "] = (640, 523) });
            Assert.Equal(new[] { "10", "-9" }, Statuses(lines));
            Assert.NotNull(Received(lines, 117));
            Assert.Equal("exit", lines.Last());
        }

        protected static string Received(List<string> lines, int id) => lines.FirstOrDefault(l => l.StartsWith($"recv {id} "));

        protected static List<string> Statuses(List<string> lines) =>
            lines.Where(l => l.StartsWith("recv 111 ")).Select(l => l.Split(new[] { "nStatus=" }, StringSplitOptions.None)[1].Split(' ')[0]).ToList();
    }
}
