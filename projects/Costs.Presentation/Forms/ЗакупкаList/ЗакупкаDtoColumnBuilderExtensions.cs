/*
 * Extension methods that each add a fixed group of ЗакупкаDto columns to a ColumnBuilder and
 * return the builder, so a factory can chain them in one expression. The groups cover notice
 * flags, purchase number, 223 requirements, small-business subcontracting, target-article sum and
 * text, and execution and payment figures. Every column reads a DTO property directly, and nothing
 * is computed here. Most columns are hidden by default. The two target-article columns and
 * "Исполнение просрочено" start visible.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Tools;
using Costs.Models.Закупки;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.ЗакупкаList
{
    /// <summary>
    /// Each method returns the builder it was given with columns appended, so several groups can be
    /// chained in any order.
    /// </summary>
    internal static class ЗакупкаDtoColumnBuilderExtensions
    {
        /// <summary>
        /// Adds one hidden boolean column that reads the DTO's aggregated flag as stored.
        /// </summary>
        internal static ColumnBuilder<ЗакупкаDto> Извещение__Размещается_у_СМП_и_СОНО(this ColumnBuilder<ЗакупкаDto> x)
            => x.Bool("Размещается у СМП и СОНО",
                         _ => _.Размещается_у_СМП_и_СОНО_Агрегированное).HideByDefault();

        /// <summary>
        /// Purchase numbers are strings, and plain ordinal string ordering would put "10" before
        /// "9". Comparing cell values with StringAsNumberComparer.Compare is what the existing note
        /// ties to sorting.
        /// </summary>
        internal static ColumnBuilder<ЗакупкаDto> Извещение__НомерЗакупки(this ColumnBuilder<ЗакупкаDto> x) 
            => x.String("Номер закупки", _ => _.Номер_закупки)
            .CompareOnCellValue(StringAsNumberComparer.Compare)//для сортировки
            .HideByDefault();

        /// <summary>
        /// Adds two hidden boolean columns in this order: "not included in plan", then "absent from
        /// unfair-supplier register".
        /// </summary>
        internal static ColumnBuilder<ЗакупкаDto> Извещение__Требования223(this ColumnBuilder<ЗакупкаDto> x)
            => x.Bool("Не включено в план закупки",
                         (_) => _.Требования223_НеВключениеВПланЗакупки).HideByDefault()
            .Bool("Отсутствие в реестре недобросовестных",
                         (_) => _.Требования223_ОтсутствиеВРеестреНедобросовестных).HideByDefault();

        /// <summary>
        /// Adds one hidden boolean column for the subcontracting requirement.
        /// </summary>
        internal static ColumnBuilder<ЗакупкаDto> Извещение__ПривлекающимСМП(this ColumnBuilder<ЗакупкаDto> x) 
            => x.Bool("Требование о привлечении СМП в качестве субподрядчика", 
                        (_) => _.ПривлекающимСМП_Агрегированное).HideByDefault();

        /// <summary>
        /// Both columns stay visible. The format "{0:#,0.00}" groups thousands and forces two
        /// decimals, so 1234567.5 shows as 1,234,567.50 under an English culture. The
        /// target-article text column gets SeparatedTextFilter.
        /// </summary>
        internal static ColumnBuilder<ЗакупкаDto> Извещение__TargetArticle(this ColumnBuilder<ЗакупкаDto> x) => 
            x.DecimalSumm("Сумма извещения по целевой статье", _ => _.СуммаИзвещенияПоЦелевойСтатье, "{0:#,0.00}")
             .String("Целевая статья в извещении", _ => _.ЦелеваяСтатьяВИзвещении).SeparatedTextFilter();

        /// <summary>
        /// Adds nine hidden sum columns, all formatted "{0:#,0.00}", then hidden completion and
        /// status columns, and finally the visible overdue flag. The "with returns" figures are
        /// separate DTO properties, not derived from the paid and returns columns.
        /// </summary>
        internal static ColumnBuilder<ЗакупкаDto> Исполнение__Base(this ColumnBuilder<ЗакупкаDto> x)
            => x.DecimalSumm("Оплачено в выбранном году", (_) => _.Оплачено_в_году_по_дате_документа, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Переплаты в выбранном году", (_) => _.Переплаты_в_году_по_дате_документа, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Возвраты в выбранном году", (_) => _.Возвраты_в_году_по_дате_документа, "{0:#,0.00}").HideByDefault()

                .DecimalSumm("Контракт оплачен на сумму", (_) => _.Контракт_оплачен_на_сумму, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Контракт осталось оплатить на сумму", (_) => _.Контракт_осталось_оплатить_на_сумму, "{0:#,0.00}").HideByDefault()

                .DecimalSumm("Поставлено на сумму", (_) => _.Поставлено_на_сумму, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Поставлено на сумму в выбранном году", (_) => _.ПоставленоНаСуммуВВыбранномГоду, "{0:#,0.00}").HideByDefault()

                .DecimalSumm("Контракт оплачен на сумму с учетом возвратов", (_) => _.Контракт_оплачен_на_сумму_с_учетом_возвратов, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Оплачено в выбранном году с учетом возвратов", (_) => _.Оплачено_в_году_по_дате_документа_с_учетом_возвратов, "{0:#,0.00}").HideByDefault()

                .Bool("Исполнение завершено", _=> _.Исполнение_завершено).HideByDefault()


                .Enum("Статус контракта", (_) => _.СтатусИсполнения).HideByDefault()
                .Bool("Исполнение просрочено", _ => _.ИсполнениеПросрочено)
                ;
    }
}
