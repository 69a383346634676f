/*
 * Describes a DataGridView cell by its column span, row span and owning cell.
 */
namespace AccOpt8Main.ControlHelper
{
	internal interface ISpannedCell
	{
		int ColumnSpan
		{
			get;
		}
		int RowSpan
		{
			get;
		}
		System.Windows.Forms.DataGridViewCell OwnerCell
		{
			get;
		}
	}
}
