// Stand-in for Evnevo.VCAM, the client library of the cloud evidence-image service
// (stubs/Evnevo.VCAM, see the README). Only the members the viewers call are here.
//
// The "service" is a local folder named by the environment setting EVNEVO_VCAM_FOLDER:
//   account.txt               Key=Value lines: JimushoCode, UserId, Password, JwtToken
//   <ledger>/evidence.tsv     one evidence a line, tab-separated, with a header line naming the
//                             EvidenceImage fields (Uuid, Kind, EviNo, GroupNo, RelationNo, JunNo,
//                             Edited, FileName, Memo, PdfJunNo, PdfShoruiCount, PdfSentoEviNo)
//                             and Invoice (1: registered with an invoice number)
//   <ledger>/<FileName>       the evidence files
//   <ledger>/links.tsv        journal links stored by a sync (NendoId, Uuid, SiwakeSerNo)
//   <ledger>/store.txt        store state "status,yyyyMMddHHmmss"
// where <ledger> is the ledger code (uniKCode). Log-in checks account.txt; downloads copy the
// ledger's files and report their data; an evidence with a stored journal link reads as Edited.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evnevo.VCAM.ComDef;
using Evnevo.VCAM.Model;
using Evnevo.VCAM.Web.Param;

namespace Evnevo.VCAM.ComInterface
{
    /// <summary>
    /// One session with the evidence service.
    /// </summary>
    public partial class KCAccess
    {
        public const string FolderSetting = "EVNEVO_VCAM_FOLDER";

        private string _folder;
        private string _token;

        /// <summary>
        /// Connects to the service (its folder).
        /// </summary>
        public KCAMErrCode Init(string appName, bool proxyUse, bool ieProxy, string host, int port, string userId, string password, string userAgent, out string msg)
        {
            msg = "";
            _folder = Environment.GetEnvironmentVariable(FolderSetting);
            if (string.IsNullOrEmpty(_folder) || !Directory.Exists(_folder))
            {
                msg = $"service folder not found ({FolderSetting}={_folder})";
                return KCAMErrCode.ERROR_WHILE_COMM;
            }
            return KCAMErrCode.SUCCESS;
        }

        /// <summary>
        /// Signs in with a JWT token, or else with office code, user and password.
        /// </summary>
        public KCAMErrCode Authenticate(ref KCAccountProperty prop, out string token, out UserClassification userClassification, out string msg)
        {
            token = "";
            userClassification = UserClassification.PROHIBITION;
            msg = "";
            if (_folder == null)
            {
                msg = "not initialized";
                return KCAMErrCode.ERROR_WHILE_COMM;
            }
            Dictionary<string, string> account = File.ReadAllLines(Path.Combine(_folder, "account.txt"))
                .Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
            string Get(string key) => account.TryGetValue(key, out string v) ? v : "";
            bool ok = string.IsNullOrEmpty(prop.JwtToken)
                ? prop.KaikeiJimushoCode.ToString() == Get("JimushoCode") && prop.UserId == Get("UserId") && prop.Password == Get("Password")
                : prop.JwtToken == Get("JwtToken");
            if (!ok)
            {
                msg = "account refused";
                return KCAMErrCode.KCVS_E_AUTHENTICATE;
            }
            _token = token = Guid.NewGuid().ToString("N");
            userClassification = UserClassification.GENERAL;
            return KCAMErrCode.SUCCESS;
        }

        public KCAMErrCode DeAuthenticate(string token, out string msg)
        {
            KCAMErrCode ret = Check(token, out msg);
            _token = null;
            return ret;
        }

        public void Term()
        {
            _token = null;
            _folder = null;
        }

        /// <summary>
        /// Downloads a ledger's evidence files into path and returns their data. Patterns 1 and 2
        /// take the evidence not yet linked and those in uuids, 5 syncs the links in nendoUuids
        /// (kakunoFlag 1: stores them, else downloads their files), the others take the evidence
        /// in uuids. Only the first maxGetFileData files are copied (0: all).
        /// </summary>
        public KCAMErrCode DownloadNotattachImage(string token, long uniKCode, int pattern, string nendoId, List<string> uuids, List<NendoUuid> nendoUuids, int kakunoFlag, string path, int maxGetFileData, out EvidenceImage[] images, out string msg)
        {
            images = null;
            if (Check(token, out msg) != KCAMErrCode.SUCCESS)
            {
                return KCAMErrCode.KCVS_E_NOT_AUTHENTICATED;
            }
            string ledger = Ledger(uniKCode);
            if (pattern == 5)
            {
                uuids = nendoUuids.Select(n => n.Uuid).ToList();
                if (kakunoFlag == 1 && Directory.Exists(ledger))
                {
                    File.WriteAllLines(Path.Combine(ledger, "links.tsv"), nendoUuids.Select(n => $"{n.NendoId}\t{n.Uuid}\t{n.SiwakeSerNo}"));
                    File.WriteAllText(Path.Combine(ledger, "store.txt"), "1," + DateTime.Now.ToString("yyyyMMddHHmmss"));
                    maxGetFileData = -1;
                }
            }
            List<EvidenceImageEx> found = Find(uniKCode, uuids, pattern == 1 || pattern == 2);
            if (found.Count == 0 && pattern != 5)
            {
                msg = "no evidence";
                return KCAMErrCode.KCVS_E_SHOHYO_NOT_EXIST;
            }
            foreach (EvidenceImageEx e in found.Take(maxGetFileData == 0 ? found.Count : Math.Max(maxGetFileData, 0)))
            {
                File.Copy(Path.Combine(ledger, e.FileName), Path.Combine(path, e.FileName), true);
            }
            images = found.ToArray();
            return KCAMErrCode.SUCCESS;
        }

        /// <summary>
        /// As DownloadNotattachImage, with the journals predicted for each evidence.
        /// </summary>
        public KCAMErrCode DownloadNotattachImageEx(string token, long uniKCode, int pattern, string nendoId, List<string> uuids, string path, int maxGetFileData, out EvidenceImageEx[] images, out string msg)
        {
            KCAMErrCode ret = DownloadNotattachImage(token, uniKCode, pattern, nendoId, uuids, new List<NendoUuid>(), 0, path, maxGetFileData, out EvidenceImage[] found, out msg);
            images = found?.Cast<EvidenceImageEx>().ToArray();
            AddShiwakes(uniKCode, images);
            return ret;
        }

        /// <summary>
        /// Store state of a ledger as "status,yyyyMMddHHmmss" (require 0). Require 1 notifies
        /// that the stored data was taken back, which resets the status to 0.
        /// </summary>
        public KCAMErrCode RequireStoreState(string token, long uniKCode, int require, out string storeStatus, out string msg)
        {
            storeStatus = "";
            if (Check(token, out msg) != KCAMErrCode.SUCCESS)
            {
                return KCAMErrCode.KCVS_E_NOT_AUTHENTICATED;
            }
            string file = Path.Combine(Ledger(uniKCode), "store.txt");
            if (!Directory.Exists(Ledger(uniKCode)))
            {
                msg = "no ledger";
                return KCAMErrCode.KCVS_E_SHOHYO_NOT_EXIST;
            }
            if (require == 1)
            {
                File.WriteAllText(file, "0," + DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
            storeStatus = File.Exists(file) ? File.ReadAllText(file).Trim() : "0,00000000000000";
            return KCAMErrCode.SUCCESS;
        }

        /// <summary>
        /// Whether the ledger holds evidence registered with an invoice number, and how many.
        /// </summary>
        public KCAMErrCode RequireInvoice(string token, long uniKCode, out bool result, out int count, out string msg)
        {
            result = false;
            count = 0;
            if (Check(token, out msg) != KCAMErrCode.SUCCESS)
            {
                return KCAMErrCode.KCVS_E_NOT_AUTHENTICATED;
            }
            count = Rows(uniKCode).Count(r => r.TryGetValue("Invoice", out string v) && v == "1");
            result = count > 0;
            return KCAMErrCode.SUCCESS;
        }

        /// <summary>
        /// The ledger's journals were discarded: its stored links go.
        /// </summary>
        public KCAMErrCode RequireDiscard(string token, long uniKCode, ref string errorMessage, ref string msg)
        {
            if (Check(token, out msg) != KCAMErrCode.SUCCESS)
            {
                errorMessage = msg;
                return KCAMErrCode.KCVS_E_NOT_AUTHENTICATED;
            }
            if (!Directory.Exists(Ledger(uniKCode)))
            {
                errorMessage = msg = "no ledger";
                return KCAMErrCode.KCVS_E_SHOHYO_NOT_EXIST;
            }
            File.Delete(Path.Combine(Ledger(uniKCode), "links.tsv"));
            return KCAMErrCode.SUCCESS;
        }

        private KCAMErrCode Check(string token, out string msg)
        {
            msg = "";
            if (_token == null || token != _token)
            {
                msg = "not signed in";
                return KCAMErrCode.KCVS_E_NOT_AUTHENTICATED;
            }
            return KCAMErrCode.SUCCESS;
        }

        private string Ledger(long uniKCode) => Path.Combine(_folder, uniKCode.ToString());

        /// <summary>
        /// evidence.tsv's lines as field name to value.
        /// </summary>
        private List<Dictionary<string, string>> Rows(long uniKCode) => Table(Path.Combine(Ledger(uniKCode), "evidence.tsv"));

        /// <summary>
        /// The ledger's evidence in uuids, and with notAttached those not yet linked (Edited 0),
        /// in group and page order.
        /// </summary>
        private List<EvidenceImageEx> Find(long uniKCode, List<string> uuids, bool notAttached)
        {
            string links = Path.Combine(Ledger(uniKCode), "links.tsv");
            HashSet<string> linked = new HashSet<string>(File.Exists(links)
                ? File.ReadAllLines(links).Select(l => l.Split('\t')).Where(v => v.Length > 2 && v[2] != "0").Select(v => v[1])
                : new string[0]);
            var list = new List<EvidenceImageEx>();
            foreach (Dictionary<string, string> r in Rows(uniKCode))
            {
                string Get(string key) => r.TryGetValue(key, out string v) ? v : "";
                long Num(string key) => long.TryParse(Get(key), out long n) ? n : 0;
                string uuid = Get("Uuid");
                int edited = linked.Contains(uuid) ? 1 : (int)Num("Edited");
                if (!uuids.Contains(uuid) && !(notAttached && edited == 0))
                {
                    continue;
                }
                list.Add(new EvidenceImageEx
                {
                    Uuid = uuid,
                    Kind = (int)Num("Kind"),
                    EviNo = Get("EviNo"),
                    UniKCd = uniKCode,
                    GroupNo = Num("GroupNo"),
                    RelationNo = Num("RelationNo"),
                    JunNo = (short)Num("JunNo"),
                    Memo = Get("Memo"),
                    PdfJunNo = (int)Num("PdfJunNo"),
                    PdfShoruiCount = (int)Num("PdfShoruiCount"),
                    PdfSentoEviNo = Get("PdfSentoEviNo"),
                    Edited = edited,
                    FileName = Get("FileName"),
                });
            }
            return list.OrderBy(e => e.GroupNo).ThenBy(e => e.JunNo).ToList();
        }
    }
}
