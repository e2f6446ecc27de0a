/*
 * Wraps a multi-select lookup for choosing delivery documents. FillList turns delivery documents
 * into display rows, and the data source exposed as ПоставкиDataSource moves the selection in and
 * out as domain documents. The assigned selection is stored apart from the rows and is re-applied
 * after every refill or assignment, so the order of FillList and selection assignment does not
 * matter. Init must supply the document-type service before FillList runs, because each row's type
 * name is resolved through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls.MultiSelectLookup;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.UICommon;
using DevExpress.XtraGrid.Extensions;
using System.Linq.Expressions;
using System.Drawing;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	public class ПоставкиВОплатеControl : DevExpress.XtraEditors.XtraUserControl, IПоставкиВОплатеControl
	{
		IMultiSelectLookup<ПоставкаВОплатеViewModel> ctl;

		LambdaDataSource<IList<ДокументОПоставке>> поставкиLambdaDataSource;

		public IDataSource<IList<ДокументОПоставке>> ПоставкиDataSource => поставкиLambdaDataSource;

		/// <summary>
		/// Starts empty and is replaced when a selection is assigned through the data source.
		/// </summary>
		List<ДокументОПоставке> _selectedПоставки = new List<ДокументОПоставке>();

		/// <summary>
		/// Rows last passed to the lookup; UpdateSelection matches the stored selection against
		/// these rows, so selection only shows for documents present here.
		/// </summary>
		List<ПоставкаВОплатеViewModel> allItems = new List<ПоставкаВОплатеViewModel>();

		public void ClearSelection()
		{
			_selectedПоставки.Clear();
			UpdateSelection();
		}

		public void FillList(IEnumerable<ДокументОПоставке> документs, Func<ДокументОПоставке, Int32> getОплатыCount)
		{
			// Rows with zero payments sort first (key 0), then rows with payments (key 1), each
			// group by date; e.g. a document with 2 payments on the 1st follows one with 0
			// payments on the 5th.
			allItems = документs.Select(x => new ПоставкаВОплатеViewModel
			{
				Дата = x.Дата,
				НомерДокумента = x.НомерДокумента,
				ТипДокумента = GetТипДокумента(x.КодТипаДокумента)?.Название,
				ПоставленоНаСумму = x.RoundedПоставленоНаСумму(),
				КоличествоОплат = getОплатыCount(x),
				Поставка = x
			})
				.OrderBy(x => x.КоличествоОплат != 0 ? 1 : 0)
				.ThenBy(x => x.Дата)
				.ToList();

			ctl.FillItemList(allItems);

			// The row list was just replaced, so the stored selection is matched again against the
			// new rows.
			UpdateSelection();
		}

		ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
		{
			return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
		}

		public ПоставкиВОплатеControl()
		{
			InitializeComponent();

			ctl = multiSelectLookup.CreateGenericAccessor<ПоставкаВОплатеViewModel>();
			ctl.SetupColumns(s =>
			{
				s.Columns.Add(x => x.ТипДокумента, "Тип документа");
				s.Columns.Add(x => x.НомерДокумента, "Номер документа");
				s.Columns.Add(x => x.Дата, "Дата документа");
				s.Columns.Add(x => x.ПоставленоНаСумму, "Поставлено на сумму");
				s.Columns.Add(x => x.КоличествоОплат, "Количество оплат");
			});
			ctl.SetPopupSize(new Size(700, 200));
			// Reading takes the lookup's currently checked rows, so user changes are included;
			// assigning stores a copy and re-applies it.
			поставкиLambdaDataSource = new LambdaDataSource<IList<ДокументОПоставке>>(
				() => GetSelectedДокументОПоставкеs()
				, xs => SetSelectedДокументОПоставкеs(xs));
			
		}

		ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
		public void Init(ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService)
		{
			this._типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
		}

		/// <summary>
		/// The setter is ignored, so the height stays pinned to the inner lookup's height and the
		/// width has no lower limit.
		/// </summary>
		public override Size MinimumSize
		{
			get => new Size(0, multiSelectLookup.Size.Height);
			set { }
		}

		public override Size MaximumSize
		{
			get => new Size(base.MaximumSize.Width, multiSelectLookup.Size.Height);
			// Only the requested width is kept; the height is forced to the inner lookup's height.
			set { base.MaximumSize = new Size(value.Width, multiSelectLookup.Size.Height); }
		}

		void SetSelectedДокументОПоставкеs(IList<ДокументОПоставке> xs)
		{
			_selectedПоставки = xs.ToList();
			UpdateSelection();
		}

		void UpdateSelection()
		{
			// Matching uses List.Contains, so it follows the equality defined for
			// ДокументОПоставке.
			ctl.SelectItems(allItems.Where(x => _selectedПоставки.Contains(x.Поставка)));
		}

		IList<ДокументОПоставке> GetSelectedДокументОПоставкеs()
		{
			return ctl.GetSelectedItems().Select(x => x.Поставка).ToList();
		}

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">Признак: требуется ли высвобождать управляемые ресурсы.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		private void InitializeComponent()
		{
			this.multiSelectLookup = new Costs.Controls.MultiSelectLookup.MultiSelectLookup();
			((System.ComponentModel.ISupportInitialize)(this.multiSelectLookup.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// multiSelectLookup
			// 
			this.multiSelectLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiSelectLookup.Location = new System.Drawing.Point(0, 0);
			this.multiSelectLookup.Name = "multiSelectLookup";
			this.multiSelectLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.multiSelectLookup.Properties.ShowPopupCloseButton = false;
			this.multiSelectLookup.Size = new System.Drawing.Size(232, 20);
			this.multiSelectLookup.TabIndex = 0;
			// 
			// ПоставкиВОплатеControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.multiSelectLookup);
			this.Name = "ПоставкиВОплатеControl";
			this.Size = new System.Drawing.Size(232, 50);
			((System.ComponentModel.ISupportInitialize)(this.multiSelectLookup.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Costs.Controls.MultiSelectLookup.MultiSelectLookup multiSelectLookup;
	}
}
