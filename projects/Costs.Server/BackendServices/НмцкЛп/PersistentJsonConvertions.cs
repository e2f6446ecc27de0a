/*
 * Converts the drug-price data used in the NMCK calculation between domain types and their
 * Persistent counterparts. It does this through pairs of FromPersistent/ToPersistent extension
 * methods that copy fields one to one. Composite mappings call the smaller ones: a drug price
 * converts its price source through the ИсточникЦены pair, and a weighted-average price converts
 * each of its contracts through the КонтрактДляСредневзвешенной pair. Enums are matched value by
 * value in chained conditionals, and values that match nothing get a fallback. Every mapping that
 * takes a reference or nullable type turns null into null.
 */
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.NH.Models.НмцкЛп;
using System.Linq;
using static Mirivex.Clr.Maybe;

namespace Costs.Server.BackendServices.НмцкЛп
{
    static class PersistentJsonConvertions
    {
        public static ВидПовторногоРасчетаНмцкПоСледующейЦене? FromPersistent(this ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent? x)
        {
            // Null stays null. Otherwise the value is compared against four members in turn, and
            // anything that matches none of them becomes
            // ОтказОтЗакупкиВВидуНепредвиденныхОбстоятельств. For example, persistent КПСМП fails
            // the first two tests and matches the third, giving domain КПСМП. The cast to the
            // nullable type gives the non-null branch a type that is compatible with null.
            return
                x == null ? null
                : (ВидПовторногоРасчетаНмцкПоСледующейЦене?)
                    (
                        x == ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.ЧерезКомиссию ? ВидПовторногоРасчетаНмцкПоСледующейЦене.ЧерезКомиссию
                        : x == ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.ВСвязиСОтсутствием ? ВидПовторногоРасчетаНмцкПоСледующейЦене.ВСвязиСОтсутствием
                        : x == ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.КПСМП ? ВидПовторногоРасчетаНмцкПоСледующейЦене.КПСМП
                        : x == ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.ИнаяПричина ? ВидПовторногоРасчетаНмцкПоСледующейЦене.ИнаяПричина
                        : ВидПовторногоРасчетаНмцкПоСледующейЦене.ОтказОтЗакупкиВВидуНепредвиденныхОбстоятельств);
        }

        public static ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent? ToPersistent(this ВидПовторногоРасчетаНмцкПоСледующейЦене? x)
        {
            // Mirrors FromPersistent with the same null pass-through and the same final fallback,
            // so a round trip returns the original for each of the five members. The two chains
            // must list the same members to keep that property.
            return
                x == null ? null
                : (ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent?)
                    (
                        x == ВидПовторногоРасчетаНмцкПоСледующейЦене.ЧерезКомиссию ? ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.ЧерезКомиссию
                        : x == ВидПовторногоРасчетаНмцкПоСледующейЦене.ВСвязиСОтсутствием ? ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.ВСвязиСОтсутствием
                        : x == ВидПовторногоРасчетаНмцкПоСледующейЦене.КПСМП ? ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.КПСМП
                        : x == ВидПовторногоРасчетаНмцкПоСледующейЦене.ИнаяПричина ? ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.ИнаяПричина
                        : ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent.ОтказОтЗакупкиВВидуНепредвиденныхОбстоятельств);
        }

        /// <summary>
        /// Copies every field directly, with two exceptions: the persistent РеестровыйНомер becomes
        /// ContractRegNum, and Источник goes through the ИсточникЦены enum mapping at the end of
        /// the class. A null argument yields null.
        /// </summary>
        public static ЦенаЛекарства FromPersistent(this ЦенаЛпPersistent x)
        {
            return x == null
                ? null
                : new ЦенаЛекарства
                {
                    DosageFullForm = x.DosageFullForm,
                    DrugForm = x.DrugForm,
                    Источник = x.Источник.FromPersistent(),
                    КоличествоВУпаковке = x.КоличествоВУпаковке,
                    КоммерческоеПредложение = x.КоммерческоеПредложение,
                    Ндс = x.Ндс,
                    ОписаниеЛекарстваИзКонтракта = x.ОписаниеЛекарстваИзКонтракта,
                    ОптоваяНадбавка = x.ОптоваяНадбавка,
                    ContractRegNum = x.РеестровыйНомер,
                    ТорговоеНаименование = x.ТорговоеНаименование,
                    Цена = x.Цена,
                    ЦенаИзКонтракта = x.ЦенаИзКонтракта
                };
        }


        public static ЦенаЛпPersistent ToPersistent(this ЦенаЛекарства x)
        {
            // Inverse of FromPersistent: ContractRegNum is stored as РеестровыйНомер, and the
            // price source is mapped back with ИсточникЦены.ToPersistent.
            return x == null
                ? null
                : new ЦенаЛпPersistent
                {
                    DosageFullForm = x.DosageFullForm,
                    DrugForm = x.DrugForm,
                    Источник = x.Источник.ToPersistent(),
                    КоличествоВУпаковке = x.КоличествоВУпаковке,
                    КоммерческоеПредложение = x.КоммерческоеПредложение,
                    Ндс = x.Ндс,
                    ОписаниеЛекарстваИзКонтракта = x.ОписаниеЛекарстваИзКонтракта,
                    ОптоваяНадбавка = x.ОптоваяНадбавка,
                    РеестровыйНомер = x.ContractRegNum,
                    ТорговоеНаименование = x.ТорговоеНаименование,
                    Цена = x.Цена,
                    ЦенаИзКонтракта = x.ЦенаИзКонтракта
                };
        }


        public static СредневзвешеннаяЦена FromPersistent(this СредневзвешеннаяЦенаPersistent x)
        {
            if (x == null)
                return null;

            var rv = new СредневзвешеннаяЦена { Цена = x.Цена };
            // The ?. short-circuits the whole chain when Контракты is null, so a missing list
            // stays null rather than becoming an empty one. Otherwise each contract is converted
            // by the КонтрактДляСредневзвешенной mapping below into a new list.
            rv.Контракты = x.Контракты
                 ?.Select(_1 => _1.FromPersistent())
                 .WithEnumerable()
                 .ToList();

            return rv;
        }

        public static СредневзвешеннаяЦенаPersistent ToPersistent(this СредневзвешеннаяЦена x)
        {
            if (x == null)
                return null;

            var rv = new СредневзвешеннаяЦенаPersistent { Цена = x.Цена };
            // Converts the list in the opposite direction under the same rule: a null list stays
            // null, and each element goes through КонтрактДляСредневзвешенной.ToPersistent.
            rv.Контракты = x.Контракты?.Select(_1 => _1.ToPersistent()).WithEnumerable().ToList();

            return rv;
        }

        public static КонтрактДляСредневзвешенной FromPersistent(this КонтрактДляСредневзвешеннойPersistent x)
        {
            if (x == null)
                return null;

            // Copies each of the eight fields, which have identical names on both sides.
            // ToPersistent below is the exact inverse.
            return new КонтрактДляСредневзвешенной
            {
                КоличествоВУпаковке = x.КоличествоВУпаковке,
                КоличествоЕдиницДозировки = x.КоличествоЕдиницДозировки,
                НаименованиеЛпИзКонтракта = x.НаименованиеЛпИзКонтракта,
                Ндс = x.Ндс,
                НомерКонтракта = x.НомерКонтракта,
                ОптоваяНадбавка = x.ОптоваяНадбавка,
                ЦенаВКонтракте = x.ЦенаВКонтракте,
                ЦенаОчищенная = x.ЦенаОчищенная
            };
        }

        public static КонтрактДляСредневзвешеннойPersistent ToPersistent(this КонтрактДляСредневзвешенной x)
        {
            if (x == null)
                return null;

            return new КонтрактДляСредневзвешеннойPersistent
                        {
                КоличествоВУпаковке = x.КоличествоВУпаковке,
                КоличествоЕдиницДозировки = x.КоличествоЕдиницДозировки,
                НаименованиеЛпИзКонтракта = x.НаименованиеЛпИзКонтракта,
                Ндс = x.Ндс,
                НомерКонтракта = x.НомерКонтракта,
                ОптоваяНадбавка = x.ОптоваяНадбавка,
                ЦенаВКонтракте = x.ЦенаВКонтракте,
                ЦенаОчищенная = x.ЦенаОчищенная
            };
        }


        public static ПредельнаяЦенаДляНМЦК FromPersistent(this ПредельнаяЦенаДляНМЦКPersistent x)
        {
            if (x == null)
                return null;

            // ПараметрыПриПоиске is always set to null here, and ToPersistent does not store it. A
            // value in it is therefore lost on a round trip through the persistent form.
            return new ПредельнаяЦенаДляНМЦК
            {
                ВладелецРУ = x.ВладелецРУ,
                ДатаРУ = x.ДатаРУ,
                КоличествоВУпаковке = x.КоличествоВУпаковке,
                КоличествоОбъемаДозировки = x.КоличествоОбъемаДозировки,
                НомерРешенияРУ = x.НомерРешенияРУ,
                НомерРУ = x.НомерРУ,
                ПараметрыПриПоиске = null,
                ПредельнаяЦенаИзКонтракта = x.ПредельнаяЦенаИзКонтракта,
                РассчитаннаяЦенаЗаЕдиницу = x.РассчитаннаяЦенаЗаЕдиницу,
                ФормаДозировкаУпаковка = x.ФормаДозировкаУпаковка
            };
        }

        public static ПредельнаяЦенаДляНМЦКPersistent ToPersistent(this ПредельнаяЦенаДляНМЦК x)
        {
            if (x == null)
                return null;

            return new ПредельнаяЦенаДляНМЦКPersistent
            {
                ВладелецРУ = x.ВладелецРУ,
                ДатаРУ = x.ДатаРУ,
                КоличествоВУпаковке = x.КоличествоВУпаковке,
                КоличествоОбъемаДозировки = x.КоличествоОбъемаДозировки,
                НомерРешенияРУ = x.НомерРешенияРУ,
                НомерРУ = x.НомерРУ,
                ПредельнаяЦенаИзКонтракта = x.ПредельнаяЦенаИзКонтракта,
                РассчитаннаяЦенаЗаЕдиницу = x.РассчитаннаяЦенаЗаЕдиницу,
                ФормаДозировкаУпаковка = x.ФормаДозировкаУпаковка
            };
        }



        public static ИсточникЦены FromPersistent(this ИсточникЦеныPersistent x)
        {
            // Every persistent value other than the three listed becomes Неизвестно, so the result
            // is always one of the three domain members.
            return
                x == ИсточникЦеныPersistent.Неизвестно ? ИсточникЦены.Неизвестно
                : x == ИсточникЦеныPersistent.ИзКонтрактов ? ИсточникЦены.ИзКонтрактов
                : x == ИсточникЦеныPersistent.ИзЭкспертныхЗаключений ? ИсточникЦены.ИзЭкспертныхЗаключений
                : ИсточникЦены.Неизвестно;
        }

        public static ИсточникЦеныPersistent ToPersistent(this ИсточникЦены x)
        {
            // Same three-way mapping in reverse, with the same fallback to Неизвестно for unlisted
            // values.
            return
                x == ИсточникЦены.Неизвестно ? ИсточникЦеныPersistent.Неизвестно
                : x == ИсточникЦены.ИзКонтрактов ? ИсточникЦеныPersistent.ИзКонтрактов
                : x == ИсточникЦены.ИзЭкспертныхЗаключений ? ИсточникЦеныPersistent.ИзЭкспертныхЗаключений
                : ИсточникЦеныPersistent.Неизвестно;

        }
    }
}
