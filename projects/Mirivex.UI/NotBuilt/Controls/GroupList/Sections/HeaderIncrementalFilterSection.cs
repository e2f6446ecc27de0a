/*
 * Shows a header strip with a fixed caption, then the current filter text in bold inside a
 * text-box-style frame, and a tool strip with a close button at the left edge. The constructor
 * builds the tool strip hidden, adds it to the host as a real child control and hides the section;
 * the Visible override always switches both together. Layout places the tool strip, caption
 * rectangle and text rectangle left to right and stores those rectangles, which Paint then draws
 * into, so Layout must run before Paint. The close button calls IncrementalFilter.HandleEsc, so
 * IncrementalFilter has to be assigned before the button can be clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Mirivex.Clr;
using Mirivex.Controls.GroupList.Filters;
using Mirivex.Controls.Utility.Win32API;
using Resource = Mirivex.Controls.GroupList.Sections.Resource1;

namespace Mirivex.Controls.GroupList.Sections
{
	public class HeaderIncrementalFilterSection : Section
	{
		#region Constants
		private const int Margin = 4;
		private const int Border = 2;
		private const string Caption = "Строка содержит:";
		#endregion

		#region Internal Data
		private Rectangle _captionRectangle = new Rectangle();
		private Rectangle _textRectangle = new Rectangle();
		#endregion

		public IncrementalFilter IncrementalFilter { get; set; }
		public string FilterText { get; set; }

		#region Creation
		public HeaderIncrementalFilterSection(GridViewControl hostControl)
			: base(hostControl)
		{
			// FilterText starts empty rather than null; Layout then reserves a small empty box for
			// it instead of measuring text.
			FilterText = "";

			_toolStrip = new ToolStrip();
			_toolStrip.AutoSize = true;
			_toolStrip.Visible = false;
			_toolStrip.Anchor = AnchorStyles.None;
			_toolStrip.Dock = DockStyle.None;
			_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			_toolStrip.TabIndex = 0;
			_toolStrip.Text = "List options";
			_toolStrip.CanOverflow = true;
			_toolStrip.Renderer = new ToolStripRenderer();
			_toolStrip.BackColor = Color.Transparent;
			// Any layout pass of the tool strip asks the host for a deferred relayout, so the
			// section positions follow the strip's new size.
			_toolStrip.Layout += ToolStripLayout;
			AddDefaultToolStripButtons();
			_toolStrip.CreateControl();

			hostControl.Controls.Add(_toolStrip);
			// The section starts hidden, so Layout reports a zero size until Visible is set to
			// true.
			base.Visible = false;
		}

		/// <summary>
		/// The bitmap is static, so every instance shares the same image object.
		/// </summary>
		static Bitmap delete_16_1_Icon = Resource.delete_16_1;

		private void AddDefaultToolStripButtons()
		{
			closeButton = new ToolStripButton();
			closeButton.Visible = true;
			closeButton.Name = "closeButton";
			closeButton.Image = delete_16_1_Icon;
			closeButton.Click += CloseButtonClick;
			closeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			closeButton.ToolTipText = "Закрыть поиск";

			AddToolStripItems(closeButton);
		}

		private void CloseButtonClick(object sender, EventArgs e)
		{
			IncrementalFilter.HandleEsc();
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Layout, Paint and the Visible setter all use _toolStrip, so they are not to be called
		/// once it has been set to null here.
		/// </summary>
		public override void Dispose()
		{
			if (closeButton != null)
			{
				closeButton.Click -= CloseButtonClick;
				closeButton = null;
			}

			if (_toolStrip != null)
			{
				_toolStrip.Dispose();
				_toolStrip = null;
			}
		}

		private void ToolStripLayout(object sender, LayoutEventArgs e)
		{
			Host.LazyLayout(null);
		}

		private void AddToolStripItems(params ToolStripItem[] items)
		{
			_toolStrip.Items.AddRange(items);
			_toolStrip.AutoSize = true;
		}

		ToolStripButton closeButton;
		ToolStrip _toolStrip;
		#endregion

		#region Public overrides
		public override void Layout(GraphicsSettings gs, Size maximumSize)
		{
			if (!Visible)
			{
				// A hidden section reports zero size, so the container that stacks it adds no
				// height for it.
				Size = new Size(0, 0);
				return;
			}

			int x = Location.X;
			int y = Location.Y;
			// The caption starts to the right of the tool strip, which occupies the left edge of
			// the section.
			x += _toolStrip.Width;

			SizeF captionSize = TextRenderer.MeasureText(gs.Graphics, Caption, Font);
			SizeF textSize;
			if (!string.IsNullOrEmpty(FilterText))
			{
				textSize = TextRenderer.MeasureText(gs.Graphics, FilterText, BoltFont);
				textSize += new SizeF(Margin, Margin);
			}
			else
			{
				// With no text, the box is Margin wide and Margin plus the bold font's Size high,
				// for example 4 by 13 for a 9-point font.
				textSize = new SizeF(Margin, Margin + BoltFont.Size);
			}
			int contentHeight = (int)MathHelper.Max(captionSize.Height, textSize.Height);
			// For example, a caption 15 high and text 19 high give 19 plus 8 = 27, which is then
			// raised to MinimumHeight if that is larger.
			contentHeight += Margin * 2;
			if (contentHeight < MinimumHeight)
				contentHeight = MinimumHeight;

			_captionRectangle = new Rectangle(x, y, Ceil(captionSize.Width), contentHeight);
			x += _captionRectangle.Width;

			// The text box is inset by Margin at the top and bottom and widened by Margin; a
			// measured width of 50.2 gives 51 + 4 = 55.
			_textRectangle = new Rectangle(x, y + Margin, Ceil(textSize.Width) + Margin, contentHeight - Margin * 2);
			x += _textRectangle.Width;

			// The width always takes the full available width, whatever the content needs.
			Size = new Size(maximumSize.Width, contentHeight);

			// This centers the tool strip vertically; for example, a section 27 high and a strip
			// 25 high give an offset of 1.
			_toolStrip.Location = new Point(Location.X, Location.Y + (Size.Height-_toolStrip.Size.Height)/2);
		}

		public override bool Visible
		{
			get { return base.Visible; }

			set
			{
				_toolStrip.Visible = value;
				base.Visible = value;
			}
		}

		private int Ceil(double value)
		{
			// Math.Ceiling already returns a whole number, so adding 0.5 and truncating gives that
			// ceiling; 12.1 gives 13.0, then 13.5, then 13.
			return (int)(Math.Ceiling(value) + 0.5);
		}

		public override void Paint(GraphicsSettings gs, Rectangle clipRect)
		{
			if (!Visible) return;

			Rectangle boundsRectangle = Rectangle;
			// With visual styles the section uses a header background and a text-box frame;
			// without them it uses a raised 3D border, with a sunken one around the text.
			if (VisualStyleRenderer.IsSupported)
			{
				GetRenderer().DrawBackground(gs.Graphics, boundsRectangle);
				GetTextBoxRenderer().DrawBackground(gs.Graphics, _textRectangle);
			}
			else
			{
				gs.Graphics.FillRectangle(SystemBrushes.Control, boundsRectangle);
				ControlPaint.DrawBorder3D(gs.Graphics, boundsRectangle, Border3DStyle.Raised);
				ControlPaint.DrawBorder3D(gs.Graphics, _textRectangle, Border3DStyle.Sunken);
			}

			DrawText(gs, Font, _captionRectangle, Caption);
			DrawText(gs, BoltFont, _textRectangle, FilterText);
		}

		private void DrawText(GraphicsSettings gs, Font font, Rectangle textRc, string text)
		{
			// Text is centered both ways, may wrap onto several lines, and ampersands are drawn as
			// literal characters.
			GdiPlusEx.DrawString(gs.Graphics, text, font, SystemColors.MenuText, textRc,
				GdiPlusEx.Alignment.Center, GdiPlusEx.VAlignment.Center, GdiPlusEx.TextSplitting.MultiLine,
				GdiPlusEx.Ampersands.Display);
		}

		private Font Font
		{
			get { return Host.Font; }
		}

		private Font BoltFont
		{
			// A new bold Font object is created on each access.
			get { return new Font(Host.Font, FontStyle.Bold); }
		}

		private VisualStyleRenderer GetRenderer()
		{
			return new VisualStyleRenderer(VisualStyleElement.Header.Item.Normal);
		}

		private VisualStyleRenderer GetTextBoxRenderer()
		{
			return new VisualStyleRenderer(VisualStyleElement.TextBox.TextEdit.Normal);
		}
		#endregion
	}
}
