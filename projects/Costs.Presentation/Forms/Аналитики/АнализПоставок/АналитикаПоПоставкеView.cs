/*
 * Builds the delivery analytics screen: a year/customer filter docked above a grouped list of
 * delivery rows, with the list's columns defined from the module settings and filled one item at a
 * time. The constructor runs the designer layout, initialises the filter, builds the columns and
 * then sets up configuration registration and the perspective manager, which persists the view's
 * configuration. Callers outside fill the list through AddDto and can rebuild the columns through
 * InitColumns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Аналитики.Common;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Perspectives;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;

namespace Costs.Presentation.Forms.Аналитики.АнализПоставок
{
	/// <summary>
	/// Аналитика по поставкам
	/// </summary>
	public partial class АналитикаПоПоставкеView : АналитикаWithEditorView, IАналитикаПоПоставкеView
	{
		/// <summary>
		/// Kept so that InitColumns can rebuild the columns with the same settings the constructor
		/// used.
		/// </summary>
		private readonly IModuleSettings moduleSettings;
		
		public АналитикаПоПоставкеView(
			IModuleSettings moduleSettings,		
			IUIFactory ui)
		{
			// Stored before any column setup, because InitColumns reads this field later.
			this.moduleSettings = moduleSettings;
			// Creates the filter control and positions the list. Both the Init call and the column
			// setup below depend on it, so it must run first.
			this.InitializeComponent();
			годЗаказчикFilterView1.Init(ui);
			
			InitMirivexGroupList(moduleSettings);

			// Registers the filter only after Init, so that the registered control is already
			// wired to the UI factory.
			ConfigurationRegistry.Register(годЗаказчикFilterView1);
			// The fixed Guid keys this view's saved perspectives, so changing it would detach any
			// configurations already stored under it.
			ConfigPersister = new PerspectiveManager(this, new Guid("6AA984BE-0114-4E06-8081-75BDCA9C6EBA"));

			ShowReturnToDefaultButton();
		}

		public Costs.Presentation.View.ГодЗаказчикFilterControl ГодЗаказчикFilterView
		{
			// Exposes the designer-created filter so code outside can read or subscribe to it.
			get { return годЗаказчикFilterView1; }
		}

		public void InitColumns()
		{
			// Re-runs the full column setup with the stored settings, so the ShowIf flags for
			// department, category and responsible person are read again.
			InitMirivexGroupList(moduleSettings);
		}
		private void InitMirivexGroupList(IModuleSettings moduleSettings)
		{
			// Switches the list into OLAP mode with a visible columns section before the columns
			// are supplied in the Init call below.
			mirivexGroupList1.OlapMode = true;
			mirivexGroupList1.ShowColumnsSection = true;
			// Most columns start hidden. The list is grouped by contract number by default, with
			// groups sorted in descending order. Planned, contracted and remaining figures are
			// marked Distinct by СпецификацияId, while the delivered sum and quantity are not, so
			// these two columns are aggregated over every row. Lambdas guard against nulls: with
			// no supplier, the address and country columns are null; with no procurement method,
			// Закон falls back to ФЗ_44; with no contract date, the year, quarter and month are
			// null. The producer list gives null when it is null or empty, otherwise the names
			// joined with ", ", so two countries give "A, B".
			var column = new ColumnBuilder<АналитикаПоПоставкеDto>()
				.Int("Идентификатор закупки", x => x.ЗакупкаId).HideByDefault()
				.Object("Поставщик", x => x.Поставщик).HideByDefault()
				.String("Юрид. адрес поставщика", x => x.Поставщик == null ? null : x.Поставщик.Юр_адрес).HideByDefault()
				.String("Факт. адрес поставщика", x => x.Поставщик == null ? null : x.Поставщик.АдресМестаНахождения).HideByDefault()
				.Object("Заказчик", x => x.Заказчик).HideByDefault()
				.String("ИНН поставщика", x => x.ИННПоставщика).HideByDefault()
				.Enum("Страна поставщика", x => x.Поставщик == null ? null : (Enum)x.Поставщик.Страна).HideByDefault()
				.String("Название спецификации", x => x.Описание).HideByDefault()
				.Hierarchical("Подразделение", x => x.Подразделение, x => x.ПодразделениеПолностью).HideByDefault().ShowIf(moduleSettings.Подразделения)
				.Hierarchical("Категория", x => x.КатегорияРасходов, x => x.КатегорияРасходовПолностью).HideByDefault().ShowIf(moduleSettings.КатегорииРасходов)
				.Object("Ответственное лицо", x => x.ОтветственноеЛицо).HideByDefault().ShowIf(moduleSettings.ОтветственноеЛицо)
				.Bool("Без бумажного договора", x => x.БезБумажногоДоговора).HideByDefault()
				.Hierarchical("ОКПД2/КТРУ", x => x.ОкпдИлиКтру, x => x.ОкпдИлиКтруСОписанием).Width(500)
				.Object("Способ закупки", x => x.СпособЗакупки).HideByDefault()
				.Enum("Закон", x => x.СпособЗакупки == null ? Закон.ФЗ_44 : x.СпособЗакупки.Закон).HideByDefault()
				.Object("Единица измерения", x => x.ЕдиницаИзмерения).HideByDefault()
				.Date("Дата заключения", x => x.ДатаЗаключения).HideByDefault()
				.Bool("Заключен контракт", x => x.ЗаключенКонтракт).HideByDefault()
				.String("Номер контракта", x => x.НомерКонтракта).GroupByDefault().GroupSortOrder(SortOrder.Descending)
				.Decimal("Цена контракта", x => x.ЦенаКонтракта, "{0:#,0.00}").HideByDefault()
				.String("Внутренний номер контракта", x => x.ВнутреннийНомерКонтракта).HideByDefault()
				.DecimalSumm("Запланировано количество", x => x.ЗапланированоКоличество, "{0:#,0.00#########}").Distinct(x => x.СпецификацияId).NoFilter
				.DecimalSumm("Запланировано на сумму", x => x.ЗапланированоЗакупитьНаСумму, "{0:#,0.00}").Distinct(x => x.СпецификацияId).NoFilter
				.Decimal("Цена за единицу по плану", x => x.ЦенаЗаЕдиницуПоПлану, "{0:#,0.00}").Distinct(x => x.СпецификацияId)
				.HideByDefault()
				.DecimalSumm("Заключено на сумму", x => x.ЗаключеноНаСумму, "{0:#,0.00}").Distinct(x=>x.СпецификацияId)
				.HideByDefault()
				.NoFilter.DecimalSumm("Заключено на количество", x => x.ЗаключеноКоличество, "{0:#,0.00#########}").Distinct(x => x.СпецификацияId)
				.HideByDefault()
				.NoFilter.Decimal("Цена за единицу по контракту", x => x.ЦенаЗаЕдиницуПоКонтракту, "{0:#,0.00}").Distinct(x => x.СпецификацияId)
				.DecimalSumm("Осталось заключить на сумму", x => x.ОсталосьЗаключитьНаСумму, "{0:#,0.00}").Distinct(x => x.СпецификацияId)
				.NoFilter
				.HideByDefault()
				.DecimalSumm("Осталось заключить на количество", x => x.ОсталосьЗаключитьКоличество, "{0:#,0.00#########}").Distinct(x => x.СпецификацияId)
				.NoFilter
				.HideByDefault()
				.DecimalSumm("Поставлено на сумму", x => x.ПоставленоНаСумму, "{0:#,0.00}")
				.NoFilter
				.DecimalSumm("Поставлено количество", x => x.ПоставленоКоличество, "{0:#,0.00#########}")
				.NoFilter
				.DecimalSumm("Осталось поставить на сумму", x => x.ОсталосьПоставитьНаСумму, "{0:#,0.00}").Distinct(x => x.СпецификацияId)
				.NoFilter
				.HideByDefault()
				.DecimalSumm("Осталось поставить количество", x => x.ОсталосьПоставитьКоличествоПоСпецификации, "{0:#,0.00#########}").Distinct(x => x.СпецификацияId)
				.NoFilter
				.HideByDefault()
				.Bool("Перепоставлено", x => x.Перепоставлено).AfterAggregationValueUpdater(new ПерепоставленоValueUpdater()).HideByDefault()
				.Bool("Просроченная поставка", x => x.ПросроченнаяПоставка).HideByDefault()
				.Int("Год заключения контракта", x => x.ДатаЗаключения == null ? (int?)null : x.ДатаЗаключения.Value.Year)
				.Int("Квартал заключения контракта", x => x.ДатаЗаключения == null ? (int?)null : x.ДатаЗаключения.Value.Quarter())
				.HideByDefault()
				.Int("Месяц заключения контракта", x => x.ДатаЗаключения == null ? (int?)null : x.ДатаЗаключения.Value.Month)
				.HideByDefault()
				.String("Основание заключения контракта у единственного поставщика", x => ЗакупкаDto.GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщика(x.ОснованиеЗаключенияКонтрактаЕП, x.СпособЗакупки, x.РезультатПроведения)).HideByDefault()
				.String("Производители", x => x.СтраныПроизводителяТовара == null || x.СтраныПроизводителяТовара.Count == 0 ? null : string.Join(", ", x.СтраныПроизводителяТовара.Select(y => y.Наименование))).HideByDefault()
				.String("Страна происхождения", x => x.СтранаПроисхождения).HideByDefault()
				.String("Номер документа поставки", x => x.НомерДокумента).HideByDefault()
				.Date("Дата документа поставки", x => x.ДатаДокумента).HideByDefault()
				.Date("Дата подписания документа поставки", x => x.ДатаПодписанияДокументаОПоставке).HideByDefault()
				.String("Примечание (поставка)", x => x.Примечание).HideByDefault()
				.Enum("Тип объекта закупки", x => x.ТипОбъектаЗакупки).HideByDefault()
				.Enum("Ставка НДС", x => x.СтавкаНДС ).HideByDefault()
				.Enum("Статус поставщика", x => x.СтатусПоставщика).HideByDefault()
				.Date("Дата публикации в ЕИС", x => x.ДатаПубликацииВЕИС).HideByDefault()
				.String("Реестровый номер закупки", x => x.РеестровыйНомерЗакупки).HideByDefault()
				.String("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта).HideByDefault()
				.String("НКМИ", x => x.НКМИ).HideByDefault()
				.String("ЕСКЛП", x => x.ЕСКЛП).HideByDefault()
				.String("МНН", x => x.МНН).HideByDefault()
				.String("ТН", x => x.ТН).HideByDefault()
				;
			// Rows are compared by ЗаключеноНаСумму in ascending order through CompareTo and keyed
			// by ЗакупкаId.
			mirivexGroupList1.Init(
				column,
				(x, y) => x.ЗаключеноНаСумму.CompareTo(y.ЗаключеноНаСумму),
				item => item.ЗакупкаId, true);
		}

		public void AddDto(АналитикаПоПоставкеDto спецификация)
		{
			// Adds one row to the list. Column values are computed from it by the selectors
			// defined in InitMirivexGroupList.
			mirivexGroupList1.AddItem(спецификация);
		}
	}
}
