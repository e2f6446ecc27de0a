/*
 * Shows one analytics record's key (year, funding source, КБК, article, customer, subdivision) as
 * a row of labels in a flow panel, and works out how tall the control would have to be for every
 * visible label to show once the panel wraps them. Anything that may change that height runs
 * between BeginUpdate and EndUpdate, so RecommendedHeightChanged fires at most once, from the
 * outermost EndUpdate, and only if the height really changed. When the control is shorter than
 * that height, a button on the right appears, and its tooltip draws all visible labels stacked
 * vertically.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.Domain;
using Costs.Domain.Caculators.Аналитика;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
	public partial class АналитикаПоЛимитамKeyControl : UserControl
	{
		/// <summary>
		/// Nesting depth of BeginUpdate calls; the height event is held back while this is above
		/// zero.
		/// </summary>
		private int _updateLevel;
		/// <summary>
		/// Armed when RecommendedHeight changes inside a batch; the outermost EndUpdate reads it
		/// and then clears it.
		/// </summary>
		private bool _raiseRecommendedHeightChangedEvent;
		private int _recommendedHeight;

		/// <summary>
		/// The empty starting handler lets EndUpdate invoke the event without a null check.
		/// </summary>
		public event EventHandler RecommendedHeightChanged = (a, b) => { };
        /// <summary>
        /// Flat set of values that Setup puts into the labels; the record constructor copies the
        /// year, the names and the КБК code.
        /// </summary>
        public class Key
        {
            public Key()
            {
            }

            public Key(АналитикаЭкономияRecordDto record)
            {
                Год = record.Год;
                Заказчик = record.Заказчик.With(x => x.Name);
                ИсточникФинансирования = record.ИсточникФинансирования.With(x => x.Name);
                Подразделение = record.Подразделение.With(x => x.Name);
                КБК = record.КБК.With(x => x.Код);
                Статья = record.Статья.With(x => x.Name);
            }

            public int Год { get; set; }
            public string Заказчик { get; set; }
            public string Подразделение { get; set; }
            public string ИсточникФинансирования { get; set; }
            public string КБК { get; set; }
            public string Статья { get; set; }
        }

		public АналитикаПоЛимитамKeyControl()
		{
			InitializeComponent();
			BackColor = SystemColors.Info;
			// Added after the empty handler, so the control lays out its own button before any
			// outside subscriber sees the event.
			RecommendedHeightChanged += OnRecommendedHeightChanged;
		}

		private void OnRecommendedHeightChanged(object sender, EventArgs eventArgs)
		{
			// The recommended height is never below Height, so the two differ only when labels
			// wrap past the bottom; e.g. Height 42 and a second row ending at 81 shows the button
			// and narrows the panel by its 30 pixels.
			if (Height != RecommendedHeight)
			{
				toolTipButton.Visible = true;
				flpMain.Width = Width - toolTipButton.Width;
			}
			else
			{
				toolTipButton.Visible = false;
				flpMain.Width = Width;
			}
		}

		public void Setup(Key key)
		{
			BeginUpdate();
			try
			{
                lГод.Text = $"Год:\r\n<b>{key.Год}<b>";
				lЗаказчик.Text = $"Заказчик:\r\n<b>{key.Заказчик}<b>";
				lПодразделение.Text = $"Подразделение:\r\n<b>{key.Подразделение}<b>";
				lИсточник.Text = $"Источник финансирования:\r\n<b>{key.ИсточникФинансирования}<b>";
				lКБК.Text = $"КБК:\r\n<b>{key.КБК}<b>";
				lСтатья.Text = $"Статья:\r\n<b>{key.Статья}<b>";
				// Only the subdivision label is hidden when its value is blank; the other labels
				// stay visible with empty values.
				lПодразделение.Visible = !string.IsNullOrWhiteSpace(key.Подразделение);
				// Recalculated inside the batch, so the single EndUpdate raises at most one event.
				RecalculateRecommendedHeight();
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Changes visibility only; the recommended height is recomputed on the next Setup, font
		/// change or resize.
		/// </summary>
		public bool DisplayЗаказчик
		{
			get
			{
				return lЗаказчик.Visible;
			}
			set
			{
				BeginUpdate();
				try
				{
					lЗаказчик.Visible = value;
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		public int RecommendedHeight
		{
			get
			{
				return _recommendedHeight;
			}
			private set
			{
				BeginUpdate();
				try
				{
					// Only a real change arms the event; a set made outside any batch raises it
					// immediately through its own Begin/EndUpdate pair.
					if (_recommendedHeight != value)
					{
						_recommendedHeight = value;
						_raiseRecommendedHeightChangedEvent = true;
					}
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		public void SetFontSize(float value)
		{
			// Accepts 7 to 17 points inclusive and throws before any label is touched.
			if (value < 7 || value > 17)
				throw new ArgumentException();

			BeginUpdate();
			try
			{
				var font = new Font("Tahoma", value, FontStyle.Regular, GraphicsUnit.Point, 204);

				foreach (var label in GetLabels())
					label.Appearance.Font = font;

				RecalculateRecommendedHeight();
			}
			finally
			{
				EndUpdate();
			}
		}

		public void BeginUpdate()
		{
			_updateLevel++;
		}

		public void EndUpdate()
		{
			// An unbalanced call resets the counter to zero before throwing, so later pairs still
			// work.
			_updateLevel--;
			if (_updateLevel < 0)
			{
				_updateLevel = 0;
				throw new Exception("Метод EndUpdate может быть вызван только в паре с BeginUpdate");
			}
			if (_updateLevel == 0)
			{
				if (_raiseRecommendedHeightChangedEvent)
					RecommendedHeightChanged(this, EventArgs.Empty);
				_raiseRecommendedHeightChangedEvent = false;
			}
		}

		private IEnumerable<LabelControl> GetLabels()
		{
			// Cast expects every child of the flow panel to be a LabelControl.
			return flpMain.Controls.Cast<LabelControl>();
		}

		private void АналитикаПоЛимитам2KeyControl_Resize(object sender, EventArgs e)
		{
			BeginUpdate();
			try
			{
				RecalculateRecommendedHeight();
			}
			finally
			{
				EndUpdate();
			}
		}

		private void RecalculateRecommendedHeight()
		{
			// Takes each visible label's bottom edge plus its bottom margin, together with the
			// current Height, and keeps the largest; e.g. a single row of labels at Y 3 with
			// height 36 and margin 3 gives 42, which equals Height 42, so the button stays hidden.
			RecommendedHeight = GetLabels()
				.Where(x => x.Visible)
				.Select(x => x.Location.Y + x.Height + x.Margin.Bottom)
				.Union(new[] { Height })
				.Max();
		}

		private void toolTipControllerMain_CustomDraw(object sender, ToolTipControllerCustomDrawEventArgs e)
		{
			// Draws each visible label into an offscreen bitmap, one below the other from the top,
			// then paints the bitmap at the tooltip origin; Handled skips the default drawing.
			var image = new Bitmap(e.Bounds.Size.Width, e.Bounds.Size.Height, e.Cache.Graphics);
			e.Cache.FillRectangle(BackColor, e.Bounds);
			var top = 0;
			foreach (var label in GetLabels().Where(x => x.Visible))
			{
				label.DrawToBitmap(image, new Rectangle(0, top, label.Width, label.Height));
				top += label.Height;
			}
			e.Cache.Graphics.DrawImage(image, Point.Empty);
			e.Handled = true;
		}

		private void toolTipControllerMain_CalcSize(object sender, ToolTipControllerCalcSizeEventArgs e)
		{
			// The empty Size keeps Max working when no label is visible, giving 3×3; e.g. labels
			// 69×36 and 205×36 give 208×75.
			var sizes = GetLabels().Where(x => x.Visible).Select(x => x.Size).Concat(new[] { new Size() });
			e.Size = new Size(sizes.Max(x => x.Width) + 3, sizes.Sum(x => x.Height) + 3);
		}

		public override Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				base.BackColor = value;
				foreach (var label in GetLabels())
					label.Appearance.BackColor = value;
				toolTipButton.BackColor = value;
			}
		}
	}
}
