/*
 * Shows a grid of delivered goods volumes for a contract, one row per delivered volume paired with
 * its contract specification. Init stores the calculator, builds a first set of columns and
 * creates the presenter, which owns the data source and gets this control as its view. After rows
 * are loaded, EndFill rebuilds the columns from what the rows contain: drug columns appear if any
 * row has a drug specification, and the text quantity column appears if any specification uses it.
 * The "full delivery" toolbar button hands its click to the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Properties;
using Costs.Tools;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;
using СпособЗакупки = Costs.Domain.СпособЗакупки;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	/// <summary>
	/// Row type is ОбъемПоставленногоТовараListItemViewModel; the DX base handles the grid and
	/// toolbar, and this class chooses the columns and adds one extra button.
	/// </summary>
	public class ОбъемПоставленногоТовараListControl :
		DXValueObjectListControl<ОбъемПоставленногоТовараListItemViewModel>,
		IValueObjectListView<ОбъемПоставленногоТовараListItemViewModel>
	{
		/// <summary>
		/// The column lambdas read this field each time a "remaining" cell is computed, so it must
		/// be set before the grid shows rows; Init assigns it before calling InitGrid.
		/// </summary>
		private АвтовычисляемыеПоляCalculator автовычисляемыеПоляCalculator;
		private BarButtonItem buttonПолнаяПоставка;
		private IContainer components;

		public ОбъемПоставленногоТовараListPresenter Presenter { get; internal set; }

		/// <summary>
		/// Only usable after Init, because Presenter is null until Init creates it.
		/// </summary>
		public IDataSource<ICollection<ОбъемПоставленногоТовара>> ОбъемыПоставленногоТовараDataSource
		{
			get { return Presenter.EntitiesDataSource; }
		}

		public ОбъемПоставленногоТовараListControl()
		{
			InitializeComponent();
			SetCaptionVisibleToColumnsButton(false);
			УсловноеФорматированиеVisible = false;
		}

		public void Init(
			АвтовычисляемыеПоляCalculator автовычисляемыеПоляCalculator,
			Func<IEnumerable<СпецификацияКонтракта>> спецификацииКонтрактаProvider,
			IDataSource<СпособЗакупки> способЗакупкиProvider,
			Func<Контракт> контрактProvider,
			IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаProvider,
			Func<bool> известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
			Func<ДокументОПоставке> документОПоставкеProvider,
			Func<ICollection<ИнформацияОбИсполнении>> getИнформацияОбИсполнении,
			Func<IEnumerable<ДокументОПоставке>> getТолькоЧтоСозданныеПоставки,
			OkeiService okeiService,
			Func<IList<Страна>> всеСтраныProvider)
		{
			this.автовычисляемыеПоляCalculator = автовычисляемыеПоляCalculator;
			// Builds the widest layout, with drug columns and the text quantity column, before any
			// rows exist; EndFill narrows it once the rows are known.
			InitGrid(true, false);
			// The presenter gets this control as its view and a new MessageView for messages; the
			// calculator is kept here and is not passed on.
			Presenter = new ОбъемПоставленногоТовараListPresenter(this,
				спецификацииКонтрактаProvider,
				контрактProvider,
				известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
				документОПоставкеProvider,
				new MessageView(),
				способЗакупкиProvider,
				основаниеЗаключенияКонтрактаProvider,
				getИнформацияОбИсполнении,
				getТолькоЧтоСозданныеПоставки,
				okeiService,
				всеСтраныProvider);
		}

		protected override void AfterAddButton()
		{
			buttonПолнаяПоставка = CreateToolButton("Полная поставка", false, false);
			buttonПолнаяПоставка.Glyph = Resources.apply_16x16;
			buttonПолнаяПоставка.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			// The handler ignores sender and args and goes through OnПолнаяПоставка to Presenter,
			// so the button must not be clicked before Init.
			buttonПолнаяПоставка.ItemClick += (s, a) => OnПолнаяПоставка();
			buttonПолнаяПоставка.SuperTip = new SuperToolTip();
			buttonПолнаяПоставка.SuperTip.Items.Add(
				"Занести полную поставку. Суммарный объем будет равен объему по контракту с учетом предыдущих поставок");
		}

		private void OnПолнаяПоставка()
		{
			Presenter.OnПолнаяПоставка();
		}

		/// <summary>
		/// Column order is fixed: core columns, the optional text quantity column, the remaining
		/// and specification columns, the five optional drug columns, then document info and
		/// country. For example, with лекарства false and hideКоличествоТекстом true there are 11
		/// columns.
		/// </summary>
		public void InitGrid(bool лекарства, bool hideКоличествоТекстом)
		{
			ColumnBuilder<ListElement<ОбъемПоставленногоТовараListItemViewModel>> columnBuilder =
				new ColumnBuilder
					<ListElement<ОбъемПоставленногоТовараListItemViewModel>>()
					.String("Спецификация", x => x.Element.НаименованиеСпецификации).Width(229)
					.DecimalSumm("Поставлено на сумму", x => x.Element.СуммаПоставки, "{0:#,0.00}")
					.DecimalSumm("Поставлено количество", x => x.Element.ОбъемПоставки, "{0:#,0.00#########}");
			if (!hideКоличествоТекстом)
			{
				columnBuilder.String("Поставлено количество (текстом)",
					x => x.Element.ОбъемПоставкиТекстом);
			}
			// Remaining quantity and remaining sum are computed per row from the entity, its
			// specification and the row's delivered value, so they follow edits to the delivered
			// amounts.
			columnBuilder.DecimalSumm("Осталось поставить количество",
				x => автовычисляемыеПоляCalculator.CalculateОсталосьПоставитьКоличество(
					x.Element.GetEntity(),
					x.Element.GetСпецификацияКонтракта(),
					x.Element.ОбъемПоставки), "{0:#,0.00#########}")
				.Decimal("Осталось поставить на сумму",
					x => автовычисляемыеПоляCalculator.CalculateОсталосьПоставитьНаСумму(
						x.Element.GetEntity(),
						x.Element.GetСпецификацияКонтракта(),
						x.Element.СуммаПоставки), "{0:#,0.00}")
				.DecimalSumm("Количество по спецификации", x => x.Element.Количество, "{0:#,0.00#########}")
				.String("Единица измерения", x => x.Element.ЕдиницаИзмерения)
				.Decimal("Цена за ед. (по спецификации)", x => x.Element.ЦенаЗаЕдиницуПоСпецификации,
					"{0:#,0.00#########}")
				.Decimal("Цена за ед.", x => x.Element.ЦенаЗаЕдиницу, "{0:#,0.00}");
			if (лекарства)
			{
				columnBuilder
					.Date("Срок годности", x => x.Element.СрокГодности)
					.Decimal("Фактическая отпускная цена", x => x.Element.ФактическаяОтпускнаяЦена, "{0:#,0.00}")
					.Decimal("Фактическая оптовая надбавка",
						x => x.Element.СуммарнаяОптоваяНадбавкаВРублях, "{0:#,0.00}")
					.String("Серия", x => x.Element.Серия)
					.Decimal("Значение НДС", x => x.Element.ЗначениеНДСВРублях, "{0:#,0.00}");
			}
			columnBuilder.String("Информация из документа о приемке", x => x.Element.ОбъектЗакупкиПоДокументу);
			columnBuilder.String("Страна происхождения", x => x.Element.СтранаПроисхождения);

			InitGrid(columnBuilder, true);
		}

		internal void EndFill()
		{
			var items = GetItems();
			// One drug row is enough to show the drug columns for every row; a row without a
			// specification counts as not a drug.
			bool лекарства = items.Any(x => IsЛекарство(x));
			// The text column is hidden only when no specification has
			// ИспользоватьКоличествоТекстом set to true; null and false both count as not set.
			// With no rows, drug columns are hidden and the text column is hidden too.
			bool hideКоличествоТекстом = items.All(x => !(GetСпецификацияКонтракта(x)?.ИспользоватьКоличествоТекстом == true));

			InitGrid(лекарства, hideКоличествоТекстом);
		}

		private bool IsЛекарство(ОбъемПоставленногоТовараListItemViewModel x)
		{
			return GetСпецификацияКонтракта(x)?.СпецификацияСЛекарственнымПрепаратом() ?? false;
		}

		private СпецификацияКонтракта GetСпецификацияКонтракта(ОбъемПоставленногоТовараListItemViewModel x)
		{
			return x.GetСпецификацияКонтракта();
		}

		internal void BeginFill()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			AutoScaleMode = AutoScaleMode.Font;
		}
	}

	/// <summary>
	/// Wraps a delivered volume entity and its specification. Most properties read the entity or
	/// the specification on each access, but the drug fields are copied into settable properties
	/// once, in the constructor.
	/// </summary>
	public class ОбъемПоставленногоТовараListItemViewModel : ICopyFactory<ОбъемПоставленногоТовараListItemViewModel>, IEntity
	{
		private readonly ОбъемПоставленногоТовара объем;
		private readonly СпецификацияКонтракта спецификация;
		/// <summary>
		/// Kept only so that CreateCopy can pass it on to the copy.
		/// </summary>
		private readonly bool известнаТолькоМаксимальнаяЦенаКонтракта;

		/// <summary>
		/// Id always comes from the entity; values assigned to the setter are discarded, which
		/// satisfies IEntity without changing identity.
		/// </summary>
		public int Id
		{
			get { return объем.Id; }
			set { }
		}

		public ОбъемПоставленногоТовараListItemViewModel(
			ОбъемПоставленногоТовара объем,
			СпецификацияКонтракта спецификация,
			bool известнаТолькоМаксимальнаяЦенаКонтракта)
		{
			this.объем = объем;
			this.спецификация = спецификация;
			this.известнаТолькоМаксимальнаяЦенаКонтракта = известнаТолькоМаксимальнаяЦенаКонтракта;
			// The constructor accepts a null entity or specification, leaving these properties
			// null or false.
			СрокГодности = объем?.СрокГодности;
			ФактическаяОтпускнаяЦена = объем?.ФактическаяОтпускнаяЦена;
			СуммарнаяОптоваяНадбавкаВРублях = объем?.СуммарнаяОптоваяНадбавкаВРублях;
			Серия = объем?.Серия;
			КоличествоВУпаковке = спецификация?.GetFinalPackagingQuantity();
			КоличествоВУпаковках = объем?.КоличествоВУпаковках ?? false;
		}

		public string НаименованиеСпецификации
		{
			get { return спецификация?.ToString(); }
		}

		/// <summary>
		/// The entity converts its delivered quantity into the specification's units, so this value
		/// depends on the specification passed in.
		/// </summary>
		public decimal? ОбъемПоставки
		{
			get { return объем.GetКоличествоВЕд(спецификация); }
		}

		public string ОбъемПоставкиТекстом
		{
			get { return объем.ОбъемПоставкиТекстом; }
		}

		public decimal? ЗначениеНДСВРублях
		{
			get { return объем.ЗначениеНДСВРублях; }
		}

		public decimal? СуммаПоставки
		{
			get { return объем.ПоставленоНаСумму; }
		}

		public decimal? Количество
		{
			get { return спецификация?.Количество; }
		}

		public decimal? ЦенаЗаЕдиницуПоСпецификации
		{
			get { return спецификация?.ЦенаЗаЕдиницу; }
		}

		public decimal? ЦенаЗаЕдиницу
		{
			get
			{
				// Unit price is delivered sum divided by the delivered quantity in units (ОбъемПоставки), e.g.
				// 1500 / 12 = 125. It is null when either value is missing or the quantity is 0,
				// so there is no division by zero.
				var количество = ОбъемПоставки;
				return объем.ПоставленоНаСумму != null && количество != null && количество != 0
					? объем.ПоставленоНаСумму / количество
					: null;
			}
		}

		public string ЕдиницаИзмерения
		{
			get { return спецификация?.ЕдиницаИзмерения?.Наименование; }
		}

		public string ОбъектЗакупкиПоДокументу
		{
			get { return объем.ОбъектЗакупкиПоДокументу; }
		}

		public string СтранаПроисхождения
		{
			get
			{
				// The country is shown only for specifications of type Медикамент; a null
				// specification is not equal to Медикамент, so it yields null as well.
				return спецификация?.ТипОбъектаЗакупки != Domain.Контракты.ТипОбъектаЗакупки.Медикамент
					? null
					: объем.СтранаПроиcхождения?.Наименование;
			}
		}

		public СпецификацияКонтракта GetСпецификацияКонтракта()
		{
			return спецификация;
		}

		public ОбъемПоставленногоТовара GetEntity()
		{
			return объем;
		}

		public ОбъемПоставленногоТовараListItemViewModel CreateCopy()
		{
			// The entity is cloned but the specification instance is shared. The copied properties
			// are read again from the cloned entity, so values set on this view model's Серия or
			// СрокГодности are not carried over.
			return new ОбъемПоставленногоТовараListItemViewModel(объем.CreateCopy(),
				спецификация,
				известнаТолькоМаксимальнаяЦенаКонтракта);
		}

		public string Серия { get; set; }
		public DateTime? СрокГодности { get; set; }
		public decimal? ФактическаяОтпускнаяЦена { get; set; }
		public decimal? СуммарнаяОптоваяНадбавкаВРублях { get; set; }
		public decimal? КоличествоВУпаковке { get; set; }
		public bool КоличествоВУпаковках { get; set; }
	}
}
