using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.Extensions;
using Costs.Domain.РасчетНМЦК.Лекарства;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	/// <summary>
	/// Search of registered maximum prices of a medicine: the МНН, trade name, form and dosage
	/// fields and the price source above, the found prices below. Every change of a search field
	/// or of the source asks the presenter to search again. "Выбрать" closes the window with the
	/// focused price; the price per unit is truncated to the calculation's number of places.
	/// </summary>
	public class ПоискПредельныхЦенЛекарствEditView : BaseView, IПоискПредельныхЦенЛекарствView
	{
		private readonly Func<IТочностьРасчетаНМЦК> точностьProvider;
		private readonly IExternalConfigsRemoteService externalConfigsRemoteService;
		private readonly TextEdit mnnTextEdit = new TextEdit();
		private readonly TextEdit tnTextEdit = new TextEdit();
		private readonly TextEdit drugFormTextEdit = new TextEdit();
		private readonly TextEdit dosageTextEdit = new TextEdit();
		private readonly ComboBoxEdit источникComboBoxEdit = new ComboBoxEdit();
		private readonly DataGridView ценыGrid = new DataGridView();
		private readonly SimpleButton выбратьButton = new SimpleButton { Text = "Выбрать" };
		private readonly SimpleButton отменаButton = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel };
		private readonly IDataSource<ИсточникПредельнойЦены> источник;
		private List<ПредельнаяЦенаЛекарства> items = new List<ПредельнаяЦенаЛекарства>();
		private ПоискПредельныхЦенЛекарствArgs lastArgs = ПоискПредельныхЦенЛекарствArgs.Default();
		private bool filling;

		public event EventHandler<ПоискПредельныхЦенEventArgs> SearchArgsChanged;

		public ПоискПредельныхЦенЛекарствEditView(Func<IТочностьРасчетаНМЦК> точностьProvider, IExternalConfigsRemoteService externalConfigsRemoteService)
		{
			Name = "ПоискПредельныхЦенЛекарствEditView";
			this.точностьProvider = точностьProvider;
			this.externalConfigsRemoteService = externalConfigsRemoteService;
			Text = "Поиск предельных отпускных цен";
			Width = 1000;
			Height = 600;

			var поиск = new TableLayoutPanel { Dock = DockStyle.Top, Height = 92, ColumnCount = 4, RowCount = 3 };
			поиск.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
			поиск.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			поиск.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
			поиск.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			AddCell(поиск, "МНН", mnnTextEdit, 0, 0);
			AddCell(поиск, "Торговое наим.", tnTextEdit, 2, 0);
			AddCell(поиск, "Лек. форма", drugFormTextEdit, 0, 1);
			AddCell(поиск, "Дозировка", dosageTextEdit, 2, 1);
			AddCell(поиск, "Источник цены", источникComboBoxEdit, 0, 2);

			ценыGrid.Dock = DockStyle.Fill;
			ценыGrid.ReadOnly = true;
			ценыGrid.AllowUserToAddRows = false;
			ценыGrid.AllowUserToDeleteRows = false;
			ценыGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			ценыGrid.MultiSelect = false;
			ценыGrid.AutoGenerateColumns = false;
			ценыGrid.RowHeadersVisible = false;

			var кнопки = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			кнопки.Controls.Add(отменаButton);
			кнопки.Controls.Add(выбратьButton);

			Controls.Add(ценыGrid);
			Controls.Add(кнопки);
			Controls.Add(поиск);
			ценыGrid.BringToFront();
			CancelButton = отменаButton;

			Mnn = new StringDataSourceEx(mnnTextEdit);
			Tn = new StringDataSourceEx(tnTextEdit);
			DrugForm = new StringDataSourceEx(drugFormTextEdit);
			Dosage = new StringDataSourceEx(dosageTextEdit);
			источник = new EnumDataSource<ИсточникПредельнойЦены>(источникComboBoxEdit, ИсточникПредельнойЦены.Grpoz).NotNull();

			foreach (var поле in new[] { Mnn, Tn, DrugForm, Dosage })
				поле.ValueChanged += (s, e) => OnSearchArgsChanged();
			источник.ValueChanged += (s, e) => OnSearchArgsChanged();

			выбратьButton.Click += (s, e) =>
			{
				if (GetSelectedElement() != null)
					Close(DialogResult.OK);
			};
			ценыGrid.CellDoubleClick += (s, e) =>
			{
				if (e.RowIndex >= 0)
					Close(DialogResult.OK);
			};
			ценыGrid.SelectionChanged += (s, e) => выбратьButton.Enabled = GetSelectedElement() != null;
			выбратьButton.Enabled = false;
			InitColumns(ВидПовторногоРасчетаНмцкПоСледующейЦене.НаименованиеИСтранаПроисхождения);
		}

		public IDataSource<string> Mnn { get; set; }
		public IDataSource<string> Tn { get; set; }
		public IDataSource<string> DrugForm { get; set; }
		public IDataSource<string> Dosage { get; set; }

		/// <summary>
		/// The selected price per primary unit, truncated (not rounded) to the calculation's number
		/// of decimal places; 0 when nothing is selected.
		/// </summary>
		public decimal РассчитаннаяЦенаЗаЕдиницу
		{
			get
			{
				var selected = GetSelectedElement();
				if (selected == null)
					return 0;
				var точность = точностьProvider?.Invoke();
				return точность == null ? selected.PricePerUnit : selected.PricePerUnit.Truncate(точность.ЗнаковПослеЗапятойВЦене);
			}
		}

		/// <summary>
		/// The search fields as they are now; the certificate number, codes and barcodes come from
		/// the arguments the window was opened with.
		/// </summary>
		public ПоискПредельныхЦенEventArgs GetArgs()
		{
			return new ПоискПредельныхЦенEventArgs(
				Mnn.Value, Tn.Value, Dosage.Value, DrugForm.Value,
				lastArgs.CertificateNumber,
				GetSelectedElement(),
				источник.Value,
				lastArgs.InterchangeableSmnnCodes,
				lastArgs.SmnnCode,
				lastArgs.Barcodes,
				lastArgs.InterchangeableBarcodes);
		}

		public void Fill(IEnumerable<ПредельнаяЦенаЛекарства> items)
		{
			this.items = items?.Where(x => x != null).ToList() ?? new List<ПредельнаяЦенаЛекарства>();
			ценыGrid.Rows.Clear();
			foreach (var item in this.items)
			{
				ценыGrid.Rows.Add(item.MnnName, item.TN, item.FormDosagePackageInfo, item.OwnerName, item.CertificateNumber,
					item.PrimaryPackageCount, item.MaxPrice, item.PricePerUnit, item.PriceRegistrationDate.ToShortDateString());
			}
			выбратьButton.Enabled = GetSelectedElement() != null;
		}

		/// <summary>
		/// Fills the search fields without raising a search for each one; a single search for the
		/// whole set runs when the window is shown.
		/// </summary>
		public void FillArgs(ПоискПредельныхЦенЛекарствArgs args)
		{
			lastArgs = args ?? ПоискПредельныхЦенЛекарствArgs.Default();
			filling = true;
			try
			{
				Mnn.Value = lastArgs.MNN;
				Tn.Value = lastArgs.TN;
				DrugForm.Value = lastArgs.DrugForm;
				Dosage.Value = lastArgs.Dosage;
				источник.Value = lastArgs.PriceSource ?? ИсточникПредельнойЦены.Grpoz;
			}
			finally
			{
				filling = false;
			}
		}

		public void Close(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		public ПредельнаяЦенаЛекарства GetSelectedElement()
		{
			var row = ценыGrid.CurrentRow;
			if (row == null || row.Index < 0 || row.Index >= items.Count)
				return null;
			return items[row.Index];
		}

		/// <summary>
		/// A search for a repeated calculation by the minimum or maximum price also shows the date
		/// the price was registered.
		/// </summary>
		public void InitColumns(ВидПовторногоРасчетаНмцкПоСледующейЦене видРасчета)
		{
			ценыGrid.Columns.Clear();
			AddColumn("МНН", 180);
			AddColumn("Торговое наименование", 150);
			AddColumn("Форма, дозировка, упаковка", 220);
			AddColumn("Владелец РУ", 150);
			AddColumn("Номер РУ", 110);
			AddColumn("Кол-во в перв. упаковке", 90);
			AddColumn("Предельная цена", 100);
			AddColumn("Цена за единицу", 100);
			AddColumn("Дата регистрации цены", 100);
			var поПредельной = видРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.МинимальнаяПредельная
			                   || видРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная;
			ценыGrid.Columns[8].Visible = поПредельной;
		}

		private void AddColumn(string caption, int width)
		{
			ценыGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = caption, Width = width });
		}

		private void OnSearchArgsChanged()
		{
			if (filling)
				return;
			SearchArgsChanged?.Invoke(this, GetArgs());
		}

		private static void AddCell(TableLayoutPanel table, string caption, Control editor, int column, int row)
		{
			editor.Dock = DockStyle.Fill;
			table.Controls.Add(new LabelControl { Text = caption }, column, row);
			table.Controls.Add(editor, column + 1, row);
		}
	}
}
