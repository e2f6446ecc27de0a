using Costs.Tools.Core;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.View
{
    /// <summary>
    /// Builds the grid column set for one indicator of the small-business report (44-FZ); each call returns
    /// a new builder. The sum column shows the amount the indicator counts (GetСуммаПоПоказателю).
    /// </summary>
    public static class CustomОтчетСМПColumnBuilderFactory
    {
        public static ColumnBuilder<CustomОтчетСМПЗакупкаDto> CreateColumnBuilder(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            var builder = new ColumnBuilder<CustomОтчетСМПЗакупкаDto>()
                .Int("Идентификатор закупки", x => x.ЗакупкаId).HideByDefault().Width(150)
                .String("Описание закупки", x => x.Описание).Width(300)
                .String("Реестровый номер закупки", x => x.РеестровыйНомерЗакупки).Width(150)
                .Object("Способ закупки", x => x.СпособЗакупки).Width(150);

            builder.DecimalSumm("Сумма по показателю", x => x.GetСуммаПоПоказателю(показательОтчетаСМП), "{0:#,0.00}").Width(150)
                .String("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта).Width(150);
            builder.Date("Дата заключения", x => x.ДатаЗаключенияКонтракта).Width(120);

            return builder;
        }
    }
}
