/*
 * Supplies the engine set for 2023 and later: each call returns a new SZeiShinkoku, with or
 * without special-calculation parameters, or a report from SZeiReport.Create.
 */
using calcshohizei.DataAccess;
using calcshohizei.Accounting;
using calcshohizei.Common;

namespace calcshohizei.SZEI2310
{
	/// <summary>
	/// 2023年以後
	/// </summary>
	public class SZeiFactoryAfter2023 : SZeiFactory
	{
		public override SZeiShinkokuBase CreateSZeiShinkoku()
		{
			return new SZeiShinkoku();
		}

		public override SZeiShinkokuBase CreateSZeiShinkoku(SZeiTokureiCalcParameter tokureiParam)
		{
			return new SZeiShinkoku( tokureiParam);
		}

		public override SZeiReportBase CreateSZeiReport()
		{
			return SZeiReport.Create();
		}
	}
}
