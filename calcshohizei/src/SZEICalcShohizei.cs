/*
 * Exposes the tax engine to COM callers. Each entry point picks a factory by szeiType and converts
 * the StSaveTaxInfo_DotNet input into calculation conditions and special-calculation parameters.
 * It then runs an engine built with those parameters, copies the report into StZeiShinkoku_DotNet
 * and builds the second summary from the first. The engine is kept in a field, so the flag getters
 * and the plain SumNewTax overloads work on the most recent one. Each method returns 0 on success
 * and -1 on failure, with any exception message placed in errMsg.
 */
using System;
using System.Runtime.InteropServices;

using calcshohizei.Structs;
using calcshohizei.DataAccess;
using calcshohizei.Common;

namespace calcshohizei
{
	/// <summary>
	/// 消費税計算用.net用クラス(COM用)
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("FF7E6B73-60D6-4172-8CF8-BD4A6A216A81")]	//GUID標記必要
	public class SZEICalcShohizei : ISZEICalcShohizei, ICalcShohizei
	{

		// *****************************
		// *ローカル変数と定数	*
		// *****************************
		private SZeiShinkokuBase sZeiShinkoku = null;

		//簡免計算細分化
		int l_nMinashiRate = 0;

		public int SumNewTax(ref StSaveTaxInfo_DotNet taxinfo, ref StZeiShinkoku_DotNet zShinkoku, int szeiType, out string errMsg)
		{
			// If the engine returns false, errMsg stays empty, so a -1 with an empty message means
			// out-of-range data rather than an exception.
			errMsg = string.Empty;
			SZeiFactory factory = SZeiFactory.GetFactory(szeiType);
			SZeiCondInfo taxInfo = new SZeiCondInfo();
			SZeiReportBase zAdr = factory.CreateSZeiReport();
			SZeiTokureiCalcParameter taxParam = new SZeiTokureiCalcParameter();
			// This structure is created fresh on each call and filled only on the general path.
			// Its shire_kojo_zei is copied back into taxinfo only where the input flag is 0, so
			// amounts entered by the application are kept. On the simplified path the copied value
			// is whatever this new instance holds.
			S_SHIIREKOJO shiireKojo = new S_SHIIREKOJO();

			try
			{
				// only net用
				// パラメータ情報をつくる
				CConv.ConvSaveTaxInfoToSZeiTokureiCalcParam(taxinfo, ref taxParam);
				// Both conversions run before the engine is created, because taxParam goes to the
				// factory and taxInfo drives the calculation.
				CConv.ConvSaveTaxInfoToSZeiCondInfo(taxinfo, ref taxInfo);

				// カレントロジックエンジンを取得
				this.sZeiShinkoku = factory.CreateSZeiShinkoku(taxParam);
				// 還付の申告書対応は常にtrue
				this.sZeiShinkoku.EnableShohizeiKanpu = true;
				// 新税率反映済みの申告書データを計算
				if (!this.SumNewTax(taxInfo, zAdr, shiireKojo, szeiType))
				{
					// なんらかのエラー、データ項目の射程外であるとき
					return -1;
				}

				// 戻り値の取得.
				CConv.ConvSZeiReportBaseToZeiShinkoku(zAdr, ref zShinkoku, taxInfo.IsIppan, szeiType);
				// 要旨の作成
				CConv.ConvYoushi(zShinkoku.yousi, ref zShinkoku.yousi2, szeiType);

				// 本帳:アプリケーション入力値フラグ OFF
				if (taxinfo.bybInputVal == 0)
				{
					// 控除対象仕入税額
					taxinfo.mShireKojoZei = shiireKojo.shire_kojo_zei;
				}
				// 還付申告書:アプリケーション入力値フラグ OFF
				if (taxinfo.KanpuMeisai.bybInputVal == 0)
				{
					// 控除対象仕入税額
					taxinfo.KanpuMeisai.mShireKojoZei = shiireKojo.shire_kojo_zei;
				}

				// The rate is cached so that GetMinashiRate can answer from this field, and it is
				// set only after a successful calculation.
				l_nMinashiRate = this.sZeiShinkoku.GetMinashiRate();
			}
			catch(Exception ex)
			{
				// Any exception ends here as -1 with its message, including ones that
				// SZeiShinkokuBase.SumNewTax lets through.
				errMsg = ex.Message;
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// 新税率の申告書を作成する(引数により簡易課税、一般申告を判断する)
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="zAdr">申告書ストラクチャ</param>
		/// <returns>申告書ストラクチャが有効になったらtrue、データ項目が射程範囲外ならfalse.</returns>
		public bool SumNewTax(SZeiCondInfo taxInfo, SZeiReportBase zAdr, int szeiType)
		{
			// An engine without special-calculation parameters is created only when none is held.
			// Once one exists, szeiType is ignored and that engine is reused whatever its type.
			if (null == sZeiShinkoku)
			{
				// カレントロジックエンジンを取得
				SZeiFactory factory = SZeiFactory.GetFactory(szeiType);
				this.sZeiShinkoku = factory.CreateSZeiShinkoku();
			}

			// This uses the two-argument engine call, so no purchase-deduction data is filled.
			return this.sZeiShinkoku.SumNewTax(taxInfo, zAdr);
		}

		/// <summary>
		/// 新税率の申告書を作成する(引数により簡易課税、一般申告を判断する)
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="zAdr">申告書ストラクチャ</param>
		/// <param name="shiireKojo">控除対象仕入額構造体</param>
		/// <returns>申告書ストラクチャが有効になったらtrue、データ項目が射程範囲外ならfalse.</returns>
		public bool SumNewTax(SZeiCondInfo taxInfo, SZeiReportBase zAdr, S_SHIIREKOJO shiireKojo, int szeiType)
		{
			// Called from the ref-based SumNewTax, the field is already set, so this just forwards
			// with shiireKojo.
			if (null == sZeiShinkoku)
			{
				// カレントロジックエンジンを取得
				SZeiFactory factory = SZeiFactory.GetFactory(szeiType);
				this.sZeiShinkoku = factory.CreateSZeiShinkoku();
			}

			return this.sZeiShinkoku.SumNewTax(taxInfo, zAdr, shiireKojo);
		}

		/// <summary>
		/// 消費税計算をおこなう（一般申告計算）
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="zShinkoku">申告書ストラクチャ（本則、付表３簡免）</param>
		/// <param name="szeiType">消費税計算エンジンを表す定数 例：SzeiType.SZeiType_2004</param>
		/// <param name="errMsg">エラーメッセージ</param>
		/// <returns>ERRORならerrMsgににメッセージがセットされる</returns>
		public int CalcIppan(StSaveTaxInfo_DotNet taxinfo, ref StZeiShinkoku_DotNet zShinkoku, int szeiType, out string errMsg)
		{
			// Calls the engine's CalcIppan directly and skips the base SumNewTax, so an overflow
			// surfaces here as an exception message rather than a false result. taxinfo is taken
			// by value, so nothing is written back to it.
			errMsg = string.Empty;
			SZeiFactory factory = SZeiFactory.GetFactory(szeiType);
			SZeiCondInfo taxInfo = new SZeiCondInfo();
			SZeiReportBase zAdr = factory.CreateSZeiReport();
			SZeiTokureiCalcParameter taxParam = new SZeiTokureiCalcParameter();

			try
			{
				// only net用
				// パラメータ情報をつくる
				CConv.ConvSaveTaxInfoToSZeiTokureiCalcParam(taxinfo, ref taxParam);
				CConv.ConvSaveTaxInfoToSZeiCondInfo(taxinfo, ref taxInfo);

				// カレントロジックエンジンを取得
				this.sZeiShinkoku = factory.CreateSZeiShinkoku(taxParam);
				// 一般申告書計算
				this.sZeiShinkoku.CalcIppan(taxInfo, zAdr);
				// 戻り値の取得
				CConv.ConvSZeiReportBaseToZeiShinkoku(zAdr, ref zShinkoku, taxInfo.IsIppan, szeiType);
				// 要旨の作成
				CConv.ConvYoushi(zShinkoku.yousi, ref zShinkoku.yousi2, szeiType);
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// 消費税計算をおこなう（簡易課税計算）
		/// </summary>
		/// <param name="taxinfo">消費税計算条件</param>
		/// <param name="zShinkoku">申告書ストラクチャ（本則、付表３簡免）</param>
		/// <param name="szeiType">消費税計算エンジンを表す定数 例：SzeiType.SZeiType_2004</param>
		/// <param name="errMsg">エラーメッセージ</param>
		/// <returns>ERRORならerrMsgににメッセージがセットされる</returns>
		public int CalcKani(StSaveTaxInfo_DotNet taxinfo, ref StZeiShinkoku_DotNet zShinkoku, int szeiType, out string errMsg)
		{
			// The output layout follows taxInfo.IsIppan from the input, not the fact that the
			// simplified calculation was run.
			errMsg = string.Empty;

			SZeiFactory factory = SZeiFactory.GetFactory(szeiType);
			SZeiCondInfo taxInfo = new SZeiCondInfo();
			SZeiReportBase zAdr = factory.CreateSZeiReport();
			SZeiTokureiCalcParameter taxParam = new SZeiTokureiCalcParameter();

			try
			{
				// only net用
				// パラメータ情報をつくる
				CConv.ConvSaveTaxInfoToSZeiTokureiCalcParam(taxinfo, ref taxParam);
				CConv.ConvSaveTaxInfoToSZeiCondInfo(taxinfo, ref taxInfo);

				// カレントロジックエンジンを取得
				this.sZeiShinkoku = factory.CreateSZeiShinkoku(taxParam);
				// 簡易課税計算
				this.sZeiShinkoku.CalcKani(taxInfo, zAdr);
				// 戻り値の取得
				CConv.ConvSZeiReportBaseToZeiShinkoku(zAdr, ref zShinkoku, taxInfo.IsIppan, szeiType);
				// 要旨の作成
				CConv.ConvYoushi(zShinkoku.yousi, ref zShinkoku.yousi2, szeiType);
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				return -1;
			}

			return 0;
		}

		#region ********************計算ロジックルール取得******************

		/// <summary>
		/// みなし仕入率
		/// </summary>
		/// <returns></returns>
		public int GetMinashiRate()
		{
			// Before any calculation this returns 0. l_nMinashiRate is set only once an engine
			// exists, and the engine field is never cleared.
			return (sZeiShinkoku == null) ? l_nMinashiRate : this.sZeiShinkoku.GetMinashiRate();
		}

		/// <summary>
		/// 付表規定(付表3用)
		/// </summary>
		/// <returns></returns>
		public bool GetKanben3()
		{
			// Each flag getter answers false until an engine exists, then reports the flag from
			// the latest engine.
			return (sZeiShinkoku == null) ? false : this.sZeiShinkoku.GetKanben3();
		}

		/// <summary>
		/// 付表規定(付表5用)
		/// </summary>
		/// <returns></returns>
		public bool GetKanben5()
		{
			return (sZeiShinkoku == null) ? false : this.sZeiShinkoku.GetKanben5();
		}

		/// <summary>
		/// 付表規定(付表8用)
		/// </summary>
		/// <returns></returns>
		public bool GetKanben8()
		{
			return (sZeiShinkoku == null) ? false : this.sZeiShinkoku.GetKanben8();
		}
		/// <summary>
		/// 付表規定(付表8経過用)
		/// </summary>
		/// <returns></returns>
		public bool GetKanben8Kei()
		{
			return (sZeiShinkoku == null) ? false : this.sZeiShinkoku.GetKanben8Kei();
		}
		/// <summary>
		/// 付表規定(付表10用)
		/// </summary>
		/// <returns></returns>
		public bool GetKanben10()
		{
			return (sZeiShinkoku == null) ? false : this.sZeiShinkoku.GetKanben10();
		}

		/// <summary>
		/// 付表規定(付表5_1用)
		/// </summary>
		/// <returns></returns>
		public bool GetKanbenTotal5_1()
		{
			return (sZeiShinkoku == null) ? false : this.sZeiShinkoku.GetKanbenTotal5_1();
		}

		/// <summary>
		/// 付表規定(付表5_2用)
		/// </summary>
		/// <returns></returns>
		public bool GetKanbenTotal5_2()
		{
			return (sZeiShinkoku == null) ? false : this.sZeiShinkoku.GetKanbenTotal5_2();
		}
		#endregion
	}
}
