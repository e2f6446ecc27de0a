/*
 * Turns one СпецификацияЗакупки into a row of string cells and lists of characteristic objects,
 * with each property tagged by an EisCell position given as a number or a column letter. The
 * constructor is the whole path, and its setters run in a fixed order because later steps read
 * state that earlier ones leave behind. SetОКПД_КТРУ stores the looked-up КТРУ in _ктру, which
 * GetОбязательныеХарактеристики needs. SetСпособ sets Способ, which ТекстовыйСпособ reads in the
 * quantity, volume and cost setters. Characteristics take one of two routes: under ОКПД2 up to 15
 * go into one list, otherwise they are split into fixed, directory and user-defined КТРУ groups.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Domain.EisMappings;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;
using Спецификация = Costs.Domain.Контракты.Спецификация;
using ТипОбъектаЗакупки = Costs.Domain.Контракты.ТипОбъектаЗакупки;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class СпецификацияЗакупкиВЕис
    {
        [EisCell(0)]
        public string ТипОбъектаЗакупки { get; private set; }

        [EisCell(2)]
        public string КодОкпд2 { get; private set; }

        [EisCell(3)]
        public string КодКтру { get; private set; }

        [EisCell(4)]
        public string УточнениеОКПД2 { get; private set; }

        [EisCell(5)]
        public string Наименование { get; private set; }

        [EisCell(9)]
        public string Способ { get; private set; }

        [EisCell(10)]
        public string Количество { get; private set; }

        [EisCell(11)]
        public string Объём { get; private set; }

        [EisCell(12)]
        public string ОКЕИ { get; private set; }

        [EisCell(13)]
        public string ЦенаЗаЕдиницу { get; private set; }

        /// <summary>
        /// From here on, positions are given as column letters rather than numeric indexes.
        /// </summary>
        [EisCell("O")]
        public string СтоимостьПозиции { get; private set; }

        [EisCell("Q")]
        public string МедицинскоеИзделие { get; private set; }

        [EisCell("R")]
        public string НацРежимЗапрет { get; private set; }

        [EisCell("S")]
        public string НацРежимОграничение { get; private set; }

        [EisCell("T")]
        public string НацРежимПреимущество { get; private set; }

        [EisCell("U")]
        public string НацРежимИсключение { get; private set; }

        [EisCell("V")]
        public string НацРежимОбоснование { get; private set; }

        [EisCell("W")]
        public string НеизменяемыеХарактеристикиКтруНаменование { get; private set; }

        [EisCell("X")]
        public string НеизменяемыеХарактеристикиКтруИнструкция { get; private set; }

        /// <summary>
        /// Filled by SetХарактеристикиКтру with at most 10 items, each reporting 5 cells through
        /// ЗанимаемоеКоличествоЯчеек.
        /// </summary>
        [EisCell("Y")]
        public IList<ХарактеристикаКтруВЕис> ХарактеристикиКтруВЕис { get; private set; }

        /// <summary>
        /// At most 3 items, each inheriting the 7-cell ОКПД2 layout; stays null on the ОКПД2 route.
        /// </summary>
        [EisCell("BW")]
        public IList<ПользовательскаяХарактеристикаКтруВЕис> ПользовательскиеХарактеристикиКтруВЕис { get; private set; }

        [EisCell("CR")]
        public string ОбоснованиеТекстовыхХарактеристик { get; private set; }

        /// <summary>
        /// Set only on the ОКПД2 route, with at most 15 items of 7 cells each.
        /// </summary>
        [EisCell("CS")]
        public IList<ХарактеристикаОкпд2ВЕис> ХарактеристикиОкпд2ВЕис { get; private set; }
        /// <summary>
        /// Set only in SetОКПД_КТРУ when КТРУ is used; while it is null,
        /// GetОбязательныеХарактеристики returns an empty array.
        /// </summary>
        private КТРУ _ктру;
        /// <summary>
        /// True only when SetСпособ has chosen the text mode for a work or service, so it must not
        /// be read before SetСпособ runs.
        /// </summary>
        private bool ТекстовыйСпособ => Способ == "0";

        public СпецификацияЗакупкиВЕис(СпецификацияЗакупки спецификацияЗакупки, IПоискКТРУService поискКТРУService)
        {
            SetТипОбъектаЗакупки(спецификацияЗакупки);
            // Must run before GetОбязательныеХарактеристики, because that method reads the _ктру
            // set here.
            SetОКПД_КТРУ(спецификацияЗакупки, поискКТРУService);

            Наименование = спецификацияЗакупки.Описание;

            // Must precede the next three setters and SetСтоимостьПозиции, which all branch on
            // ТекстовыйСпособ.
            SetСпособ(спецификацияЗакупки);
            SetКоличество(спецификацияЗакупки);
            SetОбъём(спецификацияЗакупки);

            ОКЕИ = спецификацияЗакупки.ЕдиницаИзмерения?.КодОКЕИ;
            // Keeps at most two decimals: 12.5 gives "12.5" and 3.456 gives "3.46"; a null price
            // leaves the cell null.
            ЦенаЗаЕдиницу = спецификацияЗакупки.ЦенаЗаЕдиницу?.ToString("0.##", CultureInfo.InvariantCulture);

            SetСтоимостьПозиции(спецификацияЗакупки);
            SetМедицинскоеИзделие(спецификацияЗакупки);
            SetНацРежим(спецификацияЗакупки);

            // Computed once and shared, so the fixed list and the КТРУ list work from the same set
            // of mandatory characteristics.
            var обязательныеХарактеристики = GetОбязательныеХарактеристики(спецификацияЗакупки);
            SetНеизменяемыеХарактеристики(обязательныеХарактеристики);
            SetХарактеристики(спецификацияЗакупки, обязательныеХарактеристики);
        }

        /// <summary>
        /// Maps goods, work and service to the letters T, R and U; any other value gives an empty
        /// string.
        /// </summary>
        private void SetТипОбъектаЗакупки(СпецификацияЗакупки спецификацияЗакупки)
        {
            string типОбъектаЗакупки;
            switch (спецификацияЗакупки.ТипОбъектаЗакупки)
            {
                case Costs.Domain.Контракты.ТипОбъектаЗакупки.Товар:
                    типОбъектаЗакупки = "T";
                    break;

                case Costs.Domain.Контракты.ТипОбъектаЗакупки.Работа:
                    типОбъектаЗакупки = "R";
                    break;

                case Costs.Domain.Контракты.ТипОбъектаЗакупки.Услуга:
                    типОбъектаЗакупки = "U";
                    break;

                default:
                    типОбъектаЗакупки = string.Empty;
                    break;
            }

            ТипОбъектаЗакупки = типОбъектаЗакупки;
        }

        /// <summary>
        /// The two checks are independent, so both codes may be filled, or neither.
        /// </summary>
        private void SetОКПД_КТРУ(СпецификацияЗакупки спецификацияЗакупки, IПоискКТРУService поискКТРУService)
        {
            if (спецификацияЗакупки.ИспользуетсяОКПД2)
            {
                КодОкпд2 = спецификацияЗакупки.GetОкпд2OrКтру();
            }

            if (спецификацияЗакупки.ИспользуетсяКТРУ)
            {
                КодКтру = спецификацияЗакупки.GetОкпд2OrКтру();
                _ктру = поискКТРУService.FindFullКтру(КодКтру);
                // Falls back from the specification's own refinement, to the КТРУ entry's ОКПД
                // code, to an empty string.
                УточнениеОКПД2 = спецификацияЗакупки.УточнениеОКПД2 ?? _ктру?.КодОКПД ?? string.Empty;
            }
        }

        /// <summary>
        /// Goods get an empty method; work or service gets "0" when the quantity is given as text
        /// and "1" otherwise.
        /// </summary>
        private void SetСпособ(СпецификацияЗакупки спецификацияЗакупки)
        {
            if (спецификацияЗакупки.ТипОбъектаЗакупки == Costs.Domain.Контракты.ТипОбъектаЗакупки.Работа ||
                спецификацияЗакупки.ТипОбъектаЗакупки == Costs.Domain.Контракты.ТипОбъектаЗакупки.Услуга)
            {
                Способ = спецификацияЗакупки.ИспользоватьКоличествоТекстом ? "0" : "1";
                return;
            }

            Способ = string.Empty;
        }

        /// <summary>
        /// Only a determinable quantity in numeric mode is written, with up to 11 decimals: 2.5
        /// gives "2.5" and 10 gives "10".
        /// </summary>
        private void SetКоличество(СпецификацияЗакупки спецификацияЗакупки)
        {
            if (спецификацияЗакупки.НевозможноОпределитьКоличество == false && ТекстовыйСпособ == false)
            {
                Количество = спецификацияЗакупки.Количество?.ToString("0.###########", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The complement of SetКоличество, so at most one of Количество and Объём is filled.
        /// </summary>
        private void SetОбъём(СпецификацияЗакупки спецификацияЗакупки)
        {
            if (спецификацияЗакупки.НевозможноОпределитьКоличество == false && ТекстовыйСпособ)
            {
                Объём = спецификацияЗакупки.КоличествоТекстом.ToString();
            }
        }

        /// <summary>
        /// Cost is written only in text mode: a Сумма of 1500 gives "1500", and 99.999 rounds to
        /// "100".
        /// </summary>
        private void SetСтоимостьПозиции(СпецификацияЗакупки спецификацияЗакупки)
        {
            if (ТекстовыйСпособ)
            {
                СтоимостьПозиции = спецификацияЗакупки.Сумма.ToString("0.##", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Only for the ОКПД2 classifier; for any other classifier the cell stays null instead of
        /// "0".
        /// </summary>
        private void SetМедицинскоеИзделие(СпецификацияЗакупки спецификацияЗакупки)
        {
            if (спецификацияЗакупки.КлассификаторКода == КлассификаторКода.ОКПД2)
            {
                МедицинскоеИзделие = спецификацияЗакупки.МедИзделие == МедИзделиеEnum.МедИзделие
                    ? "1"
                    : "0";
            }
        }

        /// <summary>
        /// Each flag is checked on its own, and unset flags leave their cells null: Запрет together
        /// with Преимущество fills R and T with "1" and leaves S null.
        /// </summary>
        private void SetНацРежим(СпецификацияЗакупки спецификацияЗакупки)
        {
            if (спецификацияЗакупки.НацРежим == null)
            {
                return;
            }

            var нацРежим = спецификацияЗакупки.НацРежим.Value;
            if (нацРежим.HasFlag(ОграниченияПоНацРежиму.Запрет))
            {
                НацРежимЗапрет = "1";
            }

            if (нацРежим.HasFlag(ОграниченияПоНацРежиму.Ограничение))
            {
                НацРежимОграничение = "1";
            }

            if (нацРежим.HasFlag(ОграниченияПоНацРежиму.Преимущество))
            {
                НацРежимПреимущество = "1";
            }

            // Reached only when НацРежим is present; a null or false exception flag writes
            // nothing, and the basis is written only when it is non-empty.
            if (спецификацияЗакупки.ИсключенияНацРежим == true)
            {
                НацРежимИсключение = "1";

                if (!string.IsNullOrEmpty(спецификацияЗакупки.ИсключенияНацРежимОбоснование))
                {
                    НацРежимОбоснование = спецификацияЗакупки.ИсключенияНацРежимОбоснование;
                }
            }
        }

        /// <summary>
        /// Names and instruction codes are joined with ';', but codes come only from
        /// characteristics that have an instruction. Three fixed ones with two instructions
        /// therefore give three names and two codes.
        /// </summary>
        private void SetНеизменяемыеХарактеристики(Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки[] обязательныеХарактеристики)
        {
            var неизменяемыеХарактеристики = обязательныеХарактеристики.Where(c => c.Вид == ВидИзмененияХарактеристики.Неизменяемая).ToArray();
            НеизменяемыеХарактеристикиКтруНаменование = string.Join(";", неизменяемыеХарактеристики.Select(c => c.Наименование));
            НеизменяемыеХарактеристикиКтруИнструкция = string.Join(";", неизменяемыеХарактеристики.Where(c => c.Инструкция.HasValue).Select(c => c.Инструкция.GetAttribute<EisCodeAttribute>().Code));
        }

        /// <summary>
        /// The ОКПД2 branch returns early, so the КТРУ lists and ОбоснованиеТекстовыхХарактеристик
        /// stay null.
        /// </summary>
        private void SetХарактеристики(СпецификацияЗакупки спецификацияЗакупки, Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки[] обязательныеХарактеристики)
        {
            if (спецификацияЗакупки.ИспользуетсяОКПД2)
            {
                ХарактеристикиОкпд2ВЕис = спецификацияЗакупки.Характеристики
                    .Select(c => new ХарактеристикаОкпд2ВЕис(c))
                    .Take(15)
                    .ToList();

                return;
            }

            // Everything not marked fixed: mandatory changeable ones as well as optional ones.
            var изменяемыеХарактеристики = спецификацияЗакупки
                .Характеристики
                .Where(c => c.Вид != ВидИзмененияХарактеристики.Неизменяемая)
                .ToArray();

            SetХарактеристикиКтру(обязательныеХарактеристики, изменяемыеХарактеристики);

            // User-defined characteristics are those not taken from the directory, and only the
            // first 3 of them are kept.
            ПользовательскиеХарактеристикиКтруВЕис = изменяемыеХарактеристики
                .Where(c => !c.ИзСправочника)
                .Select(c => new ПользовательскаяХарактеристикаКтруВЕис(c))
                .Take(3)
                .ToList();

            ОбоснованиеТекстовыхХарактеристик = спецификацияЗакупки.ОбоснованиеТекстовыхХарактеристик;
        }

        /// <summary>
        /// Builds the directory КТРУ list: mandatory non-fixed characteristics first, then optional
        /// ones from the directory. Both are filtered by ВыбраннаяХарактеристика and cut at 10, so
        /// mandatory entries are the last to be dropped.
        /// </summary>
        private void SetХарактеристикиКтру(Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки[] обязательныеХарактеристики, Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки[] изменяемыеХарактеристики)
        {
            var обязательные = обязательныеХарактеристики.Where(c => c.Вид != ВидИзмененияХарактеристики.Неизменяемая);
            // Mandatory non-fixed characteristics also appear in изменяемыеХарактеристики, and
            // excluding them by Code keeps them from being listed twice.
            var необязательные = изменяемыеХарактеристики.Where(c => обязательныеХарактеристики.All(x => x.Code != c.Code));

            var спискиКтру = обязательные
                .Concat(необязательные.Where(c => c.ИзСправочника))
                .Where(ВыбраннаяХарактеристика)
                .Take(10);

            ХарактеристикиКтруВЕис = спискиКтру
                .Select(c => new ХарактеристикаКтруВЕис(c))
                .ToList();

            // Keeps a characteristic only if it has at least one non-empty value of its own type
            // and has an instruction set.
            bool ВыбраннаяХарактеристика(Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
            {
                bool значениеХарактеристрикиУказано;
                if (характеристикаОбъектаЗакупки.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
                {
                    значениеХарактеристрикиУказано = характеристикаОбъектаЗакупки.КоличественныеЗначения.Any(c => string.IsNullOrEmpty(c.ToString()) == false);
                }
                else
                {
                    значениеХарактеристрикиУказано = характеристикаОбъектаЗакупки.КачественныеЗначения.Any(c => string.IsNullOrEmpty(c.ОписаниеКачественнойХарактеристики) == false);
                }

                return значениеХарактеристрикиУказано && характеристикаОбъектаЗакупки.Инструкция.HasValue;
            }
        }

        /// <summary>
        /// A characteristic counts as mandatory when the first КТРУ characteristic with the same
        /// code has ОбязательнаКПрименению set to true. A code with no match in the КТРУ entry is
        /// left out.
        /// </summary>
        private Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки[] GetОбязательныеХарактеристики(СпецификацияЗакупки спецификацияЗакупки)
        {
            if (_ктру == null)
            {
                return new Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки[0];
            }

            return спецификацияЗакупки.Характеристики.Where(c => _ктру.Характеристики.FirstOrDefault(x => x.Код == c.Code)?.ОбязательнаКПрименению == true).ToArray();
        }
    }
}
