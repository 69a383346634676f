/*
 * Resets and copies the running totals held by a nested detail object, and defines a plain holder
 * of figures keyed by a code. SZeiCondDetail's clear methods come in three sizes: a full reset of
 * the scalar totals, small resets for one group of fields, and combined resets that call several
 * small ones. The scalar totals, the hand-entered adjustments and the per-rate `_kojo` arrays are
 * each cleared by different methods, so a caller that needs all three zeroed must call
 * ClearSumValue, ClearChouseiValue and ClearSumValueKojo. CopyFrom copies every scalar field and
 * the contents of each `_kojo` array into this instance. S_TOKUREISHIIREKOURI has no behaviour
 * beyond resetting its properties in Initialize.
 */
using System;
//V2.0.0.A

namespace calcshohizei.DataAccess
{
	public partial class SZeiCondInfo : ICloneable
	{
		/// <summary>
		/// The underlying values run from 1 to 6, so default(JigyoKbnValue) is 0, which is not a
		/// named member; code that reads an unset value of this type gets 0 rather than One.
		/// </summary>
		public enum JigyoKbnValue
		{
			One = 1,
			Two = 2,
			Three = 3,
			Four = 4,
			Five = 5,
			Six = 6
		}

		#region 実行条件詳細クラス

		public partial class SZeiCondDetail
		{
			#region 課税売上と消費税集計クラス Sum値初期化

			/// <summary>
			/// 査定条件消費税集計項目の初期化
			/// </summary>
			public void ClearSumValue()
			{
				// Zeroes every scalar total in this class, but not the six adjustment fields
				// (cleared by ClearChouseiValue) and not the per-rate `_kojo` arrays (cleared by
				// ClearSumValueKojo). Calling this alone therefore keeps hand-entered adjustments
				// and per-rate values from the previous run.
				mKazeiUrg_Nuki = 0;
				mKazeiUrg_Zei = 0;
				mKazeiUrg_Komi = 0;
				mMenzeiUrg = 0;
				mYukaUrg = 0;
				mHikazeiUrg = 0;
				mKazeiUrgHen_Nuki = 0;
				mKazeiUrgHen_Zei = 0;
				mKazeiUrgHen_Komi = 0;
				mMenzeiUrgHen = 0;
				mHikazeiUrgHen = 0;
				mYusyutsu = 0;
				// Each purchase group is kept as a triple of tax-excluded (`_Nuki`), tax (`_Zei`)
				// and tax-included (`_Komi`) amounts, and all three are zeroed together so no
				// stale part of a triple is left behind.
				mKzSirKzUrg_Nuki = 0;
				mKzSirKzUrg_Zei = 0;
				mKzSirKzUrg_Komi = 0;
				mKzSirHKzUrg_Nuki = 0;
				mKzSirHKzUrg_Zei = 0;
				mKzSirHKzUrg_Komi = 0;
				mKzSirKyoUrg_Nuki = 0;
				mKzSirKyoUrg_Zei = 0;
				mKzSirKyoUrg_Komi = 0;
				mYuNyuSirKzUrg_Nuki = 0;
				mYuNyuSirKzUrg_Zei = 0;
				mYuNyuSirKzUrg_Komi = 0;
				mYuNyuSirHKzUrg_Nuki = 0;
				mYuNyuSirHKzUrg_Zei = 0;
				mYuNyuSirHKzUrg_Komi = 0;
				mYuNyuSirKyoUrg_Nuki = 0;
				mYuNyuSirKyoUrg_Zei = 0;
				mYuNyuSirKyoUrg_Komi = 0;
				mYuNyuSirTihou_Zei = 0;
				mHikazSir = 0;
				mKzSirHenKzUrg_Nuki = 0;
				mKzSirHenKzUrg_Zei = 0;
				mKzSirHenKzUrg_Komi = 0;
				mKzSirHenHKzUrg_Nuki = 0;
				mKzSirHenHKzUrg_Zei = 0;
				mKzSirHenHKzUrg_Komi = 0;
				mKzSirHenKyoUrg_Nuki = 0;
				mKzSirHenKyoUrg_Zei = 0;
				mKzSirHenKyoUrg_Komi = 0;
				mKzYuNyuSirHen_Nuki = 0;
				mKzYuNyuSirHen_Zei = 0;
				mKzYuNyuSirHen_Komi = 0;
				mHiKzYuNyuSirHen_Nuki = 0;
				mHiKzYuNyuSirHen_Zei = 0;
				mHiKzYuNyuSirHen_Komi = 0;
				mKyoYuNyuSirHen_Nuki = 0;
				mKyoYuNyuSirHen_Zei = 0;
				mKyoYuNyuSirHen_Komi = 0;
				mYuNyuSirHenTihou_Zei = 0;
				mKasi_Son_Nuki = 0;
				mKasi_Son_Zei = 0;
				mKasi_Son_Komi = 0;
				mKasi_Kai_Nuki = 0;
				mKasi_Kai_Zei = 0;
				mKasi_Kai_Komi = 0;
				// The numbered groups 1 to 6 are cleared here as well as in ClearSumValueUrgKani,
				// so a full clear and a group clear leave these fields in the same state.
				mKzUrg1_Nuki = 0;
				mKzUrg1_Zei = 0;
				mKzUrg1_Komi = 0;				
				mKzUrg2_Nuki = 0;
				mKzUrg2_Zei = 0;
				mKzUrg2_Komi = 0;
				mKzUrg3_Nuki = 0;
				mKzUrg3_Zei = 0;
				mKzUrg3_Komi = 0;
				mKzUrg4_Nuki = 0;
				mKzUrg4_Zei = 0;
				mKzUrg4_Komi = 0;
				mKzUrg5_Nuki = 0;
				mKzUrg5_Zei = 0;
				mKzUrg5_Komi = 0;
				mKzUrg6_Nuki = 0;
				mKzUrg6_Zei = 0;
				mKzUrg6_Komi = 0;
				mKzUrgHen1_Nuki = 0;
				mKzUrgHen1_Zei = 0;
				mKzUrgHen1_Komi = 0;
				mKzUrgHen2_Nuki = 0;
				mKzUrgHen2_Zei = 0;
				mKzUrgHen2_Komi = 0;
				mKzUrgHen3_Nuki = 0;
				mKzUrgHen3_Zei = 0;
				mKzUrgHen3_Komi = 0;
				mKzUrgHen4_Nuki = 0;
				mKzUrgHen4_Zei = 0;
				mKzUrgHen4_Komi = 0;
				mKzUrgHen5_Nuki = 0;
				mKzUrgHen5_Zei = 0;
				mKzUrgHen5_Komi = 0;
				mKzUrgHen6_Nuki = 0;
				mKzUrgHen6_Zei = 0;
				mKzUrgHen6_Komi = 0;
				// The six numbered fee totals are also cleared by ClearSumValueItakuTesu.
				mItakuTesu1 = 0;
				mItakuTesu2 = 0;
				mItakuTesu3 = 0;
				mItakuTesu4 = 0;
				mItakuTesu5 = 0;
				mItakuTesu6 = 0;
				// The original and change totals for the Tok group are zeroed here;
				// ClearSumValueTok and ClearSumValueTokHen clear the same two halves separately.
				mTokKazUrg = 0;
				mTokHikazUrg = 0;
				mTokKyoUrg = 0;
				mTokHenKazUrg = 0;
				mTokHenHikazUrg = 0;
				mTokHenKyoUrg = 0;
			}

			public void ClearSumValueKojo()
			{
				// Each value of ExemptionRate, cast to int, is used as an index into each of the
				// 18 arrays. For example, with members valued 0, 1 and 2, indices 0 to 2 of every
				// array are zeroed and any higher slot is left as it was. Each array must be
				// non-null and longer than the largest enum value, or the loop throws partway and
				// leaves some arrays cleared and others not.
				foreach (ExemptionRate nRate in Enum.GetValues(typeof(ExemptionRate)))
				{
					mKzSirKzUrg_Nuki_kojo[(int)nRate] = 0;
					mKzSirKzUrg_Zei_kojo[(int)nRate] = 0;
					mKzSirKzUrg_Komi_kojo[(int)nRate] = 0;
					mKzSirHKzUrg_Nuki_kojo[(int)nRate] = 0;
					mKzSirHKzUrg_Zei_kojo[(int)nRate] = 0;
					mKzSirHKzUrg_Komi_kojo[(int)nRate] = 0;
					mKzSirKyoUrg_Nuki_kojo[(int)nRate] = 0;
					mKzSirKyoUrg_Zei_kojo[(int)nRate] = 0;
					mKzSirKyoUrg_Komi_kojo[(int)nRate] = 0;
					mKzSirHenKzUrg_Nuki_kojo[(int)nRate] = 0;
					mKzSirHenKzUrg_Zei_kojo[(int)nRate] = 0;
					mKzSirHenKzUrg_Komi_kojo[(int)nRate] = 0;
					mKzSirHenHKzUrg_Nuki_kojo[(int)nRate] = 0;
					mKzSirHenHKzUrg_Zei_kojo[(int)nRate] = 0;
					mKzSirHenHKzUrg_Komi_kojo[(int)nRate] = 0;
					mKzSirHenKyoUrg_Nuki_kojo[(int)nRate] = 0;
					mKzSirHenKyoUrg_Zei_kojo[(int)nRate] = 0;
					mKzSirHenKyoUrg_Komi_kojo[(int)nRate] = 0;
				}
			}

			/// <summary>
			/// Clears only the original general taxable-sales triple; the change triple is cleared
			/// separately by ClearSumValueKazeiUrgHenIppan.
			/// </summary>
			public void ClearSumValueKazeiUrgIppan()
			{
				mKazeiUrg_Nuki = 0;
				mKazeiUrg_Zei = 0;
				mKazeiUrg_Komi = 0;
			}

			public void ClearSumValueKazeiUrgHenIppan()
			{
				mKazeiUrgHen_Nuki = 0;
				mKazeiUrgHen_Zei = 0;
				mKazeiUrgHen_Komi = 0;
			}

			/// <summary>
			/// Clears the original numbered sales triples for groups 1 to 6 and leaves the matching
			/// change triples to ClearSumValueUrgHenKani.
			/// </summary>
			public void ClearSumValueUrgKani()
			{
				mKzUrg1_Nuki = 0;
				mKzUrg1_Zei = 0;
				mKzUrg1_Komi = 0;
				mKzUrg2_Nuki = 0;
				mKzUrg2_Zei = 0;
				mKzUrg2_Komi = 0;
				mKzUrg3_Nuki = 0;
				mKzUrg3_Zei = 0;
				mKzUrg3_Komi = 0;
				mKzUrg4_Nuki = 0;
				mKzUrg4_Zei = 0;
				mKzUrg4_Komi = 0;
				mKzUrg5_Nuki = 0;
				mKzUrg5_Zei = 0;
				mKzUrg5_Komi = 0;
				mKzUrg6_Nuki = 0;
				mKzUrg6_Zei = 0;
				mKzUrg6_Komi = 0;
			}

			public void ClearSumValueUrgHenKani()
			{
				mKzUrgHen1_Nuki = 0;
				mKzUrgHen1_Zei = 0;
				mKzUrgHen1_Komi = 0;
				mKzUrgHen2_Nuki = 0;
				mKzUrgHen2_Zei = 0;
				mKzUrgHen2_Komi = 0;
				mKzUrgHen3_Nuki = 0;
				mKzUrgHen3_Zei = 0;
				mKzUrgHen3_Komi = 0;
				mKzUrgHen4_Nuki = 0;
				mKzUrgHen4_Zei = 0;
				mKzUrgHen4_Komi = 0;
				mKzUrgHen5_Nuki = 0;
				mKzUrgHen5_Zei = 0;
				mKzUrgHen5_Komi = 0;
				mKzUrgHen6_Nuki = 0;
				mKzUrgHen6_Zei = 0;
				mKzUrgHen6_Komi = 0;
			}

			/// <summary>
			/// This triple and the one cleared by ClearSumValueKasiKai are both reset by the two
			/// combined clears below.
			/// </summary>
			public void ClearSumValueKasiSon()
			{
				mKasi_Son_Nuki = 0;
				mKasi_Son_Zei = 0;
				mKasi_Son_Komi = 0;
			}

			public void ClearSumValueKasiKai()
			{
				mKasi_Kai_Nuki = 0;
				mKasi_Kai_Zei = 0;
				mKasi_Kai_Komi = 0;
			}

			/// <summary>
			/// Zeroes the six numbered fee totals; among the combined clears, only
			/// ClearSumValueForUriageTokureiKani calls this.
			/// </summary>
			public void ClearSumValueItakuTesu()
			{
				mItakuTesu1 = 0;
				mItakuTesu2 = 0;
				mItakuTesu3 = 0;
				mItakuTesu4 = 0;
				mItakuTesu5 = 0;
				mItakuTesu6 = 0;
			}

			/// <summary>
			/// Zeroes the original Tok totals only; ClearSumValueTokHen handles the change totals.
			/// </summary>
			public void ClearSumValueTok()
			{
				mTokKazUrg = 0;
				mTokHikazUrg = 0;
				mTokKyoUrg = 0;
			}

			public void ClearSumValueTokHen()
			{
				mTokHenKazUrg = 0;
				mTokHenHikazUrg = 0;
				mTokHenKyoUrg = 0;
			}

			/// <summary>
			/// Combined reset for the numbered sales path. It leaves the general sales triples
			/// (mKazeiUrg_*, mKazeiUrgHen_*) and all purchase fields untouched, so totals from the
			/// other path survive a call.
			/// </summary>
			internal void ClearSumValueForUriageTokureiKani()
			{
				//一般簡易共通
				this.ClearSumValueUrgKani();		//売上高_簡易_当初_税抜・消費税・税込
				this.ClearSumValueUrgHenKani();		//売上高_簡易_変更_税抜・消費税・税込
				this.ClearSumValueKasiSon();		//課税仕入_損金・税抜・消費税・税込
				this.ClearSumValueKasiKai();		//課税仕入_法控・税抜・消費税・税込
				this.ClearSumValueItakuTesu();		//受託手数料
			}

			/// <summary>
			/// Combined reset for the general sales path. Unlike the numbered path it leaves the
			/// numbered groups 1 to 6 and the fee totals untouched.
			/// </summary>
			internal void ClearSumValueForUriageTokureiIppan()
			{
				this.ClearSumValueKazeiUrgIppan();	//課税売上高_当初_税抜・消費税・税込
				this.ClearSumValueKazeiUrgHenIppan();//課税売上高_変更_税抜・消費税・税込
				this.ClearSumValueKasiSon();		//課税仕入_損金・税抜・消費税・税込
				this.ClearSumValueKasiKai();		//課税仕入_法控・税抜・消費税・税込
			}

			/// <summary>
			/// Combined reset for the purchase side. It does not touch the `_kojo` arrays or the
			/// sales fields, and for import purchases it zeroes only the `_Zei` parts and the Tihou
			/// tax fields.
			/// </summary>
			internal void ClearSumValueForShiireTokureiIppan()
			{
				//特例（一般簡易共通）
				this.mKzSirKzUrg_Nuki = 0;
				this.mKzSirKzUrg_Zei = 0;
				this.mKzSirKzUrg_Komi = 0;
				this.mKzSirHKzUrg_Nuki = 0;
				this.mKzSirHKzUrg_Zei = 0;
				this.mKzSirHKzUrg_Komi = 0;
				this.mKzSirKyoUrg_Nuki = 0;
				this.mKzSirKyoUrg_Zei = 0;
				this.mKzSirKyoUrg_Komi = 0;
				//特例（一般）
				this.ClearSumValueTok();
				// Only the tax part of each import triple is zeroed here; the `_Nuki` and `_Komi`
				// parts keep their values until ClearYuNyuSir_NukiKomi or ClearSumValue is called.
				this.mYuNyuSirKzUrg_Zei = 0;
				this.mYuNyuSirHKzUrg_Zei = 0;
				this.mYuNyuSirKyoUrg_Zei = 0;
				this.mYuNyuSirTihou_Zei = 0;
				this.mHikazSir = 0;
				this.mKzSirHenKzUrg_Nuki = 0;
				this.mKzSirHenKzUrg_Zei = 0;
				this.mKzSirHenKzUrg_Komi = 0;
				this.mKzSirHenHKzUrg_Nuki = 0;
				this.mKzSirHenHKzUrg_Zei = 0;
				this.mKzSirHenHKzUrg_Komi = 0;
				this.mKzSirHenKyoUrg_Nuki = 0;
				this.mKzSirHenKyoUrg_Zei = 0;
				this.mKzSirHenKyoUrg_Komi = 0;

				// 課税売上に係る特例 (S=売上消費集計.mTokHenKazUrg/V2.0.0追加) PG揃え応急 2019.05.20
				this.ClearSumValueTokHen();

				// Again only the tax part of each import change triple is zeroed here; the `_Nuki`
				// and `_Komi` parts are left alone.
				this.mKzYuNyuSirHen_Zei = 0;
				this.mHiKzYuNyuSirHen_Zei = 0;
				this.mKyoYuNyuSirHen_Zei = 0;
				this.mYuNyuSirHenTihou_Zei = 0;
			}
			#endregion

			#region 課税売上と消費税集計クラス　調整手入力用_消費税等調整

			/// <summary>
			/// These six hand-entered adjustments are kept apart from ClearSumValue, so a
			/// recalculation can zero the totals without losing them; calling this discards them.
			/// CopyFrom does copy them.
			/// </summary>
			public void ClearChouseiValue()
			{
				mMemjoAdj = 0;
				mMemjoAdj_Hikaz = 0;
				mMemjoAdj_Kyo = 0;
				mKoteiAdj = 0;
				mTenyoAdj = 0;
				mKyojyuuAdj = 0;
			}
			#endregion

			#region 消費税集計クラス　輸入仕入/軽減、標準のみ

			/// <summary>
			/// Zeroes the tax-excluded and tax-included parts of the import purchase triples, both
			/// original and change, and leaves their `_Zei` parts and the Tihou tax fields set. Use
			/// it together with ClearSumValueForShiireTokureiIppan to zero these triples fully.
			/// </summary>
			public void ClearYuNyuSir_NukiKomi()
			{
				mYuNyuSirKzUrg_Nuki = 0;
				mYuNyuSirKzUrg_Komi = 0;
				mYuNyuSirHKzUrg_Nuki = 0;
				mYuNyuSirHKzUrg_Komi = 0;
				mYuNyuSirKyoUrg_Nuki = 0;
				mYuNyuSirKyoUrg_Komi = 0;
				mKzYuNyuSirHen_Nuki = 0;
				mKzYuNyuSirHen_Komi = 0;
				mHiKzYuNyuSirHen_Nuki = 0;
				mHiKzYuNyuSirHen_Komi = 0;
				mKyoYuNyuSirHen_Nuki = 0;
				mKyoYuNyuSirHen_Komi = 0;
			}

			#endregion

			#region 消費税集計クラス　輸入仕入/通関作成

			/// <summary>
			/// Zeroes the Tihou tax for both the original and the change import figures, which no
			/// other small clear here resets.
			/// </summary>
			public void ClearYuNyuSirTihou_Zei()
			{
				mYuNyuSirTihou_Zei = 0;
				mYuNyuSirHenTihou_Zei = 0;
			}

			#endregion

			#region クラスコピー

			/// <summary>
			/// Copies every scalar total and adjustment from src by assignment, then copies the
			/// `_kojo` arrays element by element. src must not be null.
			/// </summary>
			internal void CopyFrom(SZeiCondInfo.SZeiCondDetail src)
			{
				this.mMemjoAdj = src.mMemjoAdj;
				this.mMemjoAdj_Hikaz = src.mMemjoAdj_Hikaz;
				this.mMemjoAdj_Kyo = src.mMemjoAdj_Kyo;
				this.mKoteiAdj = src.mKoteiAdj;
				this.mTenyoAdj = src.mTenyoAdj;
				this.mKyojyuuAdj = src.mKyojyuuAdj;
				this.mKazeiUrg_Nuki = src.mKazeiUrg_Nuki;
				this.mKazeiUrg_Zei = src.mKazeiUrg_Zei;
				this.mKazeiUrg_Komi = src.mKazeiUrg_Komi;
				this.mMenzeiUrg = src.mMenzeiUrg;
				this.mYukaUrg = src.mYukaUrg;
				this.mHikazeiUrg = src.mHikazeiUrg;
				this.mKazeiUrgHen_Nuki = src.mKazeiUrgHen_Nuki;
				this.mKazeiUrgHen_Zei = src.mKazeiUrgHen_Zei;
				this.mKazeiUrgHen_Komi = src.mKazeiUrgHen_Komi;
				this.mMenzeiUrgHen = src.mMenzeiUrgHen;
				this.mHikazeiUrgHen = src.mHikazeiUrgHen;
				this.mYusyutsu = src.mYusyutsu;
				this.mKzSirKzUrg_Nuki = src.mKzSirKzUrg_Nuki;
				this.mKzSirKzUrg_Zei = src.mKzSirKzUrg_Zei;
				this.mKzSirKzUrg_Komi = src.mKzSirKzUrg_Komi;
				this.mKzSirHKzUrg_Nuki = src.mKzSirHKzUrg_Nuki;
				this.mKzSirHKzUrg_Zei = src.mKzSirHKzUrg_Zei;
				this.mKzSirHKzUrg_Komi = src.mKzSirHKzUrg_Komi;
				this.mKzSirKyoUrg_Nuki = src.mKzSirKyoUrg_Nuki;
				this.mKzSirKyoUrg_Zei = src.mKzSirKyoUrg_Zei;
				this.mKzSirKyoUrg_Komi = src.mKzSirKyoUrg_Komi;
				this.mYuNyuSirKzUrg_Nuki = src.mYuNyuSirKzUrg_Nuki;
				this.mYuNyuSirKzUrg_Zei = src.mYuNyuSirKzUrg_Zei;
				this.mYuNyuSirKzUrg_Komi = src.mYuNyuSirKzUrg_Komi;
				this.mYuNyuSirHKzUrg_Nuki = src.mYuNyuSirHKzUrg_Nuki;
				this.mYuNyuSirHKzUrg_Zei = src.mYuNyuSirHKzUrg_Zei;
				this.mYuNyuSirHKzUrg_Komi = src.mYuNyuSirHKzUrg_Komi;
				this.mYuNyuSirKyoUrg_Nuki = src.mYuNyuSirKyoUrg_Nuki;
				this.mYuNyuSirKyoUrg_Zei = src.mYuNyuSirKyoUrg_Zei;
				this.mYuNyuSirKyoUrg_Komi = src.mYuNyuSirKyoUrg_Komi;
				this.mYuNyuSirTihou_Zei = src.mYuNyuSirTihou_Zei;
				this.mHikazSir = src.mHikazSir;
				this.mKzSirHenKzUrg_Nuki = src.mKzSirHenKzUrg_Nuki;
				this.mKzSirHenKzUrg_Zei = src.mKzSirHenKzUrg_Zei;
				this.mKzSirHenKzUrg_Komi = src.mKzSirHenKzUrg_Komi;
				this.mKzSirHenHKzUrg_Nuki = src.mKzSirHenHKzUrg_Nuki;
				this.mKzSirHenHKzUrg_Zei = src.mKzSirHenHKzUrg_Zei;
				this.mKzSirHenHKzUrg_Komi = src.mKzSirHenHKzUrg_Komi;
				this.mKzSirHenKyoUrg_Nuki = src.mKzSirHenKyoUrg_Nuki;
				this.mKzSirHenKyoUrg_Zei = src.mKzSirHenKyoUrg_Zei;
				this.mKzSirHenKyoUrg_Komi = src.mKzSirHenKyoUrg_Komi;
				this.mKzYuNyuSirHen_Nuki = src.mKzYuNyuSirHen_Nuki;
				this.mKzYuNyuSirHen_Zei = src.mKzYuNyuSirHen_Zei;
				this.mKzYuNyuSirHen_Komi = src.mKzYuNyuSirHen_Komi;
				this.mHiKzYuNyuSirHen_Nuki = src.mHiKzYuNyuSirHen_Nuki;
				this.mHiKzYuNyuSirHen_Zei = src.mHiKzYuNyuSirHen_Zei;
				this.mHiKzYuNyuSirHen_Komi = src.mHiKzYuNyuSirHen_Komi;
				this.mKyoYuNyuSirHen_Nuki = src.mKyoYuNyuSirHen_Nuki;
				this.mKyoYuNyuSirHen_Zei = src.mKyoYuNyuSirHen_Zei;
				this.mKyoYuNyuSirHen_Komi = src.mKyoYuNyuSirHen_Komi;
				this.mYuNyuSirHenTihou_Zei = src.mYuNyuSirHenTihou_Zei;
				this.mKasi_Son_Nuki = src.mKasi_Son_Nuki;
				this.mKasi_Son_Zei = src.mKasi_Son_Zei;
				this.mKasi_Son_Komi = src.mKasi_Son_Komi;
				this.mKasi_Kai_Nuki = src.mKasi_Kai_Nuki;
				this.mKasi_Kai_Zei = src.mKasi_Kai_Zei;
				this.mKasi_Kai_Komi = src.mKasi_Kai_Komi;
				this.mKzUrg1_Nuki = src.mKzUrg1_Nuki;
				this.mKzUrg1_Zei = src.mKzUrg1_Zei;
				this.mKzUrg1_Komi = src.mKzUrg1_Komi;
				this.mKzUrg2_Nuki = src.mKzUrg2_Nuki;
				this.mKzUrg2_Zei = src.mKzUrg2_Zei;
				this.mKzUrg2_Komi = src.mKzUrg2_Komi;
				this.mKzUrg3_Nuki = src.mKzUrg3_Nuki;
				this.mKzUrg3_Zei = src.mKzUrg3_Zei;
				this.mKzUrg3_Komi = src.mKzUrg3_Komi;
				this.mKzUrg4_Nuki = src.mKzUrg4_Nuki;
				this.mKzUrg4_Zei = src.mKzUrg4_Zei;
				this.mKzUrg4_Komi = src.mKzUrg4_Komi;
				this.mKzUrg5_Nuki = src.mKzUrg5_Nuki;
				this.mKzUrg5_Zei = src.mKzUrg5_Zei;
				this.mKzUrg5_Komi = src.mKzUrg5_Komi;
				this.mKzUrg6_Nuki = src.mKzUrg6_Nuki;
				this.mKzUrg6_Zei = src.mKzUrg6_Zei;
				this.mKzUrg6_Komi = src.mKzUrg6_Komi;
				this.mKzUrgHen1_Nuki = src.mKzUrgHen1_Nuki;
				this.mKzUrgHen1_Zei = src.mKzUrgHen1_Zei;
				this.mKzUrgHen1_Komi = src.mKzUrgHen1_Komi;
				this.mKzUrgHen2_Nuki = src.mKzUrgHen2_Nuki;
				this.mKzUrgHen2_Zei = src.mKzUrgHen2_Zei;
				this.mKzUrgHen2_Komi = src.mKzUrgHen2_Komi;
				this.mKzUrgHen3_Nuki = src.mKzUrgHen3_Nuki;
				this.mKzUrgHen3_Zei = src.mKzUrgHen3_Zei;
				this.mKzUrgHen3_Komi = src.mKzUrgHen3_Komi;
				this.mKzUrgHen4_Nuki = src.mKzUrgHen4_Nuki;
				this.mKzUrgHen4_Zei = src.mKzUrgHen4_Zei;
				this.mKzUrgHen4_Komi = src.mKzUrgHen4_Komi;
				this.mKzUrgHen5_Nuki = src.mKzUrgHen5_Nuki;
				this.mKzUrgHen5_Zei = src.mKzUrgHen5_Zei;
				this.mKzUrgHen5_Komi = src.mKzUrgHen5_Komi;
				this.mKzUrgHen6_Nuki = src.mKzUrgHen6_Nuki;
				this.mKzUrgHen6_Zei = src.mKzUrgHen6_Zei;
				this.mKzUrgHen6_Komi = src.mKzUrgHen6_Komi;
				this.mItakuTesu1 = src.mItakuTesu1;
				this.mItakuTesu2 = src.mItakuTesu2;
				this.mItakuTesu3 = src.mItakuTesu3;
				this.mItakuTesu4 = src.mItakuTesu4;
				this.mItakuTesu5 = src.mItakuTesu5;
				this.mItakuTesu6 = src.mItakuTesu6;

				// Both halves of the Tok group are copied, matching what
				// ClearSumValueForShiireTokureiIppan clears.
				this.mTokKazUrg = src.mTokKazUrg;
				this.mTokHikazUrg = src.mTokHikazUrg;
				this.mTokKyoUrg = src.mTokKyoUrg;
				this.mTokHenKazUrg = src.mTokHenKazUrg;
				this.mTokHenHikazUrg = src.mTokHenHikazUrg;
				this.mTokHenKyoUrg = src.mTokHenKyoUrg;

				// CopyTo writes into this instance's existing arrays instead of taking src's array
				// references, so the two objects never share an array object. Each destination
				// array must be non-null and at least as long as its source, or CopyTo throws. If
				// it throws partway, the earlier arrays have already been overwritten.
				src.mKzSirKzUrg_Nuki_kojo.CopyTo(this.mKzSirKzUrg_Nuki_kojo, 0);
				src.mKzSirKzUrg_Zei_kojo.CopyTo(this.mKzSirKzUrg_Zei_kojo, 0);
				src.mKzSirKzUrg_Komi_kojo.CopyTo(this.mKzSirKzUrg_Komi_kojo, 0);
				src.mKzSirHKzUrg_Nuki_kojo.CopyTo(this.mKzSirHKzUrg_Nuki_kojo, 0);
				src.mKzSirHKzUrg_Zei_kojo.CopyTo(this.mKzSirHKzUrg_Zei_kojo, 0);
				src.mKzSirHKzUrg_Komi_kojo.CopyTo(this.mKzSirHKzUrg_Komi_kojo, 0);
				src.mKzSirKyoUrg_Nuki_kojo.CopyTo(this.mKzSirKyoUrg_Nuki_kojo, 0);
				src.mKzSirKyoUrg_Zei_kojo.CopyTo(this.mKzSirKyoUrg_Zei_kojo, 0);
				src.mKzSirKyoUrg_Komi_kojo.CopyTo(this.mKzSirKyoUrg_Komi_kojo, 0);
				src.mKzSirHenKzUrg_Nuki_kojo.CopyTo(this.mKzSirHenKzUrg_Nuki_kojo, 0);
				src.mKzSirHenKzUrg_Zei_kojo.CopyTo(this.mKzSirHenKzUrg_Zei_kojo, 0);
				src.mKzSirHenKzUrg_Komi_kojo.CopyTo(this.mKzSirHenKzUrg_Komi_kojo, 0);
				src.mKzSirHenHKzUrg_Nuki_kojo.CopyTo(this.mKzSirHenHKzUrg_Nuki_kojo, 0);
				src.mKzSirHenHKzUrg_Zei_kojo.CopyTo(this.mKzSirHenHKzUrg_Zei_kojo, 0);
				src.mKzSirHenHKzUrg_Komi_kojo.CopyTo(this.mKzSirHenHKzUrg_Komi_kojo, 0);
				src.mKzSirHenKyoUrg_Nuki_kojo.CopyTo(this.mKzSirHenKyoUrg_Nuki_kojo, 0);
				src.mKzSirHenKyoUrg_Zei_kojo.CopyTo(this.mKzSirHenKyoUrg_Zei_kojo, 0);
				src.mKzSirHenKyoUrg_Komi_kojo.CopyTo(this.mKzSirHenKyoUrg_Komi_kojo, 0);
			}

			#endregion
		}
		#endregion
	}

	// 特例課税所入 ユーザー定義クラス
	public class S_TOKUREISHIIREKOURI
	{
		/// <summary>
		/// Leaves every property at its type default, so the two name strings are null here, not
		/// the empty strings that Initialize sets.
		/// </summary>
		public S_TOKUREISHIIREKOURI()
		{
		}

		/// <summary>
		/// Initialize must run first because it resets uni_k_code to 0; the code is assigned
		/// afterwards so that it survives.
		/// </summary>
		public S_TOKUREISHIIREKOURI(int uni_k_code)
		{
			this.Initialize();
			this.uni_k_code = uni_k_code;
		}

		/// <summary>
		/// Sets both names to empty strings and every amount, and the code, to 0. Calling it on an
		/// object made with the code constructor therefore clears that code as well.
		/// </summary>
		public void Initialize()
		{
			this.uni_k_code = 0;
			this.jigyoKbnName1 = "";
			this.jigyoKbnName2 = "";
			this.kazeiJotoTotal1 = 0;
			this.kazeiJotoTotal2 = 0;
			this.kazeiJoto8KTotal1 = 0;
			this.kazeiJoto8KTotal2 = 0;
			this.taikaKomi1 = 0;
			this.taikaKomi2 = 0;
			this.hikitoriKomi1 = 0;
			this.hikitoriKomi2 = 0;
			this.kazeiShiireHenKonKomi1 = 0;
			this.kazeiShiireHen8KKomi1 = 0;
			this.kazeiShiireHen10Komi1 = 0;
			this.kazeiShiireHenKonKomi2 = 0;
			this.kazeiShiireHen8KKomi2 = 0;
			this.kazeiShiireHen10Komi2 = 0;
			this.zeiAdjustKouri8K = 0;
			this.zeiAdjustKouri10 = 0;
			this.kazeiTaikaShiire8KKomi = 0;
			this.kazeiTaikaShiireHen8KKomi = 0;
			this.kazeiTaikaShiire10Komi = 0;
			this.kazeiTaikaShiireHen10Komi = 0;
			this.zeiKamotsu8K = 0;
			this.zeiAdjustKouriIgai8K = 0;
			this.zeiKamotsu10 = 0;
			this.zeiAdjustKouriIgai10 = 0;
		}

		public int uni_k_code { get; set; }				// 連結元会社コード

		public string jigyoKbnName1 { get; set; }        //事業者区分名前⓵

		public string jigyoKbnName2 { get; set; }		// 事業者区分名前②

		public decimal kazeiJotoTotal1 { get; set; }		//課税譲渡等の対価に係る取引金額（①）         

		public decimal kazeiJotoTotal2 { get; set; }		//課税譲渡等の対価に係る取引金額（②）		
		
		public decimal kazeiJoto8KTotal1 { get; set; }   // 課税譲渡等の対価に係る取引金額のうち軽減対象消費税等額（①）

		public decimal kazeiJoto8KTotal2 { get; set; }  // 課税譲渡等の対価に係る取引金額のうち軽減対象消費税等額（②）

		public decimal taikaKomi1 { get; set; }		// 課税売上に係る対価の返還等（税抜き）　（① 計斜入力項目該当欄を除く））

		public decimal taikaKomi2 { get; set; }      // 課税売上に係る対価の返還等（税抜き）　（② 計斜入力項目該当欄を除く））

		public decimal hikitoriKomi1 { get; set; }	//売上値引等（税抜き）　（①　計斜入力項目該当欄を除く）

		public decimal hikitoriKomi2 { get; set; }	// 売上値引等（税抜き）　（② 計斜入力項目該当欄を除く）

		public decimal kazeiShiireHenKonKomi1 { get; set; }	// 課税売上に係る消費税額（計算表入力項目）計（①）

		public decimal kazeiShiireHen8KKomi1 { get; set; }	// 課税売上に係る消費税額（７．８％適用分）（計算表入力項目）（①）

		public decimal kazeiShiireHen10Komi1 { get; set; }	// 課税売上に係る消費税額（１０％適用分）（計算表入力項目）（①）

		public decimal kazeiShiireHenKonKomi2 { get; set; }	// 課税売上に係る消費税額（計算表入力項目）計（②）

		public decimal kazeiShiireHen8KKomi2 { get; set; }	// 課税売上に係る消費税額（７．８％適用分）（計算表入力項目）（②）

		public decimal kazeiShiireHen10Komi2 { get; set; }	//課税売上に係る消費税額（１０％適用分）（計算表入力項目）（②）

		public decimal zeiAdjustKouri8K { get; set; }		//課税標準額に対する消費税額（７．８％適用分）の調整額（計算表入力項目）

		public decimal zeiAdjustKouri10 { get; set; }		//課税標準額に対する消費税額（１０％適用分）の調整額（計算表入力項目）

		public decimal kazeiTaikaShiire8KKomi { get; set; }	// 課税仕入れに係る支払対価の返還等（７．８％適用分）（計算表入力項目）

		public decimal kazeiTaikaShiireHen8KKomi { get; set; }	// 課税仕入れに係る支払対価の返還等（７．８％適用分）（計算表入力項目）

		public decimal kazeiTaikaShiire10Komi { get; set; }	// 課税仕入れに係る支払対価の返還等（１０％適用分）（計算表入力項目）

		public decimal kazeiTaikaShiireHen10Komi { get; set; }	// 課税仕入れに係る支払対価の返還等（１０％適用分）（計算表入力項目）

		public decimal zeiKamotsu8K { get; set; }		// 課税仕入れ等の税額の合計額（うち軽減対象課税仕入れに係る消費税額）

        public decimal zeiAdjustKouriIgai8K { get; set; }		// 課税仕入れ等の税額の合計額に係る課税仕入れ等の消費税額調整割合（７．８％適用分）

		public decimal zeiKamotsu10 { get; set; }        // 課税仕入れ等の税額の合計額（うち軽減対象課税仕入れに係る消費税額以外）

		public decimal zeiAdjustKouriIgai10 { get; set; }		// 課税仕入れ等の税額の合計額に係る課税仕入れ等の消費税額調整割合（１０％適用分）
	}
}
