using System;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.Presentation.Forms.Аналитики.Common;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
    /// <summary>
    /// Builds the grid columns for one fact type; the first three columns are common to all and the
    /// rest depend on the fact.
    /// </summary>
    static class РасшифровкаЛимитаColumnBuilderFactory
    {
        public static ColumnBuilder<АналитикаЭкономияRecordDetailDto> CreateColumnBuilder(Fact fact)
        {
            var builder = new ColumnBuilder<АналитикаЭкономияRecordDetailDto>()
                .DecimalSumm(fact.GetDescription(), x => x.Value, "{0:#,0.00}")
                .Object("Способ закупки", x => x.СпособЗакупки).Width(200)
                .String("Название закупки", x => x.Закупка.Maybe(y => y.Название) ?? "-").Width(300);
			
            // The columns are appended in the order of these blocks, so reordering the blocks
            // reorders the grid.
            switch (fact)
			{
			    case Fact.НмцкПо44ФЗ:
			    case Fact.НмцкПо615ПП:
			    case Fact.НмцкПо223ФЗ:
				    builder = builder.String("Основание заключения контракта у единственного поставщика", x => x.ОснованиеЗаключения);
					break;
            }

            switch (fact)
            {
                case Fact.НмцкПо44ФЗ:
                case Fact.НмцкПо615ПП:
                case Fact.ФактПо615ПП:
                    builder = builder.Date("Дата заключения", x => x.ДатаЗаключенияКонтракта);
                    break;
            }

            if (fact == Fact.ФактПо223ФЗ)
            {
                builder = builder
                    .Date("Дата проведения", x => x.ДатаПроведения)
                    .Enum("Результат проведения", x => x.РезультатПроведения);
            }

            // The contract sum column appears only for these two facts, not for 223ФЗ.
            if (fact == Fact.НмцкПо44ФЗ || fact == Fact.НмцкПо615ПП)
                builder = builder.DecimalSumm("Сумма контракта", x => x.НМЦК_Контракт, "{0:#,0.00}");
			switch (fact)
			{
			    case Fact.НмцкПо44ФЗ:
			    case Fact.НмцкПо223ФЗ:
			    case Fact.НмцкПо615ПП:
				    builder = builder.DecimalSumm("НМЦК (в извещении)", x => x.НМЦК_Извещение, "{0:#,0.00}");
					break;
			}

            // Plan-schedule rows show the planned price instead of the notice price.
            if (fact == Fact.НмцкПоПланамГрафикам)
                builder = builder.DecimalSumm("НМЦК (в плане-графике)", x => x.НМЦК_ПГ, "{0:#,0.00}");

        	return builder;
        }
    }
}
