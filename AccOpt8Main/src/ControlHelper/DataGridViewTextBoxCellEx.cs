using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AccOpt8Main.ControlHelper
{
	/// <summary>
	/// 右隣の ColumnSpan - 1 列と結合して１つのセルとして描画するテキストセル。
	/// 結合された右側のセルは OwnerCell の値を描画する。
	/// </summary>
	public class DataGridViewTextBoxCellEx : DataGridViewTextBoxCell, ISpannedCell
	{
		private int nColumnSpan = 1;
		private DataGridViewTextBoxCellEx objOwnerCell;

		/// <summary>
		/// 結合する列数（１は結合なし）
		/// </summary>
		public int ColumnSpan
		{
			get
			{
				return this.nColumnSpan;
			}
			set
			{
				// 今までの結合範囲を解放してから、新しい範囲のセルの所有者になる
				this.SetOwner(null);
				this.nColumnSpan = value < 1 ? 1 : value;
				this.SetOwner(this);
				if (this.DataGridView != null && this.RowIndex >= 0)
				{
					this.DataGridView.InvalidateRow(this.RowIndex);
				}
			}
		}

		/// <summary>
		/// 結合する行数（行の結合はしない）
		/// </summary>
		public int RowSpan
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// このセルを結合している左側のセル（結合されていなければ null）
		/// </summary>
		public DataGridViewCell OwnerCell
		{
			get
			{
				return this.objOwnerCell;
			}
		}

		/// <summary>
		/// 結合範囲の右側のセルの所有者を設定する
		/// </summary>
		private void SetOwner(DataGridViewTextBoxCellEx owner)
		{
			if (this.OwningRow == null)
			{
				return;
			}
			for (int i = this.ColumnIndex + 1; i < this.ColumnIndex + this.nColumnSpan && i < this.OwningRow.Cells.Count; i++)
			{
				DataGridViewTextBoxCellEx cell = this.OwningRow.Cells[i] as DataGridViewTextBoxCellEx;
				if (cell != null && (owner != null || cell.objOwnerCell == this))
				{
					cell.objOwnerCell = owner;
				}
			}
		}

		/// <summary>
		/// 値が変わったときは結合範囲全体を再描画する
		/// </summary>
		protected override bool SetValue(int rowIndex, object value)
		{
			bool bRet = base.SetValue(rowIndex, value);
			if (this.nColumnSpan > 1 && this.DataGridView != null && rowIndex >= 0)
			{
				this.DataGridView.InvalidateRow(rowIndex);
			}
			return bRet;
		}

		/// <summary>
		/// 結合範囲全体の矩形で所有セルを描画し、このセルの範囲だけを表示する
		/// </summary>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			DataGridViewTextBoxCellEx owner = this.objOwnerCell ?? this;
			if (this.DataGridView == null || owner.nColumnSpan <= 1)
			{
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
				return;
			}

			Rectangle rect = cellBounds;
			for (int i = owner.ColumnIndex; i < this.ColumnIndex; i++)
			{
				rect.X -= this.GetColumnWidth(i);
			}
			rect.Width = 0;
			for (int i = owner.ColumnIndex; i < owner.ColumnIndex + owner.nColumnSpan && i < this.DataGridView.ColumnCount; i++)
			{
				rect.Width += this.GetColumnWidth(i);
			}

			GraphicsState state = graphics.Save();
			graphics.IntersectClip(cellBounds);
			if (owner == this)
			{
				base.Paint(graphics, clipBounds, rect, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			}
			else
			{
				owner.PaintSpan(graphics, clipBounds, rect, rowIndex, cellState, advancedBorderStyle, paintParts);
			}
			graphics.Restore(state);
		}

		/// <summary>
		/// 所有セルの値とスタイルで結合範囲を描画する
		/// </summary>
		private void PaintSpan(Graphics graphics, Rectangle clipBounds, Rectangle rect, int rowIndex, DataGridViewElementStates cellState, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, rect, rowIndex, cellState, this.Value, this.FormattedValue, this.ErrorText, this.InheritedStyle, advancedBorderStyle, paintParts);
		}

		private int GetColumnWidth(int nColumnIndex)
		{
			DataGridViewColumn column = this.DataGridView.Columns[nColumnIndex];
			return column.Visible ? column.Width : 0;
		}
	}
}
