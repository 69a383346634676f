// Stand-in for Evnevo.VCAM (stubs/Evnevo.VCAM, see KCAccess.cs): the journals the service predicts
// for an evidence, and the feedback of the journals actually entered, as VM1EX uses them.
//   <ledger>/shiwake.tsv    the predicted journals: a header line naming Uuid and ShiwakePresume
//                           fields, then one journal a line for the evidence with that Uuid
//   <ledger>/feedback.tsv   the feedback received: a header line naming FBShiwakeWithKaikeiInfo
//                           fields, then one journal a line, the last one for each predict_id
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Evnevo.VCAM.ComDef;
using Evnevo.VCAM.Model;

namespace Evnevo.VCAM.Model
{
    /// <summary>
    /// A journal line as entered, with the company's accounting profile, sent back as feedback.
    /// </summary>
    public class FBShiwakeWithKaikeiInfo : ShiwakePresume
    {
        public int KishuDate;
        public int KimatsuDate;
        public int Kessanki;
        public int CostKomokuYN;
        public int ChukanKessan;
        public int Gyoshu;
        public int HojinKojinKubun;
        public int KaishahouTaiou;
        public int KojinSinkokuType;
        public int NpoDataType;
        public int CarDataType;
        public string SaishinPostcode;
        public int KaishaSetsuritsuDate;
        public int ShinkokuKubun;
        public int JigyoBunrui;
        public int Zeishori;
        public int HasuShori;
        public int KazeiShiireKojo;
        public int KeiriHoshiki;
    }
}

namespace Evnevo.VCAM.ComInterface
{
    public partial class KCAccess
    {
        /// <summary>
        /// Each evidence gets the journals shiwake.tsv predicts for it.
        /// </summary>
        private void AddShiwakes(long uniKCode, EvidenceImageEx[] images)
        {
            if (images == null) return;
            foreach (Dictionary<string, string> r in Table(Path.Combine(Ledger(uniKCode), "shiwake.tsv")))
            {
                EvidenceImageEx image = images.FirstOrDefault(e => e.Uuid == r["Uuid"]);
                if (image != null)
                {
                    image.Shiwakes.Add(Fill(new ShiwakePresume(), r));
                }
            }
        }

        /// <summary>
        /// Stores the journals entered for predicted ones (by predict_id) and counts them; a line
        /// whose predict_id the ledger never predicted is not taken.
        /// </summary>
        public KCAMErrCode FeedbackShiwakeList(string token, long uniKCode, List<FBShiwakeWithKaikeiInfo> shiwakes, out int count, out string msg)
        {
            count = 0;
            if (Check(token, out msg) != KCAMErrCode.SUCCESS)
            {
                return KCAMErrCode.KCVS_E_NOT_AUTHENTICATED;
            }
            HashSet<string> predicted = new HashSet<string>(Table(Path.Combine(Ledger(uniKCode), "shiwake.tsv")).Select(r => r.TryGetValue("predict_id", out string v) ? v : ""));
            string file = Path.Combine(Ledger(uniKCode), "feedback.tsv");
            FieldInfo[] fields = typeof(FBShiwakeWithKaikeiInfo).GetFields();
            var stored = Table(file).ToDictionary(r => r["predict_id"], r => string.Join("\t", fields.Select(f => r.TryGetValue(f.Name, out string v) ? v : "")));
            foreach (FBShiwakeWithKaikeiInfo s in shiwakes.Where(s => predicted.Contains(s.predict_id ?? "")))
            {
                stored[s.predict_id] = string.Join("\t", fields.Select(f => Convert.ToString(f.GetValue(s))));
                count++;
            }
            File.WriteAllLines(file, new[] { string.Join("\t", fields.Select(f => f.Name)) }.Concat(stored.Values));
            return KCAMErrCode.SUCCESS;
        }

        /// <summary>
        /// A tab-separated file with a header line, as field name to value.
        /// </summary>
        private static List<Dictionary<string, string>> Table(string file)
        {
            if (!File.Exists(file)) return new List<Dictionary<string, string>>();
            string[] lines = File.ReadAllLines(file).Where(l => l.Trim() != "").ToArray();
            string[] names = lines[0].Split('\t');
            return lines.Skip(1).Select(l => l.Split('\t'))
                .Select(v => names.Select((n, i) => new { n, v = i < v.Length ? v[i] : "" }).ToDictionary(x => x.n, x => x.v)).ToList();
        }

        private static T Fill<T>(T target, Dictionary<string, string> values)
        {
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                if (values.TryGetValue(f.Name, out string v))
                {
                    f.SetValue(target, f.FieldType == typeof(string) ? v : Convert.ChangeType(v == "" ? "0" : v, f.FieldType));
                }
            }
            return target;
        }
    }
}
