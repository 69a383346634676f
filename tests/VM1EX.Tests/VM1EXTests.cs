using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace VM1EX.Tests
{
    /// <summary>
    /// Each test starts VM1EX through the host stand-in with a script, on its own copy of the
    /// sample service and its own home folder, and checks what the host and the service received.
    /// </summary>
    public class VM1EXTests : HostRunTests.HostRun
    {
        // Ctrl+B (zoom in), Ctrl+M (rotate), Ctrl+Right (next evidence) as Keys values
        const int ZoomIn = 131138, Rotate = 131149, Right = 131111;

        string Ledger => Path.Combine(Home, "Evnevo.VM1EX.8.0", "1001");

        public VM1EXTests() : base("vm1extest-")
        {
        }

        /// <summary>
        /// Start-up answers and the start line, until the evidence is shown.
        /// </summary>
        static string Start(string apv = "8.0", int ifv = 1, string cert = "Result=1 JimushoCode=1234 UserId=ev1user Password=ev1pass", string formats = "") =>
            $"include {Root}/stubs/MA1Host/vm1ex/formats.txt\n" + formats +
            "on 124 send 125 Use=0 IEProxy=0\n" +
            $"on 126 send 127 {cert}\n" +
            $"on 112 send 113 Uni_k_code=1001 NendoGuid=0c1d2e3f405162738495a6b7c8d9eaf0 ShohyoKeyCount=1 ShohyoKey={Key(4)}\n" +
            "on 136 send 137 Result=1 RiyuCode=0\n" +
            $"start {Root}/EvnevoVM1EX/bin/Release/net48/VM1EX.exe /H{{hwnd}} /APV{apv} /IFV{ifv}\n";

        static string Shown => Start() + "wait 143\nsleep 2000\n";

        static string Select(int n) => $"send 128 SwkSerNo={n} Result=0 isEdit=0 denno={n} ShohyoKeyCount=1 ShohyoKey={Key(n)}\nsleep 1500\n";

        const string End = "send 116\nwait 117\n";

        /// <summary>
        /// The evidence rows the viewer saved when it closed: EviNo to imageRoll.
        /// </summary>
        Dictionary<string, int> SavedRolls() =>
            XDocument.Load(Path.Combine(Ledger, "DsSyohyo.xml")).Root.Elements("DaImage")
                .ToDictionary(e => (string)e.Element("EviNo"), e => (int)e.Element("imageRoll"));

        [Fact]
        public void Start_ShowsTheEvidenceAndSendsItsPredictedJournals()
        {
            List<string> lines = Run(Shown + End);
            Assert.Equal("10", Statuses(lines)[0]);
            string sent = Received(lines, 143);
            // one journal each for E0001-E0003, two for the joined PDF E0005 (E0006 is its page 2)
            Assert.Contains("SwkCount=5 ", sent);
            byte[] data = sent.Split(new[] { "byte=" }, StringSplitOptions.None)[1].Split(',').Select(b => Convert.ToByte(b, 16)).ToArray();
            string text = Encoding.UTF8.GetString(data);
            Assert.Contains("コンビニ 事務用品", text);
            Assert.Contains("印刷代 名刺", text);
            Assert.Contains("E0006", text);
            // the unlinked evidence and the journals' E0004, each with its thumbnail
            Assert.Equal(new[] { "E0001", "E0002", "E0003", "E0004", "E0005", "E0006" }, Directory.GetFiles(Path.Combine(Ledger, "thumb")).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n));
        }

        [Fact]
        public void WrongInterfaceVersion_IsRefused()
        {
            List<string> lines = Run(Start(ifv: 2));
            Assert.Equal(new[] { "-1" }, Statuses(lines));
            Assert.Contains("MA1:2 != Viewer:1", Received(lines, 111));
            Assert.Null(Received(lines, 124));
            Assert.Contains("exit", lines);
        }

        [Fact]
        public void TokenLogIn_WhenTheHostIsKantaro()
        {
            string account = Path.Combine(Service, "account.txt");
            File.WriteAllText(account, File.ReadAllText(account).Replace("JwtToken=", "JwtToken=token-for-vm1ex"));
            // with a token log-in, 127 carries the token
            string script = Start("KANTARO_JACLOUD_1.0", cert: "Result=1 JwtToken=token-for-vm1ex RiyuCode=0",
                formats: "format 127 NOTICE_JACLOUD_CERT Result:i2 JwtToken:s2048 RiyuCode:i2 Riyu:s256\n") + "wait 143\nsleep 1000\n" + End;
            List<string> lines = Run(script);
            Assert.Contains("SwkCount=5 ", Received(lines, 143));
        }

        [Fact]
        public void ZoomAndRotate_TheShownEvidence()
        {
            Run(Shown + Select(2) + Keys(ZoomIn, ZoomIn, Rotate) + End);
            Assert.Equal(1, SavedRolls()["E0002"]);
            Assert.Equal(0, SavedRolls()["E0001"]);
            Assert.Contains("SizeView=120", File.ReadAllText(Path.Combine(Home, "Evnevo.VM1EX.8.0", "VM1EX.ini")));
        }

        [Fact]
        public void NextPageButton_PagesThroughAJoinedPdf()
        {
            // E0005 is page 1 of a joined PDF: its ▶ button shows page 2 (E0006), which is rotated
            Run(Shown + Select(5) + "sleep 4000\n" + Keys(Rotate) + End,
                new Dictionary<string, (int, int)> { ["sent 128 "] = (760, 193) });
            Assert.Equal(1, SavedRolls()["E0006"]);
            Assert.Equal(0, SavedRolls()["E0005"]);
        }

        [Fact]
        public void Thumbnails_ClickAndKeysSelectAndNarrow()
        {
            // a click on E0003's thumbnail, then Ctrl+Right to E0005: the host is asked to narrow each
            List<string> lines = Run(Shown + "sleep 4000\n" + Keys(Right) + "sleep 1000\n" + End,
                new Dictionary<string, (int, int)> { ["recv 143 "] = (48, 218) });
            List<string> narrow = lines.Where(l => l.StartsWith("recv 136 ")).ToList();
            Assert.Equal(2, narrow.Count);
            Assert.Contains(Key(3), narrow[0]);
            Assert.Contains(Key(5), narrow[1]);
        }

        [Fact]
        public void LinkNotices_MarkAndUnmarkTheEvidence()
        {
            // the host links E0002 and E0003 to journal 9 for now, then takes E0003's link back
            Run(Shown +
                $"send 119 Result=1 SwkSerNo=9 denno=9 ShohyoKey={Key(2)} RiyuCode=0\n" +
                $"send 119 Result=1 SwkSerNo=9 denno=9 ShohyoKey={Key(3)} RiyuCode=0\nsleep 1000\n" +
                $"send 121 Result=1 SwkSerNo=9 denno=9 ShohyoKey={Key(3)} RiyuCode=0\nsleep 1000\n" + End);
            var links = XDocument.Load(Path.Combine(Ledger, "DsSyohyo.xml")).Root.Elements("DaLink")
                .Select(e => ((string)e.Element("Uuid"), (int)e.Element("SwkSerNo"), (int)e.Element("status"))).ToList();
            // E0004 came linked (edited) from the service: journal 0, decided
            Assert.Equal(new[] { (Key(4), 0, 0), (Key(2), 9, 1) }, links);
        }

        [Fact]
        public void LinkNotices_RepaintTheShownEvidenceAndReleaseOldThumbnails()
        {
            // E0002 is shown when the host links it to journal 9 for now: the large image takes the
            // blue of a temporary link, as its thumbnail does; each link taken back rebuilds the
            // thumbnails, and the old ones go with their windows
            Color before = Color.Empty, after = Color.Empty;
            var windows = new List<int>();
            string linkAndBack = $"send 119 Result=1 SwkSerNo=9 denno=9 ShohyoKey={Key(2)} RiyuCode=0\nsleep 3000\n" +
                $"send 121 Result=1 SwkSerNo=9 denno=9 ShohyoKey={Key(2)} RiyuCode=0\nsleep 3000\n";
            Run(Shown + Select(2) + "sleep 2000\n" + linkAndBack + linkAndBack + linkAndBack + End, onLine: l =>
            {
                if (l.StartsWith("sent 128 ")) { System.Threading.Thread.Sleep(1500); before = ScreenPixel(480, 330); }
                if (l.StartsWith("sent 119 ") && after.IsEmpty) { System.Threading.Thread.Sleep(2000); after = ScreenPixel(480, 330); }
                if (l.StartsWith("sent 121 ")) { System.Threading.Thread.Sleep(2000); windows.Add(XWindows()); }
            });
            Assert.True(after.B - after.R > before.B - before.R + 10, $"{before} -> {after}");
            Assert.Equal(3, windows.Count);
            Assert.Equal(windows[0], windows[2]);
        }

        /// <summary>
        /// The colour of the screen at x, y.
        /// </summary>
        static Color ScreenPixel(int x, int y)
        {
            using (var bmp = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(x, y, 0, 0, new Size(1, 1));
                }
                return bmp.GetPixel(0, 0);
            }
        }

        /// <summary>
        /// The number of named windows on the display (xdotool).
        /// </summary>
        static int XWindows()
        {
            var psi = new System.Diagnostics.ProcessStartInfo("xdotool", "search --name \"\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                string found = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return found.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        [Fact]
        public void RefusedLink_ShowsTheReasonAndTheViewerGoesOn()
        {
            // the host refuses the link (reason 2): the box's OK is clicked, then Ctrl+Right moves to E0002
            List<string> lines = Run(Shown + $"send 119 Result=-1 SwkSerNo=9 denno=9 ShohyoKey={Key(2)} RiyuCode=2\nsleep 3000\n" +
                Keys(Right) + "wait 136\n" + End, new Dictionary<string, (int, int)> { ["sent 119 "] = (640, 523) });
            Assert.Contains(Key(2), Received(lines, 136));
            Assert.Equal("exit", lines.Last());
        }

        [Fact]
        public void RefusedAccount_ShowsTheErrorThenEndsAfterItsOk() => EndsAfterTheErrorBoxsOk(Start(cert: "Result=1 JimushoCode=1234 UserId=ev1user Password=wrong"));

        [Fact]
        public void Feedback_ReachesTheService()
        {
            List<string> lines = Run(Shown +
                "send 151 FuncCall=0 FbSwkCount=2 dent_no=21,22 gyo_no=1,1 dent_date=20240125,20240125 dr_kmk_code=745,746 " +
                "dr_kmk_name=広告宣伝費,雑費 dr_kingaku=33000,500 tekiyo=印刷代,不明 predict_id=p0005a,p9999 Kessanki=10,10\nsleep 3000\n" + End);
            Assert.Contains(lines, l => l.StartsWith("recv 111 ") && l.Contains("nStatus=52") && l.Contains("更新件数=1"));
            string[] stored = File.ReadAllLines(Path.Combine(Service, "1001", "feedback.tsv"));
            Assert.Equal(2, stored.Length);
            Assert.Contains("\t広告宣伝費\t", stored[1]);
            Assert.Contains("\tp0005a\t", stored[1]);
        }
    }
}
