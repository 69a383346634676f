/*
 * Static data for the SZEI2310 SZeiShinkoku class, with no logic of its own. A read-only table
 * holds short pairs. Two rate lists split Percent8K and Percent10 from the Percent3, Percent5 and
 * Percent8 rates. A private struct pairs an integer row number with four decimal values, exposed
 * through read-write properties.
 */
using calcshohizei.DataAccess;
using static calcshohizei.DataAccess.S_SIWAKE;
using System.Collections.Generic;

namespace calcshohizei.SZEI2310
{
	/// <summary>
	/// 消費税申告テーブルへの書込を行うクラスです。
	/// 事前に確定を行う場合は、ConfirmFクラスを継承して
	/// フォーム上のコントロールの値をコンストラクタに渡さなければ
	/// なりません。スーパークラスの値では、ダイアログの
	/// 表示状態が反映されないのでご注意ください。
	/// </summary>
	public partial class SZeiShinkoku : SZeiShinkokuBase
	{
		#region 課税売上割合に準ずる割合

		/// <summary>
		/// Eleven rows of two values each, so valid indices run from [0,0] to [10,1] and anything
		/// outside throws IndexOutOfRangeException.
		/// </summary>
		private static readonly short[,] l_DataMax = new short[,] { {32, 3}, {24, 6}, {24, 6}, {33, 6}, {33, 6},
			{30, 3}, {21, 6}, {21, 6}, {55, 7}, {55, 6}, {13, 5} };

		#endregion

        /// <summary>
        /// 軽減8%対応への経過措置による旧8%の計算を消費税増減額に全て押し込みます。
        /// 以降、旧税率（経過措置）による控除対象消費税額等の計算
        /// 行番号_008-014, 028-034, 036-040, 042, 044, 046-049 は取得しません。
        /// </summary>
		private static readonly IEnumerable<TaxRate> NewTaxRateList = new[] { TaxRate.Percent8K, TaxRate.Percent10 };
        /// <summary>
        /// 軽減8%対応への経過措置資料を作成する場合に使用
		/// 旧税率（経過措置）による計算を表示してテキスト出力
        /// </summary>
        private static readonly IEnumerable<TaxRate> OldTaxRateList = new[] { TaxRate.Percent3, TaxRate.Percent5, TaxRate.Percent8 };

        #region ソート用構造体

        /// <summary>ソート用の構造体</summary>
		private struct Sort_Tag
		{
			/// <summary>行番号</summary>
			private int _no;

			/// <summary>比較値１</summary>
			private decimal _a;

			/// <summary>比較値２</summary>
			private decimal _b;

			/// <summary>比較値３</summary>
			private decimal _c;

			/// <summary>比較値４</summary>
			private decimal _d;

			///----------------------------------
			/// プロパティ
			///----------------------------------
			public int no
			{
				// Each property here passes straight through to its backing field. Because
				// Sort_Tag is a struct, setting a property on a copy read from a collection leaves
				// the stored element unchanged until the copy is written back.
				get
				{
					return _no;
				}
				set
				{
					_no = value;
				}
			}

			public decimal a
			{
				get
				{
					return _a;
				}
				set
				{
					_a = value;
				}
			}

			public decimal b
			{
				get
				{
					return _b;
				}
				set
				{
					_b = value;
				}
			}

			public decimal c
			{
				get
				{
					return _c;
				}
				set
				{
					_c = value;
				}
			}

			public decimal d
			{
				get
				{
					return _d;
				}
				set
				{
					_d = value;
				}
			}
		}
        #endregion
    }
}
