using Costs.Domain.Закупки;
using Costs.Infrastructure.Tools;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.ЗакупкаList
{
	/// <summary>
	/// Contract and execution column groups shared by the purchase registers, in the same
	/// captions and formats as the full column sets.
	/// </summary>
	static partial class ЗакупкаColumnBuilderFactory
	{
		/// <summary>
		/// Starts the "Контракт" category with the contract's number, dates and terms.
		/// </summary>
		internal static ColumnBuilder<ЗакупкаDto> Contract(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.StartCategory("Контракт")
				.Bool("Заключен контракт", c => c.Заключен_контракт).HideByDefault()
				.String("Номер контракта", c => c.Номер_контракта).CompareOnCellValue(StringAsNumberComparer.Compare)
				.String("Внутренний номер контракта", c => c.Внутренний_номер_контракта).CompareOnCellValue(StringAsNumberComparer.Compare).HideByDefault()
				.Date("Дата заключения контракта", c => c.Дата_заключения_контракта)
				.DecimalSumm("Начальная сумма контракта", c => c.Контракт_НМЦК, "{0:#,0.00}").HideByDefault()
				.Bool("Без бумажного договора", c => c.Без_бумажного_договора).HideByDefault()
				.DecimalSumm("Изменение суммы контракта доп. соглашениями", c => c.Изменение_суммы_контракта_доп_соглашениями, "{0:#,0.00}").HideByDefault()
				.Date("Начало действия контракта", c => c.Начало_действия_контракта).HideByDefault()
				.Date("Окончание действия контракта", c => c.Окончание_действия_контракта).HideByDefault()
				.String("Примечание", c => c.Примечание_контракта).HideByDefault()
				.String("Размер аванса", c => c.Размер_аванса_в_контракте).HideByDefault()
				.DecimalSumm("Значение НДС", c => c.НДС, "{0:#,0.00}").HideByDefault();

		/// <summary>
		/// The contract price: the sum of the contract, and that sum after a termination.
		/// </summary>
		internal static ColumnBuilder<ЗакупкаDto> RealOrPredictedСтоимостьПредметаКонтракта(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.DecimalSumm("Сумма контракта", c => c.Сумма_контракта, "{0:#,0.00}")
				.DecimalSumm("Сумма контракта с учетом расторжения", c => c.Сумма_контракта_с_учетом_расторжения, "{0:#,0.00}").HideByDefault();

		/// <summary>
		/// What the contract's payment plan sets for the selected year.
		/// </summary>
		internal static ColumnBuilder<ЗакупкаDto> RealOrPredictedЗаявленвПлатежахСуммы(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.DecimalSumm("Запланировано выплатить в выбранном году по контракту", c => c.Запланировано_выплатить_в_году_по_контракту, "{0:#,0.00}").HideByDefault();

		/// <summary>
		/// What the purchase's payment plan sets for the selected year.
		/// </summary>
		internal static ColumnBuilder<ЗакупкаDto> RealOrPredictedЗаявленВПлатежахСуммыРасчетные(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.DecimalSumm("Запланировано выплатить в выбранном году по закупке", c => c.Запланировано_выплатить_в_году_по_закупке, "{0:#,0.00}").HideByDefault();

		internal static ColumnBuilder<ЗакупкаDto> Исполнение__RemainsSumm(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.DecimalSumm("Осталось поставить на сумму", c => c.Осталось_поставить_на_сумму, "{0:#,0.00}").HideByDefault();

		internal static ColumnBuilder<ЗакупкаDto> Исполнение__ДатаРасторжения(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.Date("Дата расторжения контракта", c => c.Дата_расторжения_контракта).HideByDefault()
				.AddПричинаРасторженияКонтракта();

		internal static ColumnBuilder<ЗакупкаDto> Исполнение__ДатаПолнойОплаты(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.Date("Дата полной оплаты", c => c.Дата_полной_оплаты).HideByDefault();

		internal static ColumnBuilder<ЗакупкаDto> Исполнение__ПениИШтрафы(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.DecimalSumm("Начисленная за выбранный год неустойка", c => c.ПениИШтрафы, "{0:#,0.00}").HideByDefault();

		internal static ColumnBuilder<ЗакупкаDto> Исполнение__RemainsPayMent(this ColumnBuilder<ЗакупкаDto> builder)
			=> builder.DecimalSumm("Осталось оплатить поставки на сумму", c => c.Осталось_оплатить_поставки_на_сумму, "{0:#,0.00}").HideByDefault();
	}
}
