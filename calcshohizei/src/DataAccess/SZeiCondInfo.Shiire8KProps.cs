using System;

namespace calcshohizei.DataAccess
{
    /// <summary>
    /// 消費税中間Entity情報
    /// </summary>
    public partial class SZeiCondInfo : ICloneable
    {

        #region プロパティ

        /// <summary>課売仕入_課税売上_消費税額_8%計</summary>
        public decimal mKzSirKzUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Zei = value; } }

        /// <summary>課売仕入_課税売上_支払対価の額_8%計</summary>
        public decimal mKzSirKzUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKzUrg_Komi = value; } }

        /// <summary>課売回収仕入_課税売上_支払対価の額_8%計</summary>
        public decimal mKzSirHKzUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Nuki = value; } }

        /// <summary>課売回収仕入_課税売上_消費税額_8%計</summary>
        public decimal mKzSirHKzUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Zei = value; } }

        /// <summary>課売回収仕入_課税売上_支払対価の額_8%計</summary>
        public decimal mKzSirHKzUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHKzUrg_Komi = value; } }

        /// <summary>課売仕入_共通売上_支払対価_8%計</summary>
        public decimal mKzSirKyoUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Nuki = value; } }

        /// <summary>課売仕入_共通売上_消費税額_8%計</summary>
        public decimal mKzSirKyoUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Zei = value; } }

        /// <summary>課売仕入_共通売上_支払対価の額_8%計</summary>
        public decimal mKzSirKyoUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirKyoUrg_Komi = value; } }

        /// <summary>有課売仕入_課税売上_支払対価の額_8%計</summary>
        public decimal mYuNyuSirKzUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKzUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKzUrg_Nuki = value; } }

        /// <summary>有課売仕入_課税売上_消費税額_8%計</summary>
        public decimal mYuNyuSirKzUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKzUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKzUrg_Zei = value; } }

        /// <summary>有課売仕入_課税売上_支払対価の額_8%計</summary>
        public decimal mYuNyuSirKzUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKzUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKzUrg_Komi = value; } }

        /// <summary>有課売回収仕入_課税売上_支払対価の額_8%計</summary>
        public decimal mYuNyuSirHKzUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHKzUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHKzUrg_Nuki = value; } }

        /// <summary>有課売回収仕入_課税売上_消費税額_8%計</summary>
        public decimal mYuNyuSirHKzUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHKzUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHKzUrg_Zei = value; } }

        /// <summary>有課売回収仕入_課税売上_支払対価の額_8%計</summary>
        public decimal mYuNyuSirHKzUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHKzUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHKzUrg_Komi = value; } }

        /// <summary>有課売仕入_共通売上_支払対価_8%計</summary>
        public decimal mYuNyuSirKyoUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKyoUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKyoUrg_Nuki = value; } }

        /// <summary>有課売仕入_共通売上_消費税額_8%計</summary>
        public decimal mYuNyuSirKyoUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKyoUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKyoUrg_Zei = value; } }

        /// <summary>有課売仕入_共通売上_支払対価の額_8%計</summary>
        public decimal mYuNyuSirKyoUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKyoUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirKyoUrg_Komi = value; } }

        /// <summary>有課売仕入_8%計</summary>
        public decimal mYuNyuSirTihou_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirTihou_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirTihou_Zei = value; } }

        /// <summary>非課税仕入_8%計</summary>
        public decimal mHikazSir8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mHikazSir; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mHikazSir = value; } }
        /// <summary>課売仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mKzSirHenKzUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Nuki = value; } }

        /// <summary>課売仕入返還_課税売上_消費税額_8%計</summary>
        public decimal mKzSirHenKzUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Zei = value; } }

        /// <summary>課売仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mKzSirHenKzUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKzUrg_Komi = value; } }

        /// <summary>課売回収仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mKzSirHenHKzUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Nuki = value; } }

        /// <summary>課売回収仕入返還_課税売上_消費税額_8%計</summary>
        public decimal mKzSirHenHKzUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Zei = value; } }

        /// <summary>課売回収仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mKzSirHenHKzUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenHKzUrg_Komi = value; } }

        /// <summary>課売仕入返還_共通売上_支払対価_8%計</summary>
        public decimal mKzSirHenKyoUrg_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Nuki = value; } }

        /// <summary>課売仕入返還_共通売上_消費税額_8%計</summary>
        public decimal mKzSirHenKyoUrg_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Zei = value; } }

        /// <summary>課売仕入返還_共通売上_支払対価の額_8%計</summary>
        public decimal mKzSirHenKyoUrg_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzSirHenKyoUrg_Komi = value; } }

        /// <summary>有課売仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mKzYuNyuSirHen_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzYuNyuSirHen_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzYuNyuSirHen_Nuki = value; } }

        /// <summary>有課売仕入返還_課税売上_消費税額_8%計</summary>
        public decimal mKzYuNyuSirHen_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzYuNyuSirHen_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzYuNyuSirHen_Zei = value; } }

        /// <summary>有課売仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mKzYuNyuSirHen_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKzYuNyuSirHen_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKzYuNyuSirHen_Komi = value; } }

        /// <summary>有課売回収仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mHiKzYuNyuSirHen_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mHiKzYuNyuSirHen_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mHiKzYuNyuSirHen_Nuki = value; } }

        /// <summary>有課売回収仕入返還_課税売上_消費税額_8%計</summary>
        public decimal mHiKzYuNyuSirHen_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mHiKzYuNyuSirHen_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mHiKzYuNyuSirHen_Zei = value; } }

        /// <summary>有課売回収仕入返還_課税売上_支払対価の額_8%計</summary>
        public decimal mHiKzYuNyuSirHen_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mHiKzYuNyuSirHen_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mHiKzYuNyuSirHen_Komi = value; } }

        /// <summary>有課売仕入返還_共通売上_支払対価_8%計</summary>
        public decimal mKyoYuNyuSirHen_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKyoYuNyuSirHen_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKyoYuNyuSirHen_Nuki = value; } }

        /// <summary>有課売仕入返還_共通売上_消費税額_8%計</summary>
        public decimal mKyoYuNyuSirHen_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKyoYuNyuSirHen_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKyoYuNyuSirHen_Zei = value; } }

        /// <summary>有課売仕入返還_共通売上_支払対価の額_8%計</summary>
        public decimal mKyoYuNyuSirHen_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKyoYuNyuSirHen_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKyoYuNyuSirHen_Komi = value; } }

        /// <summary>有課売仕入返還_消費税額_8%計</summary>
        public decimal mYuNyuSirHenTihou_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHenTihou_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mYuNyuSirHenTihou_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_税抜対価の額)_8%計</summary>        
        public decimal mKasi_Son_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Son_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Son_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_税金額)_8%計</summary>        
        public decimal mKasi_Son_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Son_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Son_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_支払対価の額)_8%計</summary>        
        public decimal mKasi_Son_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Son_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Son_Komi = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_調整_税抜対価の額)_8%計</summary>        
        public decimal mKasi_Kai_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Kai_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Kai_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_調整_税額)_8%計</summary>        
        public decimal mKasi_Kai_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Kai_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Kai_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_調整_支払対価の額)_8%計</summary>        
        public decimal mKasi_Kai_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Kai_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKasi_Kai_Komi = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10%対象_Ｃ)_(課税仕入れ_控除対象_税抜対価の額)_5%計</summary>        
        public decimal mKasi_Son_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Son_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Son_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10%対象_Ｃ)_(課税仕入れ_控除対象_税金額)_5%計</summary>        
        public decimal mKasi_Son_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Son_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Son_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10%対象_Ｃ)_(課税仕入れ_控除対象_支払対価の額)_5%計</summary>        
        public decimal mKasi_Son_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Son_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Son_Komi = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10%対象_Ｃ)_(課税仕入れ_控除対象_調整_税抜対価の額)_5%計</summary>        
        public decimal mKasi_Kai_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Kai_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Kai_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10%対象_Ｃ)_(課税仕入れ_控除対象_調整_税額)_5%計</summary>        
        public decimal mKasi_Kai_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Kai_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Kai_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10%対象_Ｃ)_(課税仕入れ_控除対象_調整_支払対価の額)_5%計</summary>        
        public decimal mKasi_Kai_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Kai_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKasi_Kai_Komi = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(国税_Ｃ)_(課税仕入れ_控除対象_税抜対価の額)_3%計</summary>        
        public decimal mKasi_Son_Nuki3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Son_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Son_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(国税_Ｃ)_(課税仕入れ_控除対象_税金額)_3%計</summary>        
        public decimal mKasi_Son_Zei3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Son_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Son_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(国税_Ｃ)_(課税仕入れ_控除対象_支払対価の額)_3%計</summary>        
        public decimal mKasi_Son_Komi3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Son_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Son_Komi = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(国税_Ｃ)_(課税仕入れ_控除対象_調整_税抜対価の額)_3%計</summary>        
        public decimal mKasi_Kai_Nuki3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Kai_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Kai_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(国税_Ｃ)_(課税仕入れ_控除対象_調整_税額)_3%計</summary>        
        public decimal mKasi_Kai_Zei3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Kai_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Kai_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(国税_Ｃ)_(課税仕入れ_控除対象_調整_支払対価の額)_3%計</summary>        
        public decimal mKasi_Kai_Komi3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Kai_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKasi_Kai_Komi = value; } }
        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10％対象_Ｃ)_(課税仕入れ_控除対象_税抜対価の額)_10%計</summary>        
        public decimal mKasi_Son_Nuki10 { get { return this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Son_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Son_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10％対象_Ｃ)_(課税仕入れ_控除対象_税金額)_10%計</summary>        
        public decimal mKasi_Son_Zei10 { get { return this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Son_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Son_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10％対象_Ｃ)_(課税仕入れ_控除対象_支払対価の額)_10%計</summary>        
        public decimal mKasi_Son_Komi10 { get { return this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Son_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Son_Komi = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10％対象_Ｃ)_(課税仕入れ_控除対象_調整_税抜対価の額)_10%計</summary>        
        public decimal mKasi_Kai_Nuki10 { get { return this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Kai_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Kai_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10％対象_Ｃ)_(課税仕入れ_控除対象_調整_税額)_10%計</summary>        
        public decimal mKasi_Kai_Zei10 { get { return this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Kai_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Kai_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(10％対象_Ｃ)_(課税仕入れ_控除対象_調整_支払対価の額)_10%計</summary>        
        public decimal mKasi_Kai_Komi10 { get { return this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Kai_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent10].mKasi_Kai_Komi = value; } }
        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_税抜対価の額)_8％計</summary>        
        public decimal mKasi_Son_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Son_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Son_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_税金額)_8％計</summary>        
        public decimal mKasi_Son_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Son_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Son_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_支払対価の額)_8％計</summary>        
        public decimal mKasi_Son_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Son_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Son_Komi = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_調整_税抜対価の額)_8％計</summary>        
        public decimal mKasi_Kai_Nuki8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Kai_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Kai_Nuki = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_調整_税額)_8％計</summary>        
        public decimal mKasi_Kai_Zei8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Kai_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Kai_Zei = value; } }

        /// <summary>課税売上割合に変動があった時用の課税仕入等の税額合計額の内訳書_(軽減対象課税_Ｃ)_(課税仕入れ_控除対象_調整_支払対価の額)_8％計</summary>        
        public decimal mKasi_Kai_Komi8K { get { return this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Kai_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8K].mKasi_Kai_Komi = value; } }
        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税抜対価の額)_8％計1</summary>        
        public decimal mKzUrg1_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg1_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg1_Nuki = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税額)_8％計1</summary>        
        public decimal mKzUrg1_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg1_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg1_Zei = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_支払対価の額)_8％計1</summary>        
        public decimal mKzUrg1_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg1_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg1_Komi = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税抜対価の額)_8％計1</summary>        
        public decimal mKzUrg2_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg2_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg2_Nuki = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税額)_8％計1</summary>        
        public decimal mKzUrg2_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg2_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg2_Zei = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_支払対価の額)_8％計1</summary>        
        public decimal mKzUrg2_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg2_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg2_Komi = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税抜対価の額)_8％計2</summary>        
        public decimal mKzUrg3_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg3_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg3_Nuki = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税額)_8％計2</summary>        
        public decimal mKzUrg3_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg3_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg3_Zei = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_支払対価の額)_8％計2</summary>        
        public decimal mKzUrg3_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg3_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg3_Komi = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税抜対価の額)_8％計2</summary>        
        public decimal mKzUrg4_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg4_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg4_Nuki = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税額)_8％計2</summary>        
        public decimal mKzUrg4_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg4_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg4_Zei = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_支払対価の額)_8％計2</summary>        
        public decimal mKzUrg4_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg4_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg4_Komi = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に係る_税抜対価の額)_8％計</summary>        
        public decimal mKzUrg5_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg5_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg5_Nuki = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に係る_税額)_8％計</summary>        
        public decimal mKzUrg5_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg5_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg5_Zei = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に係る_支払対価の額)_8％計</summary>        
        public decimal mKzUrg5_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg5_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg5_Komi = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に対する_消費税額!(5)＋!(9)_8％計)</summary>        
        public decimal mKzUrg6_Nuki8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg6_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg6_Nuki = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に対する_消費税額!(5)＋!(9)_8％計)</summary>        
        public decimal mKzUrg6_Zei8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg6_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg6_Zei = value; } }

        /// <summary>_(軽減対象課税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に対する_消費税額!(5)＋!(9)_8％計)</summary>        
        public decimal mKzUrg6_Komi8 { get { return this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg6_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent8].mKzUrg6_Komi = value; } }
        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税抜対価の額)_5％計1</summary>        
        public decimal mKzUrg1_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg1_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg1_Nuki = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税額)_5％計1</summary>        
        public decimal mKzUrg1_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg1_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg1_Zei = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_支払対価の額)_5％計1</summary>        
        public decimal mKzUrg1_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg1_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg1_Komi = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税抜対価の額)_5％計1</summary>        
        public decimal mKzUrg2_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg2_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg2_Nuki = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税額)_5％計1</summary>        
        public decimal mKzUrg2_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg2_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg2_Zei = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_支払対価の額)_5％計1</summary>        
        public decimal mKzUrg2_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg2_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg2_Komi = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税抜対価の額)_5％計2</summary>        
        public decimal mKzUrg3_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg3_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg3_Nuki = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税額)_5％計2</summary>        
        public decimal mKzUrg3_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg3_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg3_Zei = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_支払対価の額)_5％計2</summary>        
        public decimal mKzUrg3_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg3_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg3_Komi = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税抜対価の額)_5％計2</summary>        
        public decimal mKzUrg4_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg4_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg4_Nuki = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税額)_5％計2</summary>        
        public decimal mKzUrg4_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg4_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg4_Zei = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_支払対価の額)_5％計2</summary>        
        public decimal mKzUrg4_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg4_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg4_Komi = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に係る_税抜対価の額)_5％計</summary>        
        public decimal mKzUrg5_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg5_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg5_Nuki = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に係る_税額)_5％計</summary>        
        public decimal mKzUrg5_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg5_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg5_Zei = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に係る_支払対価の額)_5％計</summary>        
        public decimal mKzUrg5_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg5_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg5_Komi = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に対する_消費税額!(5)＋!(9)_5％計)</summary>        
        public decimal mKzUrg6_Nuki5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg6_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg6_Nuki = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に対する_消費税額!(5)＋!(9)_5％計)</summary>        
        public decimal mKzUrg6_Zei5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg6_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg6_Zei = value; } }

        /// <summary>_(10%対象_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_課税売上に対する_消費税額!(5)＋!(9)_5％計)</summary>        
        public decimal mKzUrg6_Komi5 { get { return this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg6_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent5].mKzUrg6_Komi = value; } }
        /// <summary>_(国税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税抜対価の額)_3％計1</summary>        
        public decimal mKzUrg1_Nuki3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg1_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg1_Nuki = value; } }

        /// <summary>_(国税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_税額)_3％計1</summary>        
        public decimal mKzUrg1_Zei3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg1_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg1_Zei = value; } }

        /// <summary>_(国税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_控除対象_支払対価の額)_3％計1</summary>        
        public decimal mKzUrg1_Komi3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg1_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg1_Komi = value; } }

        /// <summary>_(国税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税抜対価の額)_3％計1</summary>        
        public decimal mKzUrg2_Nuki3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg2_Nuki; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg2_Nuki = value; } }

        /// <summary>_(国税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_税額)_3％計1</summary>        
        public decimal mKzUrg2_Zei3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg2_Zei; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg2_Zei = value; } }

        /// <summary>_(国税_Ｃ)_(課税売上げに係る返還等対価に係る税額の計算_調整_支払対価の額)_3％計1</summary>        
        public decimal mKzUrg2_Komi3 { get { return this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg2_Komi; } set { this.details[S_SIWAKE.TaxRate.Percent3].mKzUrg2_Komi = value; } }
        #endregion

    }
}
