using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	/// <summary>
	/// Window for entering prices from commercial offers for one row of a medicine calculation:
	/// the prices grid (its list presenter is given through ЦеныWrapper) with buttons to add and
	/// remove a price and to put the prices into the calculation.
	/// </summary>
	public class ВводЦенИзКПдляРасчетаНМЦКПоЛекарствамView : BaseView, IВводЦенИзКПдляРасчетаНМЦК
	{
		private readonly EditableDXGridView ценыEditableDXGridView = new EditableDXGridView();
		private readonly SimpleButton добавитьСтрокуButton = new SimpleButton { Text = "Добавить цену" };
		private readonly SimpleButton удалитьСтрокуButton = new SimpleButton { Text = "Удалить цену" };
		private readonly SimpleButton добавитьВРасчетButton = new SimpleButton { Text = "Добавить в расчет НМЦК" };

		public event EventHandler ДобавитьВРасчетНМЦКClicked;
		public event EventHandler ДобавитьСтрокуClicked;
		public event EventHandler УдалитьСтрокуClicked;

		public ВводЦенИзКПдляРасчетаНМЦКПоЛекарствамView()
		{
			Name = "ВводЦенИзКПдляРасчетаНМЦКПоЛекарствамView";
			Text = "Ввод цен из коммерческих предложений";
			Width = 900;
			Height = 450;

			var кнопки = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
			foreach (var button in new[] { добавитьСтрокуButton, удалитьСтрокуButton, добавитьВРасчетButton })
			{
				button.AutoSize = true;
				кнопки.Controls.Add(button);
			}
			ценыEditableDXGridView.Dock = DockStyle.Fill;
			Controls.Add(ценыEditableDXGridView);
			Controls.Add(кнопки);
			ценыEditableDXGridView.BringToFront();

			ЦеныWrapper = new DataSourceWrapperBad<ICollection<ОчисткаЦенДляНМЦК>, EditableDXGridView>(ценыEditableDXGridView);

			добавитьСтрокуButton.Click += (s, e) => ДобавитьСтрокуClicked?.Invoke(this, EventArgs.Empty);
			удалитьСтрокуButton.Click += (s, e) => УдалитьСтрокуClicked?.Invoke(this, EventArgs.Empty);
			добавитьВРасчетButton.Click += (s, e) => ДобавитьВРасчетНМЦКClicked?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The grid and its list presenter; the factory sets the presenter as the inner source.
		/// </summary>
		public DataSourceWrapperBad<ICollection<ОчисткаЦенДляНМЦК>, EditableDXGridView> ЦеныWrapper { get; private set; }

		public IDataSource<ICollection<ОчисткаЦенДляНМЦК>> Цены => ЦеныWrapper;

		/// <summary>
		/// The focused price of the grid, or null when the grid has no list presenter or no row.
		/// </summary>
		public ОчисткаЦенДляНМЦК GetSelectedRow()
		{
			return (ЦеныWrapper.InnerDataSource as EditableObjectListPresenter<ОчисткаЦенДляНМЦК>)?.GetSelectedRow();
		}
	}
}
