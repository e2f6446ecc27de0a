/*
 * Builds the column layout for a grid of СМП223 report purchase rows, giving each column a
 * caption, a value selector and a width; the purchase identifier column starts hidden.
 */
using Costs.Tools.Core;
using Mirivex.Controls.GroupList;
using System;

namespace Costs.Presentation.View
{
    public static class CustomОтчетСМП223ColumnBuilderFactory
    {
        public static ColumnBuilder<CustomОтчетСМП223ЗакупкаDto> CreateColumnBuilder(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            // Здесь показатель не нужен, но пускай будет, чтобы случайно что-нибудь не поломать.

            var builder = new ColumnBuilder<CustomОтчетСМП223ЗакупкаDto>()
                .Int("Идентификатор закупки", x => x.ЗакупкаId).HideByDefault().Width(150)                
                .String("Описание закупки", x => x.Описание).Width(300)
                .Object("Способ закупки", x => x.СпособЗакупки).Width(150);

            // The format string groups thousands and keeps two decimals, so 1234567.5 shows as
            // "1,234,567.50", with the separators taken from the current culture.
            builder.DecimalSumm("Фактически оплачено", x => x.ФактическиОплаченоВГоду, "{0:#,0.00}").Width(150).String("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта).Width(150);
            builder.Date("Дата заключения", x => x.ДатаЗаключенияКонтракта).Width(120);

            return builder;
        }
    }
}
