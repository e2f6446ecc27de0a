/*
 * Builds the column set for the price-request view of a purchase list of ЗакупкаDto rows. Hidden
 * "Общее" columns (purchase id and customer) come first, followed by modification-time columns.
 * The "Запрос цен" columns come next: creation date and time, object name, start and end dates for
 * price information, place, and responsible person. The finished chain is passed to
 * AddСпособЗакупки, and its result is returned.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Tools;
using Costs.Models.Закупки;
using Mirivex.Clr.Standard;
using Mirivex.Presentation;
using Mirivex.Controls.GroupList;
using Costs.Infrastructure.Настройки;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.ЗакупкаList
{
    internal static partial class ЗакупкаColumnBuilderFactory
    {
        /// <summary>
        /// Создать построитель колонок для отображения ЗакупкаDto в GridListControl (DevExpress)
        /// </summary>
        public static ColumnBuilder<ЗакупкаDto> CreateЗакупкаDtoColumnBuilderForDXЗапросЦен( IModuleSettings moduleSettings)
        {
            // The creation date is marked as UTC and then converted to local time, and ?. keeps a
            // null date null. UsedMemberName records which DTO member this computed column reads,
            // because the selector is an expression rather than a plain member access.
            return AddСпособЗакупки(new ColumnBuilder<ЗакупкаDto>()
                    .StartCategory("Общее")
                    .Int("Идентификатор закупки", x => x.Id).HideByDefault()

                    .Object("Заказчик", x => x.Заказчик).HideByDefault()
                    .AddModificationTimes(true)

                    .StartCategory("Запрос цен")
                    .DateWithTime("Дата создания", x => x.ЗапросЦен_ДатаСоздания.SpecifyAsUtc()?.ToLocalTime())
                        .UsedMemberName(nameof(ЗакупкаDto.ЗапросЦен_ДатаСоздания))
                    .String("Наименование объекта закупки", x => x.ЗапросЦен_НаименованиеОбъектаЗакупки)
                    .Date("Дата начала предоставления ценовой информации", x => x.ЗапросЦен_RequestStartDate)
                    .Date("Дата окончания предоставления ценовой информации", x => x.ЗапросЦен_RequestEndDate)
                    .String("Место предоставления ценовой информации", x => x.ЗапросЦен_МестоПредоставленияЦеновойИнформации)
                    .Object("Ответственное лицо", x=> x.ЗапросЦен_ОтветственноеЛицо)
                );
        }

    }
}
