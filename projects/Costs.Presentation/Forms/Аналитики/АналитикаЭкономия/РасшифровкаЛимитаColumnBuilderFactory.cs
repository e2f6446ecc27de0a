/*
 * Builds the column layout for one limit-breakdown fact. Every fact starts with three columns: the
 * amount column titled by the fact's description, the purchasing method, and the purchase name,
 * which shows a dash when the purchase or its name is missing. The fact then appends extra columns
 * through independent checks, so one fact can collect several. Column order follows the order of
 * these checks.
 */
using System;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.Presentation.Forms.Аналитики.Common;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
    static class РасшифровкаЛимитаColumnBuilderFactory
    {
        public static ColumnBuilder<АналитикаЭкономияRecordDetailDto> CreateColumnBuilder(Fact fact)
        {
            var builder = new ColumnBuilder<АналитикаЭкономияRecordDetailDto>()
                .DecimalSumm(fact.GetDescription(), x => x.Value, "{0:#,0.00}")
                .Object("Способ закупки", x => x.СпособЗакупки).Width(200)
                .String("Название закупки", x => x.Закупка == null ? "-" : x.Закупка.Name ?? "-").Width(300);
			
            // Facts tied to notices or to price reduction get the single-supplier basis column.
            switch (fact)
			{
			    case Fact.ПланОплатыВсехИзвещений:
			    case Fact.ЗапланированоВЗакупкахБезЗаключенногоКонтракта:
			    case Fact.ЗапланированоМалогоОбъемаВИзвещении:
			    case Fact.ЭкономияПриПониженииЦеныКонтракта:
				    builder = builder.String("Основание заключения контракта у единственного поставщика", x => x.ОснованиеЗаключения);
					break;
            }

            // Contract-based facts show the conclusion date.
            switch (fact)
            {
                case Fact.ПланОплатыПоКонтрактам:
                case Fact.ФактическиОплачено:
                case Fact.ОсталосьВыплатитьПоКонтракту:
                case Fact.ЭкономияПриРасторженииКонтракта:
                case Fact.ПланОплатыВКонтрактахБезИзвещений:
                case Fact.ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения:
                    builder = builder.Date("Дата заключения", x => x.ДатаЗаключенияКонтракта);
                    break;
            }

            // Failed and cancelled purchases show when they were held and what the outcome was.
            if (fact == Fact.ЭкономияПоНесостояшимсяЗакупкам || fact == Fact.ЗапланированоВОтмененныхЗакупках)
            {
                builder = builder
                    .Date("Дата проведения", x => x.ДатаПроведения)
                    .Enum("Результат проведения", x => x.РезультатПроведения);
            }

            // Example: ЭкономияПриПониженииЦеныКонтракта passes the first switch, this check and
            // the next switch, so after the three common columns it ends with the basis, the
            // contract sum and the notice НМЦК.
            if (fact == Fact.ПланОплатыПоКонтрактам || fact == Fact.ЭкономияПриПониженииЦеныКонтракта || fact == Fact.ЭкономияПриРасторженииКонтракта)
                builder = builder.DecimalSumm("Сумма контракта", x => x.НМЦК_Контракт, "{0:#,0.00}");
			switch (fact)
			{
			    case Fact.ПланОплатыВсехИзвещений:
			    case Fact.ЗапланированоВЗакупкахБезЗаключенногоКонтракта:
			    case Fact.ЭкономияПриПониженииЦеныКонтракта:
			    case Fact.КорректировкаИзмененияНМЦКВИзвещении:
				    builder = builder.DecimalSumm("НМЦК (в извещении)", x => x.НМЦК_Извещение, "{0:#,0.00}");
					break;
			}

            // КорректировкаИзмененияНМЦКВИзвещении ends with both НМЦК columns, the notice one
            // first and then the plan-schedule one.
            if (fact == Fact.ПланОплатыВПГ || fact == Fact.ЭкономияПоОтмененнымПозициямПГ || fact == Fact.КорректировкаИзмененияНМЦКВИзвещении)
                builder = builder.DecimalSumm("НМЦК (в плане-графике)", x => x.НМЦК_ПГ, "{0:#,0.00}");

        	return builder;
        }
    }
}
