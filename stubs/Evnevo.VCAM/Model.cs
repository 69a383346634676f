// Stand-in for Evnevo.VCAM (stubs/Evnevo.VCAM, see KCAccess.cs): the evidence records the service
// returns and the link keys it takes.
using System.Collections.Generic;

namespace Evnevo.VCAM.Model
{
    /// <summary>
    /// One evidence file on the service.
    /// </summary>
    public class EvidenceImage
    {
        public string Uuid;
        public int Kind;
        public string EviNo;
        public long UniKCd;
        public long GroupNo;
        public long RelationNo;
        public short JunNo;
        public string Memo;
        public int PdfJunNo;
        public int PdfShoruiCount;
        public string PdfSentoEviNo;
        public int Edited;
        public string FileName;
    }

    /// <summary>
    /// An evidence file with the journals the service predicts for it.
    /// </summary>
    public class EvidenceImageEx : EvidenceImage
    {
        public List<ShiwakePresume> Shiwakes = new List<ShiwakePresume>();
    }

    /// <summary>
    /// A predicted journal line.
    /// </summary>
    public class ShiwakePresume
    {
        public int dent_no;
        public int gyo_no;
        public int dent_date;
        public int dr_kmk_code;
        public string dr_kmk_name;
        public int dr_hoj_kmk_code;
        public string dr_hoj_kmk_name;
        public int dr_bmn_code;
        public string dr_bmn_name;
        public int dr_kazei_kubun_code;
        public int dr_jigyo_bunrui_code;
        public int dr_zei_shori_code;
        public string dr_keikasochi_code;
        public string dr_zeiritsu;
        public long dr_kingaku;
        public long dr_shohizei;
        public int cr_kmk_code;
        public string cr_kmk_name;
        public int cr_hoj_kmk_code;
        public string cr_hoj_kmk_name;
        public int cr_bmn_code;
        public string cr_bmn_name;
        public int cr_kazei_kubun_code;
        public int cr_jigyo_bunrui_code;
        public int cr_zei_shori_code;
        public string cr_keikasochi_code;
        public string cr_zeiritsu;
        public long cr_kingaku;
        public long cr_shohizei;
        public string tekiyo;
        public string hojo_tekiyo;
        public string memo;
        public int fusen1;
        public int fusen2;
        public int dent_shubetsu;
        public string predict_id;
        public string transaction_no;
    }
}

namespace Evnevo.VCAM.Web.Param
{
    /// <summary>
    /// A link of an evidence to a journal (SiwakeSerNo) in a fiscal year (NendoId).
    /// </summary>
    public class NendoUuid
    {
        public string NendoId;
        public string Uuid;
        public int SiwakeSerNo;
    }
}
