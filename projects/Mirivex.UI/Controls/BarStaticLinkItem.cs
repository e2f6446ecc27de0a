/*
 * Shows a bar item's caption as a hyperlink. Setting LinkCaption wraps the text in href and color
 * markup, using the theme's hyperlink color that was read once when the item was created.
 */
namespace Mirivex.Controls {
	using System;
	using System.Drawing;
	using DevExpress.XtraBars;

	public class BarStaticLinkItem : BarStaticItem {

		private string linkCaption;
		private readonly Color color = Mirivex.Controls.ThemeHelper.GetHyperlinkColor();

		public BarStaticLinkItem() {
		}

		[Obsolete("Используйте LinkCaption")]
		public override string Caption {
			get {
				return base.Caption;
			}

			set {
				base.Caption = value;
			}
		}

		public virtual string LinkCaption {
			get {
				return linkCaption;
			}

			set {
				linkCaption = value;
				// The RGB parts are written as decimal numbers. For a color of 0, 102, 204 the
				// caption becomes <href><color=0, 102, 204>text</color></href>.
				base.Caption = $"<href><color={color.R}, {color.G}, {color.B}>{linkCaption}</color></href>";
			}
		}
	}
}
