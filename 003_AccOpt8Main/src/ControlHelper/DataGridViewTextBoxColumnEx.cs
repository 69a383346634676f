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
			// 入力枠のグリッドは ColumnHeaderSelect なので並べ替えない列にする
			this.SortMode = DataGridViewColumnSortMode.NotSortable;
		}
	}
}
