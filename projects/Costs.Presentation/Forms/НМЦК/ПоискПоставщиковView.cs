using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.View.Controls;
using Costs.Presentation.НсиServices;
using Costs.Presentation.Properties;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.НМЦК
{
	/// <summary>
	/// Поиск цен и поставщиков в ЕИС для расчета НМЦК: панель поиска и кнопка добавления выбранных
	/// цен в расчет. Режим панели задает презентер.
	/// </summary>
	public class ПоискПоставщиковView : BaseView, IПоискПоставщиковView
	{
		public readonly ПоискПоставщиковControl ПоискПоставщиковControl;

		private readonly ПоискПоставщиковControl поискПоставщиковControl = new ПоискПоставщиковControl { Dock = DockStyle.Fill };
		private readonly SimpleButton btnAdd = new SimpleButton { Text = "Добавить в расчет", Enabled = false, Size = new Size(135, 30) };
		private readonly SimpleButton btnCancel = new SimpleButton { Text = "Отменить", DialogResult = DialogResult.Cancel, Size = new Size(88, 30) };

		public ПоискПоставщиковView(
			IПоискКТРУService поискКтруService,
			РегионыНсиService регионыНсиService,
			OkeiService okeiService,
			IОкпд2Service окпд2Service)
		{
			btnAdd.ImageOptions.Image = Resources.ok;
			btnCancel.ImageOptions.Image = Resources.cancel;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
			buttons.Controls.Add(btnCancel);
			buttons.Controls.Add(btnAdd);
			Controls.Add(поискПоставщиковControl);
			Controls.Add(buttons);
			AcceptButton = btnAdd;
			CancelButton = btnCancel;
			ClientSize = new Size(1307, 700);
			MinimumSize = new Size(550, 400);
			Name = "ПоискПоставщиковView";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Поиск цен и поставщиков";

			// Init runs once the control exists and before the public field exposes it.
			поискПоставщиковControl.Init(поискКтруService, регионыНсиService, okeiService, окпд2Service);
			ПоискПоставщиковControl = поискПоставщиковControl;

			btnAdd.Click += (sender, args) => ДобавитьВРасчетНМЦКClicked(this, args);
			btnCancel.Click += (sender, args) => Close();
		}

		/// <summary>
		/// Whether the search panel offers the ОКПД field; it takes effect when the presenter sets
		/// the panel's mode.
		/// </summary>
		public bool ShowOkpd
		{
			get => поискПоставщиковControl.ShowOkpd;
			set => поискПоставщиковControl.ShowOkpd = value;
		}

		/// <summary>
		/// Кнопка "Добавить в расчет".
		/// </summary>
		public event EventHandler ДобавитьВРасчетНМЦКClicked = delegate { };

		/// <summary>
		/// The button starts disabled; the presenter enables it when prices are selected.
		/// </summary>
		public bool AddButtonEnabled { get => btnAdd.Enabled; set => btnAdd.Enabled = value; }

		void IПоискПоставщиковView.Close() => base.Close();
	}
}
