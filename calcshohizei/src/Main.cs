/*
 * Holds the shared part of the consumption-tax return engine. SumNewTax uses taxInfo.IsIppan to
 * choose between the general and the simplified calculation, calls virtual hooks that do nothing
 * in this class, and turns overflow and division by zero into a false result. The protected form
 * flags and the deemed purchase rate are read back through getters after a calculation. Static
 * helpers decide whether the 95% rule applies by annualising sales against 500 million yen, test
 * whether a span covers one taxable period, round amounts, and copy report rows while keeping
 * chosen cells. SzeiType lists the engine codes that are passed to the factory.
 */
using calcshohizei.Accounting;
using calcshohizei.Common;
using calcshohizei.DataAccess;
using calcshohizei.Structs;
using System;

namespace calcshohizei
{
	/// <summary>
	/// 消費税申告基底クラス.
	/// </summary>
	public class SZeiShinkokuBase
	{
		//計算ルール 簡免
		protected bool l_bKanben3;		//付表3
		protected bool l_bKanben5;		//付表5
		protected bool l_bKanben8;		//付表8
		protected bool l_bKanben8_Kei;	//付表8(経過処理用)
		protected bool l_bKanben10;		//付表10
		protected bool l_bKanbenTotal5_1;	//付表5_1
		protected bool l_bKanbenTotal5_2;	//付表5_2
		protected bool l_bHenkanOoi_Sin;	//新みなし仕入率
		protected bool l_bHenkanOoi_Kyu;	//旧みなし仕入率
		protected bool l_bKanbenTotal;		//5%以下の合計
		protected bool l_bHenkanOoi;		//特例計算等で使用する、一括比例配分した時のフラグ
		/// <summary>
		/// This flag can only be written, through EnableShohizeiKanpu, and nothing in this class
		/// reads it.
		/// </summary>
		protected bool enableShohizeiKanpu; //還付の申告書対応

		//簡免計算細分化
		protected int l_nMinashiRate;	//みなし仕入率

		// 課税売上高5億円
		private const long KAZ_URG_5OKU = 500000000L;

		/// <summary>
		/// 還付申告書対応フラグ設定.
		/// </summary>
		public bool EnableShohizeiKanpu
		{
			set { enableShohizeiKanpu = value; }
		}

		/// <summary>
		/// 新税率の申告書を作成する.
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="zAdr">申告書ストラクチャ</param>
		/// <returns>申告書ストラクチャが有効になったらtrue、データ項目が射程範囲外ならfalse.</returns>
		public bool SumNewTax(SZeiCondInfo taxInfo, SZeiReportBase zAdr)
		{
			return SumNewTax(taxInfo, zAdr, null);
		}

		/// <summary>
		/// 新税率の申告書を作成する.
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="zAdr">申告書ストラクチャ</param>
		/// <returns>申告書ストラクチャが有効になったらtrue、データ項目が射程範囲外ならfalse.</returns>
		public bool SumNewTax(SZeiCondInfo taxInfo, SZeiReportBase zAdr, S_SHIIREKOJO shiireKojo)
		{
			// Only OverflowException and DivideByZeroException become false here, and any other
			// exception from the hooks reaches the caller.
			try
			{

				if (taxInfo.IsIppan)
				{
					// 一般
					this.CalcIppan(taxInfo, zAdr);
					// The purchase-deduction structure is filled only on the general path, only
					// after CalcIppan has populated zAdr, and only when it is not null. The
					// simplified path never touches it.
					if (null != shiireKojo)
					{
						this.SetShiireKojo(taxInfo, zAdr, shiireKojo);
					}
				}
				else
				{
					// 簡易課税
					this.CalcKani(taxInfo, zAdr);
				}
			}
			catch (OverflowException e)
			{
				string message = e.Message;
				return false;
			}
			catch (DivideByZeroException e)
			{
				string message = e.Message;
				return false;
			}

			return true;
		}

		/// <summary>
		/// 一般申告計算.
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="shinkokuDat">申告書ストラクチャ</param>
		internal virtual void CalcIppan(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
		}

		/// <summary>
		/// 簡易課税計算.
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="shinkokuDat">申告書ストラクチャ</param>
		internal virtual void CalcKani(SZeiCondInfo taxInfo, SZeiReportBase shinkokuDat)
		{
		}

		/// <summary>
		/// 指定された税率を除いて金額と合計をコピーする
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="src"></param>
		/// <param name="exceptTaxRate"></param>
		protected static void CopyKinAndTotal(SZeiReportBase.SZeiReportDetail dst, SZeiReportBase.SZeiReportDetail src,
			S_SIWAKE.TaxRate exceptTaxRate)
		{
			// The excluded rate's amount and visibility are saved before the copy because CopyFrom
			// replaces the row. For example, if exceptTaxRate indexes slot 2, dst.kin[2] keeps its
			// old value while the other slots take whatever CopyFrom gives them.
			decimal preVal = dst.kin[(int)exceptTaxRate];
			bool exceptOn = dst.visible[(int)exceptTaxRate];

			CopyKinAndTotal(dst, src);

			// コピー後に指定された税率を元の値に戻す
			dst.kin[(int)exceptTaxRate] = preVal;
			dst.visible[(int)exceptTaxRate] = exceptOn;
		}

		/// <summary>
		/// コピー.
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="src"></param>
		protected static void CopyKinAndTotal(SZeiReportBase.SZeiReportDetail dst, SZeiReportBase.SZeiReportDetail src)
		{
			// The rate and visibleRate belong to the destination row, so they are saved and
			// written back after CopyFrom has overwritten it.
			decimal preRate = dst.rate;
			bool preRateVisible = dst.visibleRate;

			dst.CopyFrom(src);

			dst.rate = preRate;
			dst.visibleRate = preRateVisible;
		}

		/// <summary>
		/// 仕入控除を設定します.
		/// </summary>
		/// <param name="taxInfo"></param>
		/// <param name="zAdr"></param>
		/// <param name="shiireKojo"></param>
		protected virtual void SetShiireKojo(SZeiCondInfo taxInfo, SZeiReportBase zAdr, S_SHIIREKOJO shiireKojo)
		{
		}

		/// <summary>
		/// 課税売上割合95%ルールが適用できるか判定します(課税売上高5億円超は適用不可).
		/// </summary>
		/// <param name="kazeiUriage">課税売上額</param>
		/// <param name="taxInfo">税金計算条件.</param>
		/// <returns></returns>
		/// <remarks>2012年04月01日以降開始の課税期間のみ判定する</remarks>
		public static bool Enable95Rule(decimal kazeiUriage, SZeiCondInfo taxInfo)
		{
			bool ret = true;
			int startDate = taxInfo.sumSt;
			int endDate = taxInfo.sumEd;
			// Dates are yyyymmdd integers, so a plain numeric comparison orders them by time, and
			// periods starting before this cutoff always keep the rule.
			if (startDate >= 20120401) // 2012年04月01日以降
			{
				// １課税期間分の年換算か？
				if (!IsKazei1Year(startDate, endDate))
				{
					// 年換算する
					kazeiUriage = CnvNenValue(kazeiUriage, taxInfo);
				}
				// 5億円（5*10^8）を越えるか
				if (kazeiUriage > KAZ_URG_5OKU)
				{
					// The test is strictly greater than the limit, so annualised sales of exactly
					// 500,000,000 still allow the rule and 500,000,001 disallow it.
					ret = false;
				}
			}

			return ret;
		}

		/// <summary>
		/// 申告期間が課税期間ひとつ分であるか判定します.
		/// </summary>
		/// <param name="startDate">開始日</param>
		/// <param name="endDate">終了日</param>
		/// <returns></returns>
		public static bool IsKazei1Year(int startDate, int endDate)
		{
			// Dividing by 10000 gives the year, the middle two digits give the month and the last
			// two give the day.
			int nYear = startDate / 10000;
			int nMonth = (startDate % 10000) / 100;
			int nOrg = startDate % 100;
			int resetY, resetM, resetD;
			// If CYmd.GetEndDate reports failure, the span counts as one full period. Otherwise
			// the computed end must equal endDate exactly.
			if (CYmd.GetEndDate(nYear, nMonth, nOrg, out resetY, out resetM, out resetD))
			{
				if ((resetY * 10000) + (resetM * 100) + resetD != endDate)
				{
					// 課税期間１年分ではない
					return false;
				}
			}

			// 課税期間１年分
			return true;
		}

		/// <summary>
		/// 指定した指数で丸め(用紙確定用)
		/// </summary>
		/// <param name="sval">端数処理要素</param>
		/// <param name="roundType">丸め位置より下一位の丸め方法 0:四捨五入  1:切上  2:切捨</param>
		/// <param name="roundDigit">丸め位置</param>
		/// <returns></returns>
		public static decimal SetRound(decimal sval, short roundType = 2, short roundDigit = 0)
		{
			// Rounds the absolute value and then restores the sign, so rounding is symmetric about
			// zero. Type 0 sends 12.5 and -12.5 to 13 and -13, type 1 sends 3.2 and -3.2 to 4 and
			// -4, and type 2 sends 3.7 and -3.7 to 3 and -3.
			bool hugoFlg = false;
			string MultStr = "100000000000000000000";
			decimal decVal = sval;

			if (sval < 0)
			{
				hugoFlg = true;
				decVal = sval * -1.0m;
			}
			decimal mult = 1;
			if (roundDigit < 0)
			{
				// MultStr is a 1 followed by twenty zeros, so taking |roundDigit|+1 characters
				// gives 10 to that power. A roundDigit of 2 or -2 both give mult 100.
				mult = decimal.Parse(MultStr.Substring(0, -roundDigit + 1));
			}
			else
			{
				mult = decimal.Parse(MultStr.Substring(0, roundDigit + 1));
			}

			switch (roundType)
			{
				case 0: /*四捨五入*/
					// A positive roundDigit keeps decimals. With roundDigit 2, 1.235 becomes
					// 123.5, adding 0.5 gives 124.0, flooring gives 124, and dividing gives 1.24.
					if (roundDigit >= 0)
					{
						decVal *= mult;
						decVal += 0.5m;
						decVal = decimal.Floor(decVal);
						decVal = decVal / mult;
					}
					else
					{
						// A negative roundDigit rounds to tens, hundreds and so on. With
						// roundDigit -3, 12345 becomes 12.345, adding 0.5 gives 12.845, flooring
						// gives 12, and multiplying gives 12000.
						decVal /= mult;
						decVal += 0.5m;
						decVal = decimal.Floor(decVal);
						decVal *= mult;
					}

					break;

				case 1: /*切上*/
					if (roundDigit >= 0)
					{
						decVal *= mult;
						// Any nonzero fractional part adds one before flooring, so 3.2 becomes 4
						// while an exact 3 stays 3.
						if (((decVal - decimal.Floor(decVal)) != 0))
						{
							decVal += 1;
						}
						decVal = decimal.Floor(decVal);
						decVal = decVal / mult;
					}
					else
					{
						decVal /= mult;
						if (((decVal - decimal.Floor(decVal)) != 0))
						{
							decVal += 1;
						}
						decVal = decimal.Floor(decVal);
						decVal *= mult;
					}
					break;

				case 2: /*切捨*/
					if (roundDigit >= 0)
					{
						decVal *= mult;
						decVal = decimal.Floor(decVal);
						decVal = decVal / mult;
					}
					else
					{
						decVal /= mult;
						decVal = decimal.Floor(decVal);
						decVal *= mult;
					}
					break;

				// An unknown roundType leaves the magnitude alone, so the input comes back
				// unchanged.
				default:
					break;
			}
			// A zero result skips the sign flip. For example, -0.3 truncated returns 0.
			if (hugoFlg && decVal != 0)
			{
				decVal *= -1.0m;
			}

			return decVal;
		}

		/// <summary>
		/// 課税売上高を当該課税期間の月数で除して月平均額を求め、
		/// これに12を乗じて年換算した金額を返します
		/// </summary>
		/// <param name="kazeiUriage"></param>
		/// <param name="taxInfo"></param>
		/// <returns></returns>
		private static decimal CnvNenValue(decimal kazeiUriage, SZeiCondInfo taxInfo)
		{
			long yearTuki = 12;
			long setKazeiTuki = 1;
			setKazeiTuki = CKaikei.GetNaibuTuki(taxInfo.sumSt, taxInfo.kaikeiKikanSt);
			// The period length is the difference of the two CKaikei.GetNaibuTuki values plus one,
			// and the initial values 12 and 1 are overwritten.
			yearTuki = CKaikei.GetNaibuTuki(taxInfo.sumEd, taxInfo.kaikeiKikanSt) - setKazeiTuki + 1;

			decimal hikakuValue;
			// Scales the sales to twelve months. For example, 300,000,000 over a span of 6 gives
			// 600,000,000, which then fails the limit in Enable95Rule.
			hikakuValue = CConv.Floor(kazeiUriage * 12 / yearTuki);

			return hikakuValue;
		}

		/// <summary>
		/// No member of this class assigns l_nMinashiRate, so it reads 0 unless a derived class
		/// sets it.
		/// </summary>
		public int GetMinashiRate()
		{
			return l_nMinashiRate;
		}

		/// <summary>
		/// SZEICalcShohizei forwards these flag getters and answers false when it holds no engine.
		/// </summary>
		public bool GetKanben3()
		{
			return l_bKanben3;
		}
		public bool GetKanben5()
		{
			return l_bKanben5;
		}
		public bool GetKanben8()
		{
			return l_bKanben8;
		}
		public bool GetKanben8Kei()
		{
			return l_bKanben8_Kei;
		}
		public bool GetKanben10()
		{
			return l_bKanben10;
		}

		public bool GetKanbenTotal5_1()
		{
			return l_bKanbenTotal5_1;
		}
		public bool GetKanbenTotal5_2()
		{
			return l_bKanbenTotal5_2;
		}
	}

	/// <summary>
	/// 消費税計算エンジンの種別.
	/// </summary>
	public class SzeiType
	{
		/// <summary>
		/// 2004年の税率対応.
		/// </summary>
		public const int SZeiType_2004 = 2004;

		/// <summary>
		/// 2023年以降の税率対応.
		/// </summary>
		public const int SZeiType_2310 = 2310;
	}
}
