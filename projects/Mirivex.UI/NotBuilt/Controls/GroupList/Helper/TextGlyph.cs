/*
 * Lays a string out as TextGlyph lines inside a rectangle. ArrangeString either keeps the string
 * as one line or word-wraps it. It then stacks the lines from the top, folding whatever would not
 * fit into the last line, and optionally centers them vertically and horizontally. All measuring
 * uses the graphics and font given to the constructor.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Mirivex.Controls.GroupList.Sections;

namespace Mirivex.Controls.GroupList.Helper
{
	public class TextGlyph
	{
		public string Text;
		/// <summary>
		/// A public field, not a property, so Rectangle.Offset on it moves the glyph in place.
		/// </summary>
		public Rectangle Rectangle;
	}

	internal class TextLayoutController
	{
		Section.GraphicsSettings _gs;
		Font _font;
		TextFormatFlags _format;

		public TextLayoutController(Section.GraphicsSettings gs, Font font, TextFormatFlags format)
		{
			_gs = gs;
			_font = font;
			_format = format;
		}

		public TextGlyph[] ArrangeString(Rectangle rc, string source)
		{
			List<string> splitedStrings;
			if ((_format & TextFormatFlags.SingleLine) != 0)
				splitedStrings = new List<string> { source };
			else
			{
				splitedStrings = SplitByWidth(source, rc);
			}

			List<TextGlyph> glyphs = LayoutVertical(rc, splitedStrings);

			if ((_format & TextFormatFlags.VerticalCenter) != 0)
				VerticalCenterAlign(glyphs, rc);

			if ((_format & TextFormatFlags.HorizontalCenter) != 0)
				HorisontalCenterAlign(glyphs, rc);

			return glyphs.ToArray();
		}

		private void VerticalCenterAlign(List<TextGlyph> glyphs, Rectangle rc)
		{
			// Finds the vertical extent of all glyphs and shifts them together. For example, with
			// rc.Y 10 and height 50, glyphs spanning 10..30 give free space 30 and an offset of
			// 15, so they move to 25..45.
			if (glyphs.Count == 0)
				return;
			int min = glyphs[0].Rectangle.Y;
			int max = glyphs[0].Rectangle.Y;
			foreach (TextGlyph glyph in glyphs)
			{
				if (glyph.Rectangle.Y < min)
					min = glyph.Rectangle.Y;
				if (glyph.Rectangle.Y + glyph.Rectangle.Size.Height > max)
					max = glyph.Rectangle.Y + glyph.Rectangle.Size.Height;
			}

			int freeSpaceVertical = rc.Size.Height - (max - min);
			if (freeSpaceVertical > 0)
			{
				int offsetY = rc.Y + freeSpaceVertical / 2 - min;
				foreach (TextGlyph glyph in glyphs)
					glyph.Rectangle.Offset(0, offsetY);
			}
		}

		private void HorisontalCenterAlign(List<TextGlyph> glyphs, Rectangle rc)
		{
			if (glyphs.Count == 0)
				return;

			// Each line is centered on its own. With rc.X 0 and width 100, a 40-wide glyph at X 0
			// moves by 30.
			foreach (TextGlyph glyph in glyphs)
			{
				int freeSpaceVertical = rc.Size.Width - glyph.Rectangle.Size.Width;
				if (freeSpaceVertical > 0)
				{
					int offsetY = rc.X + freeSpaceVertical / 2 - glyph.Rectangle.X;
					glyph.Rectangle.Offset(offsetY, 0);
				}
			}
		}

		private List<TextGlyph> LayoutVertical(Rectangle rc, List<string> splitedStrings)
		{
			int height = 0;
			List<TextGlyph> glyphs = new List<TextGlyph>();
			for (int i = 0; i < splitedStrings.Count; i++)
			{
				if (i < splitedStrings.Count - 1 && VerticalFitTwo(rc, height, splitedStrings[i], splitedStrings[i + 1]))
				{
					TextGlyph tg = CreateTextGlyph(rc, height, splitedStrings[i]);
					glyphs.Add(tg);
					height += TextRenderer.MeasureText(_gs.Graphics, splitedStrings[i], _font).Height;
				}
				else
				{
					TextGlyph tg = CreateTextGlyph(rc, height, ConcatStrings(splitedStrings, i));
					glyphs.Add(tg);
					break;
				}
			}
			return glyphs;
		}

		private List<string> OldSplitByWidth(string source, Rectangle rc)
		{
			int fromIdx = 0;
			int lastSplit = 0;
			List<string> splitedStrings = new List<string>();
			for (int i = 0; i <= source.Length; i++)
			{
				if (i == source.Length)
					splitedStrings.Add(source.Substring(fromIdx, i - fromIdx).Trim());
				else
				{
					// Once the trimmed text since the line start is wider than rc, it breaks at
					// the last non-letter, non-digit character seen and rescans from there.
					if (lastSplit != fromIdx)
						if (TextRenderer.MeasureText(_gs.Graphics, source.Substring(fromIdx, i - fromIdx).Trim(), _font).Width > rc.Width)
						{
							splitedStrings.Add(source.Substring(fromIdx, (lastSplit - fromIdx)).Trim());
							fromIdx = lastSplit;
							i = lastSplit;
							continue;
						}
					if (!char.IsLetterOrDigit(source[i]))
						lastSplit = i;
				}
			}
			return splitedStrings;
		}

		private List<string> SplitByWidth(string source, Rectangle rc)
		{
			var words = source.Split(new [] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
			List<string> splitedStrings = new List<string>();
			var builder = new System.Text.StringBuilder();
			double strLen = 0;
			foreach (var word in words)
			{
				int wordW = TextRenderer.MeasureText(_gs.Graphics, word, _font).Width;
				// Greedy packing by summed word widths, with spaces not measured. With width 100
				// and words of 40, 50 and 30, the first two share a line and the third starts a
				// new one. A word wider than rc still gets its own line.
				if (builder.Length > 0 && (strLen + wordW) > rc.Width )
				{
					splitedStrings.Add(builder.ToString());
					builder.Length = 0;
					strLen = 0;
				}
				strLen += wordW;
				builder.Append(word + " ");
			}

			if (builder.Length > 0)
				splitedStrings.Add(builder.ToString());
			return splitedStrings;
		}

		private bool VerticalFitTwo(Rectangle rc, int posY, string text1, string text2)
		{
			int height = TextRenderer.MeasureText(_gs.Graphics, text1, _font).Height;
			int height2 = TextRenderer.MeasureText(_gs.Graphics, text2, _font).Height;
			// The comparison is strict, so two lines that exactly fill the height count as not
			// fitting.
			return height + height2 + posY < rc.Height;
		}

		private TextGlyph CreateTextGlyph(Rectangle rc, int height, string text)
		{
			Size sz = TextRenderer.MeasureText(_gs.Graphics, text, _font);
			Point pos = new Point(rc.Location.X, rc.Y + height);
			// Pinned to the left edge and clipped to rc. The result may be empty when the line
			// starts below rc.
			Rectangle intersect = Rectangle.Intersect(new Rectangle(pos, sz), rc);

			return new TextGlyph { Text = text, Rectangle = intersect };
		}

		private string ConcatStrings(List<string> strs, int fromIdx)
		{
			string result = "";
			for (int i = fromIdx; i < strs.Count; i++)
				result += (i != fromIdx ? " " : string.Empty) + strs[i];
			return result;
		}
	}
}
