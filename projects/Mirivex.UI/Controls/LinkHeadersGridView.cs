/*
 * Turns chosen column headers of a DevExpress GridView or TreeList into clickable hyperlinks. Each
 * class hooks the control's header custom-draw and mouse events in its constructor, and
 * ConvertColumnHeaderToLink registers a column by name with a click callback. Every paint of a
 * registered header draws its caption underlined in the theme's link colour and stores the
 * measured caption rectangle. Mouse move and mouse up test the pointer against that stored
 * rectangle, so a link can be hit only after its header has been painted once. Releasing the left
 * button over the link less than 200 ms after the press invokes the callback.
 */
namespace Mirivex.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Drawing;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.ViewInfo;
	using GroupList;

	public class LinkHeadersGridView
	{
		/// <summary>
		/// Raised by ConvertColumnHeaderToLink only when a column name is registered for the first
		/// time.
		/// </summary>
		private event EventHandler<Column> columnAdded;
		
		private GridView gridView;
		private readonly Color LinkColor;

		/// <summary>
		/// Keyed by column Name; painting, hit testing and click dispatch all look up here, so a
		/// registered column needs a unique, non-empty name.
		/// </summary>
		private Dictionary<string, ColumnAdditionalInfo>
			columnsWithLinks = new Dictionary<string, ColumnAdditionalInfo>();

		/// <summary>
		/// When true, the header background is painted through the painter before the link text;
		/// when false, only the text is drawn.
		/// </summary>
		private bool needDrawBackground = true;
		/// <summary>
		/// Stays null until the first mouse down, so a mouse up with no press before it is ignored.
		/// </summary>
		private DateTime? startClickTime;
		/// <summary>
		/// Milliseconds: a release 120 ms after the press counts as a click, while one after 250 ms
		/// (a hold or drag) does not.
		/// </summary>
		private const int maxClickDelta = 200;
		
		/// <summary>
		/// DrawRectangle stays Rectangle.Empty until the header is first painted, and an empty
		/// rectangle contains no point, so an unpainted link cannot be clicked.
		/// </summary>
		private class ColumnAdditionalInfo
		{
			public Column Column { get; set; }
			public Rectangle DrawRectangle { get; set; }
			public Action<GridColumn> OnLinkClicked { get; set; }
		}

		/// <summary>
		/// The grid view keeps references to these handlers, so UnbindEvents is the way to detach
		/// this object from it.
		/// </summary>
		public LinkHeadersGridView(GridView gridView)
		{
			this.gridView = gridView;
			LinkColor = ThemeHelper.GetHyperlinkColor();
			gridView.CustomDrawColumnHeader += GridView_CustomDrawColumnHeader;
			gridView.MouseDown += GridView_MouseDown;
			gridView.MouseUp += GridView_MouseUp;
			gridView.MouseMove += GridView_MouseMove;
		}

		public void UnbindEvents()
		{
			gridView.CustomDrawColumnHeader -= GridView_CustomDrawColumnHeader;
			gridView.MouseDown -= GridView_MouseDown;
			gridView.MouseUp -= GridView_MouseUp;
			gridView.MouseMove -= GridView_MouseMove;
		}

		/// <summary>
		/// Sets the cursor on the whole GridControl, so leaving a link area restores the default
		/// cursor.
		/// </summary>
		private void GridView_MouseMove(object sender, MouseEventArgs e)
		{
			gridView.GridControl.Cursor = CheckIfPointOnLink(e.Location) ? Cursors.Hand : Cursors.Default;
		}

		private void GridView_MouseDown(object sender, MouseEventArgs e)
		{
			startClickTime = DateTime.Now;
		}

		/// <summary>
		/// All three conditions must hold: the pointer is on a link, the left button was used, and
		/// the press lasted less than maxClickDelta. The cast to DXMouseEventArgs relies on the
		/// grid raising that type, and setting Handled keeps the release from further processing.
		/// </summary>
		private void GridView_MouseUp(object sender, MouseEventArgs e)
		{
			if (startClickTime == null)
			{
				return;
			}

			TimeSpan deltaClick = DateTime.Now - startClickTime.Value;
			if (CheckIfPointOnLink(e.Location) && e.Button == MouseButtons.Left &&
			    deltaClick.TotalMilliseconds < maxClickDelta)
			{
				// Hit info is computed again to get the column; because CheckIfPointOnLink passed,
				// that column is non-null and registered.
				GridHitInfo hitInfo = gridView.CalcHitInfo(e.Location);
				columnsWithLinks[hitInfo.Column.Name].OnLinkClicked?.Invoke(hitInfo.Column);
				((e as DevExpress.Utils.DXMouseEventArgs)).Handled = true;
			}
		}

		/// <summary>
		/// True only when the point is over a registered column's header and also inside the
		/// caption band stored at the last paint, so points above or below the text line do not
		/// count.
		/// </summary>
		private bool CheckIfPointOnLink(Point point)
		{
			GridHitInfo hitInfo = gridView.CalcHitInfo(point);
			if (hitInfo.Column != null && columnsWithLinks.ContainsKey(hitInfo.Column.Name))
			{
				if (columnsWithLinks[hitInfo.Column.Name].DrawRectangle.Contains(point))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// For registered columns this replaces the default header paint. The underlined font is
		/// set on the appearance so the background painter uses it, the link text is drawn on top,
		/// and Handled stops the default caption drawing.
		/// </summary>
		private void GridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
		{
			if (e.Column != null && columnsWithLinks.ContainsKey(e.Column.Name))
			{
				GridColumnInfoArgs info = e.Info as GridColumnInfoArgs;
				info.Appearance.Font = new Font(info.Appearance.Font, FontStyle.Underline);
				if (needDrawBackground)
				{
					e.Painter.DrawObject(new HeaderObjectInfoArgs(info.Cache, info.Bounds, info.Appearance));
				}

				DrawHyperLink(info, e.Graphics);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Recomputes and stores the hit rectangle on every paint, so after a resize or scroll the
		/// hit testing follows what was last drawn; NoClip lets the text run past the rectangle.
		/// </summary>
		private void DrawHyperLink(GridColumnInfoArgs info, Graphics graphics)
		{
			InitRectangle(info, graphics);
			Rectangle rect = columnsWithLinks[info.Column.Name].DrawRectangle;
			string caption = info.Caption;
			Font font = new Font(gridView.Appearance.HeaderPanel.Font, FontStyle.Underline);
			graphics.DrawString(caption, font, new SolidBrush(LinkColor),
				new RectangleF(rect.Left, rect.Top, rect.Width, rect.Height),
				new StringFormat(StringFormatFlags.NoClip));
		}

		private void InitRectangle(GridColumnInfoArgs info, Graphics graphics)
		{
			Rectangle drawRectangle = GetLinkRectangle(info, graphics);
			columnsWithLinks[info.Column.Name].DrawRectangle = drawRectangle;
		}

		/// <summary>
		/// Full caption width, measured text height, centred vertically. For example, with
		/// CaptionRect Y=10 and Height=30 and a measured text height of 14, Y = 10 + (30-14)/2 =
		/// 18, giving a band from 18 to 32. The font matches DrawHyperLink so the measurement fits
		/// the drawn text.
		/// </summary>
		private Rectangle GetLinkRectangle(GridColumnInfoArgs info, Graphics graphics)
		{
			var caption = info.Caption;
			Font font = new Font(gridView.Appearance.HeaderPanel.Font, FontStyle.Underline);
			Size size = graphics.MeasureString(caption, font,
				new SizeF(info.CaptionRect.Width, info.CaptionRect.Height)).ToSize();
			return new Rectangle(info.CaptionRect.X,
				(info.CaptionRect.Y + (info.CaptionRect.Height - size.Height) / 2),
				info.CaptionRect.Width, size.Height);
		}

		/// <summary>
		/// A null or empty name throws ArgumentException because the name is the key. Registering a
		/// name a second time is ignored, which keeps the first callback and does not raise
		/// columnAdded.
		/// </summary>
		public void ConvertColumnHeaderToLink(Column column, Action<GridColumn> onLinkClicked)
		{
			if (string.IsNullOrEmpty(column.Name))
			{
				throw new ArgumentException();
			}

			if (!columnsWithLinks.ContainsKey(column.Name))
			{
				columnsWithLinks.Add(column.Name,
					new ColumnAdditionalInfo {Column = column, OnLinkClicked = onLinkClicked});
				if (columnAdded != null)
				{
					columnAdded(this, column);
				}
			}
		}
	}

	/// <summary>
	/// TreeList version of the same flow, except that the header background is always painted,
	/// there is no columnAdded event, and fonts come from TreeList.Font.
	/// </summary>
	public class LinkHeadersTreeList
	{
		private TreeList treeList;
		private readonly Color LinkColor;

		private Dictionary<string, ColumnAdditionalInfo>
			columnsWithLinks = new Dictionary<string, ColumnAdditionalInfo>();
		private DateTime? startClickTime;
		private const int maxClickDelta = 200;
		
		private class ColumnAdditionalInfo
		{
			public TreeListColumn Column { get; set; }
			public Rectangle DrawRectangle { get; set; }
			public Action<TreeListColumn> OnLinkClicked { get; set; }
		}

		public LinkHeadersTreeList(TreeList treeList)
		{
			this.treeList = treeList;
			LinkColor = ThemeHelper.GetHyperlinkColor();
			treeList.CustomDrawColumnHeader += TreeList_CustomDrawColumnHeader;
			treeList.MouseDown += TreeList_MouseDown;
			treeList.MouseUp += TreeList_MouseUp;
			treeList.MouseMove += TreeList_MouseMove;
		}

		private void TreeList_MouseMove(object sender, MouseEventArgs e)
		{
			// The cursor is set on the TreeList itself, not on a parent control.
			treeList.Cursor = CheckIfPointOnLink(e.Location) ? Cursors.Hand : Cursors.Default;
		}

		private void TreeList_MouseDown(object sender, MouseEventArgs e)
		{
			startClickTime = DateTime.Now;
		}

		/// <summary>
		/// Same click rule as the grid version: left button, a press shorter than maxClickDelta,
		/// and a release over the stored link rectangle.
		/// </summary>
		private void TreeList_MouseUp(object sender, MouseEventArgs e)
		{
			if (startClickTime == null)
			{
				return;
			}

			TimeSpan deltaClick = DateTime.Now - startClickTime.Value;
			if (CheckIfPointOnLink(e.Location) && e.Button == MouseButtons.Left &&
			    deltaClick.TotalMilliseconds < maxClickDelta)
			{
				TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.Location);
				columnsWithLinks[hitInfo.Column.Name].OnLinkClicked?.Invoke(hitInfo.Column);
				((e as DevExpress.Utils.DXMouseEventArgs)).Handled = true;
			}
		}

		private bool CheckIfPointOnLink(Point point)
		{
			TreeListHitInfo hitInfo = treeList.CalcHitInfo(point);
			if (hitInfo.Column != null && columnsWithLinks.ContainsKey(hitInfo.Column.Name))
			{
				if (columnsWithLinks[hitInfo.Column.Name].DrawRectangle.Contains(point))
				{
					return true;
				}
			}

			return false;
		}

		private void TreeList_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
		{
			if (e.Column != null && columnsWithLinks.ContainsKey(e.Column.Name))
			{
				ColumnInfo info = e.ObjectArgs as ColumnInfo;
				info.Appearance.Font = new Font(info.Appearance.Font, FontStyle.Underline);
				// Unlike the grid version, nothing switches this off, so the background is painted
				// on every registered header draw.
				e.Painter.DrawObject(new HeaderObjectInfoArgs(info.Cache, info.Bounds, info.Appearance));
				DrawHyperLink(info, e.Graphics);
				e.Handled = true;
			}
		}

		private void DrawHyperLink(ColumnInfo info, Graphics graphics)
		{
			InitRectangle(info, graphics);
			Rectangle rect = columnsWithLinks[info.Column.Name].DrawRectangle;
			string caption = info.Caption;
			Font font = new Font(treeList.Font, FontStyle.Underline);
			graphics.DrawString(caption, font, new SolidBrush(LinkColor),
				new RectangleF(rect.Left, rect.Top, rect.Width, rect.Height),
				new StringFormat(StringFormatFlags.NoClip));
		}

		private void InitRectangle(ColumnInfo info, Graphics graphics)
		{
			Rectangle drawRectangle = GetLinkRectangle(info, graphics);
			columnsWithLinks[info.Column.Name].DrawRectangle = drawRectangle;
		}

		/// <summary>
		/// Centred the same way as the grid version, but measured with TreeList.Font to match
		/// DrawHyperLink.
		/// </summary>
		private Rectangle GetLinkRectangle(ColumnInfo info, Graphics graphics)
		{
			var caption = info.Caption;
			Font font = new Font(treeList.Font, FontStyle.Underline);
			Size size = graphics.MeasureString(caption, font,
				new SizeF(info.CaptionRect.Width, info.CaptionRect.Height)).ToSize();
			return new Rectangle(info.CaptionRect.X,
				(info.CaptionRect.Y + (info.CaptionRect.Height - size.Height) / 2),
				info.CaptionRect.Width, size.Height);
		}

		/// <summary>
		/// Same rules as the grid version: the name must be non-empty, and a duplicate name keeps
		/// its first callback.
		/// </summary>
		public void ConvertColumnHeaderToLink(TreeListColumn column, Action<TreeListColumn> onLinkClicked)
		{
			if (string.IsNullOrEmpty(column.Name))
			{
				throw new ArgumentException();
			}

			if (!columnsWithLinks.ContainsKey(column.Name))
			{
				columnsWithLinks.Add(column.Name,
					new ColumnAdditionalInfo {Column = column, OnLinkClicked = onLinkClicked});
			}
		}
	}
}
