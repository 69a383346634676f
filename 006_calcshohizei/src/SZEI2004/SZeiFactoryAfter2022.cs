namespace calcshohizei.SZEI2004
{
	/// <summary>
	/// 消費税インスタンスを生成するクラスです。
	/// フォーム上のコントロール状態を相手のクラスに渡す場合は、
	/// このクラスを継承して必要なメンバ変数を追加した上で、
	/// フォーム上に当クラスを指定するようにしてください。
	/// </summary>
	public class SZeiFactoryAfter2022 : SZeiFactory
	{
		/// <summary>
		/// 消費税申告ファクトリクラスです。
		/// </summary>
		public override SZEI2310.SZeiShinkokuBase CreateSZeiShinkoku()
		{
			// This overload builds the return object without special-case calculation parameters.
			// It returns the SZEI2310 implementation, so returns filed from 2022 on use the new
			// and old tax rate lists defined there.
			return new SZEI2310.SZeiShinkoku();
		}

		/// <summary>
		/// 消費税申告ファクトリクラスです。
		/// </summary>
		public override SZEI2310.SZeiShinkokuBase CreateSZeiShinkoku(SZEI2310.SZeiTokureiCalcParameter tokureiParam)
		{
			// The special-case parameters are handed straight to the constructor.
			return new SZEI2310.SZeiShinkoku(tokureiParam);
		}

		/// <summary>
		/// 消費税出力ファクトリクラスです。
		/// </summary>
		public override SZEI2310.SZeiReportBase CreateSZeiReport()
		{
			// The report comes from the static Create method rather than a constructor.
			return SZEI2310.SZeiReport.Create();
		}
	}
}
