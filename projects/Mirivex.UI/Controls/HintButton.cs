using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Mirivex.Controls
{
	/// <summary>
	/// Кнопка-значок подсказки: без рамки, с картинкой фона; при наведении показывает свою подсказку (SuperTip).
	/// </summary>
	public class HintButton : Button
	{
		private readonly ToolTip toolTip = new ToolTip { ShowAlways = true };
		private SuperToolTip superTip;

		public HintButton()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
			FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			BackColor = System.Drawing.Color.Transparent;
			Cursor = Cursors.Hand;
			TabStop = false;
		}

		/// <summary>
		/// Подсказка кнопки; показывается при наведении мыши.
		/// </summary>
		[Localizable(true)]
		public SuperToolTip SuperTip
		{
			get { return superTip; }
			set
			{
				superTip = value;
				toolTip.SetToolTip(this, value == null || value.IsEmpty ? null : value.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
