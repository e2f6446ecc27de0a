/*
 * Builds Закупка objects from 2020-style plan-schedule positions. СоздатьИзвещение wraps a
 * position in a planning stage, and СоздатьКонтракт wraps it in a new contract.
 * СоздатьЗакупкуПоОзпг handles the special-purchase type, choosing between the two forms and
 * deciding the in-position purchase number. Each path fills ИнформацияОбИнтеграцииСООС with the
 * 2020 plan type and an ИКЗ. That ИКЗ is made by parsing the position's own ИКЗ and overwriting
 * its purchase number. The private helpers convert ОКПД2 entries and payment plans into
 * purchase-side or contract-side objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Domain.Standard.Периоды;



namespace Costs.Tools.Core.СозданиеЗакупокИзППГ
{
    public static class ЗакупкаИзПпгCreator
    {
        public static Закупка СоздатьИзвещение(
            ПозицияПланаГрафикаЗакупок ппг, Заказчик заказчик, int год, IDateTimeSource dateTimeSource = null, 
            string реестровыйНомерПланаГрафика = null, int номерЗакупкиВРамкахПпг = 0, СпособЗакупки способЗакупки = null)
        {
            // With no source given, the current time is used. Only the date part of the source
            // time becomes the planning date.
            dateTimeSource ??= new DateTimeNowSource();

            // Every ОКПД2 entry becomes a specification, and every payment plan becomes a purchase
            // payment plan carrying its full sum. Comparing with true makes a missing
            // public-discussion flag count as false.
            var planirovanie = new ПланированиеЗакупки(dateTimeSource.GetDateTime().Date)
            {
                Название = ппг.НаименованиеОбъектаЗакупки,
                Спецификации = ппг.ОКПД2.Select(CreateСпецификацияЗакупки).ToList(),
                ExplicitSpecifiedПланыОплаты = ппг.ПланыОплаты.Select(CreateПланОплатыЗакупки).ToList(),
                СовместныеТорги = ппг.СовместныеТорги,
                ОрганизаторТоргов = ппг.ОрганизаторТоргов,
                ОбщественноеОбсуждениеОбязательно = ппг.ОбщественноеОбсуждениеОбязательно == true,
            };

            // The cancellation state is copied from the position. The ИКЗ is an empty string when
            // the position's ИКЗ cannot be parsed.
            var result = new Закупка(способЗакупки, заказчик, planirovanie)
            {
                ЗакупкаОтменена = ппг.Отменена(),
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС
                {
                    НомерПозицииВПланГрафике = ппг.РеестровыйНомер,
                    РеестровыйНомерПланаГрафикаЯвный = реестровыйНомерПланаГрафика,
                    ТипПланаГрафика = ТипПланаГрафика.С2020года,
                    НомерЗакупкиВРамкахППГ = номерЗакупкиВРамкахПпг,
                    ИКЗ=СформироватьИКЗ2020(ппг, номерЗакупкиВРамкахПпг)
                }
            };
            return result;
        }

        /// <summary>
        /// Works like СоздатьИзвещение but wraps the data in a contract. Payment plans keep their
        /// full ОбщаяСумма as СуммаВРублях.
        /// </summary>
        public static Закупка СоздатьКонтракт(
            ПозицияПланаГрафикаЗакупок ппг, Заказчик заказчик, IDateTimeSource dateTimeSource = null, 
            string реестровыйНомерПланаГрафика = null, int номерЗакупкиВРамкахПпг = 0, 
            СпособЗакупки способЗакупки = null)
        {
            dateTimeSource ??= new DateTimeNowSource();

            var kontrakt = new Контракт(null, dateTimeSource.GetDateTime().Date)
            {
                ПредметКонтракта = ппг.НаименованиеОбъектаЗакупки,
                Спецификации = ппг.ОКПД2.Select(CreateСпецификацияКонтракта).ToList(),
                ExplicitSpecifiedПланОплаты = ппг.ПланыОплаты.Select(CreateПланОплатыКонтракта).ToList(),
                ЭтапыИсполнения = new List<ЭтапИсполненияВКонтракте>{
                    new ЭтапИсполненияВКонтракте
                    {
                        // The single execution stage starts on DateTime.Today from the system
                        // clock, not from dateTimeSource. A fixed source therefore changes the
                        // contract date but not this start date.
                        StartDate = DateTime.Today
                    }
                }
            };

            var result = new Закупка(способЗакупки, заказчик, kontrakt)
            {
                ЗакупкаОтменена = ппг.Отменена(),
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС
                {
                    НомерПозицииВПланГрафике = ппг.РеестровыйНомер,
                    РеестровыйНомерПланаГрафикаЯвный = реестровыйНомерПланаГрафика,
                    ТипПланаГрафика = ТипПланаГрафика.С2020года,
                    НомерЗакупкиВРамкахППГ = номерЗакупкиВРамкахПпг,
                    ИКЗ = СформироватьИКЗ2020(ппг, номерЗакупкиВРамкахПпг)
                }
            };
            return result;
        }

        /// <summary>
        /// Both overloads, for ordinary and special positions, read Икз and delegate to
        /// ПрисвоитьНомерВРамкахПозицииИКВР.
        /// </summary>
        private static string СформироватьИКЗ2020(ПозицияПланаГрафикаЗакупок ппг, int номерЗакупкиВРамкахПпг)
        {
            return ПрисвоитьНомерВРамкахПозицииИКВР(номерЗакупкиВРамкахПпг, ппг.Икз);
        }

        /// <summary>
        /// Returns "" rather than throwing when the text is not a parsable ИКЗ. Otherwise it parses
        /// the text, overwrites НомерЗакупкиВРамкахППГ and renders the result. With number 3, the
        /// rendered ИКЗ carries 3 in that field and keeps everything else from the position.
        /// </summary>
        private static string ПрисвоитьНомерВРамкахПозицииИКВР(int номерЗакупкиВРамкахПпг, string икзПпгСтрокой)
        {
            if (!ИКЗ.IsParsableИКЗ(икзПпгСтрокой))
                return "";

            var икз = ИКЗППГ20.Parse(икзПпгСтрокой);
            икз.НомерЗакупкиВРамкахППГ=номерЗакупкиВРамкахПпг;
            return икз.ToString();
        }

        private static string СформироватьИКЗ2020(ОсобаяЗакупкаПланаГрафикаЗакупок ппг, int номерЗакупкиВРамкахПпг)
        {
            return ПрисвоитьНомерВРамкахПозицииИКВР(номерЗакупкиВРамкахПпг, ппг.Икз);
        }

        private static ПланОплатыЗакупки CreateПланОплатыЗакупки(ПланОплатыПГ планОплаты)
        {
            var планОплатыЗакупки = new ПланОплатыЗакупки(планОплаты.Год, планОплаты.КБК, планОплаты.ИсточникФинансирования);
            // The whole ОбщаяСумма is added as a single amount at default(ЧастьГода) rather than
            // spread across parts of the year.
            планОплатыЗакупки.MonthlyAmount.AddAmount(планОплаты.ОбщаяСумма, default(ЧастьГода));
            планОплатыЗакупки.Подразделение = планОплаты.Подразделение;
            планОплатыЗакупки.Статья = планОплаты.Статья;
            return планОплатыЗакупки;
        }

        /// <summary>
        /// Special-position notice plans carry year, КБК, source, subdivision and article but no
        /// amount at all. The contract counterpart sets the amount explicitly to 0.
        /// </summary>
        private static ПланОплатыЗакупки CreateПланОсобойОплатыИзвещения(ПланОплатыОсобойППГ планОплаты)
        {
            return new ПланОплатыЗакупки(планОплаты.Год, планОплаты.КБК, планОплаты.ИсточникФинансирования)
            {
                Подразделение = планОплаты.Подразделение,
                Статья = планОплаты.Статья
            };
        }

        private static СпецификацияЗакупки CreateСпецификацияЗакупки(ОКПД2ППГ20 окпдПпг)
        {
            return new СпецификацияЗакупки
            {
                Описание = окпдПпг.Название,
                ОКПД = окпдПпг.Код,
                КлассификаторКода = КлассификаторКода.ОКПД2
            };
        }

        private static ПланОплатыКонтракта CreateПланОплатыКонтракта(ПланОплатыПГ планОплаты)
        {
            return new ПланОплатыКонтракта
            {
                Год = планОплаты.Год,
                КБК = планОплаты.КБК,
                ИсточникФинансирования = планОплаты.ИсточникФинансирования,
                СуммаВРублях = планОплаты.ОбщаяСумма,
                Подразделение = планОплаты.Подразделение,
                Статья = планОплаты.Статья
            };
        }

        private static ПланОплатыКонтракта CreateПланОсобойОплатыКонтракта(ПланОплатыОсобойППГ планОплаты)
        {
            return new ПланОплатыКонтракта
            {
                Год = планОплаты.Год,
                КБК = планОплаты.КБК,
                ИсточникФинансирования = планОплаты.ИсточникФинансирования,
                СуммаВРублях = 0,
                Подразделение = планОплаты.Подразделение,
                Статья = планОплаты.Статья
            };
        }

        /// <summary>
        /// The purchase number starts as последнийНомерЗакупкиВРамкахПпг + 1, so a last number of 4
        /// gives 5. A notice is built when извещение is true, whatever the type. A contract with
        /// that number is built for the medicines type. Any other type is mapped to a sole-supplier
        /// basis, and a direct contract resets the number to 0 (otherwise it stays at 5), after
        /// which the ИКЗ is recomputed. A type with no mapping makes GetValueOrDefault store the
        /// default basis.
        /// </summary>
        public static Закупка СоздатьЗакупкуПоОзпг(ОсобаяЗакупкаПланаГрафикаЗакупок озпг, bool извещение, Заказчик заказчик, int год, IDateTimeSource dateTimeSource = null, 
            string реестровыйНомерПланаГрафика = null, int последнийНомерЗакупкиВРамкахПпг = 0, 
            СпособЗакупки способЗакупки = null)
        {
            // The local function fills in dateTimeSource lazily, so a missing source is defaulted
            // only on the contract paths. It also puts the given ИКЗ into ИКЗДляПрямогоДоговора,
            // and its payment plans all have a zero amount.
            Контракт CreateContract(string икзКонтракта)
            {
                dateTimeSource ??= new DateTimeNowSource();
                return new Контракт(null, dateTimeSource.GetDateTime().Date)
                {
                    ПредметКонтракта = озпг.НаименованиеОбъектаЗакупки,
                    ExplicitSpecifiedПланОплаты = озпг.ПланыОплаты.Select(CreateПланОсобойОплатыКонтракта).ToList(),
                    ЭтапыИсполнения = new List<ЭтапИсполненияВКонтракте>{
                        new ЭтапИсполненияВКонтракте
                        {
                            StartDate = DateTime.Today
                        }
                    },
                    ИКЗДляПрямогоДоговора = икзКонтракта
                };
            }
            Закупка result;
            var номерЗакупкиВРамкахПпг=последнийНомерЗакупкиВРамкахПпг+1;
            string икз = СформироватьИКЗ2020(озпг, номерЗакупкиВРамкахПпг);
            // The notice path gets no specifications from the position. Its ИКЗ still uses the
            // last number + 1 and is stored only in the integration info.
            if (извещение)
            {
                dateTimeSource ??= new DateTimeNowSource();

                var planirovanie = new ПланированиеЗакупки(dateTimeSource.GetDateTime().Date)
                {
                    Название = озпг.НаименованиеОбъектаЗакупки,
                    ExplicitSpecifiedПланыОплаты = озпг.ПланыОплаты.Select(CreateПланОсобойОплатыИзвещения).ToList()
                };

                result = new Закупка(способЗакупки, заказчик, planirovanie);
            }
            else if(озпг.Тип==ТипОсобойЗакупки.ЛекарстваПоМедицинскимПоказаниям2022)
            {
                result = new Закупка(способЗакупки, заказчик, CreateContract(икз));
            }
            else
            {
                var ОКЕП = ОснованиеЗаключенияКонтрактаЕПToТипОсобойЗакупкиMapping.Get(озпг.Тип);
                if (ЕдинственныйПоставщикHelper.IsПрямойДоговор(ОКЕП))
                {
                    номерЗакупкиВРамкахПпг = 0;
                }
                else
                {
                    // This gives the same value as the initial assignment. It is repeated so the
                    // number is set explicitly on both sides of the direct-contract check before
                    // the ИКЗ is recomputed.
                    номерЗакупкиВРамкахПпг=последнийНомерЗакупкиВРамкахПпг+1;
                }
                икз = СформироватьИКЗ2020(озпг, номерЗакупкиВРамкахПпг);
                result = new Закупка(способЗакупки, заказчик, CreateContract(икз))
                {
                    ОснованиеЗаключенияКонтрактаЕП = ОКЕП.GetValueOrDefault(),
                };
            }

            // Set after construction for all three branches, so the stored number and ИКЗ are
            // whatever the chosen branch left: 0 for a direct contract, otherwise the last number
            // + 1.
            result.ЗакупкаОтменена = озпг.Отменена();
            result.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС
            {
                НомерПозицииВПланГрафике = озпг.РеестровыйНомер,
                РеестровыйНомерПланаГрафикаЯвный = реестровыйНомерПланаГрафика,
                ТипПланаГрафика = ТипПланаГрафика.С2020года,
                НомерЗакупкиВРамкахППГ = номерЗакупкиВРамкахПпг,
                ИКЗ=икз
            };

            return result;
        }

        /// <summary>
        /// Mirrors CreateСпецификацияЗакупки field for field but produces the contract-side
        /// specification type.
        /// </summary>
        private static СпецификацияКонтракта CreateСпецификацияКонтракта(ОКПД2ППГ20 окпдПпг)
        {
            return new СпецификацияКонтракта
            {
                Описание = окпдПпг.Название,
                ОКПД = окпдПпг.Код,
                КлассификаторКода = КлассификаторКода.ОКПД2
            };
        }
    }
}
