/*
 * Holds the mutable working state for the special-rule sales and purchase calculations. A root
 * object creates its four sub-objects up front. A shared base of edit values is inherited by both
 * the simplified-taxation and general sub-objects, and there are three plain accumulator classes
 * of decimal fields. Values are written through the settable members and read back either under
 * the same name or through prefixed getter-only aliases that return the inherited value. None of
 * these classes computes anything: callers fill them and read them.
 */
using calcshohizei.DataAccess;

namespace calcshohizei
{
    /// <summary>
    /// Root of the parameter graph; callers reach every sub-object through it.
    /// </summary>
    public class SZeiTokureiCalcParameter
    {
        #region NoNaビn内のガワ
        /// <summary>
        /// Simplified-taxation variant of the ten-business-day sales data. It is its own instance,
        /// so values written here are not seen by TokureiUriage10DaysIppan even though both inherit
        /// the same base members.
        /// </summary>
        internal SZeiTokureiUriage10DaysKani TokureiUriage10DaysKani { get; private set; }//特用売上高の計算_10営業日_簡易課税
        /// <summary>
        /// General variant, held as a separate instance, so its inherited edit values and flags are
        /// independent of the simplified variant's.
        /// </summary>
        internal SZeiTokureiUriage10DaysIppan TokureiUriage10DaysIppan { get; private set; }//特用売上高の計算_10営業日_一般用
        /// <summary>
        /// Retail sales holder; it does not inherit the ten-day base, so it carries its own
        /// selection strings, edit amounts and flags.
        /// </summary>
        internal SZeiTokureiUriageKouri TokureiUriageKouri { get; private set; }//特用売上高の計算_売上高_小売等用
        #endregion

        /// <summary>特用仕入高の計算</summary>
        internal S_TOKUREISHIIREKOURI TokureiShiireKouri { get; private set; }//特用仕入高の計算

        /// <summary>
        /// Allocates every sub-object eagerly, so the four getters never return null for an
        /// instance built here. The private setters let outside code change the contents of these
        /// objects but not swap the objects themselves.
        /// </summary>
        public SZeiTokureiCalcParameter()
        {
            // The four objects do not depend on each other, so the order of these assignments does
            // not matter.
            TokureiUriage10DaysKani = new SZeiTokureiUriage10DaysKani();
            TokureiUriage10DaysIppan = new SZeiTokureiUriage10DaysIppan();
            TokureiUriageKouri = new SZeiTokureiUriageKouri();
            TokureiShiireKouri = new S_TOKUREISHIIREKOURI();
        }
    }

    /// <summary>
    /// Shared store for the ten-business-day sales calculation: three selection strings, edit
    /// values EDIT4 to EDIT30, and three difficulty flags, each with a getter and setter. EDIT7 to
    /// EDIT24 repeat six times as one string followed by two ints (7-9, 10-12, 13-15, 16-18, 19-21,
    /// 22-24). EDIT25 to EDIT30 are six decimals, as many as those triples.
    /// </summary>
    internal class SZeiTokureiUriage10DaysBase
    {
        /// <summary>
        /// Protected, so the base can only be created as part of a derived class such as
        /// SZeiTokureiUriage10DaysKani or SZeiTokureiUriage10DaysIppan.
        /// </summary>
        protected SZeiTokureiUriage10DaysBase() { }

        /// <summary>
        /// The simplified variant reads these back through m_10EI_KANI_JigyoKbnKeisan1 to 3, and
        /// the general variant through m_10EI_GEN_JigyoKbnKeisan1 to 3. Those aliases are
        /// getter-only, so writes must go through these base names.
        /// </summary>
        internal string m_10EI_JigyoKbnKeisan1 { get; set; }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        internal string m_10EI_JigyoKbnKeisan2 { get; set; }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        internal string m_10EI_JigyoKbnKeisan3 { get; set; }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        /// <summary>
        /// EDIT4 to EDIT6 are plain decimals; like every numeric member here, they hold 0 until a
        /// caller sets them.
        /// </summary>
        internal decimal m_10EI_EDIT4 { get; set; }
        internal decimal m_10EI_EDIT5 { get; set; }
        internal decimal m_10EI_EDIT6 { get; set; }
        /// <summary>
        /// First of the six string-int-int triples; the string members hold null until set, so
        /// readers must allow for null.
        /// </summary>
        internal string m_10EI_EDIT7 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT8 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT9 { get; set; }//上限額、特用売上高の計算兼用
        internal string m_10EI_EDIT10 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT11 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT12 { get; set; }//上限額、特用売上高の計算兼用
        internal string m_10EI_EDIT13 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT14 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT15 { get; set; }//上限額、特用売上高の計算兼用
        internal string m_10EI_EDIT16 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT17 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT18 { get; set; }//上限額、特用売上高の計算兼用
        internal string m_10EI_EDIT19 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT20 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT21 { get; set; }//上限額、特用売上高の計算兼用
        internal string m_10EI_EDIT22 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT23 { get; set; }//上限額、特用売上高の計算兼用
        internal int m_10EI_EDIT24 { get; set; }//上限額、特用売上高の計算兼用
        /// <summary>
        /// Last group of the edit range: six decimals, one for each of the six triples above by
        /// count.
        /// </summary>
        internal decimal m_10EI_EDIT25 { get; set; }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_EDIT26 { get; set; }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_EDIT27 { get; set; }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_EDIT28 { get; set; }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_EDIT29 { get; set; }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_EDIT30 { get; set; }//上限額、特用売上高の計算兼用
        /// <summary>
        /// Three flags, all false until set. Like the selection strings they come in three, and
        /// each variant exposes them read-only under its own prefix.
        /// </summary>
        internal bool m_10EI_KeisanKonnanFlg1 { get; set; }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        internal bool m_10EI_KeisanKonnanFlg2 { get; set; }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        internal bool m_10EI_KeisanKonnanFlg3 { get; set; }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
    }
    /// <summary>特用売上高の計算 - 簡易課税用
    /// </summary>
    internal class SZeiTokureiUriage10DaysKani : SZeiTokureiUriage10DaysBase
    {
        /// <summary>
        /// Initial values come from member defaults: 0 for numbers, false for flags and null for
        /// strings.
        /// </summary>
        internal SZeiTokureiUriage10DaysKani() { }

        /// <summary>
        /// Returns whatever was last set on m_10EI_JigyoKbnKeisan1, so setting the base member is
        /// the only way to change what this alias returns.
        /// </summary>
        internal string m_10EI_KANI_JigyoKbnKeisan1 { get { return m_10EI_JigyoKbnKeisan1; } }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        internal string m_10EI_KANI_JigyoKbnKeisan2 { get { return m_10EI_JigyoKbnKeisan2; } }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        internal string m_10EI_KANI_JigyoKbnKeisan3 { get { return m_10EI_JigyoKbnKeisan3; } }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        /// <summary>
        /// Unlike the aliases, these three ints have their own storage here. Nothing in this class
        /// keeps them in step with the selection strings, so callers must set both.
        /// </summary>
        internal int m_10EI_KANI_Jigyo1 { get; set; }//  事業区分1編集値の数値
        internal int m_10EI_KANI_Jigyo2 { get; set; }//事業区分2編集値の数値
        internal int m_10EI_KANI_Jigyo3 { get; set; }//事業区分3編集値の数値
        /// <summary>
        /// The KANI_EDIT aliases map one to one, by number and with the same type, onto the
        /// inherited EDIT4 to EDIT30.
        /// </summary>
        internal decimal m_10EI_KANI_EDIT4 { get { return m_10EI_EDIT4; } }
        internal decimal m_10EI_KANI_EDIT5 { get { return m_10EI_EDIT5; } }
        internal decimal m_10EI_KANI_EDIT6 { get { return m_10EI_EDIT6; } }
        internal string m_10EI_KANI_EDIT7 { get { return m_10EI_EDIT7; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT8 { get { return m_10EI_EDIT8; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT9 { get { return m_10EI_EDIT9; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_KANI_EDIT10 { get { return m_10EI_EDIT10; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT11 { get { return m_10EI_EDIT11; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT12 { get { return m_10EI_EDIT12; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_KANI_EDIT13 { get { return m_10EI_EDIT13; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT14 { get { return m_10EI_EDIT14; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT15 { get { return m_10EI_EDIT15; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_KANI_EDIT16 { get { return m_10EI_EDIT16; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT17 { get { return m_10EI_EDIT17; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT18 { get { return m_10EI_EDIT18; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_KANI_EDIT19 { get { return m_10EI_EDIT19; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT20 { get { return m_10EI_EDIT20; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT21 { get { return m_10EI_EDIT21; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_KANI_EDIT22 { get { return m_10EI_EDIT22; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT23 { get { return m_10EI_EDIT23; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_KANI_EDIT24 { get { return m_10EI_EDIT24; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_KANI_EDIT25 { get { return m_10EI_EDIT25; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_KANI_EDIT26 { get { return m_10EI_EDIT26; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_KANI_EDIT27 { get { return m_10EI_EDIT27; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_KANI_EDIT28 { get { return m_10EI_EDIT28; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_KANI_EDIT29 { get { return m_10EI_EDIT29; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_KANI_EDIT30 { get { return m_10EI_EDIT30; } }//上限額、特用売上高の計算兼用
        /// <summary>
        /// Flag aliases follow the same rule: getter only, reading the inherited flag of the same
        /// number.
        /// </summary>
        internal bool m_10EI_KANI_KeisanKonnanFlg1 { get { return m_10EI_KeisanKonnanFlg1; } }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        internal bool m_10EI_KANI_KeisanKonnanFlg2 { get { return m_10EI_KeisanKonnanFlg2; } }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        internal bool m_10EI_KANI_KeisanKonnanFlg3 { get { return m_10EI_KeisanKonnanFlg3; } }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        /// <summary>
        /// The Keigen group has six numbered slots for sales and six for returns, plus single
        /// bad-debt loss and recovery amounts. The plain 10EI group that follows has the same
        /// shape.
        /// </summary>
        internal decimal m_10EI_Keigen_JIGYOU1 { get; set; }//窓：課税標準額売上_1
        internal decimal m_10EI_Keigen_JIGYOU2 { get; set; }//窓：課税標準額売上_2
        internal decimal m_10EI_Keigen_JIGYOU3 { get; set; }//窓：課税標準額売上_3
        internal decimal m_10EI_Keigen_JIGYOU4 { get; set; }//窓：課税標準額売上_4
        internal decimal m_10EI_Keigen_JIGYOU5 { get; set; }//窓：課税標準額売上_5
        internal decimal m_10EI_Keigen_JIGYOU6 { get; set; }//窓：課税標準額売上_6
        internal decimal m_10EI_Keigen_HenJIGYOU1 { get; set; }//窓：課税標準額返還等_1
        internal decimal m_10EI_Keigen_HenJIGYOU2 { get; set; }//窓：課税標準額返還等_2
        internal decimal m_10EI_Keigen_HenJIGYOU3 { get; set; }//窓：課税標準額返還等_3
        internal decimal m_10EI_Keigen_HenJIGYOU4 { get; set; }//窓：課税標準額返還等_4
        internal decimal m_10EI_Keigen_HenJIGYOU5 { get; set; }//窓：課税標準額返還等_5
        internal decimal m_10EI_Keigen_HenJIGYOU6 { get; set; }//窓：課税標準額返還等_6
        internal decimal m_10EI_Keigen_KasiSon { get; set; }//窓：貸倒損失
        internal decimal m_10EI_Keigen_KasiKai { get; set; }//窓：貸倒回収
        /// <summary>
        /// Mirrors the Keigen group member for member; nothing in this class copies one group into
        /// the other.
        /// </summary>
        internal decimal m_10EI_JIGYOU1 { get; set; }//10A二_B_課税標準額_1
        internal decimal m_10EI_JIGYOU2 { get; set; }//10A二_B_課税標準額_2
        internal decimal m_10EI_JIGYOU3 { get; set; }//10A二_B_課税標準額_3
        internal decimal m_10EI_JIGYOU4 { get; set; }//10A二_B_課税標準額_4
        internal decimal m_10EI_JIGYOU5 { get; set; }//10A二_B_課税標準額_5
        internal decimal m_10EI_JIGYOU6 { get; set; }//10A二_B_課税標準額_6
        internal decimal m_10EI_HenJIGYOU1 { get; set; }//10A二_B_課税標準額_1
        internal decimal m_10EI_HenJIGYOU2 { get; set; }//10A二_B_課税標準額_2
        internal decimal m_10EI_HenJIGYOU3 { get; set; }//10A二_B_課税標準額_3
        internal decimal m_10EI_HenJIGYOU4 { get; set; }//10A二_B_課税標準額_4
        internal decimal m_10EI_HenJIGYOU5 { get; set; }//10A二_B_課税標準額_5
        internal decimal m_10EI_HenJIGYOU6 { get; set; }//10A二_B_課税標準額_6
        internal decimal m_10EI_KasiSon { get; set; }//10A二_C_課税標準額
        internal decimal m_10EI_KasiKai { get; set; }//10A二_D_課税標準額
        /// <summary>
        /// Difficulty amounts exist only for slots 1 to 3, as many as the selection strings and
        /// flags. They are grouped by slot as return, loss and recovery rather than by kind.
        /// </summary>
        internal decimal m_10EI_KON_Hen_JIGYOU_1 { get; set; }//10A二_F_課税標準額_1
        internal decimal m_10EI_KON_Son_JIGYOU_1 { get; set; }//10A二_H_課税標準額_1
        internal decimal m_10EI_KON_Kai_JIGYOU_1 { get; set; }//10A二_J_課税標準額_1
        internal decimal m_10EI_KON_Hen_JIGYOU_2 { get; set; }//10A二_F_課税標準額_2
        internal decimal m_10EI_KON_Son_JIGYOU_2 { get; set; }//10A二_H_課税標準額_2
        internal decimal m_10EI_KON_Kai_JIGYOU_2 { get; set; }//10A二_J_課税標準額_2
        internal decimal m_10EI_KON_Hen_JIGYOU_3 { get; set; }//10A二_F_課税標準額_3
        internal decimal m_10EI_KON_Son_JIGYOU_3 { get; set; }//10A二_H_課税標準額_3
        internal decimal m_10EI_KON_Kai_JIGYOU_3 { get; set; }//10A二_J_課税標準額_3
        /// <summary>
        /// The KIGEN members repeat the 10EI Keigen and plain groups with the same six-slot shape
        /// but have no difficulty amounts. They are separate storage, so a value set on a 10EI
        /// member does not appear here.
        /// </summary>
        internal decimal m_KIGEN_Keigen_JIGYOU1 { get; set; }//窓：課税標準額売上_1
        internal decimal m_KIGEN_Keigen_JIGYOU2 { get; set; }//窓：課税標準額売上_2
        internal decimal m_KIGEN_Keigen_JIGYOU3 { get; set; }//窓：課税標準額売上_3
        internal decimal m_KIGEN_Keigen_JIGYOU4 { get; set; }//窓：課税標準額売上_4
        internal decimal m_KIGEN_Keigen_JIGYOU5 { get; set; }//窓：課税標準額売上_5
        internal decimal m_KIGEN_Keigen_JIGYOU6 { get; set; }//窓：課税標準額売上_6
        internal decimal m_KIGEN_Keigen_HenJIGYOU1 { get; set; }//窓：課税標準額返還等_1
        internal decimal m_KIGEN_Keigen_HenJIGYOU2 { get; set; }//窓：課税標準額返還等_2
        internal decimal m_KIGEN_Keigen_HenJIGYOU3 { get; set; }//窓：課税標準額返還等_3
        internal decimal m_KIGEN_Keigen_HenJIGYOU4 { get; set; }//窓：課税標準額返還等_4
        internal decimal m_KIGEN_Keigen_HenJIGYOU5 { get; set; }//窓：課税標準額返還等_5
        internal decimal m_KIGEN_Keigen_HenJIGYOU6 { get; set; }//窓：課税標準額返還等_6
        internal decimal m_KIGEN_Keigen_KasiSon { get; set; }//窓：貸倒損失
        internal decimal m_KIGEN_Keigen_KasiKai { get; set; }//窓：貸倒回収
        internal decimal m_KIGEN_JIGYOU1 { get; set; }//10A二_B_課税標準額_1
        internal decimal m_KIGEN_JIGYOU2 { get; set; }//10A二_B_課税標準額_2
        internal decimal m_KIGEN_JIGYOU3 { get; set; }//10A二_B_課税標準額_3
        internal decimal m_KIGEN_JIGYOU4 { get; set; }//10A二_B_課税標準額_4
        internal decimal m_KIGEN_JIGYOU5 { get; set; }//10A二_B_課税標準額_5
        internal decimal m_KIGEN_JIGYOU6 { get; set; }//10A二_B_課税標準額_6
        internal decimal m_KIGEN_HenJIGYOU1 { get; set; }//10A二_B_課税標準額_1
        internal decimal m_KIGEN_HenJIGYOU2 { get; set; }//10A二_B_課税標準額_2
        internal decimal m_KIGEN_HenJIGYOU3 { get; set; }//10A二_B_課税標準額_3
        internal decimal m_KIGEN_HenJIGYOU4 { get; set; }//10A二_B_課税標準額_4
        internal decimal m_KIGEN_HenJIGYOU5 { get; set; }//10A二_B_課税標準額_5
        internal decimal m_KIGEN_HenJIGYOU6 { get; set; }//10A二_B_課税標準額_6
        internal decimal m_KIGEN_KasiSon { get; set; }//10A二_C_課税標準額
        internal decimal m_KIGEN_KasiKai { get; set; }//10A二_D_課税標準額
    }
    /// <summary>特用売上高の計算 - 一般用
    /// </summary>
    internal class SZeiTokureiUriage10DaysIppan : SZeiTokureiUriage10DaysBase
    {
        /// <summary>
        /// Same inheritance as the simplified variant, but it adds no separate int slot values and
        /// keeps single totals instead of six-slot amounts.
        /// </summary>
        internal SZeiTokureiUriage10DaysIppan() { }

        /// <summary>
        /// GEN aliases read the inherited members of the same number, just as the KANI aliases do.
        /// The two variants share member names through the base, not values.
        /// </summary>
        internal string m_10EI_GEN_JigyoKbnKeisan1 { get { return m_10EI_JigyoKbnKeisan1; } }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        internal string m_10EI_GEN_JigyoKbnKeisan2 { get { return m_10EI_JigyoKbnKeisan2; } }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        internal string m_10EI_GEN_JigyoKbnKeisan3 { get { return m_10EI_JigyoKbnKeisan3; } }//JIGYOU_1の計算（Kigen_10EI_JIGYOU_KabeHenkan置換処理参照）
        internal decimal m_10EI_GEN_EDIT4 { get { return m_10EI_EDIT4; } }
        internal decimal m_10EI_GEN_EDIT5 { get { return m_10EI_EDIT5; } }
        internal decimal m_10EI_GEN_EDIT6 { get { return m_10EI_EDIT6; } }
        internal string m_10EI_GEN_EDIT7 { get { return m_10EI_EDIT7; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT8 { get { return m_10EI_EDIT8; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT9 { get { return m_10EI_EDIT9; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_GEN_EDIT10 { get { return m_10EI_EDIT10; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT11 { get { return m_10EI_EDIT11; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT12 { get { return m_10EI_EDIT12; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_GEN_EDIT13 { get { return m_10EI_EDIT13; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT14 { get { return m_10EI_EDIT14; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT15 { get { return m_10EI_EDIT15; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_GEN_EDIT16 { get { return m_10EI_EDIT16; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT17 { get { return m_10EI_EDIT17; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT18 { get { return m_10EI_EDIT18; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_GEN_EDIT19 { get { return m_10EI_EDIT19; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT20 { get { return m_10EI_EDIT20; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT21 { get { return m_10EI_EDIT21; } }//上限額、特用売上高の計算兼用
        internal string m_10EI_GEN_EDIT22 { get { return m_10EI_EDIT22; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT23 { get { return m_10EI_EDIT23; } }//上限額、特用売上高の計算兼用
        internal int m_10EI_GEN_EDIT24 { get { return m_10EI_EDIT24; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_GEN_EDIT25 { get { return m_10EI_EDIT25; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_GEN_EDIT26 { get { return m_10EI_EDIT26; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_GEN_EDIT27 { get { return m_10EI_EDIT27; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_GEN_EDIT28 { get { return m_10EI_EDIT28; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_GEN_EDIT29 { get { return m_10EI_EDIT29; } }//上限額、特用売上高の計算兼用
        internal decimal m_10EI_GEN_EDIT30 { get { return m_10EI_EDIT30; } }//上限額、特用売上高の計算兼用
        internal bool m_10EI_GEN_KeisanKonnanFlg1 { get { return m_10EI_KeisanKonnanFlg1; } }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        internal bool m_10EI_GEN_KeisanKonnanFlg2 { get { return m_10EI_KeisanKonnanFlg2; } }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        internal bool m_10EI_GEN_KeisanKonnanFlg3 { get { return m_10EI_KeisanKonnanFlg3; } }//計算時に控除額から売上、貸倒、返還、貸倒回収を選択して表示する項目を選択したか否か。
        /// <summary>
        /// Single totals for sales, returns, bad-debt loss and recovery, in a Keigen group and a
        /// plain group for 10EI, then again for KIGEN.
        /// </summary>
        internal decimal m_10EI_Keigen_URI { get; set; }//窓：課税標準額売上_1
        internal decimal m_10EI_Keigen_HEN { get; set; }//窓：課税標準額返還等_2
        internal decimal m_10EI_Keigen_KASI { get; set; }//窓：貸倒損失
        internal decimal m_10EI_Keigen_KAI { get; set; }//窓：貸倒回収
        internal decimal m_10EI_URI { get; set; }//10A一_B_課税標準額_1
        internal decimal m_10EI_HEN { get; set; }//10A一_B_課税標準額_2
        internal decimal m_10EI_KASI { get; set; }//10A一_C_課税標準額
        internal decimal m_10EI_KAI { get; set; }//10A一_D_課税標準額
        /// <summary>
        /// Difficulty amounts again cover slots 1 to 3 only, grouped by slot as return, loss and
        /// recovery; there is no KIGEN counterpart for them.
        /// </summary>
        internal decimal m_10EI_KON_Hen1 { get; set; }//10A二_F_課税標準額_1
        internal decimal m_10EI_KON_Son1 { get; set; }//10A二_H_課税標準額_1
        internal decimal m_10EI_KON_Kai1 { get; set; }//10A二_J_課税標準額_1
        internal decimal m_10EI_KON_Hen2 { get; set; }//10A二_F_課税標準額_2
        internal decimal m_10EI_KON_Son2 { get; set; }//10A二_H_課税標準額_2
        internal decimal m_10EI_KON_Kai2 { get; set; }//10A二_J_課税標準額_2
        internal decimal m_10EI_KON_Hen3 { get; set; }//10A二_F_課税標準額_3
        internal decimal m_10EI_KON_Son3 { get; set; }//10A二_H_課税標準額_3
        internal decimal m_10EI_KON_Kai3 { get; set; }//10A二_J_課税標準額_3
        /// <summary>
        /// The KIGEN totals mirror the four Keigen and four plain 10EI totals with separate
        /// storage.
        /// </summary>
        internal decimal m_KIGEN_Keigen_URI { get; set; }//窓：課税標準額売上_4
        internal decimal m_KIGEN_Keigen_HEN { get; set; }//窓：課税標準額返還等_5
        internal decimal m_KIGEN_Keigen_KASI { get; set; }//窓：貸倒損失
        internal decimal m_KIGEN_Keigen_KAI { get; set; }//窓：貸倒回収
        internal decimal m_KIGEN_URI { get; set; }//10A一_B_課税標準額_3
        internal decimal m_KIGEN_HEN { get; set; }//10A一_B_課税標準額_4
        internal decimal m_KIGEN_KASI { get; set; }//10A一_C_課税標準額
        internal decimal m_KIGEN_KAI { get; set; }//10A一_D_課税標準額
    }
    /// <summary>特用売上高の計算_売上高_小売等用
    /// </summary>
    internal class SZeiTokureiUriageKouri
    {
        /// <summary>
        /// Every member, including the selection strings, edit amounts and flags, is directly
        /// settable under its own name, since there is no base to alias.
        /// </summary>
        internal SZeiTokureiUriageKouri() { }

        /// <summary>
        /// Two selection strings only, against three in the ten-day base.
        /// </summary>
        internal string m_KOURI_SIIRE_JigyoKbnKeisan1 { get; set; }//事業者が行う事業の種類別控除額の計算（KABESYURUISIIREKOUR_HENKAN置換処理参照）
        internal string m_KOURI_SIIRE_JigyoKbnKeisan2 { get; set; }//JIGYOU_1の計算（KOURISIIRE_JIGYOU_KabeHenkan置換処理参照）
        /// <summary>
        /// EDIT3 to EDIT12 are ten decimals, all starting at 0.
        /// </summary>
        internal decimal m_KOURI_SIIRE_EDIT3 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT4 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT5 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT6 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT7 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT8 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT9 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT10 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT11 { get; set; }//特用売上高の計算_売上高_小売等用
        internal decimal m_KOURI_SIIRE_EDIT12 { get; set; }//特用売上高の計算_売上高_小売等用
        internal bool m_KOURI_SIIRE_KeisanKonnanFlg1 { get; set; }//計算時に控除額から課税売上、特殊売上、返還、貸倒を選択して表示する項目を選択したか否か。
        internal bool m_KOURI_SIIRE_KeisanKonnanFlg2 { get; set; }//計算時に控除額から課税売上と特殊売上を選択して表示する項目を選択したか否か。

        /// <summary>
        /// Sales, returns, bad-debt loss and recovery totals marked with S, in Keigen and plain
        /// groups for 10EI and again for KIGEN, laid out like the general variant's single totals.
        /// </summary>
        internal decimal m_10EI_Keigen_SURI { get; set; }//窓：課税標準額課税売上_1
        internal decimal m_10EI_Keigen_SHEN { get; set; }//窓：課税標準額返還_2
        internal decimal m_10EI_Keigen_SKASI { get; set; }//窓：貸倒損失
        internal decimal m_10EI_Keigen_SKAI { get; set; }//窓：貸倒回収
        internal decimal m_10EI_SURI { get; set; }//10A三_B_課税標準額_1
        internal decimal m_10EI_SHEN { get; set; }//10A三_B_課税標準額_2
        internal decimal m_10EI_SKASI { get; set; }//10A三_C_課税標準額
        internal decimal m_10EI_SKAI { get; set; }//10A三_D_課税標準額
        /// <summary>
        /// Difficulty amounts come for two slots, as many as the two flags and two selection
        /// strings in this class.
        /// </summary>
        internal decimal m_10EI_KON_SHen1 { get; set; }//10A四_F_課税標準額
        internal decimal m_10EI_KON_SSon1 { get; set; }//10A四_H_課税標準額
        internal decimal m_10EI_KON_SKai1 { get; set; }//10A四_J_課税標準額
        internal decimal m_10EI_KON_SHen2 { get; set; }//10A四_G_課税標準額
        internal decimal m_10EI_KON_SSon2 { get; set; }//10A四_I_課税標準額
        internal decimal m_10EI_KON_SKai2 { get; set; }//10A四_K_課税標準額
        internal decimal m_KIGEN_Keigen_SURI { get; set; }//窓：課税標準額課税売上_3
        internal decimal m_KIGEN_Keigen_SHEN { get; set; }//窓：課税標準額返還_4
        internal decimal m_KIGEN_Keigen_SKASI { get; set; }//窓：貸倒損失
        internal decimal m_KIGEN_Keigen_SKAI { get; set; }//窓：貸倒回収
        internal decimal m_KIGEN_SURI { get; set; }//10A三_E_課税標準額_3
        internal decimal m_KIGEN_SHEN { get; set; }//10A三_E_課税標準額_4
        internal decimal m_KIGEN_SKASI { get; set; }//10A三_F_課税標準額
        internal decimal m_KIGEN_SKAI { get; set; }//10A三_G_課税標準額
    }
    /// <summary>
    /// Plain holder of thirteen decimal fields: triples for items 5 to 7, then single items 8 to
    /// 11. They are fields rather than properties, so callers can pass them by ref and update them
    /// in place.
    /// </summary>
    internal class ST10Ei
    {
        internal decimal mKei5_1, mKei5_2, mKei5_3,
            mKei6_1, mKei6_2, mKei6_3,
            mKei7_1, mKei7_2, mKei7_3,
            mKei8, mKei9, mKei10, mKei11;
        /// <summary>
        /// Sets every field to 0, so a new instance starts as an all-zero result. The class has no
        /// method to reset them, so reusing an instance means clearing each field by hand.
        /// </summary>
        internal ST10Ei()
        {
            mKei5_1 = default(decimal);
            mKei5_2 = default(decimal);
            mKei5_3 = default(decimal);
            mKei6_1 = default(decimal);
            mKei6_2 = default(decimal);
            mKei6_3 = default(decimal);
            mKei7_1 = default(decimal);
            mKei7_2 = default(decimal);
            mKei7_3 = default(decimal);
            mKei8 = default(decimal);
            mKei9 = default(decimal);
            mKei10 = default(decimal);
            mKei11 = default(decimal);
        }
    }
    /// <summary>
    /// Twelve decimal fields: pairs for items 4, 6, 8 and 9, then single items 10 to 13. Items 5
    /// and 7 have no field here.
    /// </summary>
    internal class STShireWari
    {
        internal decimal mKei4_1, mKei4_2,
            mKei6_1, mKei6_2,
            mKei8_1, mKei8_2,
            mKei9_1, mKei9_2,
            mKei10, mKei11, mKei12, mKei13;
        /// <summary>
        /// Every field starts at 0, as in ST10Ei.
        /// </summary>
        internal STShireWari()
        {
            mKei4_1 = default(decimal);
            mKei4_2 = default(decimal);
            mKei6_1 = default(decimal);
            mKei6_2 = default(decimal);
            mKei8_1 = default(decimal);
            mKei8_2 = default(decimal);
            mKei9_1 = default(decimal);
            mKei9_2 = default(decimal);
            mKei10 = default(decimal);
            mKei11 = default(decimal);
            mKei12 = default(decimal);
            mKei13 = default(decimal);
        }
    }
    /// <summary>
    /// Sixteen decimal fields: pairs for items 3, 6, 7, 8, 11 and 12, then single items 17 to 20.
    /// </summary>
    internal class STUriWari
    {
        internal decimal mKei3_1, mKei3_2,
            mKei6_1, mKei6_2,
            mKei7_1, mKei7_2,
            mKei8_1, mKei8_2,
            mKei11_1, mKei11_2,
            mKei12_1, mKei12_2,
            mKei17, mKei18, mKei19, mKei20;
        /// <summary>
        /// Every field starts at 0; there are no fields for items 1, 2, 4, 5, 9, 10 or 13 to 16.
        /// </summary>
        internal STUriWari()
        {
            mKei3_1 = default(decimal);
            mKei3_2 = default(decimal);
            mKei6_1 = default(decimal);
            mKei6_2 = default(decimal);
            mKei7_1 = default(decimal);
            mKei7_2 = default(decimal);
            mKei8_1 = default(decimal);
            mKei8_2 = default(decimal);
            mKei11_1 = default(decimal);
            mKei11_2 = default(decimal);
            mKei12_1 = default(decimal);
            mKei12_2 = default(decimal);
            mKei17 = default(decimal);
            mKei18 = default(decimal);
            mKei19 = default(decimal);
            mKei20 = default(decimal);
        }
    }
}
