/*
 * Shows drug НМЦК calculations in a grid and hides the base dependencies button. It adds a
 * "Повторный расчет" toolbar button whose click raises СоздатьПовторныйРасчет for the presenter.
 * The presenter then turns the button on or off through ПовторныйРасчетSetEnabled.
 */
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Controls.GroupList;
using System;
using Mirivex.Controls;
using Mirivex.UICommon;
using DevExpress.XtraBars;
using DevExpress.Utils;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public class РасчетНМЦКДляЛекарствDictionaryView 
		: SimpleDxGridDictionaryView<РасчетНМЦКДляЛекарств>, 
			IРасчетНМЦКДляЛекарствDictionaryView
	{
		BarButtonItem повторныйРасчетMainButton;
		PopupMenu повторныйРасчетPopupMenu;
		BarButtonItem повторныйПоСледующейButton;
		BarButtonItem повторныйПоПредельнойButton;
		private System.ComponentModel.IContainer components;

		public РасчетНМЦКДляЛекарствDictionaryView()
			: base()
		{
			// InitAdditionalButtons must run before any ПовторныйРасчетSetEnabled call, or the
			// button field is still null.
			InitializeComponent();
			SetDependenciesButtonVisible(false);
			InitAdditionalButtons();
		}

		protected override ColumnBuilder<РасчетНМЦКДляЛекарств> CreateColumnBuilder()
		{
			// The sum column uses "{0:#,0.00}", so 1234567.5 shows as 1,234,567.50 under an en-US
			// culture.
			return new ColumnBuilder<РасчетНМЦКДляЛекарств>()
				.String("Название", z => z.Название)
				.Decimal("НМЦК", z => z.СуммаНМЦК, "{0:#,0.00}")
				.Date("Дата расчета", z => z.ДатаРасчета)
				.String("Метод расчета", z => z.ВидИПорядокРасчета)
				.Width(200);
		}

		private void InitAdditionalButtons()
		{
			// The button is created on the inherited barManager and linked into the inherited
			// bar1, so both must exist by now.
			повторныйРасчетMainButton = new BarButtonItem(barManager, "Повторный расчет");
			bar1.LinksPersistInfo.Add(new LinkPersistInfo(повторныйРасчетMainButton));
			повторныйРасчетMainButton.Glyph = Properties.Resources.Replace_16x16;
			повторныйРасчетMainButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			повторныйРасчетMainButton.SuperTip = new SuperToolTip();
			повторныйРасчетMainButton.SuperTip.Items.Add(
				"Рассчитать по следующей минимальной (п.12) и/или максимальной предельной цене (п.13) приказа №1064н");
			повторныйРасчетMainButton.ItemClick += (s, a) => OnСоздатьПовторныйРасчет();
		}

		/// <summary>
		/// Starts with an empty handler, so raising it with no subscribers does nothing.
		/// </summary>
		public event System.EventHandler СоздатьПовторныйРасчет = (a, b) => { };
		private void OnСоздатьПовторныйРасчет()
		{
			if (СоздатьПовторныйРасчет != null)
				СоздатьПовторныйРасчет(this, new EventArgs());
		}

		public void ПовторныйРасчетSetEnabled(bool enabled)
		{
			повторныйРасчетMainButton.Enabled = enabled;
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then lets the base release
		/// its own controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: sets grid and client sizes and the window title, with layout suspended
		/// while they change.
		/// </summary>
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
			// РасчетНМЦКДляЛекарствDictionaryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(626, 404);
			this.Name = "РасчетНМЦКДляЛекарствDictionaryView";
			this.Text = "Расчеты НМЦК (лекарства)";
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
