using System.Drawing;

namespace PinkieControls
{
	public class TextUtil
	{
		/// <summary>
		/// 指定したグラフィックオブジェクト、フォント、長方形内で文字サイズを調整します。<br />
		/// </summary>
		/// <param name="graphics">使用する<br />
		/// <see cref="System.Drawing.Graphics"/>
		/// </param>
		/// <param name="text">文字サイズ<br />
		/// 調整が行われる文字列
		/// </param>
		/// <param name="font">
		/// 文字列に適用する<br />
		/// <see cref="System.Drawing.Font"/>
		/// </param>
		/// <param name="size">
		/// 文字サイズを調整しようとする長方形領域
		/// </param>
		/// <returns>
		/// 指定したグラフィックオブジェクトと<br />
		/// フォントを使用して<br />
		/// 指定した文字列を描くときに必要な文字サイズ
		/// </returns>
		public static Size GetTextSize(
			Graphics graphics,
			string text,
			Font font,
			Size size
		)
		{
			// Empty text returns Size.Empty without measuring; null text throws here.
			if (text.Length == 0)
				return Size.Empty;

			StringFormat format = new StringFormat();
			// FitBlackBox lets glyphs overhang the layout rectangle, so the measured bounds
			// include them.
			format.FormatFlags = StringFormatFlags.FitBlackBox;

			RectangleF layoutRect =
				new RectangleF(
					0,
					0,
					size.Width,
					size.Height);

			CharacterRange[] characterRanges = new CharacterRange[]
			{
				new CharacterRange(0, text.Length)
			};

			format.SetMeasurableCharacterRanges(characterRanges);
			Region[] regions = graphics.MeasureCharacterRanges(
				text,
				font,
				layoutRect,
				format
			);

			// One range covering the whole text gives one region. Its bounds are rounded, so 12.6
			// wide becomes 13.
			Rectangle bounds = Rectangle.Round(
				regions[0].GetBounds(graphics)
			);
			regions[0].Dispose();
			format.Dispose();

			return new Size(bounds.Width, bounds.Height);
		}

		private TextUtil() { }
	}
}
