using System.Drawing;
using System.Windows.Forms;

namespace Extensions
{
	/// <summary>
	/// ドロップダウンに項目の各カラムを横に並べて表示するコンボボックス
	/// </summary>
	public class MultiColumnComboBox : ComboBox
	{
		private ComboBoxColumnData _ColumnData = new ComboBoxColumnData();

		public MultiColumnComboBox()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		/// <summary>
		/// カラムの情報。ドロップダウンの幅はカラム幅の合計
		/// </summary>
		public ComboBoxColumnData ColumnData
		{
			get{ return _ColumnData; }
			set{
				_ColumnData = value;
				int rWidth = 0;
				for (int i = 0; i < value.ColumnCount; i++){
					rWidth += value.Width[i];
				}
				this.DropDownWidth = System.Math.Max(rWidth, this.Width);
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0){
				object rItem = this.Items[e.Index];
				Color rColor = ((e.State & DrawItemState.Selected) != 0) ? SystemColors.HighlightText : this.ForeColor;
				if ((e.State & DrawItemState.ComboBoxEdit) != 0){
					// 閉じた状態は DisplayMember を表示
					TextRenderer.DrawText(e.Graphics, this.GetItemText(rItem), e.Font, e.Bounds, rColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
				}else{
					int rLeft = e.Bounds.Left;
					for (int i = 0; i < _ColumnData.ColumnCount; i++){
						Padding rPadding = _ColumnData.Padding[i];
						Rectangle rBounds = new Rectangle(rLeft + rPadding.Left, e.Bounds.Top + rPadding.Top, _ColumnData.Width[i] - rPadding.Horizontal, e.Bounds.Height - rPadding.Vertical);
						TextRenderer.DrawText(e.Graphics, _ColumnData.DisplayValue(rItem, i), e.Font, rBounds, rColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
						rLeft += _ColumnData.Width[i];
					}
				}
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
