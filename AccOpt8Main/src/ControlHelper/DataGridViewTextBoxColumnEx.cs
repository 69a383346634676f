using System.Windows.Forms;

namespace AccOpt8Main.ControlHelper
{
	/// <summary>
	/// 列結合できるテキストセル（DataGridViewTextBoxCellEx）を持つ列
	/// </summary>
	public class DataGridViewTextBoxColumnEx : DataGridViewTextBoxColumn
	{
		public DataGridViewTextBoxColumnEx()
		{
			this.CellTemplate = new DataGridViewTextBoxCellEx();
			// 見出し選択（ColumnHeaderSelect）のグリッドに置けるよう、並べ替えない列
			this.SortMode = DataGridViewColumnSortMode.NotSortable;
		}
	}
}
