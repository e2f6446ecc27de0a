/*
 * Plain data classes for a purchase-control report. Контроль44ЗначенияПодраздел holds one
 * subsection's amounts and derives its total from four of them, and Контроль44Значения groups four
 * such subsections. The Расшифровка* row types carry the detail behind each amount. Most of them
 * expose an Id through one of their own keys so that shared selector interfaces can address them
 * uniformly. The two Расшифровки containers group those rows, and the small-volume one also sums
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.ClientApi.Контроль44
{
    public class Контроль44ЗначенияПодраздел
    {
        public decimal УчитываемыйОбъем { get; set; }
        public decimal ОграничениеВсего { get; set; }
        public bool ОграничениеПоПроценту { get; set; }
        public decimal? ОграничениеВсегоПроцент { get; set; }
        /// <summary>
        /// Read-only and recomputed on every read from the four stored amounts, so it always
        /// matches them: 10 + 5 + 3 + 2 gives 20. ВсегоЗакупокПроцент is a separate setter and is
        /// not derived from this value.
        /// </summary>
        public decimal ВсегоЗакупок
        {
            get
            {
                return ОстатокВПланеГрафике + Проводится + ОсталосьОплатить + Оплачено;
            }
        }
        public decimal? ВсегоЗакупокПроцент { get; set; }
        public decimal ОстатокВПланеГрафике { get; set; }
        public decimal Проводится { get; set; }
        public decimal ОсталосьОплатить { get; set; }
        public decimal Оплачено { get; set; }
        public decimal? ОплаченоПроцент { get; set; }
    }

    public class Контроль44Значения
    {
        /// <summary>
        /// Creates all four subsections up front, so a new instance can be filled without null
        /// checks. The setters can still replace a subsection, including with null.
        /// </summary>
        public Контроль44Значения()
        {
            МалыйОбъемДо300 = new Контроль44ЗначенияПодраздел();
            МалыйОбъемДо600 = new Контроль44ЗначенияПодраздел();
            ЗапросКотировок = new Контроль44ЗначенияПодраздел();
            СМПиСОНО = new Контроль44ЗначенияПодраздел();
        }
        public Контроль44ЗначенияПодраздел МалыйОбъемДо300 { get; set; }
        public Контроль44ЗначенияПодраздел МалыйОбъемДо600 { get; set; }
        public Контроль44ЗначенияПодраздел ЗапросКотировок { get; set; }
        public Контроль44ЗначенияПодраздел СМПиСОНО { get; set; }
    }

    public class Контроль44ФормулаУчитываемыйОбъемСмп
    {
        public decimal УчитываемыйОбъем { get; set; }
        public decimal Сгоз { get; set; }
        public decimal МалыйОбъем100 { get; set; }
        public decimal МалыйОбъем400 { get; set; }
        public decimal ЕПБезМалогоОбъема { get; set; }
        public decimal ЗакрытыйСпособ { get; set; }
        public decimal НесостоявшиесяЗаключенныеСЕдинственнымПоставщиком { get; set; }
    }

    public class РасшифровкаИзПГ : IПпгSelector, IПгSelector, IКонтроль44РасшифровкаItemSelector
    {
        public ПгKind ПгKind { get; set; }
        public int ПгId { get; set; }
        public int ПпгId { get; set; }
        /// <summary>
        /// Id is the plan-position key ПпгId, not ПгId, so any selector keyed by Id groups these
        /// rows by position.
        /// </summary>
        public int Id { get { return ПпгId; } }
        public string Название { get; set; }
        public decimal НачальнаяЦена { get; set; }
    }

    public class РасшифровкаИзПГМалыйОбъем : IИтоговаяПпгSelector, IПгSelector, IКонтроль44РасшифровкаItemSelector
    {
        public ПгKind ПгKind { get; set; }
        public int ПгId { get; set; }
        public int ИтоговаяПпгId { get; set; }
        public string Кбк { get; set; }
        public decimal СуммаВПланеГрафике { get; set; }
        public decimal СуммаВКонтрактах { get; set; }
        public decimal ОстатокВПланеГрафике { get; set; }
        public decimal УчитываемаяСумма { get; set; }
        /// <summary>
        /// Per-contract breakdown of the amounts behind СуммаВКонтрактах for this row.
        /// </summary>
        public IEnumerable<РасшифровкаИзПГМалыйОбъемСуммаВКонтрактах> СуммаПоКонтрактам { get; set; }
        /// <summary>
        /// Id maps to ИтоговаяПпгId, so small-volume rows are identified by that key rather than by
        /// ПгId.
        /// </summary>
        public int Id { get { return ИтоговаяПпгId; } }
    }

    public class РасшифровкаИзПГМалыйОбъемСуммаВКонтрактах : IЗакупкаSelector, IКонтроль44РасшифровкаItemSelector
    {
        public string Кбк { get; set; }
        public string НомерКонтракта { get; set; }
        public DateTime ДатаЗаключенияКонтракта { get; set; }
        public decimal СуммаВКонтракте { get; set; }
        public int ЗакупкаId { get; set; }
    }

    public class РасшифровкаПроведение : IЗакупкаSelector, IКонтроль44РасшифровкаItemSelector
    {
        public int ЗакупкаId { get; set; }
        public string Название { get; set; }
        public decimal ПланОплатИзИзвещения { get; set; }
        public DateTime? ДатаПубликацииИзвещения { get; set; }

        public int Id { get { return ЗакупкаId; } }
    }

    public class РасшифровкаСКонтрактом : IЗакупкаSelector, IКонтроль44РасшифровкаItemSelector
    {
        public int ЗакупкаId { get; set; }
        public string НомерКонтракта { get; set; }
        public DateTime ДатаЗаключенияКонтракта { get; set; }
        public decimal ЗапланированоВыплатитьВТекущемГоду { get; set; }
        public decimal ФактическиОплаченоВТекущемГоду { get; set; }
        public decimal ОсталосьОплатитьВТекущемГоду { get; set; }
        public string СтатусИсполнения { get; set; }

        public int Id { get { return ЗакупкаId; } }
    }

    public class РасшифровкаСмп : IЗакупкаSelector, IКонтроль44РасшифровкаItemSelector, IПпгSelector, IПгSelector
    {
        public ПгKind ПгKind { get; set; }
        public int ПгId { get; set; }
        public int ПпгId { get; set; }
        public int ЗакупкаId { get; set; }
        public ЭтапЗакупки Этап { get; set; }
        public string Название { get; set; }
        public decimal НачальнаяЦена { get; set; }
        public decimal ЗапланированоВыплатитьВГоду { get; set; }
        public string Статус { get; set; }
    }

    public class Контроль44РасшифровкиПодраздел
    {
        public ICollection<РасшифровкаИзПГ> ВПланеГрафике { get; set; }
        public ICollection<РасшифровкаПроведение> Проводится { get; set; }
        public ICollection<РасшифровкаСКонтрактом> ОсталосьОплатить { get; set; }
        /// <summary>
        /// ОсталосьОплатить and Оплаты share one row type, and the reader chooses which amount
        /// field matters. Сумма below, for example, takes ОсталосьОплатитьВТекущемГоду from the
        /// first collection and ФактическиОплаченоВТекущемГоду from the second.
        /// </summary>
        public ICollection<РасшифровкаСКонтрактом> Оплаты { get; set; }
    }

    public class Контроль44РасшифровкиПодразделМалыйОбъем
    {
        public ICollection<РасшифровкаИзПГМалыйОбъем> ВПланеГрафикеМалыйОбъем { get; set; }
        public ICollection<РасшифровкаСКонтрактом> ОсталосьОплатить { get; set; }
        public ICollection<РасшифровкаСКонтрактом> Оплаты { get; set; }

        /// <summary>
        /// A null collection is swapped for an empty array, so it adds 0 instead of throwing. Each
        /// collection contributes a different field: a remainder of 100, a still-to-pay amount of
        /// 40 and a paid amount of 60 give 200.
        /// </summary>
        public decimal Сумма =>
          (ВПланеГрафикеМалыйОбъем ?? new РасшифровкаИзПГМалыйОбъем[0]).Sum(x => x.ОстатокВПланеГрафике) +
          (ОсталосьОплатить ?? new РасшифровкаСКонтрактом[0]).Sum(x => x.ОсталосьОплатитьВТекущемГоду) +
          (Оплаты ?? new РасшифровкаСКонтрактом[0]).Sum(x => x.ФактическиОплаченоВТекущемГоду);
    }
}
