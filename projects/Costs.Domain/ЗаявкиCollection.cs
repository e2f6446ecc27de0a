/*
 * A snapshot list of bid records with chainable filters, each of which returns a new collection
 * built through Filter and leaves the current one unchanged. Status and supplier filters are
 * resolved by the two private Подходит overloads. Count sums the КоличествоЗаявок of each record,
 * so one record can stand for several bids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;

namespace Costs.Domain
{
    /// <summary>
    /// Коллекция заявок в контексте одной заявки
    /// </summary>
    public class ЗаявкиCollection : IEnumerable<ИнформацияОЗаявках>
    {
        /// <summary>
        /// The list is filled once in the constructor and is never modified afterwards, so changes
        /// to the caller's source sequence after construction are not seen.
        /// </summary>
        private readonly List<ИнформацияОЗаявках> заявки;

        public ЗаявкиCollection(IEnumerable<ИнформацияОЗаявках> заявки)
        {
            this.заявки = new List<ИнформацияОЗаявках>(заявки);
        }

		public ЗаявкиCollection Filter(Func<ИнформацияОЗаявках, bool> filter)
        {
            // The List constructor runs the Where immediately. Any exception a predicate throws,
            // such as the ArgumentException from an unknown filter value, surfaces here rather
            // than during later enumeration.
            return new ЗаявкиCollection(заявки.Where(filter));
        }

        public ЗаявкиCollection СоСтатусом(СтатусЗаявки статусЗаявки)
        {
            // The null-conditional makes a null record give a null status, so the record is
            // excluded rather than dereferenced.
            return Filter(x => x?.Статус == статусЗаявки);
        }

        public ЗаявкиCollection Допущенные()
        {
            return Filter(x => x.Допущена);
        }

        public ЗаявкиCollection ССуммойЗаявкиНеБольшеЧем(decimal sum)
        {
            return Filter(x => x.Сумма <= sum);
        }

        /// <summary>
        /// The result is a sum of КоличествоЗаявок, not a count of records. For example, records
        /// with 3 and 1 give 4, not 2. On this type, a call to Count() binds to this method instead
        /// of the LINQ extension.
        /// </summary>
        public int Count()
		{
            return заявки.Sum(x => x.КоличествоЗаявок);
		}

		public IEnumerator<ИнформацияОЗаявках> GetEnumerator()
		{
            return заявки.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
            return GetEnumerator();
		}

		public ЗаявкиCollection ОтПоставщика(ФильтрПоставщиков заявкиОт)
		{
            return Filter(x => Подходит(x, заявкиОт));
		}

		public ЗаявкиCollection СтранаПоставщика(ГосударствоПоставщика государствоПоставщика)
		{
            return Filter(x => x.СтранаПоставщика == государствоПоставщика);
		}

		public ЗаявкиCollection ПроисхождениеТоваров(ФильтрПроисхождения фильтрПроисхождения)
		{
            return Filter(x => ФильтрПроисхожденияHelper.Подходит(фильтрПроисхождения, x));
		}

		public ЗаявкиCollection ФильтрПоСтатусу(params ФильтрЗаявок[] фильтры)
		{
            // An explicit null array gives an empty collection. An empty array also gives an empty
            // result, because Any over no filters is false.
            if (фильтры == null)
                return new ЗаявкиCollection(new List<ИнформацияОЗаявках>());
            // Filters are combined with OR: a record is kept if it matches at least one of them.
            return Filter(x => фильтры.Any(y => Подходит(x, y)));
		}

		public ЗаявкиCollection СтоимостьТоваров(СтоимостьТоваров стоимостьТоваров)
		{
            return Filter(x => x.СтоимостьТоваровТС == стоимостьТоваров);
		}

		/// <summary>
		/// Some filters cover several statuses. Допущенные also matches winners, and
		/// НесоответствияДокументации covers both the general and the СМП/СОНО variant. Any value
		/// not listed throws.
		/// </summary>
		private bool Подходит(ИнформацияОЗаявках заявка, ФильтрЗаявок фильтр)
		{
            switch (фильтр)
            {
                case ФильтрЗаявок.Все:
                    return true;
                case ФильтрЗаявок.Недопущенные:
                    return заявка.Недопущена;
                case ФильтрЗаявок.НедопущенныеПоПричинеНевнесенияОбеспечения:
                    return заявка.Статус == СтатусЗаявки.НеДопущенаПоПричинеНевнесененияДенежныхСредств;
                case ФильтрЗаявок.НедопущенныеПоПричинеНесоответствияДокументации:
                    return заявка.Статус == СтатусЗаявки.НеДопущенаПоПричинеНесоответствияДокументацииПоСМПиСОНО ||
                           заявка.Статус == СтатусЗаявки.НеДопущенаПоПричинеНесоответствияДокументации;
                case ФильтрЗаявок.НедопущенныеПоПричинеНесоответствияДокументацииПоСМП:
                    return заявка.Статус == СтатусЗаявки.НеДопущенаПоПричинеНесоответствияДокументацииПоСМПиСОНО;
                case ФильтрЗаявок.НедопущенныеПоПричинеНесоответствияЗакону:
                    return заявка.Статус == СтатусЗаявки.НеДопущенаПоПричинеНесоответствияЗакону;
                case ФильтрЗаявок.Неявившиеся:
                    return заявка.Статус == СтатусЗаявки.НеЯвилисьНаАукцион;
                case ФильтрЗаявок.Отозванные:
                    return заявка.Статус == СтатусЗаявки.Отозвана;
                case ФильтрЗаявок.Победившие:
                    return заявка.Статус == СтатусЗаявки.ПризнанаПобедившей;
                case ФильтрЗаявок.Допущенные:
                    return заявка.Статус == СтатусЗаявки.ПризнанаПобедившей || заявка.Статус == СтатусЗаявки.Допущена;
                default:
                    throw new ArgumentException("Не предусмотренный фильтр поставщиков");
            }
		}

		/// <summary>
		/// Checks run in a fixed order. Все accepts everything. A single bid with a known
		/// participant is judged by the participant itself. Otherwise the group data decides, and a
		/// record with neither kind of data never matches.
		/// </summary>
		private bool Подходит(ИнформацияОЗаявках заявка, ФильтрПоставщиков заявкиОт)
		{
            if (заявкиОт == ФильтрПоставщиков.Все)
                return true;

            if (заявка.ИнформацияОЕдиничнойЗаявке?.Участник != null)
                return заявка.ИнформацияОЕдиничнойЗаявке.Участник.Подходит(заявкиОт);

            if (заявка.ИнформацияОГруппеЗаявок == null)
                return false;

            switch (заявкиОт)
            {
                case ФильтрПоставщиков.Все:
                    return true;
                case ФильтрПоставщиков.Инвалиды:
                    return заявка.ИнформацияОГруппеЗаявок.ОрганизацияИнвалидов;
                case ФильтрПоставщиков.Тюрьма:
                    return заявка.ИнформацияОГруппеЗаявок.УчреждениеУИС;
                // Group entries never match the СМП filter.
                case ФильтрПоставщиков.СМП:
                    return false;
                // Group data carries no legal form either.
                case ФильтрПоставщиков.Физлица:
                    return false;
                default:
                    throw new ArgumentException("Не предусмотренный фильтр поставщиков");
            }
        }
	}
}
