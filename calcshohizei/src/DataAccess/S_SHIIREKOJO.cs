/*
 * Holds one record of amounts, method codes, refund-reason flags and account details, kept as
 * public properties with no checks. Initialize and InitializeForJinendoKousin reset the record
 * through InitContents, which clears the sixteen decimal amounts through InitTorihiki. SetSumData
 * overwrites the method codes and amounts with another instance's values. SetKeiriHoushiki spreads
 * one enum choice over several byte fields, and which fields get it depends on isKojin.
 * KanpuRiyuForKanpuMeisaisyo packs the three refund-reason booleans into one byte and unpacks them
 * again, and the Has properties test groups of amounts for any non-zero value.
 */
namespace calcshohizei.DataAccess
{
    /// <summary>
    /// Callers may set any property in any order. The packed byte and the Has properties are
    /// computed on every read rather than stored, so they always reflect the current field values.
    /// </summary>
    public class S_SHIIREKOJO
    {
        /// <summary>
        /// 還付事由出力形式を取得します
        /// </summary>
        public byte KanpuRiyuForKanpuMeisaisyo
        {
            // Builds the mask with bit 0 from kanpu_riyu_menzei, bit 1 from kanpu_riyu_setubi and
            // bit 2 from kanpu_riyu_etc. For example, menzei and etc true with setubi false gives
            // 0x1 | 0x4 = 5. The separate kanpu_riyu byte is neither read nor written here.
            get
            {
                // Starting from zero means any flag that is false leaves its bit clear, so the
                // result is always in the range 0 to 7.
                byte tmpVal = 0x0;
                tmpVal |= (byte)(kanpu_riyu_menzei ? 0x1 : 0x0);
                tmpVal |= (byte)(kanpu_riyu_setubi ? 0x2 : 0x0);
                tmpVal |= (byte)(kanpu_riyu_etc ? 0x4 : 0x0);
                return tmpVal;
            }
            // Decodes the same three bits back into the booleans, so writing a value and reading
            // it returns the value unchanged for 0 to 7.
            set
            {
                byte tmpVal = value;
                // Only the low three bits are tested and higher bits are dropped. For example,
                // setting 0xFF sets all three flags, and a later read returns 7, not 0xFF.
                kanpu_riyu_menzei = (tmpVal & 0x1) != 0x0;
                kanpu_riyu_setubi = (tmpVal & 0x2) != 0x0;
                kanpu_riyu_etc = (tmpVal & 0x4) != 0x0;
            }
        }
        /// <summary>
        /// ユーエヌアイファイル識別コード
        /// </summary>
        public int uni_k_code { get; set; }
        /// <summary>
        /// 計算方式
        /// </summary>
        public byte keiri_hosiki { get; set; }
        /// <summary>
        /// 損益計算方式
        /// </summary>
        public byte soneki_keiri { get; set; }
        /// <summary>
        /// 資産計算方式
        /// </summary>
        public byte shisan_keiri { get; set; }
        /// <summary>
        /// 仕入控除税額計算方式
        /// </summary>
        public byte shiire_keiri { get; set; }
        /// <summary>
        /// 取引0課税売上げ計
        /// </summary>
        public decimal torihiki0_kessan { get; set; }
        /// <summary>
        /// 取引0個別対応方式・共通対応
        /// </summary>
        public decimal torihiki0_kojogai { get; set; }
        /// <summary>
        /// 取引1課税売上げ計
        /// </summary>
        public decimal torihiki1_kessan { get; set; }
        /// <summary>
        /// 取引1個別対応方式・共通対応
        /// </summary>
        public decimal torihiki1_kojogai { get; set; }
        /// <summary>
        /// 取引2課税売上げ計
        /// </summary>
        public decimal torihiki2_kessan { get; set; }
        /// <summary>
        /// 取引2個別対応方式・共通対応
        /// </summary>
        public decimal torihiki2_kojogai { get; set; }
        /// <summary>
        /// 取引3課税売上げ計
        /// </summary>
        public decimal torihiki3_kessan { get; set; }
        /// <summary>
        /// 取引3個別対応方式・共通対応
        /// </summary>
        public decimal torihiki3_kojogai { get; set; }
        /// <summary>
        /// 取引4課税売上げ計
        /// </summary>
        public decimal torihiki4_kessan { get; set; }
        /// <summary>
        /// 取引4個別対応方式・共通対応
        /// </summary>
        public decimal torihiki4_kojogai { get; set; }
        /// <summary>
        /// 取引5課税売上げ計
        /// </summary>
        public decimal torihiki5_kessan { get; set; }
        /// <summary>
        /// 取引5個別対応方式・共通対応
        /// </summary>
        public decimal torihiki5_kojogai { get; set; }
        /// <summary>
        /// 取引6課税売上げ計
        /// </summary>
        public decimal torihiki6_kessan { get; set; }
        /// <summary>
        /// 取引6個別対応方式・共通対応
        /// </summary>
        public decimal torihiki6_kojogai { get; set; }
        /// <summary>
        /// 取引7課税売上げ計
        /// </summary>
        public decimal torihiki7_kessan { get; set; }
        /// <summary>
        /// 取引7個別対応方式・共通対応
        /// </summary>
        public decimal torihiki7_kojogai { get; set; }
        /// <summary>
        /// 仕入控除税額小計
        /// </summary>
        public decimal shire_kojo_zei { get; set; }
        /// <summary>
        /// 所得税の類型
        /// </summary>
        public string syotoku_type { get; set; }
        /// <summary>
        /// 還付事由(課税売上げと非課税売上げに係る消費税課税期間中の対価の返還等)
        /// </summary>
        public byte kanpu_riyu { get; set; }
        /// <summary>
        /// 申請理由等
        /// </summary>
        public string kanpu_etc { get; set; }
        /// <summary>
        /// 特殊状況
        /// </summary>
        public string tokusyu_jijo { get; set; }
        /// <summary>
        /// 入力済値の有無
        /// </summary>
        public bool inputVal { get; set; } = false;
        /// <summary>
        /// 還付事由(課税売上げと非課税売上げに係る消費税課税期間中の対価の返還等)出力形式（免税売上対応分）
        /// </summary>
        public bool kanpu_riyu_menzei { get; set; }
        /// <summary>
        /// 還付事由(課税売上げと非課税売上げに係る消費税課税期間中の対価の返還等)出力形式（居住用賃貸建物等対応分）
        /// </summary>
        public bool kanpu_riyu_setubi { get; set; }
        /// <summary>
        /// 還付事由(課税売上げと非課税売上げに係る消費税課税期間中の対価の返還等)出力形式（その他）
        /// </summary>
        public bool kanpu_riyu_etc { get; set; }
        /// <summary>
        /// 還付事由(課税売上げと非課税売上げに係る消費税課税期間中の対価の返還等)出力形式（その他）
        /// </summary>
        public string kanpu_riyu_etc_details { get; set; }
        /// <summary>
        /// 課税資産の譲渡等の対価の額に関する経理の方式
        /// </summary>
        public byte kzjoto_keiri { get; set; }
        /// <summary>
        ///  銀行名等
        /// </summary>
        public string bankname { get; set; }
        /// <summary>
        ///  銀行種別
        /// </summary>
        public byte banktype { get; set; }
        /// <summary>
        ///  支店名等
        /// </summary>
        public string shitenname { get; set; }
        /// <summary>
        ///  支店種別
        /// </summary>
        public byte shitentype { get; set; }
        /// <summary>
        ///  預金種類
        /// </summary>
        public string yokintype { get; set; }
        /// <summary>
        ///  口座番号
        /// </summary>
        public string kouzanumber { get; set; }
        /// <summary>
        ///  郵便局名等
        /// </summary>
        public string tukanname { get; set; }
        /// <summary>
        ///  郵便貯金扱所・出張所等
        /// </summary>
        public string tukanaddr { get; set; }
        /// <summary>
        ///  固定資産等の取得価額等の資本的支出の有無
        /// </summary>
        public byte kotei_keiri { get; set; }
        /// <summary>
        ///  損益金額に係る入力項目の有無（判定用）
        /// </summary>
        public bool HasSonekiKin => torihiki0_kessan != 0 || torihiki0_kojogai != 0 || torihiki1_kessan != 0 || torihiki1_kojogai != 0 || torihiki2_kessan != 0 || torihiki2_kojogai != 0 || torihiki3_kessan != 0 || torihiki3_kojogai != 0;

        /// <summary>
        ///  損益金額に係る入力項目の有無（判定用）
        /// </summary>
        public bool HasShisanKin => torihiki4_kessan != 0 || torihiki4_kojogai != 0 || torihiki5_kessan != 0 || torihiki5_kojogai != 0;

        /// <summary>
        ///  損益金額に係る入力項目の有無（判定用）
        ///  「仕入金額に係る消費税額の控除」も含む
        /// </summary>
        public bool HasShisanKinForHojinKanpu => HasShisanKin || torihiki6_kessan != 0 || torihiki6_kojogai != 0;

        /// <summary>
        ///  損益金額に係る入力項目の有無（判定用）
        ///  個人版「仕入金額に係る消費税額の控除の特例」も含む
        /// </summary>
        public bool HasKinForKojin => HasSonekiKin || HasShisanKin || torihiki6_kessan != 0 || torihiki6_kojogai != 0 || torihiki7_kessan != 0 || torihiki7_kojogai != 0;

        /// <summary>
        /// Leaves numbers at zero and the string properties null. Only inputVal gets an explicit
        /// false from its initializer. Call Initialize to get empty strings instead of null.
        /// </summary>
        public S_SHIIREKOJO()
        {
        }

        /// <summary>
        /// コンストラクタで作成したオブジェクトを、新規作成時の内容に初期化します。
        /// </summary>
        public void Initialize()
        {
            // InitContents does not touch uni_k_code or syotoku_type, so a full reset must clear
            // them here first.
            uni_k_code = 0;
            syotoku_type = "";
            // Calling this after the two lines above clears every stored field of the record.
            InitContents();
        }
        /// <summary>
        /// Resets the same fields as Initialize but keeps both uni_k_code and syotoku_type, because
        /// it calls InitContents without clearing them first.
        /// </summary>
        public void InitializeForJinendoKousin()
        {
            // 既存のsyotoku_typeは削除しない
            InitContents();
        }

        /// <summary>
        /// Resets every stored field except uni_k_code and syotoku_type. Strings become empty
        /// rather than null, so later string use on them will not meet a null.
        /// </summary>
        public void InitContents()
        {
            keiri_hosiki = 0;
            soneki_keiri = 0;
            shisan_keiri = 0;
            shiire_keiri = 0;
            // Delegates the sixteen amounts to InitTorihiki so the list of amount fields is kept
            // in one place. After this call, every Has property reads false.
            InitTorihiki();
            shire_kojo_zei = 0M;
            // kanpu_riyu is cleared independently of the three booleans below, since the packed
            // property does not link them.
            kanpu_riyu = 0;
            kanpu_etc = "";
            tokusyu_jijo = "";
            // Marks the record as having no entered values. Nothing else in this class sets it
            // back to true.
            inputVal = false;
            kanpu_riyu_menzei = false;
            kanpu_riyu_setubi = false;
            kanpu_riyu_etc = false;
            kanpu_riyu_etc_details = "";
            kzjoto_keiri = 0;
            bankname = "";
            banktype = 0;
            shitenname = "";
            shitentype = 0;
            yokintype = "";
            kouzanumber = "";
            tukanname = "";
            tukanaddr = "";
            kotei_keiri = 0;
        }

        /// <summary>
        /// Zeroes both the kessan and kojogai amounts for all eight torihiki groups, 0 through 7.
        /// </summary>
        public void InitTorihiki()
        {
            torihiki0_kessan = 0M;
            torihiki0_kojogai = 0M;
            torihiki1_kessan = 0M;
            torihiki1_kojogai = 0M;
            torihiki2_kessan = 0M;
            torihiki2_kojogai = 0M;
            torihiki3_kessan = 0M;
            torihiki3_kojogai = 0M;
            torihiki4_kessan = 0M;
            torihiki4_kojogai = 0M;
            torihiki5_kessan = 0M;
            torihiki5_kojogai = 0M;
            torihiki6_kessan = 0M;
            torihiki6_kojogai = 0M;
            torihiki7_kessan = 0M;
            torihiki7_kojogai = 0M;
        }

        /// <summary>
        /// 指定したオブジェクトが保持する内容を設定します。(合計データを設定する場合に使用します。)
        /// </summary>
        /// <param name="source"></param>
        public void SetSumData(S_SHIIREKOJO source)
        {
            // Copies the four method codes and the sixteen amounts by overwriting, not adding. The
            // refund fields, text, account fields, kzjoto_keiri, kotei_keiri, shire_kojo_zei,
            // inputVal, uni_k_code and syotoku_type all keep the target's own values. A null
            // source throws NullReferenceException on this first line.
            keiri_hosiki = source.keiri_hosiki;
            soneki_keiri = source.soneki_keiri;
            shisan_keiri = source.shisan_keiri;
            shiire_keiri = source.shiire_keiri;
            torihiki0_kessan = source.torihiki0_kessan;
            torihiki0_kojogai = source.torihiki0_kojogai;
            torihiki1_kessan = source.torihiki1_kessan;
            torihiki1_kojogai = source.torihiki1_kojogai;
            torihiki2_kessan = source.torihiki2_kessan;
            torihiki2_kojogai = source.torihiki2_kojogai;
            torihiki3_kessan = source.torihiki3_kessan;
            torihiki3_kojogai = source.torihiki3_kojogai;
            torihiki4_kessan = source.torihiki4_kessan;
            torihiki4_kojogai = source.torihiki4_kojogai;
            torihiki5_kessan = source.torihiki5_kessan;
            torihiki5_kojogai = source.torihiki5_kojogai;
            torihiki6_kessan = source.torihiki6_kessan;
            torihiki6_kojogai = source.torihiki6_kojogai;
            torihiki7_kessan = source.torihiki7_kessan;
            torihiki7_kojogai = source.torihiki7_kojogai;
        }

        /// <summary>
        /// The members take the values 0, 1 and 2 by their order. SetKeiriHoushiki stores these
        /// numbers as bytes, so reordering the members would change the stored codes.
        /// </summary>
        public enum KeiriHoshiki
        {
            NonSelect = 0,
            ZeiKomi,
            ZeiNuki
        }

        /// <summary>
        /// With isKojin true, exactly one group gets the code: keiri_hosiki holds it and
        /// soneki_keiri and shisan_keiri are zeroed. With isKojin false, soneki_keiri and
        /// shisan_keiri hold it and keiri_hosiki is zeroed.
        /// </summary>
        public void SetKeiriHoushiki(KeiriHoshiki keiriHoushiki, bool isKojin)
        {
            byte srcVal = (byte)keiriHoushiki;
            // The chained assignment gives these three fields the same code whatever isKojin is.
            kzjoto_keiri = kotei_keiri = shiire_keiri = srcVal;
            // Worked example: ZeiNuki with isKojin false sets kzjoto_keiri, kotei_keiri,
            // shiire_keiri, shisan_keiri and soneki_keiri to 2, and keiri_hosiki to 0. With
            // isKojin true, keiri_hosiki becomes 2 and shisan_keiri and soneki_keiri become 0
            // instead.
            if (isKojin)
            {
                keiri_hosiki = srcVal;
                shisan_keiri = soneki_keiri = 0;
            }
            else
            {
                shisan_keiri = soneki_keiri = srcVal;
                // Clearing the other group's fields means any earlier choice made with the
                // opposite isKojin does not linger.
                keiri_hosiki = 0;
            }
        }
    }
}
