/*
 * Holds the inputs and results for one consumption-tax calculation. These are the calculation-type
 * codes, period dates, print-only filing details, adjustment amounts and a `details` dictionary
 * with one SZeiCondDetail per TaxRate. Boolean properties turn the short and int codes and the
 * yyyymmdd integer dates into conditions that callers can test. The constructor fills `details`
 * for every TaxRate, so the clear methods, Clone, the scans and the forwarding properties at the
 * end can index any rate without a missing key. InitializeForJinendoKousin moves the object onto a
 * new period and then empties the adjustment and summed values that belong to the old one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static calcshohizei.DataAccess.S_SIWAKE;

namespace calcshohizei.DataAccess
{
    public partial class SZeiCondInfo : ICloneable
    {
        /// <summary>
        /// Marker month stored in sumStMonth and sumEdMonth. IsFullTermSum, IsStKessan and
        /// IsEdKessan compare against it, and InitializeForJinendoKousin writes it. It is 13, so it
        /// cannot collide with a calendar month from 1 to 12.
        /// </summary>
        public const int KESSAN_MONTH = 13;
        public const int KESSAN_MONTH_INTERNAL = 12;

        /// <summary>
        /// Codes for kazeiKbn, tested by IsMenzei, IsIppan and IsKani. Any value outside 0 to 2
        /// makes all three properties false, and the tokurei clearing branches then do nothing.
        /// </summary>
        public const short MENZEI = 0;
        public const short IPPAN = 1;
        public const short KANI = 2;

        // 95%ルール変更日付
        public const int DATE_95RULE_CHANGE = 20120401; // 2012/04/01

        // 令和の開始日
        public const int DATE_RAIWA_START = 20190501;

        // スキーマ
        public int uni_k_code = 0;
        /// <summary>
        /// Only the value 1 makes IsShoki true; other nonzero values read as false. The IsShoki
        /// setter always writes 0 or 1.
        /// </summary>
        public short shokiFlg = 0;
        /// <summary>
        /// IsChuukanShinkoku tests for 2 and IsSyuseiShinkoku tests for 3. Any other value
        /// satisfies neither.
        /// </summary>
        public short shinkokuKbn = 0;
        /// <summary>
        /// IsKojin is true only for 2. Every other value, including the default 0, makes IsHojin
        /// true.
        /// </summary>
        public short keitaiKbn = 0;
        public short kazeiKbn = 0;
        /// <summary>
        /// IsKobetu is true only when this equals 1.
        /// </summary>
        public short shirKojo = 0;
        public short jigyoKbn = 0;
        public short keikaFlg = 0;
        public short kanbenFlg = 0;
        /// <summary>
        /// Starts as null, is set to an empty string by InitializeForJinendoKousin, and is copied
        /// by reference in Clone.
        /// </summary>
        public string calcTime;
        /// <summary>
        /// Reset to null by InitializeForJinendoKousin when a new period begins.
        /// </summary>
        public DateTime? updateTime = null;

        // 税務署提出用印刷専用情報の項目
        public int kaikeiKikanSt = 0;
        /// <summary>
        /// The period fields hold dates as yyyymmdd integers. Plain integer comparison therefore
        /// matches chronological order, which every date property here relies on.
        /// </summary>
        public int kaikeiKikanEd = 0;
        public int kazeiKikanSt = 0;
        public int kazeiKikanEd = 0;
        public int shinkokuDay = 0;
        /// <summary>
        /// The summation range. IsFullTermSum needs it to equal the kaikei period, and several date
        /// checks read sumSt or sumEd instead of the kaikei or kazei dates.
        /// </summary>
        public int sumSt = 0;
        public int sumEd = 0;
        public short sumStMonth = 0;
        public short sumEdMonth = 0;
        public short tyukanKessan = 0;
        public short urgTumiage = 0;
        public short shirTumiage = 0;
        public int tyukanSt = 0;
        public int tyukanEd = 0;
        public short kappuTekiyo = 0;
        public short nobeTekiyo = 0;
        public short kouzTekiyo = 0;
        public short genkinTekiyo = 0;
        public string zeiriName;
        public string zeiriTel1;
        public string zeiriTel2;
        public string zeiriTel3;
        public short zeiri_30 = 0;
        public short zeiri_33_2 = 0;
        public string zeimuName;
        public string nouzeiAdr1;
        public string nouzeiAdr2;
        public string nouzeiTel1;
        public string nouzeiTel2;
        public string nouzeiTel3;
        public string meisyo;
        public string meisyoFuri;
        public string daiName;
        public string daiNameFuri;
        public string keiriName;
        public string seiriNo;
        public bool soufuFuyo = false;
        public string bankName;
        public short bankType = 0;
        public string shitenName;
        public short shitenType = 0;
        public short ykinType = 0;
        public string kouzaNo;
        public string postName;
        public string postKigo1;
        public string postKigo2;
        /// <summary>
        /// These amounts are zeroed by ClearChouseiValue. A zero mKijunUrg while IsShoki holds
        /// makes ShouldCalcKijunUrg true.
        /// </summary>
        public decimal mTyukanNoufu = 0;
        public decimal mTyukanJoto = 0;
        public decimal mKiKakkutei = 0;
        public decimal mKikakuteiJoto = 0;
        public decimal mKijunUrg = 0;
        /// <summary>
        /// ClearChouseiValue resets the flags by95Rule through niwaritokurei. fikaekeizoku,
        /// koukinuketori, tukasan and tukanpu are not reset there, so they keep their values
        /// through InitializeForJinendoKousin.
        /// </summary>
        public short by95Rule = 0;
        public short shirekojoprn = 0;
        public short tokureikeisan = 0;
        /// <summary>
        /// 1 selects UseUrgTokurei10Days and 2 selects UseUrgTokureiKouri. Any other value makes
        /// UseUrgTokurei false.
        /// </summary>
        public int urgtokurei = 0;
        public int shirtokurei = 0;
        public short niwaritokurei = 0;
        public short fikaekeizoku = 0;
        public short koukinuketori = 0;
        public short tukasan = 0;
        public short tukanpu = 0;
        public decimal menzeikikanurg = 0;

        /// <summary>
        /// Any nonzero stored value reads as true, and the setter normalises the field to 0 or 1.
        /// </summary>
        public bool UseShiireKojoPrn { get => shirekojoprn != 0; set => shirekojoprn = (short)(value ? 1 : 0); }
        public decimal KazeiUriageForMenzei
        {
            get
            {
                decimal sum = 0;
                // Adds KazeiUriage and MenzeiUriage for every rate, then drops the fraction toward
                // zero. For example, 1000.6 plus 200.7 gives 1201.3, which returns 1201, and a
                // total of -5.5 returns -5.
                foreach (var d in details.Values)
                {
                    sum += d.KazeiUriage;
                    sum += d.MenzeiUriage;
                }
                return decimal.Truncate(sum);
            }
        }

        public string NouzeiAdr1 => nouzeiAdr1;
        public string NouzeiAdr2 => nouzeiAdr2;

        public bool IsMenzei => kazeiKbn == MENZEI;
        public bool IsIppan => kazeiKbn == IPPAN;
        public bool IsKani => kazeiKbn == KANI;

        /// <summary>
        /// Tests the summation start, not the kaikei start. A partial-period sum can therefore fall
        /// on the other side of the threshold from its business year.
        /// </summary>
        public bool IsBeforeDate95RuleChange { get => sumSt < DATE_95RULE_CHANGE; }

        public bool IsFullTermSum
        {
            get
            {
                // All three conditions must hold. If the dates match but sumEdMonth is 12, the
                // result is false; the same dates with sumEdMonth set to 13 give true.
                return sumSt == kaikeiKikanSt && sumEd == kaikeiKikanEd && sumEdMonth == KESSAN_MONTH;
            }
        }

        public bool IsUriageTumiage => urgTumiage != 0;
        public bool IsShiireTumiage => shirTumiage != 0;

        public bool IsKobetu => shirKojo == 1;
        public bool IsKeikaSochi { get => keikaFlg != 0; set => keikaFlg = (short)(value ? 1 : 0); }
        public bool IsNiwari { get => niwaritokurei != 0; set => niwaritokurei = (short)(value ? 1 : 0); }
        public bool IsKanben { get => kanbenFlg != 0; set => kanbenFlg = (short)(value ? 1 : 0); }
        public bool IsSyuseiShinkoku => shinkokuKbn == 3;
        public bool IsChuukanShinkoku => shinkokuKbn == 2;
        public bool IsKojin => keitaiKbn == 2;
        public bool IsHojin => !(keitaiKbn == 2);

        /// <summary>
        /// The comparison is inclusive, so a period starting exactly on the threshold date counts
        /// as after it.
        /// </summary>
        public bool IsKaikeiStAfterInvoice => kaikeiKikanSt >= 20231001;

        public bool IsBeforeJigyo6Enable
        {
            get
            {
                // An interim filing is judged by its business-year start and any other filing by
                // its summation start. The comparison is strict, so a start date equal to the
                // threshold gives false.
                var dt = IsChuukanShinkoku ? kaikeiKikanSt : sumSt;
                // 2015/04/01
                return dt < 20150401;
            }
        }

        public bool IsAfterR04SZeiseiDay
        {
            get
            {
                // Uses the summation end and an inclusive comparison.
                return sumEd >= 20220401;
            }
        }

        public bool IsAfterR05SZeiseiDay
        {
            get
            {
                // Same rule as IsAfterR04SZeiseiDay, with a later threshold.
                return sumEd >= 20231001;
            }
        }

        public bool IsBeforeJigyo6EnableForErrChk
        {
            get
            {
                // Differs from IsBeforeJigyo6Enable only in also using kaikeiKikanSt when IsShoki
                // is true.
                var dt = (IsShoki || IsChuukanShinkoku) ? kaikeiKikanSt : sumSt;
                // 2015/04/01
                return dt < 20150401;
            }
        }

        public bool IsBeforeReiwaYear
        {
            get
            {
                // The chosen end date and shinkokuDay must both be earlier than DATE_RAIWA_START.
                // An unset shinkokuDay of 0 is always earlier, so it never blocks a true result.
                var dt = IsShoki ? kaikeiKikanEd : kazeiKikanEd;
                return dt < DATE_RAIWA_START && shinkokuDay < DATE_RAIWA_START;
            }
        }

        public bool IsStKessan => sumStMonth == KESSAN_MONTH;
        public bool IsEdKessan => sumEdMonth == KESSAN_MONTH;
        public bool IsShoki
        {
            get => shokiFlg == 1;

            // Convert.ToInt16 turns true into 1 and false into 0, which matches the == 1 test in
            // the getter.
            set => shokiFlg = Convert.ToInt16(value);
        }
        /// <summary>
        /// True only when the flag is on and no base sales amount has been entered or computed yet;
        /// any nonzero value, negative included, suppresses it.
        /// </summary>
        public bool ShouldCalcKijunUrg { get => IsShoki && mKijunUrg == 0; }

        public bool HasTokuteiKazeiKin8 
        {
            get
            {
                // Any nonzero value counts, including a negative return amount. The _8 and _10
                // groups are checked independently.
                return mTokKazUrg_8 != 0 || mTokHikazUrg_8 != 0 || mTokKyoUrg_8 != 0 ||
                        mTokHenKazUrg_8 != 0 || mTokHenHikazUrg_8 != 0 || mTokHenKyoUrg_8 != 0;
            }
        }

        public bool HasTokuteiKazeiKin10
        {
            get
            {
                return mTokKazUrg_10 != 0 || mTokHikazUrg_10 != 0 || mTokKyoUrg_10 != 0 ||
                        mTokHenKazUrg_10 != 0 || mTokHenHikazUrg_10 != 0 || mTokHenKyoUrg_10 != 0;
            }
        }

        /// <summary>
        /// Combines the general flag with the sales and purchase variants. urgtokurei set to 1 or 2
        /// is enough even when tokureikeisan is 0.
        /// </summary>
        public bool HasTokureiKeisan { get => EnableTokureiKeisan || UseUrgTokurei || UseShirTokureiKouri; }
        public bool EnableTokureiKeisan { get => tokureikeisan == 1; }
        public bool UseUrgTokurei { get => UseUrgTokurei10Days || UseUrgTokureiKouri; }
        public bool UseUrgTokurei10Days { get => urgtokurei == 1; }
        public bool UseUrgTokureiKouri { get => urgtokurei == 2; }
        public bool UseShirTokureiKouri { get => shirtokurei == 1; }
        public bool HasNiwariTokurei { get => niwaritokurei != 0; }
        public bool HasFiKaeKeizoku { get => fikaekeizoku != 0; }
        public bool HasKoukiNukeTori { get => koukinuketori != 0; }
        public bool HasTuKasan { get => tukasan != 0; }
        public bool HasTuKanpu { get => tukanpu != 0; }
        public bool HasMenzeiKikanUrg { get => menzeikikanurg != 0; }
        public bool HasDetailsKojoData
        {
            get
            {
                // Walks every TaxRate, and the indexer succeeds because the constructor adds each
                // one. It returns true as soon as any of the eighteen arrays for any rate holds a
                // nonzero element, and false only when all of them are zero for all rates.
                foreach (var rate in (TaxRate[])Enum.GetValues(typeof(TaxRate)))
                {
                    var D = details[rate];
                    if (D.mKzSirKzUrg_Nuki_kojo.Any(k => k != 0) ||
                        D.mKzSirKzUrg_Zei_kojo.Any(k => k != 0) ||
                        D.mKzSirKzUrg_Komi_kojo.Any(k => k != 0) ||
                        D.mKzSirHKzUrg_Nuki_kojo.Any(k => k != 0) ||
                        D.mKzSirHKzUrg_Zei_kojo.Any(k => k != 0) ||
                        D.mKzSirHKzUrg_Komi_kojo.Any(k => k != 0) ||
                        D.mKzSirKyoUrg_Nuki_kojo.Any(k => k != 0) ||
                        D.mKzSirKyoUrg_Zei_kojo.Any(k => k != 0) ||
                        D.mKzSirKyoUrg_Komi_kojo.Any(k => k != 0) ||
                        D.mKzSirHenKzUrg_Nuki_kojo.Any(k => k != 0) ||
                        D.mKzSirHenKzUrg_Zei_kojo.Any(k => k != 0) ||
                        D.mKzSirHenKzUrg_Komi_kojo.Any(k => k != 0) ||
                        D.mKzSirHenHKzUrg_Nuki_kojo.Any(k => k != 0) ||
                        D.mKzSirHenHKzUrg_Zei_kojo.Any(k => k != 0) ||
                        D.mKzSirHenHKzUrg_Komi_kojo.Any(k => k != 0) ||
                        D.mKzSirHenKyoUrg_Nuki_kojo.Any(k => k != 0) ||
                        D.mKzSirHenKyoUrg_Zei_kojo.Any(k => k != 0) ||
                        D.mKzSirHenKyoUrg_Komi_kojo.Any(k => k != 0))
                        return true;
                }

                return false;
            }
        }

        public bool HasInvoiceData
        {
            get
            {
                // The cheap scalar checks run first and short-circuit, so the array scan in
                // HasDetailsKojoData runs only when all of them are false.
                return HasNiwariTokurei || HasFiKaeKeizoku || HasKoukiNukeTori || HasTuKasan || 
                       HasTuKanpu || HasMenzeiKikanUrg || HasDetailsKojoData;
            }
        }

        public SZeiCondInfo()
        {
            // Each TaxRate gets its own SZeiCondDetail up front. Code later indexes details[rate]
            // directly, without checking for the key.
            details = new Dictionary<TaxRate, SZeiCondDetail>();
            foreach (TaxRate rate in Enum.GetValues(typeof(TaxRate)))
            {
                details[rate] = new SZeiCondDetail();
            }
        }

        // 仕入と売上の集計項目をクリアする
        public void ClearSumValue()
        {
            // Clears both the ordinary summed values and the kojo summed values for every rate.
            foreach (var detail in details)
            {
                detail.Value.ClearSumValue();
                detail.Value.ClearSumValueKojo();
            }
        }

        // 税額計算の特例のための仕入と売上の集計項目をクリアする
        public void ClearSumValueForTokureiCalc()
        {
            // Only the Percent10 and Percent8K entries are touched. A kani calculation clears data
            // only under the 10-day option, so urgtokurei = 2 with kani clears nothing. A menzei
            // calculation always clears nothing.
            if (IsKani && UseUrgTokurei10Days)
            {
                // 10営業日特例を使用する場合、対象税率のみクリアする
                foreach (var detail in details.Where(d => d.Key == TaxRate.Percent10 || d.Key == TaxRate.Percent8K))
                {
                    detail.Value.ClearSumValueForUriageTokureiKani();
                }
            }
            else if (IsIppan)
            {
                // The sales and purchase options are checked separately. When both are on, each
                // targeted rate gets both clears, one after the other.
                if (UseUrgTokurei)
                {
                    // 売上税額の計算の特例を使用する場合、対象税率のみクリアする
                    foreach (var detail in details.Where(d => d.Key == TaxRate.Percent10 || d.Key == TaxRate.Percent8K))
                    {
                        detail.Value.ClearSumValueForUriageTokureiIppan();
                    }
                }
                if (UseShirTokureiKouri)
                {
                    // 仕入税額の計算の特例を使用する場合、対象税率のみクリアする
                    foreach (var detail in details.Where(d => d.Key == TaxRate.Percent10 || d.Key == TaxRate.Percent8K))
                    {
                        detail.Value.ClearSumValueForShiireTokureiIppan();
                    }
                }
            }
        }

        // 調整額情報と調整額を使用する集計項目をクリアする
        public void ClearChouseiValue()
        {
            // Clears the per-rate adjustment data first and then the scalar adjustment amounts and
            // flags held on this object.
            foreach (var detail in details)
            {
                detail.Value.ClearChouseiValue();
            }
            mTyukanNoufu = 0;
            mTyukanJoto = 0;
            mKiKakkutei = 0;
            mKikakuteiJoto = 0;
            mKijunUrg = 0;
            by95Rule = 0;
            shirekojoprn = 0;
            tokureikeisan = 0;
            urgtokurei = 0;
            shirtokurei = 0;
            niwaritokurei = 0;
            menzeikikanurg = 0;
        }

        // 次年度更新専用
        // 指定した期間に以下を再初期化する
        //  ・基本情報の期間
        //  ・集計項目
        //  ・調整額情報
        public void InitializeForJinendoKousin(int kisyu, int kimatsu)
        {
            // The object becomes a first-period record, so IsShoki reads true afterwards. The
            // business period, the taxable period and the summation range all take the same kisyu
            // to kimatsu range.
            shokiFlg = 1;

            kaikeiKikanSt = kisyu;
            kaikeiKikanEd = kimatsu;
            kazeiKikanSt = kisyu;
            kazeiKikanEd = kimatsu;

            sumSt = kisyu;
            sumEd = kimatsu;
            // With the sum dates equal to the kaikei dates, this makes IsFullTermSum true.
            // shinkokuDay, sumStMonth, tyukanSt and tyukanEd keep their previous values.
            sumEdMonth = KESSAN_MONTH;

            updateTime = null;

            calcTime = "";

            // This wipes the adjustment inputs and summed totals from the old period, so none of
            // them carry into the new one.
            ClearChouseiValue();

            ClearSumValue();
        }

        public object Clone()
        {
            // The new instance builds its own detail objects, so CopyFrom copies into separate
            // objects. Later edits to the clone's details do not reach this instance through those
            // objects.
            SZeiCondInfo c = new SZeiCondInfo();
            c.uni_k_code = uni_k_code;
            c.shokiFlg = shokiFlg;
            c.shinkokuKbn = shinkokuKbn;
            c.keitaiKbn = keitaiKbn;
            c.kazeiKbn = kazeiKbn;
            c.shirKojo = shirKojo;
            c.jigyoKbn = jigyoKbn;
            c.keikaFlg = keikaFlg;
            c.kanbenFlg = kanbenFlg;
            c.calcTime = calcTime;
            c.updateTime = updateTime;

            // 税務署提出用印刷専用情報の項目
            c.kaikeiKikanSt = kaikeiKikanSt;
            c.kaikeiKikanEd = kaikeiKikanEd;
            c.kazeiKikanSt = kazeiKikanSt;
            c.kazeiKikanEd = kazeiKikanEd;
            c.shinkokuDay = shinkokuDay;
            c.sumSt = sumSt;
            c.sumEd = sumEd;
            c.sumStMonth = sumStMonth;
            c.sumEdMonth = sumEdMonth;
            c.tyukanKessan = tyukanKessan;
            c.urgTumiage = urgTumiage;
            c.shirTumiage = shirTumiage;
            c.tyukanSt = tyukanSt;
            c.tyukanEd = tyukanEd;
            c.kappuTekiyo = kappuTekiyo;
            c.nobeTekiyo = nobeTekiyo;
            c.kouzTekiyo = kouzTekiyo;
            c.genkinTekiyo = genkinTekiyo;
            c.zeiriName = zeiriName;
            c.zeiriTel1 = zeiriTel1;
            c.zeiriTel2 = zeiriTel2;
            c.zeiriTel3 = zeiriTel3;
            c.zeiri_30 = zeiri_30;
            c.zeiri_33_2 = zeiri_33_2;
            c.zeimuName = zeimuName;
            c.nouzeiAdr1 = nouzeiAdr1;
            c.nouzeiAdr2 = nouzeiAdr2;
            c.nouzeiTel1 = nouzeiTel1;
            c.nouzeiTel2 = nouzeiTel2;
            c.nouzeiTel3 = nouzeiTel3;
            c.meisyo = meisyo;
            c.meisyoFuri = meisyoFuri;
            c.daiName = daiName;
            c.daiNameFuri = daiNameFuri;
            c.keiriName = keiriName;
            c.seiriNo = seiriNo;
            c.soufuFuyo = soufuFuyo;
            c.bankName = bankName;
            c.bankType = bankType;
            c.shitenName = shitenName;
            c.shitenType = shitenType;
            c.ykinType = ykinType;
            c.kouzaNo = kouzaNo;
            c.postName = postName;
            c.postKigo1 = postKigo1;
            c.postKigo2 = postKigo2;
            c.mTyukanNoufu = mTyukanNoufu;
            c.mTyukanJoto = mTyukanJoto;
            c.mKiKakkutei = mKiKakkutei;
            c.mKikakuteiJoto = mKikakuteiJoto;
            c.mKijunUrg = mKijunUrg;
            c.by95Rule = by95Rule;
            c.shirekojoprn = shirekojoprn;
            c.tokureikeisan = tokureikeisan;
            c.urgtokurei = urgtokurei;
            c.shirtokurei = shirtokurei;
            c.niwaritokurei = niwaritokurei;
            c.fikaekeizoku = fikaekeizoku;
            c.koukinuketori = koukinuketori;
            c.tukasan = tukasan;
            c.tukanpu = tukanpu;
            c.menzeikikanurg = menzeikikanurg;

            // Iterates over the clone's keys and reads the source entry with the same key. This
            // works because both dictionaries were filled with the full TaxRate set by the
            // constructor.
            foreach (var detail in c.details)
                detail.Value.CopyFrom(details[detail.Key]);

            return c;
        }

#region プロパティ変換
        /// <summary>
        /// The properties in this region read and write fields of the detail for one rate, so a
        /// value set through them is the same value seen through details. Percent8 and Percent8K
        /// are separate entries and do not share values.
        /// </summary>
        public decimal mMemjoAdj_8 { get => details[TaxRate.Percent8].mMemjoAdj; set => details[TaxRate.Percent8].mMemjoAdj = value; }
        public decimal mMemjoAdj_Hikaz_8 { get => details[TaxRate.Percent8].mMemjoAdj_Hikaz; set => details[TaxRate.Percent8].mMemjoAdj_Hikaz = value; }
        public decimal mMemjoAdj_Kyo_8 { get => details[TaxRate.Percent8].mMemjoAdj_Kyo; set => details[TaxRate.Percent8].mMemjoAdj_Kyo = value; }
        public decimal mKoteiAdj_8 { get => details[TaxRate.Percent8].mKoteiAdj; set => details[TaxRate.Percent8].mKoteiAdj = value; }
        public decimal mTenyoAdj_8 { get => details[TaxRate.Percent8].mTenyoAdj; set => details[TaxRate.Percent8].mTenyoAdj = value; }
        public decimal mKyojyuuAdj_8 { get => details[TaxRate.Percent8].mKyojyuuAdj; set => details[TaxRate.Percent8].mKyojyuuAdj = value; }

        public decimal mMemjoAdj_5 { get => details[TaxRate.Percent5].mMemjoAdj; set => details[TaxRate.Percent5].mMemjoAdj = value; }
        public decimal mMemjoAdj_Hikaz_5 { get => details[TaxRate.Percent5].mMemjoAdj_Hikaz; set => details[TaxRate.Percent5].mMemjoAdj_Hikaz = value; }
        public decimal mMemjoAdj_Kyo_5 { get => details[TaxRate.Percent5].mMemjoAdj_Kyo; set => details[TaxRate.Percent5].mMemjoAdj_Kyo = value; }
        public decimal mKoteiAdj_5 { get => details[TaxRate.Percent5].mKoteiAdj; set => details[TaxRate.Percent5].mKoteiAdj = value; }
        public decimal mTenyoAdj_5 { get => details[TaxRate.Percent5].mTenyoAdj; set => details[TaxRate.Percent5].mTenyoAdj = value; }
        public decimal mKyojyuuAdj_5 { get => details[TaxRate.Percent5].mKyojyuuAdj; set => details[TaxRate.Percent5].mKyojyuuAdj = value; }

        public decimal mMemjoAdj_3 { get => details[TaxRate.Percent3].mMemjoAdj; set => details[TaxRate.Percent3].mMemjoAdj = value; }
        public decimal mMemjoAdj_Hikaz_3 { get => details[TaxRate.Percent3].mMemjoAdj_Hikaz; set => details[TaxRate.Percent3].mMemjoAdj_Hikaz = value; }
        public decimal mMemjoAdj_Kyo_3 { get => details[TaxRate.Percent3].mMemjoAdj_Kyo; set => details[TaxRate.Percent3].mMemjoAdj_Kyo = value; }
        public decimal mKoteiAdj_3 { get => details[TaxRate.Percent3].mKoteiAdj; set => details[TaxRate.Percent3].mKoteiAdj = value; }
        public decimal mTenyoAdj_3 { get => details[TaxRate.Percent3].mTenyoAdj; set => details[TaxRate.Percent3].mTenyoAdj = value; }
        public decimal mKyojyuuAdj_3 { get => details[TaxRate.Percent3].mKyojyuuAdj; set => details[TaxRate.Percent3].mKyojyuuAdj = value; }

        public decimal mMemjoAdj_10 { get => details[TaxRate.Percent10].mMemjoAdj; set => details[TaxRate.Percent10].mMemjoAdj = value; }
        public decimal mMemjoAdj_Hikaz_10 { get => details[TaxRate.Percent10].mMemjoAdj_Hikaz; set => details[TaxRate.Percent10].mMemjoAdj_Hikaz = value; }
        public decimal mMemjoAdj_Kyo_10 { get => details[TaxRate.Percent10].mMemjoAdj_Kyo; set => details[TaxRate.Percent10].mMemjoAdj_Kyo = value; }
        public decimal mKoteiAdj_10 { get => details[TaxRate.Percent10].mKoteiAdj; set => details[TaxRate.Percent10].mKoteiAdj = value; }
        public decimal mTenyoAdj_10 { get => details[TaxRate.Percent10].mTenyoAdj; set => details[TaxRate.Percent10].mTenyoAdj = value; }
        public decimal mKyojyuuAdj_10 { get => details[TaxRate.Percent10].mKyojyuuAdj; set => details[TaxRate.Percent10].mKyojyuuAdj = value; }

        public decimal mMemjoAdj_8K { get => details[TaxRate.Percent8K].mMemjoAdj; set => details[TaxRate.Percent8K].mMemjoAdj = value; }
        public decimal mMemjoAdj_Hikaz_8K { get => details[TaxRate.Percent8K].mMemjoAdj_Hikaz; set => details[TaxRate.Percent8K].mMemjoAdj_Hikaz = value; }
        public decimal mMemjoAdj_Kyo_8K { get => details[TaxRate.Percent8K].mMemjoAdj_Kyo; set => details[TaxRate.Percent8K].mMemjoAdj_Kyo = value; }
        public decimal mKoteiAdj_8K { get => details[TaxRate.Percent8K].mKoteiAdj; set => details[TaxRate.Percent8K].mKoteiAdj = value; }
        public decimal mTenyoAdj_8K { get => details[TaxRate.Percent8K].mTenyoAdj; set => details[TaxRate.Percent8K].mTenyoAdj = value; }
        public decimal mKyojyuuAdj_8K { get => details[TaxRate.Percent8K].mKyojyuuAdj; set => details[TaxRate.Percent8K].mKyojyuuAdj = value; }

        /// <summary>
        /// Same forwarding for the sales fields of the Percent8 entry only; a write here changes
        /// details[TaxRate.Percent8] directly.
        /// </summary>
        public decimal mKazeiUrg_Nuki8 { get => details[TaxRate.Percent8].mKazeiUrg_Nuki; set => details[TaxRate.Percent8].mKazeiUrg_Nuki = value; }
        public decimal mKazeiUrg_Zei8 { get => details[TaxRate.Percent8].mKazeiUrg_Zei; set => details[TaxRate.Percent8].mKazeiUrg_Zei = value; }
        public decimal mKazeiUrg_Komi8 { get => details[TaxRate.Percent8].mKazeiUrg_Komi; set => details[TaxRate.Percent8].mKazeiUrg_Komi = value; }
        public decimal mMenzeiUrg8 { get => details[TaxRate.Percent8].mMenzeiUrg; set => details[TaxRate.Percent8].mMenzeiUrg = value; }
#endregion
    }
}
