// Stand-in for the host accounting program MA1 (stubs/MA1Host, see the README).
//
// The real MA1 is a Windows program that starts a viewer (EV1.exe, VM1EX.exe) and talks to it with
// WM_COPYDATA window messages. This stand-in runs the viewer in its own process: it loads the
// viewer's exe and runs its Main on the main thread, with the command line a script gives and the
// handle of this host's hidden window on /H; that window receives on the sender's thread.
// SendMessage between the two goes through the user32 stand-in (stubs/user32). Everything the
// viewer sends is answered (1 unless the script says otherwise) and printed, one line a message;
// the script names the messages to send.
//
//   mono MA1Host.exe script.txt
//
// Script lines (paths are relative to the script's folder, "#" starts a comment):
//   include <file>                          read another script here (e.g. the message formats)
//   format <id> <NAME> <field:type>... [| <field:type>...]
//                                           layout of message <id>: head fields, then the fields of
//                                           each repeated item; types i1 i2 i4 i8 (integers),
//                                           g (16-byte GUID), sN (N-byte text), bN (N raw bytes);
//                                           fields are aligned as the default struct layout does
//   answer <id> <n>                         the value SendMessage returns for <id> (default 1)
//   on <id> <command>                       run <command> after each <id> the viewer sends
//   start <exe> [args]                      run the viewer; {hwnd} in args is this host's window
//   send <id> [field=value ...]             send to the viewer's window (the wParam of the last
//                                           message received); item fields take comma lists
//   wait <id> [seconds]                     wait for the next <id> not waited for yet (default 60)
//   sleep <ms>
// Output lines: "recv <id> <NAME> field=value ...", "sent <id> <NAME> ... -> <result>",
// "exit" when the viewer's Main returns, "timeout <id>" (exit code 1), "not sent <id>" after the end.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MA1Host
{
    /// <summary>
    /// The host's hidden window; its handle goes on the viewer's /H.
    /// </summary>
    class HostWindow : Control
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != Program.WM_COPYDATA)
            {
                base.WndProc(ref m);
                return;
            }
            // COPYDATASTRUCT: dwData (4 bytes), cbData (4 bytes), lpData (a pointer at offset 8).
            int id = Marshal.ReadInt32(m.LParam, 0);
            byte[] data = new byte[Marshal.ReadInt32(m.LParam, 4)];
            if (data.Length > 0)
            {
                Marshal.Copy(Marshal.ReadIntPtr(m.LParam, 8), data, 0, data.Length);
            }
            m.Result = (IntPtr)Program.Receive(id, data, m.WParam);
        }
    }

    /// <summary>
    /// One message layout: head fields, then the fields of each item.
    /// </summary>
    class MsgFormat
    {
        public string Name;
        public List<Field> Head = new List<Field>();
        public List<Field> Item = new List<Field>();
        public int HeadSize => Layout(Head);
        public int ItemSize => Layout(Item);

        public class Field
        {
            public string Name;
            public char Kind;
            public int Size;
            public int Offset;
            public int Align => Kind == 'i' ? Size : 1;
        }

        static int Layout(List<Field> fields)
        {
            int offset = 0, align = 1;
            foreach (Field f in fields)
            {
                offset = (offset + f.Align - 1) / f.Align * f.Align;
                f.Offset = offset;
                offset += f.Size;
                align = Math.Max(align, f.Align);
            }
            return (offset + align - 1) / align * align;
        }

        public static Field ParseField(string spec)
        {
            string[] p = spec.Split(':');
            return new Field { Name = p[0], Kind = p[1][0], Size = p[1] == "g" ? 16 : int.Parse(p[1].Substring(1)) };
        }

        public byte[] Pack(Dictionary<string, string> values)
        {
            int count = Item.Select(f => values.TryGetValue(f.Name, out string v) ? v.Split(',').Length : 0).DefaultIfEmpty(0).Max();
            byte[] data = new byte[HeadSize + ItemSize * count];
            foreach (Field f in Head)
            {
                if (values.TryGetValue(f.Name, out string v)) Put(data, f.Offset, f, v);
            }
            for (int i = 0; i < count; i++)
            {
                foreach (Field f in Item)
                {
                    if (!values.TryGetValue(f.Name, out string v)) continue;
                    string[] list = v.Split(',');
                    if (i < list.Length) Put(data, HeadSize + ItemSize * i + f.Offset, f, list[i]);
                }
            }
            return data;
        }

        public string Show(byte[] data)
        {
            int headSize = HeadSize, itemSize = ItemSize;
            var sb = new StringBuilder();
            foreach (Field f in Head)
            {
                if (f.Offset + f.Size <= data.Length) sb.Append($" {f.Name}={Get(data, f.Offset, f)}");
            }
            int count = itemSize == 0 ? 0 : (data.Length - headSize) / itemSize;
            foreach (Field f in count > 0 ? Item : new List<Field>())
            {
                sb.Append($" {f.Name}=" + string.Join(",", Enumerable.Range(0, count).Select(i => Get(data, headSize + itemSize * i + f.Offset, f))));
            }
            return sb.ToString();
        }

        static void Put(byte[] data, int offset, Field f, string value)
        {
            byte[] bytes;
            switch (f.Kind)
            {
                case 'i': bytes = BitConverter.GetBytes(long.Parse(value)); break;
                case 'g': bytes = new Guid(value).ToByteArray(); break;
                case 's': bytes = Encoding.Default.GetBytes(value.Trim('"')).Take(f.Size - 1).ToArray(); break;
                default: bytes = Enumerable.Range(0, value.Length / 2).Select(i => Convert.ToByte(value.Substring(i * 2, 2), 16)).ToArray(); break;
            }
            Array.Copy(bytes, 0, data, offset, Math.Min(bytes.Length, f.Size));
        }

        static string Get(byte[] data, int offset, Field f)
        {
            switch (f.Kind)
            {
                case 'i':
                    long v = 0;
                    for (int i = f.Size - 1; i >= 0; i--) v = (v << 8) | data[offset + i];
                    int shift = 64 - 8 * f.Size;
                    return (v << shift >> shift).ToString();
                case 'g':
                    return new Guid(data.Skip(offset).Take(16).ToArray()).ToString("N");
                case 's':
                    int len = Array.IndexOf(data, (byte)0, offset, f.Size) is int end && end >= 0 ? end - offset : f.Size;
                    return "\"" + Encoding.Default.GetString(data, offset, len) + "\"";
                default:
                    return BitConverter.ToString(data, offset, f.Size).Replace("-", "");
            }
        }
    }

    static class Program
    {
        public const int WM_COPYDATA = 0x004A;

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        static extern void ReceiveOnSenderThread(IntPtr hWnd);

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static IntPtr hostHandle;
        static IntPtr viewerHandle;
        static bool started;
        static readonly ManualResetEvent viewerEnded = new ManualResetEvent(false);
        static readonly BlockingCollection<Action> mainQueue = new BlockingCollection<Action>();
        static readonly Dictionary<int, MsgFormat> formats = new Dictionary<int, MsgFormat>();
        static readonly Dictionary<int, int> answers = new Dictionary<int, int>();
        static readonly Dictionary<int, List<string[]>> rules = new Dictionary<int, List<string[]>>();
        static readonly BlockingCollection<string[]> replies = new BlockingCollection<string[]>();
        static readonly List<int> unwaited = new List<int>();

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono MA1Host.exe script.txt");
                return 2;
            }
            // The viewer's windows are the only ones with a message loop (Mono's WinForms, with
            // its one X connection, is not driven from two window threads). The host window
            // receives on the sender's thread, as the window of another program would.
            var window = new HostWindow();
            window.CreateControl();
            hostHandle = window.Handle;
            ReceiveOnSenderThread(hostHandle);

            List<string[]> script = Read(Path.GetFullPath(args[0]));
            new Thread(() => { foreach (string[] c in replies.GetConsumingEnumerable()) Run(c); }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                foreach (string[] c in script) Run(c);
                mainQueue.CompleteAdding();
                // The script is done: the viewer has a minute to end.
                if (started && !viewerEnded.WaitOne(60000))
                {
                    Print("timeout exit");
                    Environment.Exit(1);
                }
            }) { IsBackground = true }.Start();
            foreach (Action run in mainQueue.GetConsumingEnumerable()) run();
            // A send still waiting for the ended viewer's window must not keep the host alive.
            Environment.Exit(0);
            return 0;
        }

        /// <summary>
        /// Script lines as words, with includes expanded and paths made absolute.
        /// </summary>
        static List<string[]> Read(string file)
        {
            var lines = new List<string[]>();
            string dir = Path.GetDirectoryName(file);
            foreach (string line in File.ReadAllLines(file))
            {
                string[] w = Words(line);
                if (w.Length == 0 || w[0].StartsWith("#")) continue;
                if (w[0] == "include")
                {
                    lines.AddRange(Read(Path.Combine(dir, w[1])));
                    continue;
                }
                if (w[0] == "start")
                {
                    w[1] = Path.GetFullPath(Path.Combine(dir, w[1]));
                }
                lines.Add(w);
            }
            return lines;
        }

        static string[] Words(string line)
        {
            var words = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false;
            foreach (char c in line.Trim() + " ")
            {
                if (c == '"') quoted = !quoted;
                if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (sb.Length > 0) words.Add(sb.ToString());
                    sb.Clear();
                }
                else sb.Append(c);
            }
            return words.ToArray();
        }

        static void Print(string line)
        {
            lock (Console.Out)
            {
                Console.WriteLine(line);
                Console.Out.Flush();
            }
        }

        static string NameOf(int id) => formats.TryGetValue(id, out MsgFormat f) ? " " + f.Name : "";

        /// <summary>
        /// A message from the viewer: printed, kept for "wait", its rules queued; returns the answer.
        /// </summary>
        public static int Receive(int id, byte[] data, IntPtr sender)
        {
            viewerHandle = sender;
            Print($"recv {id}{NameOf(id)}" + (formats.TryGetValue(id, out MsgFormat f) ? f.Show(data) : $" size={data.Length}"));
            lock (unwaited)
            {
                unwaited.Add(id);
                Monitor.PulseAll(unwaited);
            }
            if (rules.TryGetValue(id, out List<string[]> list))
            {
                foreach (string[] c in list) replies.Add(c);
            }
            return answers.TryGetValue(id, out int answer) ? answer : 1;
        }

        static void Run(string[] c)
        {
            switch (c[0])
            {
                case "format":
                    var format = new MsgFormat { Name = c[2] };
                    bool item = false;
                    foreach (string spec in c.Skip(3))
                    {
                        if (spec == "|") item = true;
                        else (item ? format.Item : format.Head).Add(MsgFormat.ParseField(spec));
                    }
                    formats[int.Parse(c[1])] = format;
                    break;
                case "answer":
                    answers[int.Parse(c[1])] = int.Parse(c[2]);
                    break;
                case "on":
                    int on = int.Parse(c[1]);
                    if (!rules.ContainsKey(on)) rules[on] = new List<string[]>();
                    rules[on].Add(c.Skip(2).ToArray());
                    break;
                case "start":
                    Start(c[1], c.Skip(2).Select(a => a.Replace("{hwnd}", hostHandle.ToString())).ToArray());
                    break;
                case "send":
                    Send(int.Parse(c[1]), c.Skip(2).ToDictionary(a => a.Substring(0, a.IndexOf('=')), a => a.Substring(a.IndexOf('=') + 1).Replace("{hwnd}", hostHandle.ToString())));
                    break;
                case "wait":
                    Wait(int.Parse(c[1]), c.Length > 2 ? int.Parse(c[2]) : 60);
                    break;
                case "sleep":
                    Thread.Sleep(int.Parse(c[1]));
                    break;
                default:
                    Print("unknown command: " + string.Join(" ", c));
                    break;
            }
        }

        /// <summary>
        /// Runs the viewer's Main on the main thread, with its own command line.
        /// </summary>
        static void Start(string exe, string[] args)
        {
            Assembly asm = Assembly.LoadFrom(exe);
            // Mono reads settings from the .config of the process's entry assembly, this host's:
            // the viewer's settings are pointed at the viewer's own .config.
            foreach (Type t in asm.GetTypes().Where(t => t.IsSubclassOf(typeof(ApplicationSettingsBase))))
            {
                if (!(t.GetProperty("Default", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) is ApplicationSettingsBase settings)) continue;
                foreach (SettingsProvider p in settings.Providers)
                {
                    object impl = p.GetType().GetField("impl", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(p);
                    if (impl == null) continue;
                    impl.GetType().GetMethod("CreateExeMap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(impl, null);
                    ((ExeConfigurationFileMap)impl.GetType().GetField("exeMapCurrent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(impl)).ExeConfigFilename = exe + ".config";
                }
            }
            // The viewer's own libraries are found in its folder.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string dll = Path.Combine(Path.GetDirectoryName(exe), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(dll) ? Assembly.LoadFrom(dll) : null;
            };
            // Environment.GetCommandLineArgs() in the viewer returns this command line.
            mono_runtime_set_main_args(args.Length + 1, new[] { exe }.Concat(args).ToArray());
            Print("start " + exe + " " + string.Join(" ", args));
            started = true;
            mainQueue.Add(() =>
            {
                try
                {
                    MethodInfo main = asm.EntryPoint;
                    main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
                    Print("exit");
                }
                catch (Exception ex)
                {
                    Print("exception " + (ex.InnerException ?? ex));
                    Environment.Exit(3);
                }
                viewerEnded.Set();
            });
        }

        static void Send(int id, Dictionary<string, string> values)
        {
            if (viewerEnded.WaitOne(0))
            {
                Print($"not sent {id}: the viewer has ended");
                return;
            }
            byte[] data = formats.TryGetValue(id, out MsgFormat f) ? f.Pack(values) : new byte[0];
            IntPtr ptr = Marshal.AllocHGlobal(Math.Max(data.Length, 1));
            IntPtr cds = Marshal.AllocHGlobal(8 + IntPtr.Size);
            try
            {
                Marshal.Copy(data, 0, ptr, data.Length);
                Marshal.WriteInt32(cds, 0, id);
                Marshal.WriteInt32(cds, 4, data.Length);
                Marshal.WriteIntPtr(cds, 8, data.Length > 0 ? ptr : IntPtr.Zero);
                IntPtr result = SendMessage(viewerHandle, WM_COPYDATA, hostHandle, cds);
                Print($"sent {id}{NameOf(id)}" + (f != null ? f.Show(data) : "") + $" -> {result}");
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
                Marshal.FreeHGlobal(cds);
            }
        }

        static void Wait(int id, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            lock (unwaited)
            {
                while (!unwaited.Remove(id))
                {
                    if (DateTime.Now >= until || viewerEnded.WaitOne(0))
                    {
                        Print("timeout " + id);
                        Environment.Exit(1);
                    }
                    Monitor.Wait(unwaited, 200);
                }
            }
        }
    }
}
