/*
 * Finds or creates the execution-information object that a delivery or payment document being
 * entered belongs to, remembering across calls on one instance what it has created. Deliveries
 * reuse a new object of the same procurement and stage. Payments first look for the object already
 * chosen for the delivery they pay for, then among the given used objects and the contract's own,
 * and then branch on whether that delivery is published. Two lists hold this state, so later
 * documents in the same session land on the same objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using Mirivex.Clr;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Presentation.View;

namespace Costs.Presentation.Forms.ВводИсполненияLight
{
    /// <summary>
    /// Инкапсулирует получение/создание объекта ИнформацияОбИсполнении в ходе ввода документов об исполнении
    /// имея в виду простой из документа об исполнении.
    /// </summary>
    public class ПоискИлиСозданиеИсполнения
    {
        /// <summary>
        /// Objects created by this instance, paired with their procurement; searched by procurement
        /// Id and stage so that several documents of one stage share one new object.
        /// </summary>
        private List<(Закупка закупка, ИнформацияОбИсполнении исполнение)> добавленныеИсполнения = new List<(Закупка закупка, ИнформацияОбИсполнении исполнение)>();
        /// <summary>
        /// Links a delivery referenced by a payment to the object that payment ended up in; a later
        /// payment for the same delivery reuses the first matching entry.
        /// </summary>
        private List<(ДокументОПоставке, ИнформацияОбИсполнении)> исполненияДляПоставок = new List<(ДокументОПоставке, ИнформацияОбИсполнении)>();

        public ИнформацияОбИсполнении НайтиИлиСоздатьИнформациюОбИсполнении(Закупка закупка, List<ИнформацияОбИсполнении> используемыеИсполнения, ТипДокументаОбИсполнении типДокумента, ДокументОбИсполнении документ, ДокументОбИсполненииLight документLight, out bool новаяИнформацияОбИсполнении)
        {
            var найденоеОбъектИсполнения =
                        типДокумента == ТипДокументаОбИсполнении.Поставка
                            ? НайтиИлиСоздатьПоставку(закупка, документ, GetБлижайшийЭтап(закупка, документ.Дата), out новаяИнформацияОбИсполнении)
                            : НайтиИлиСоздатьОплату(закупка, используемыеИсполнения, документ, документLight, GetБлижайшийЭтап(закупка, документ.Дата), out новаяИнформацияОбИсполнении);

            // Only new objects are remembered here, so later calls can find them by procurement
            // and stage.
            if (новаяИнформацияОбИсполнении)
                добавленныеИсполнения.Add((закупка, найденоеОбъектИсполнения));

            // The link is recorded for found and new objects alike; repeated links for one
            // delivery add entries of which only the first is read.
            if ((документLight as ДокументОбОплатеLight)?.ОплатаЗаПоставку?.Поставка != null)
            {
                исполненияДляПоставок.Add(((документLight as ДокументОбОплатеLight).ОплатаЗаПоставку.Поставка, найденоеОбъектИсполнения));
            }

            return найденоеОбъектИсполнения;
        }

        private ИнформацияОбИсполнении НайтиИлиСоздатьОплату(Закупка закупка, List<ИнформацияОбИсполнении> используемыеИсполнения, ДокументОбИсполнении документ,ДокументОбИсполненииLight документLight, ЭтапИсполненияВКонтракте этап, out bool новаяИнформацияОбИсполнении)
        {
            новаяИнформацияОбИсполнении = false;

            var оплатаLight = документLight as ДокументОбОплатеLight;

            ИнформацияОбИсполнении найденоеОбъектИсполнения1 = null, найденоеОбъектИсполнения2 = null;

            // A hit means an earlier payment for the same delivery already chose an object; it is
            // kept in both variables, the first marking it as already taken.
            if ((оплатаLight?.ОплатаЗаПоставку?.Поставка != null) && исполненияДляПоставок.Any(x => x.Item1 == оплатаLight.ОплатаЗаПоставку.Поставка))
            {
                найденоеОбъектИсполнения1 = исполненияДляПоставок.FirstOrDefault(x => x.Item1 == оплатаLight.ОплатаЗаПоставку.Поставка).Item2;
                найденоеОбъектИсполнения2 = найденоеОбъектИсполнения1;
            }

            if (найденоеОбъектИсполнения2 == null) //если не нашли то ищем по другим объектам исполнения
            {
                // With no linked execution the predicate compares with null, which can only yield
                // null, so the search goes on.
                найденоеОбъектИсполнения2 = используемыеИсполнения.FirstOrDefault
                    (x => x == оплатаLight?.ОплатаЗаПоставку?.Исполнение);
            }

            if (найденоеОбъектИсполнения2 == null) //еще поищем в закупке
            {
                найденоеОбъектИсполнения2 = закупка?.Контракт?.ИнформацияОбИсполнении?.FirstOrDefault
                    (x => x == оплатаLight?.ОплатаЗаПоставку?.Исполнение);
            }

            // A delivery with a publication date leads to a new object unless an earlier payment
            // for it already chose one; otherwise the object found above, or a new object of the
            // same procurement and stage, is reused.
            var result = оплатаLight?.ОплатаЗаПоставку?.Поставка?.ДатаПубликации != null
                             ? НайтиИлиСоздатьОплатуПоставкаОпубликована(закупка, документ, найденоеОбъектИсполнения2, найденоеОбъектИсполнения1, out новаяИнформацияОбИсполнении)
                             : НайтиИлиСоздатьОплатуПоставкаНЕОпубликована(закупка, документ, этап, найденоеОбъектИсполнения2, out новаяИнформацияОбИсполнении);

            // For a new object the source document's files are copied onto its first payment
            // document, if it has one; документ must then be a ДокументОбОплате or the cast
            // throws.
            if (новаяИнформацияОбИсполнении)
            {
                var документОбОплате = result.ДокументыОбОплате.FirstOrDefault();
                документОбОплате?.SetFiles(((ДокументОбОплате) документ).Файлы.Select(x => x.CreateCopy()));
            }
                       
            return result;
        }

        private ИнформацияОбИсполнении НайтиИлиСоздатьОплатуПоставкаНЕОпубликована(Закупка закупка, ДокументОбИсполнении документ, ЭтапИсполненияВКонтракте этап, ИнформацияОбИсполнении result, out bool новаяИнформацияОбИсполнении)
        {
            новаяИнформацияОбИсполнении = false;

            if (result == null)
                result = добавленныеИсполнения.Where(x => x.Item1.Id == закупка.Id).Select(x => x.Item2).FirstOrDefault(x => x.IsSameЭтап(этап));

            if (result == null)
            {
                result = CreateНовоеИсполнение(закупка, документ.Дата);
                новаяИнформацияОбИсполнении = true;
            }

            return result;
        }

        private ИнформацияОбИсполнении НайтиИлиСоздатьОплатуПоставкаОпубликована(Закупка закупка, ДокументОбИсполнении документ, ИнформацияОбИсполнении copyFrom, ИнформацияОбИсполнении ужеСкопировано, out bool новаяИнформацияОбИсполнении)
        {
            новаяИнформацияОбИсполнении = false;

            if (ужеСкопировано != null)
                return ужеСкопировано;

            var файлыВПоставке = new List<ПрикрепленныйФайлВПоставке>();

            if (copyFrom != null)
                файлыВПоставке = copyFrom.ДокументыОПоставке.WithEnumerable().SelectMany(x => x.Файлы).Select(x => x.CreateCopy()).ToList();

            var result = CreateНовоеИсполнение(закупка, документ.Дата);

            новаяИнформацияОбИсполнении = true;

            return result;
        }

        private ИнформацияОбИсполнении НайтиИлиСоздатьПоставку(Закупка закупка, ДокументОбИсполнении документ, ЭтапИсполненияВКонтракте этап, out bool новаяИнформацияОбИсполнении)
        {
            новаяИнформацияОбИсполнении = false;

            // Deliveries look only among objects created by this instance, so a contract's
            // existing object is not reused here.
            var result = добавленныеИсполнения.Where(x => x.Item1.Id == закупка.Id).Select(x => x.Item2).FirstOrDefault(x => x.IsSameЭтап(этап));

            if (result == null)
            {
                result = CreateНовоеИсполнение(закупка, документ.Дата);
                новаяИнформацияОбИсполнении = true;
            }

            return result;
        }

        private ИнформацияОбИсполнении CreateНовоеИсполнение(Закупка закупка, DateTime датаИсполнения)
        {
            // The stage is looked up again from the date; with no stage all three stage fields
            // stay null.
            var этап = GetБлижайшийЭтап(закупка, датаИсполнения);
            var исполнение = new ИнформацияОбИсполнении();
            исполнение.ЭтапSID = этап?.SID;
            исполнение.ЭтапEndDate = этап?.EndDate;
            исполнение.ЭтапStartDate = этап?.StartDate;

            return исполнение;
        }


        private ЭтапИсполненияВКонтракте GetБлижайшийЭтап(Закупка закупка, DateTime дата)
        {
            if ((закупка.Контракт?.ЭтапыИсполнения == null) || !закупка.Контракт.ЭтапыИсполнения.Any())
                return null; // Возвращаем пустой.

            // Among stages with an end date, sorted latest first, the last one ending on or after
            // the date is the earliest such stage; past all of them, the latest-ending stage is
            // taken. Example: ends 31 Mar, 30 Jun, 30 Sep and date 15 May match Sep and Jun,
            // giving 30 Jun; date 1 Oct matches none and gives 30 Sep.
            var result = закупка.Контракт?.ЭтапыИсполнения.WithEnumerable().Where(x => x.EndDate != null).OrderByDescending(x => x.EndDate).LastOrDefault(x => дата.Date <= x.EndDate.Value)
                ?? закупка.Контракт?.ЭтапыИсполнения.WithEnumerable().Where(x => x.EndDate != null).MaxBy(x => x.EndDate);

            return result;
        }
    }
}
