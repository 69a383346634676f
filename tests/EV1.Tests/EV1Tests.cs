using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace EV1.Tests
{
    /// <summary>
    /// Each test starts EV1 through the host stand-in with a script, on its own copy of the sample
    /// service and its own home folder, and checks what the host received.
    /// </summary>
    public class EV1Tests : HostRunTests.HostRun
    {
        // Ctrl+Space, Ctrl+Right, Ctrl+Left, Ctrl+Down, Ctrl+F3, Ctrl+F8 as Keys values
        const int Space = 131104, Right = 131111, Left = 131109, Last = 131112, F3 = 131186, F8 = 131191;

        string Ledger => Path.Combine(Home, "EV1_8.0", "1001");

        public EV1Tests() : base("ev1test-")
        {
        }

        /// <summary>
        /// Start-up answers and the start line; mode is "" (viewer) or a switch.
        /// </summary>
        static string Start(string mode = "", string password = "ev1pass", int ifv = 1) =>
            $"include {Root}/stubs/MA1Host/ev1/formats.txt\n" +
            "on 124 send 125 Use=0 IEProxy=0\n" +
            $"on 126 send 127 Result=1 JimushoCode=1234 UserId=ev1user Password={password}\n" +
            $"on 112 send 113 Uni_k_code=1001 NendoGuid=0c1d2e3f405162738495a6b7c8d9eaf0 ShohyoKeyCount=1 ShohyoKey={Key(4)}\n" +
            $"start {Root}/EvnevoEV1/bin/Release/net48/EV1.exe /H{{hwnd}} /APV8.0 /IFV{ifv} {mode}\n";

        /// <summary>
        /// Viewer start-up until the tabs are shown; the host answers Ctrl+Space with journal 7.
        /// </summary>
        static string Viewer(string mode = "") =>
            $"on 138 send 139 SwkSerNo=7 Result=0 denno=12 ShohyoKeyCount=0\n" + Start(mode) + "wait 130\nsleep 1500\n";

        const string End = "send 116\nwait 117\n";

        /// <summary>
        /// The links the viewer saved when it closed: (journal, voucher key, status).
        /// </summary>
        List<(int, string, int)> SavedLinks() =>
            XDocument.Load(Path.Combine(Ledger, "DSSyohyoData.xml")).Root.Elements("DaLink")
                .Select(e => ((int)e.Element("SwkSerNo"), (string)e.Element("Uuid"), (int)e.Element("status"))).ToList();

        [Fact]
        public void Viewer_FillsUnlinkedAndLinkedTabsFromTheService()
        {
            List<string> lines = Run(Viewer() + Keys(Space) + "wait 118\n" + Keys(F8, Space) + "wait 118\n" + End);
            List<string> links = lines.Where(l => l.StartsWith("recv 118 ")).ToList();
            Assert.Contains("ShohyoKey=" + Key(1), links[0]);
            Assert.Contains("ShohyoKey=" + Key(4), links[1]);
            Assert.Equal(new[] { "10" }, Statuses(lines));
        }

        [Fact]
        public void JournalRowFromTheHost_ShowsItsVoucher()
        {
            List<string> lines = Run(Viewer() +
                $"send 128 SwkSerNo=5 Result=0 denno=3 ShohyoKeyCount=1 ShohyoKey={Key(4)} ShohyoStatus=0 select=1\nsleep 1500\n" +
                Keys(F3) + "wait 136\nsend 137 Result=1 RiyuCode=0\n" + End);
            Assert.Contains("ShohyoKey=" + Key(4), Received(lines, 136));
        }

        [Fact]
        public void CtrlSpace_LinksTheShownVoucherToTheHostsJournal()
        {
            Run(Viewer() + Keys(Space) + "wait 118\n" +
                $"send 119 Result=1 SwkSerNo=7 denno=12 ShohyoKey={Key(1)}\nsleep 500\n" +
                $"send 122 Result=1 SwkSerNo=7 denno=12 ShohyoKey={Key(1)}\nsleep 1000\n" + End);
            Assert.Contains((7, Key(1), 0), SavedLinks());
        }

        [Fact]
        public void RefusedLink_ShowsTheReasonAndTheViewerGoesOn()
        {
            // the host refuses the link (reason 5): the box's OK is clicked, then E0002 is linked
            List<string> lines = Run(Viewer() + Keys(Space) + "wait 118\n" +
                $"send 119 Result=-1 SwkSerNo=7 denno=12 ShohyoKey={Key(1)} RiyuCode=5\nsleep 3000\n" + Keys(Right, Space) + "wait 118\n" + End,
                new Dictionary<string, (int, int)> { ["sent 119 "] = (640, 523) });
            Assert.Contains("ShohyoKey=" + Key(2), lines.Last(l => l.StartsWith("recv 118 ")));
            Assert.Equal("exit", lines.Last());
        }

        [Fact]
        public void RefusedAccount_ShowsTheErrorThenEndsAfterItsOk() => EndsAfterTheErrorBoxsOk(Start(password: "wrong"));

        [Fact]
        public void CtrlArrows_MoveBetweenVouchers()
        {
            List<string> lines = Run(Viewer() + Keys(Right, Space) + "wait 118\n" + Keys(Left, Space) + "wait 118\n" + End);
            List<string> links = lines.Where(l => l.StartsWith("recv 118 ")).ToList();
            Assert.Contains("ShohyoKey=" + Key(2), links[0]);
            Assert.Contains("ShohyoKey=" + Key(1), links[1]);
        }

        [Fact]
        public void MultiPageVoucher_IsLinkedAndUnlinkedAsOne()
        {
            string pages = $"ShohyoKey={Key(5)},{Key(6)}";
            List<string> lines = Run(Start() + "wait 130\nsleep 1500\n" + Keys(Last, Space) +
                "wait 138\nsend 139 SwkSerNo=7 Result=0 denno=12 ShohyoKeyCount=0\nwait 161\n" +
                $"send 162 Result=1 SwkSerNo=7 denno=12 ShohyoCount=2 {pages}\nsleep 1000\n" + Keys(Space) +
                $"wait 138\nsend 139 SwkSerNo=7 Result=0 denno=12 ShohyoKeyCount=2 {pages} ShohyoStatus=1,1 select=1,0\nwait 163\n" +
                $"send 164 Result=1 SwkSerNo=7 denno=12 ShohyoCount=2 {pages}\nsleep 1000\n" + End);
            Assert.Contains(pages, Received(lines, 161));
            Assert.Contains(pages, Received(lines, 163));
            Assert.DoesNotContain(SavedLinks(), l => l.Item1 == 7);
        }

        [Fact]
        public void VoucherNotYetDownloaded_IsFetchedAndItsLinksAsked()
        {
            Run(Viewer() +
                $"send 128 SwkSerNo=9 Result=0 denno=21 ShohyoKeyCount=1 ShohyoKey={Key(7)} ShohyoStatus=0 select=1\nwait 141\n" +
                $"send 142 ShohyoKey={Key(7)} LinkSwkCount=1 SwkSerNo=9 denno=21 ShohyoStatus=0\nsleep 1000\n" + End);
            Assert.True(File.Exists(Path.Combine(Ledger, "E0007.JPG_")));
            Assert.Contains((9, Key(7), 0), SavedLinks());
        }

        [Fact]
        public void JournalSentAgainWithFewerVouchers_LosesTheOtherLinks()
        {
            string journal = "send 140 SwkSerNo=5 Result=0 denno=3 ";
            Run(Viewer() +
                $"{journal}ShohyoKeyCount=2 ShohyoKey={Key(4)},{Key(3)} ShohyoStatus=0,0 select=1,0\nsleep 1500\n" +
                $"{journal}ShohyoKeyCount=1 ShohyoKey={Key(4)} ShohyoStatus=0 select=1\nsleep 1500\n" + End);
            Assert.Equal(new[] { Key(4) }, SavedLinks().Where(l => l.Item1 == 5).Select(l => l.Item2));
        }

        [Fact]
        public void DownloadThatFails_ShowsTheErrorAndTheViewerGoesOn()
        {
            // the service lost E0007's file: its download throws, the box's OK is clicked
            File.Delete(Path.Combine(Service, "1001/E0007.jpg"));
            List<string> lines = Run(Viewer() +
                $"send 128 SwkSerNo=9 Result=0 denno=21 ShohyoKeyCount=1 ShohyoKey={Key(7)} ShohyoStatus=0 select=1\nsleep 3000\n" + End,
                new Dictionary<string, (int, int)> { ["sent 128 "] = (640, 523) });
            Assert.NotNull(Received(lines, 117));
            Assert.Equal("exit", lines.Last());
        }

        [Fact]
        public void HostRequests_StatusEndJudgeAndDiscard()
        {
            File.WriteAllText(Path.Combine(Service, "1001/links.tsv"), $"0c1d2e3f405162738495a6b7c8d9eaf0\t{Key(1)}\t7\n");
            List<string> lines = Run(Viewer() + "send 110\nwait 111\nsend 114\nwait 115\nsend 165 Uni_k_code=1001\nwait 111\n" + End);
            Assert.Equal(new[] { "10", "10", "52" }, Statuses(lines));
            Assert.Contains("Result=1", Received(lines, 115));
            Assert.False(File.Exists(Path.Combine(Service, "1001/links.tsv")));
        }

        [Fact]
        public void Refer_AsksForTheCurrentJournalAndShowsItsVoucher()
        {
            List<string> lines = Run(
                $"on 138 send 139 SwkSerNo=5 Result=0 denno=3 ShohyoKeyCount=1 ShohyoKey={Key(4)} ShohyoStatus=0 select=1\n" +
                Start("/REFER") + "wait 138\nsleep 1500\n" +
                $"send 140 SwkSerNo=5 Result=0 denno=3 ShohyoKeyCount=1 ShohyoKey={Key(4)} ShohyoStatus=0 select=1\nsleep 1500\n" +
                Keys(Space) + "wait 120\n" + End);
            Assert.Contains("ShohyoKey=" + Key(4), Received(lines, 120));
        }

        [Fact]
        public void Exit_Sends117AndSavesTheVoucherData()
        {
            List<string> lines = Run(Viewer() + End);
            Assert.Equal("exit", lines.Last());
            Assert.True(File.Exists(Path.Combine(Ledger, "DSSyohyoData.xml")));
        }

        [Fact]
        public void HostRefusingTheStartUp_StopsTheViewer()
        {
            List<string> lines = Run("answer 124 0\n" + Start() + "wait 124\nsleep 1000\n");
            Assert.Null(Received(lines, 112));
            Assert.Contains("exit", lines);
        }

        [Fact]
        public void DFile_DeletesTheDownloadFolderAndReports()
        {
            Directory.CreateDirectory(Ledger);
            File.WriteAllText(Path.Combine(Ledger, "E0001.JPG_"), "x");
            List<string> lines = Run(Start("/DFILE") + "wait 117\n");
            Assert.Equal(new[] { "10", "30", "32" }, Statuses(lines));
            Assert.False(Directory.Exists(Path.Combine(Home, "EV1_8.0")));
        }

        [Fact]
        public void WrongInterfaceVersion_IsRefused()
        {
            List<string> lines = Run(Start("", ifv: 2) + "wait 111\n");
            Assert.Equal(new[] { "-1" }, Statuses(lines));
            Assert.Null(Received(lines, 124));
        }

        [Fact]
        public void SStore_StoresTheHostsLinksInTheService()
        {
            List<string> lines = Run(Start("/SSTORE") + "wait 126\nsleep 500\n" +
                $"send 133 Uni_k_code=1001 Kind=1 ShohyoKeyCount=1 NendoGuid=0c1d2e3f405162738495a6b7c8d9eaf0 ShohyoKey={Key(2)} SwkSerNo=8\nwait 117\n");
            Assert.Equal(new[] { "10", "40", "42" }, Statuses(lines));
            Assert.Contains(Key(2) + "\t8", File.ReadAllText(Path.Combine(Service, "1001/links.tsv")));
        }

        [Fact]
        public void SStore_WithARefusedAccount_ReportsAndEnds()
        {
            List<string> lines = Run(Start("/SSTORE", password: "wrong") + "wait 126\nsleep 500\n" +
                $"send 133 Uni_k_code=1001 Kind=1 ShohyoKeyCount=1 NendoGuid=0c1d2e3f405162738495a6b7c8d9eaf0 ShohyoKey={Key(2)} SwkSerNo=8\nwait 117\n");
            Assert.Equal(new[] { "10", "40", "-9" }, Statuses(lines));
            Assert.False(File.Exists(Path.Combine(Service, "1001/links.tsv")));
        }

        [Fact]
        public void SGet_DownloadsAndReportsTheStoreState()
        {
            File.WriteAllText(Path.Combine(Service, "1001/store.txt"), "1,20240401090000");
            List<string> lines = Run(Start("/SGET") + "wait 126\nsleep 500\nsend 131 Uni_k_code=1001\nwait 132\n" +
                $"send 133 Uni_k_code=1001 Kind=2 ShohyoKeyCount=1 NendoGuid=0c1d2e3f405162738495a6b7c8d9eaf0 ShohyoKey={Key(3)} SwkSerNo=9\nwait 111\nwait 111\nwait 111\n" +
                "send 135 Uni_k_code=1001\nsleep 500\nsend 131 Uni_k_code=1001\nwait 132\n" + End);
            List<string> states = lines.Where(l => l.StartsWith("recv 132 ")).ToList();
            Assert.Contains("StoreStatus=1 GetTime=\"20240401090000\"", states[0]);
            Assert.Contains("StoreStatus=0", states[1]);
            Assert.Equal(new[] { "10", "40", "42" }, Statuses(lines));
            Assert.True(File.Exists(Path.Combine(Ledger, "E0003.jpg")));
        }
    }
}
