using System;
using System.Linq;
using System.Collections.Generic;

using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;

using Costs.Domain.Тендера;
using Costs.Domain.Участники;
using Costs.Domain.Закупки;
using Costs.Domain.Plans.Планы;
using Costs.Domain.Kontragents;
using Costs.Domain.Participants;

using Costs.NetUtils.Extensions;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Presentation.Отчеты
{
    public static class ОтчетЕПОснованияЗаключения
    {
        /// <summary>
        /// Filled once by the static constructor and never changed afterwards, so Contains needs no
        /// locking when read from several threads.
        /// </summary>
        static readonly HashSet<ОснованиеЗаключенияКонтрактаЕП> основанияЗаключения;

        /// <summary>
        /// Creating the set before Init matters, since Init adds to the field and would throw on
        /// null otherwise.
        /// </summary>
        static ОтчетЕПОснованияЗаключения()
        {
            основанияЗаключения = new HashSet<ОснованиеЗаключенияКонтрактаЕП>();
            Init();
        }

        /// <summary>
        /// Order of the Add calls does not matter; a HashSet keeps each ground once, so a repeated
        /// Add would be ignored rather than counted twice.
        /// </summary>
        static void Init()
        {
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт3Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт6Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт9Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт10Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт11Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт12Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт13Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт14Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт17Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт18Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт22Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт23Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт33Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт36Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт37Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт38Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт41Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт42Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт44Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт47Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт48Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт50Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт45Части1Статьи99);
            основанияЗаключения.Add(ОснованиеЗаключенияКонтрактаЕП.Пункт46Части1Статьи99);
        }

        /// <summary>
        /// True only for the grounds listed in Init; any other sole-supplier ground is left out of
        /// this report.
        /// </summary>
        public static bool Contains(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            return основанияЗаключения.Contains(основаниеЗаключенияКонтрактаЕП);
        }

        /// <summary>
        /// Checks whether the ground has a code in the mapper, independently of whether this report
        /// includes it.
        /// </summary>
        static bool СодержитсяВСправочникеНСИ(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            return КодОснованияЗаключенияКонтрактаЕПMapper.Contains(основаниеЗаключенияКонтрактаЕП);
        }

        /// <summary>
        /// Returns the mapper's code string for the ground as it stands.
        /// </summary>
        static string КодЭлементаСправочникаНСИ(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            return КодОснованияЗаключенияКонтрактаЕПMapper.Get(основаниеЗаключенияКонтрактаЕП);
        }
    }
}
