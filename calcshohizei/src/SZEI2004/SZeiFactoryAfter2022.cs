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
		public override SZeiShinkokuBase CreateSZeiShinkoku()
		{
			// This overload builds the return object without special-case calculation parameters.
			// It returns the SZEI2004 implementation, so every version but 2310 uses the new
			// and old tax rate lists defined there.
			return new SZeiShinkoku();
		}

		/// <summary>
		/// 消費税申告ファクトリクラスです。
		/// </summary>
		public override SZeiShinkokuBase CreateSZeiShinkoku(SZeiTokureiCalcParameter tokureiParam)
		{
			// The special-case parameters are handed straight to the constructor.
			return new SZeiShinkoku(tokureiParam);
		}

		/// <summary>
		/// 消費税出力ファクトリクラスです。
		/// </summary>
		public override SZeiReportBase CreateSZeiReport()
		{
			// The report comes from the static Create method rather than a constructor.
			return SZeiReport.Create();
		}
	}
}
