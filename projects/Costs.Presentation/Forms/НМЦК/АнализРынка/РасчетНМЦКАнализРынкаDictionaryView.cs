/*
 * Lists market-analysis price calculations in the base grid, showing the name, the total (with
 * group separators and two decimals) and the calculation date. It also adds a toolbar button that
 * hands one chosen calculation to whoever handles ПеренестиРасчетВВеб.
 */
using System;
using System.Linq;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using DevExpress.XtraBars;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
	/// <summary>
	/// Реестр расчетов НМЦК методом анализа рынка, с кнопкой переноса выбранного расчета в веб-версию.
	/// </summary>
	public class РасчетНМЦКАнализРынкаDictionaryView
		: SimpleDxGridDictionaryView<РасчетНМЦКАнализРынка>,
			IРасчетНМЦКАнализРынкаDictionaryView
	{
		private BarButtonItem перенестиВВебButton;

		/// <summary>
		/// Raised with the calculation to transfer; the view itself performs no transfer.
		/// </summary>
		public event EventHandler<РасчетНМЦКАнализРынка> ПеренестиРасчетВВеб;

		public РасчетНМЦКАнализРынкаDictionaryView()
			: base()
		{
			InitializeComponent();
			SetDependenciesButtonVisible(false);
			InitAdditionalButtons();
		}

		protected override ColumnBuilder<РасчетНМЦКАнализРынка> CreateColumnBuilder()
		{
			return new ColumnBuilder<РасчетНМЦКАнализРынка>()
				.String("Название", z => z.Название)
				.Decimal("НМЦК", z => z.СуммаНМЦК, "{0:#,0.00}")
				.Date("Дата расчета", z => z.ДатаРасчета)
				.Width(200);
		}

		/// <summary>
		/// Adds the transfer button to the toolbar; it needs barManager and bar1, which exist only
		/// after InitializeComponent. Without a chosen calculation the click does nothing.
		/// </summary>
		private void InitAdditionalButtons()
		{
			перенестиВВебButton = new BarButtonItem(barManager, "Перенести в веб-версию");
			bar1.LinksPersistInfo.Add(new LinkPersistInfo(перенестиВВебButton));
			// Caption style draws the button as text only, since no image is given.
			перенестиВВебButton.PaintStyle = BarItemPaintStyle.Caption;
			перенестиВВебButton.ItemClick += (s, a) =>
			{
				// With several rows selected, only the first one is sent; a null selection list,
				// or one holding no calculation, leaves расчет null.
				var расчет = GetSelectedEntities()?.OfType<РасчетНМЦКАнализРынка>().FirstOrDefault();
				if (расчет != null)
					ПеренестиРасчетВВеб?.Invoke(this, расчет);
			};
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).BeginInit();
			this.SuspendLayout();
			// 
			// pGridView
			// 
			this.pGridView.Size = new System.Drawing.Size(618, 331);
			// 
			// РасчетНМЦКАнализРынкаDictionaryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(626, 404);
			this.Name = "РасчетНМЦКАнализРынкаDictionaryView";
			this.Text = "Расчеты НМЦК (анализ рынка)";
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
