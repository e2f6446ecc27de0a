/*
 * Builds a Закупка from a procurement preparation model and an optional NMCK calculation.
 * InitProvider must run first: it stores the model and the calculation, and it loads the
 * calculation into the ЗакупкаИзНМЦК provider. CreateЗакупку then runs the selection presenter in
 * notice-only mode and returns at once if the user cancelled. For any result other than
 * СозданаИзПГ it fills in a default СпособЗакупки and Заказчик. It then replaces the planning
 * specifications with one specification per preparation position. Each specification takes its
 * unit price from the matching calculation row and its characteristics from the KTRU-selected and
 * custom characteristics of that position.
 */
#nullable enable

namespace Costs.Presentation.Forms {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Controls.Models;
    using НМЦК.АнализРынка.ЗакупкаИзНМЦК;
    using Costs.Domain;
    using Costs.Domain.Interfaces;
    using Costs.Domain.Закупки;
    using Costs.Domain.Контракты;
    using Costs.Domain.Характеристики;
    using Costs.Domain.РасчетНМЦК.АнализРынка;
    using Costs.Domain.ReadonlyСправочники;
    using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
    using Decree;
    using ClientApi.Interfaces;
    using Mirivex.Domain.Standard_1_2;

    /// <summary>
    /// Holds the model and calculation from the last InitProvider call, so every later
    /// CreateЗакупку builds specifications from that same data.
    /// </summary>
    public class ЗакупкаИзФормированиеЗакупкиCreator : IЗакупкаИзФормированиеЗакупкиCreator {
        private readonly Func<ВыборППГДляСозданияЗакупкиPresenter> _выборППГдляСозданияЗакупкиPresenterProvider;
        private readonly IЗаказчикService _заказчикService;
        private readonly IСпособЗакупкиService _способЗакупкиService;
        private readonly IПоискКТРУService _поискКТРУService;
        private readonly OkeiService _okeiService;
        /// <summary>
        /// Assigned only in InitProvider. ЗаполнитьПланирование reads it, so calling CreateЗакупку
        /// before InitProvider dereferences null.
        /// </summary>
        private ProcurementPreparationFullModel _procurementPreparationFullModel = null!;
        /// <summary>
        /// When this is null, no calculation rows are read: unit prices stay null and the price
        /// method falls back to Минимальное.
        /// </summary>
        private NMCKCalculation? _calculation;
        /// <summary>
        /// Created once per creator. Init is only called for a non-null calculation, so a later
        /// InitProvider with null leaves the earlier data in the provider, but that data is not
        /// read because _calculation is null.
        /// </summary>
        private ЗакупкаИзНМЦКНовыйProvider _закупкаИзНМЦКProvider = new();

        public ЗакупкаИзФормированиеЗакупкиCreator(Func<ВыборППГДляСозданияЗакупкиPresenter> выборПпГдляСозданияЗакупкиPresenterProvider,
            IЗаказчикService заказчикService, IСпособЗакупкиService способЗакупкиService, IПоискКТРУService поискКТРУService, OkeiService okeiService) {
            _выборППГдляСозданияЗакупкиPresenterProvider = выборПпГдляСозданияЗакупкиPresenterProvider;
            _заказчикService = заказчикService;
            _способЗакупкиService = способЗакупкиService;
            _поискКТРУService = поискКТРУService;
            _okeiService = okeiService;
        }

        /// <summary>
        /// Returns the presenter's закупка together with its result code. On ОтмененоПользователем
        /// the pair is returned untouched and no planning data is written.
        /// </summary>
        public (Закупка? Закупка, РезультатСозданияЗакупки РезультатСозданияЗакупки) CreateЗакупку() {
            var (закупка, результатСозданияЗакупки) = ВыбратьИСформироватьЗакупкуИзППГ();
            if (результатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем) {
                return (закупка, результатСозданияЗакупки);
            }
            // Every non-cancelled result except СозданаИзПГ gets defaults. The null-forgiving
            // operator relies on the presenter returning a закупка whenever it does not report
            // cancellation. Заказчик is the one with the lowest Id, or null when GetAll returns
            // nothing.
            if (результатСозданияЗакупки != РезультатСозданияЗакупки.СозданаИзПГ) {
                закупка!.СпособЗакупки = _способЗакупкиService.Find(Закон.Нет, ТипРазмещения.Обычное, ПодтипРазмещения.НеЗадан);
                закупка.Заказчик = _заказчикService.GetAll().OrderBy(x => x.Id).FirstOrDefault();
            }
            // Clearing must come before filling, or the specifications already on the presenter's
            // закупка would stay alongside the new ones.
            ОчиститьПланирование(закупка!);
            ЗаполнитьПланирование(закупка!);
            return (закупка, результатСозданияЗакупки);
        }

        /// <summary>
        /// Stores both inputs for the next CreateЗакупку. The calculation is wrapped in an
        /// NmckStoreModel so the provider can produce the calculation rows used for prices.
        /// </summary>
        public void InitProvider(ProcurementPreparationFullModel procurementPreparationFullModel, NMCKCalculation? calculation) {
            _procurementPreparationFullModel = procurementPreparationFullModel;
            _calculation = calculation;
            if(calculation != null) _закупкаИзНМЦКProvider.Init(new NmckStoreModel { Calculation = calculation });
        }

        /// <summary>
        /// The factory is called on every run, so each CreateЗакупку works with a new presenter.
        /// The mode is set before Run so the selection is limited to ТолькоИзвещения.
        /// </summary>
        private (Закупка? Закупка, РезультатСозданияЗакупки РезультатСозданияЗакупки) ВыбратьИСформироватьЗакупкуИзППГ() {
            var presenter = _выборППГдляСозданияЗакупкиPresenterProvider();
            presenter.Mode = ВыборПпгДляСозданияЗакупкиMode.ТолькоИзвещения;
            var (закупка, результатСозданияЗакупки) = presenter.Run();
            return (закупка, результатСозданияЗакупки);
        }

        /// <summary>
        /// Copies the preparation's creation date and name onto the planning, then adds one
        /// specification per position, in the order the positions are listed.
        /// </summary>
        private void ЗаполнитьПланирование(Закупка закупка) {
            // Null-propagating, so EntityCreationUtc becomes null when CreationDate is null.
            закупка.EntityCreationUtc = _procurementPreparationFullModel.CreationDate?.DateTime;
            закупка.ExplicitSpecifiedПланированиеЗакупки.Название = _procurementPreparationFullModel.Name;

            // Without a calculation this is an array of nulls as long as Positions, so every
            // lookup below finds nothing. For example, with 3 positions it is [null, null, null],
            // and each position's row and price end up null.
            var строкиРасчета = _calculation != null
                ? _закупкаИзНМЦКProvider.GetСтрокиРасчета().ToArray()
                : new СтрокаРасчетаНМЦКАнализРынка[_procurementPreparationFullModel.Positions.Count];
            // Pairs each position with the first calculation row whose
            // ProcurementPreparationPositionId equals the position Id. When several rows match,
            // the first wins; when none match, the row is null. The ?. in the predicate tolerates
            // the null elements of the fallback array.
            foreach (var (position, СтрокаРасчетаНМЦКАнализРынка) in _procurementPreparationFullModel.Positions.Select(position => (position, строкиРасчета.FirstOrDefault(нмцкItem => нмцкItem?.ProcurementPreparationPositionId == position.Id))).ToArray()) {
                // Учитывается мин/сред при расчете, т.к. формула при запуске отличается
                var способ = _calculation?.AggregationFunc == AggregationFunc.Avg
                    ? НМЦКАнализРынкаСпособРасчетаЦены.Среднее
                    : НМЦКАнализРынкаСпособРасчетаЦены.Минимальное;
                // When position.Okei is null, FindЕдиницаИзмерения is called with a null code.
                // ЦенаЗаЕдиницу is null whenever no calculation row was paired with the position.
                var specification = new СпецификацияЗакупки {
                    Описание = position.Name,
                    ЕдиницаИзмерения = _okeiService.FindЕдиницаИзмерения(position.Okei?.Code),
                    ТипОбъектаЗакупки = FromPurchaseType(position.PurchaseType),
                    ОбоснованиеТекстовыхХарактеристик = position.CustomCharsInclusionExplanation,
                    Количество = position.Count,
                    ЦенаЗаЕдиницу = СтрокаРасчетаНМЦКАнализРынка?.GetЦенаДляИзвещения(способ),
                    НевозможноОпределитьКоличество = false
                };
                // Runs after the initializer so the sum is computed from the Количество and
                // ЦенаЗаЕдиницу that were just set.
                specification.UpdateСумма();
                // A position with an empty code gets no characteristics and no classifier code;
                // its specification is added as built above.
                if (!string.IsNullOrEmpty(position.Code)) {
                    // This one check decides both whether the KTRU catalogue is searched and which
                    // classifier is passed to SetОкпдИлиКтру.
                    var isKtru = Okpd2Helper.IsKtru(position.Code);
                    var characteristics = Enumerable.Empty<ХарактеристикаОбъектаЗакупки>();
                    if (isKtru) {
                        // The full catalogue entry is fetched so that each selected characteristic
                        // can be matched with its catalogue version by code.
                        var ktru = _поискКТРУService.FindFullКтру(position.Code!);
                        if (position.SelectedChars != null) {
                            // ParseSelectedCharacteristics is an iterator, so nothing is parsed
                            // until ToList below. Selected characteristics come before custom ones
                            // in the final list.
                            IEnumerable<ХарактеристикаОбъектаЗакупки> charactristics1 = ParseSelectedCharacteristics(position.SelectedChars, ktru);
                            characteristics = characteristics.Concat(charactristics1);
                        }
                    }
                    // Custom characteristics are added for both KTRU and ОКПД2 codes.
                    if (position.CustomChars != null) {
                        var charactristics2 = ParseCustomCharacteristics(position.CustomChars);
                        characteristics = characteristics.Concat(charactristics2);
                    }
                    // ToList runs both deferred iterators, so any exception thrown while parsing
                    // characteristics is raised here.
                    specification.Характеристики = characteristics.ToList();
                    specification
                        .SetОкпдИлиКтру(position.Code!, isKtru ? КлассификаторКода.Ктру : КлассификаторКода.Окпд2);
                }
                закупка.ExplicitSpecifiedПланированиеЗакупки
                    .AddСпецификация(specification);
            }
        }

        /// <summary>
        /// When Спецификации is null, nothing is cleared.
        /// </summary>
        private void ОчиститьПланирование(Закупка закупка) {
            закупка.ExplicitSpecifiedПланированиеЗакупки
                .Спецификации?.Clear();
        }

        /// <summary>
        /// Yields one characteristic per selected item, in input order. Type, kind and choice type
        /// come from the characteristic definition; the instruction comes from the selection
        /// itself.
        /// </summary>
        private IEnumerable<ХарактеристикаОбъектаЗакупки> ParseSelectedCharacteristics(IReadOnlyList<ProcurementPreparationPositionCharacteristicModel> selectedChars, КТРУ ktru) {
            foreach (var procurementPreparationPositionCharacteristicModel in selectedChars) {
                var характеристика = new ХарактеристикаОбъектаЗакупки {
                    Code = procurementPreparationPositionCharacteristicModel.Char.Code,
                    Наименование = procurementPreparationPositionCharacteristicModel.Char.Name,
                    НаименованиеКакНаFtp = procurementPreparationPositionCharacteristicModel.Char.NameOnFtp,
                    Тип = FromKTRUCharacteristicType(procurementPreparationPositionCharacteristicModel.Char.Type),
                    Вид = FromKTRUCharacteristicKind(procurementPreparationPositionCharacteristicModel.Char.Kind),
                    ТипВыбора = FromKTRUCharacteristicChoiceType(procurementPreparationPositionCharacteristicModel.Char.ChoiceType),
                    ОбязательнаКПрименению = procurementPreparationPositionCharacteristicModel.Char.IsRequired,
                    Инструкция = FromCharacteristicInstruction(procurementPreparationPositionCharacteristicModel.Instruction)
                };
                
                // Values are filled before the catalogue lookup, so the unit update on the next
                // step sees the quantitative values.
                ЗаполнитьЗначенияFromKtruCharValue(характеристика, procurementPreparationPositionCharacteristicModel.Values);
                
                // Требование из ТЗ заполнять параметр "ЕдиницаИзмерения" в метаданных, если тип характеристики - количественная.
                // Если мы берем значение из справочника КТРУ - деолжны дополнительно все взять из FTP
                var charFoundInKtru = ktru.Характеристики.FirstOrDefault(c => c.Код == характеристика.Code);
                характеристика.ОбновитьЕдизмКоличественныхЗначенийИзСправочнойХарактеристики(charFoundInKtru);

                yield return характеристика;
            }
        }
        
        /// <summary>
        /// Builds characteristics that have no Code, using the custom name both as Наименование and
        /// as НаименованиеКакНаFtp.
        /// </summary>
        private IEnumerable<ХарактеристикаОбъектаЗакупки> ParseCustomCharacteristics(IReadOnlyList<ProcurementPreparationPositionCustomCharacteristic> customChars) {
            foreach (var customCharacteristicModel in customChars) {
                var характеристика = new ХарактеристикаОбъектаЗакупки {
                    Наименование = customCharacteristicModel.Name,
                    НаименованиеКакНаFtp = customCharacteristicModel.Name,
                    Тип = FromCustomCharacteristicType(customCharacteristicModel.Type),
                    Инструкция = FromCharacteristicInstruction(customCharacteristicModel.Instruction)
                };

                // The characteristic's single Okei is applied to every quantitative value it has.
                ЗаполнитьЗначенияFromCustomCharValue(характеристика, customCharacteristicModel.Values, customCharacteristicModel.Okei);
                
                // Drops entries that have neither a name nor any values, so blank custom rows
                // added to a position do not reach the specification.
                if (!string.IsNullOrEmpty(характеристика.Наименование) || характеристика.ЕстьЗначенияХарактеристик()) {
                    yield return характеристика;
                }
            }
        }

        /// <summary>
        /// A value with a non-empty TextDescription becomes a qualitative value. Otherwise it
        /// becomes quantitative: a concrete value when Val is set, or else a range whose bounds are
        /// set from the inequality signs.
        /// </summary>
        private void ЗаполнитьЗначенияFromKtruCharValue(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки,
            List<KtruCharValue> values) {
            foreach (var ktruCharValue in values) {
                if (string.IsNullOrEmpty(ktruCharValue.TextDescription)) {
                    var charVal = new ЗначениеКоличественнойХарактеристикиЗакупки();
                    if (ktruCharValue.Val != null) {
                        charVal.ДиапазонЗначений = null;
                        charVal.КонкретноеЗначение = ktruCharValue.Val;
                    } else {
                        charVal.КонкретноеЗначение = null;

                        // charVal is new, so this always creates the range.
                        charVal.ДиапазонЗначений ??= new ДиапазонЗначений();
                        // A bound is written only when its sign parses and belongs to the expected
                        // side. A sign that parses as Max side in the Min slot leaves Min and
                        // MinLimit unset. An included sign gives Включительно and an excluded one
                        // gives Исключительно.
                        if (TryParseДиапазонЗначений(ktruCharValue.MinInequalitySign, Side.Min, out var minLimit)) {
                            charVal.ДиапазонЗначений.Min = ktruCharValue.Min;
                            charVal.ДиапазонЗначений.MinLimit = minLimit ? МинимальнаяГраница.Включительно : МинимальнаяГраница.Исключительно;
                        }
                        if (TryParseДиапазонЗначений(ktruCharValue.MaxInequalitySign, Side.Max, out var maxLimit)) {
                            charVal.ДиапазонЗначений.Max = ktruCharValue.Max;
                            charVal.ДиапазонЗначений.MaxLimit = maxLimit ? МаксимальнаяГраница.Включительно : МаксимальнаяГраница.Исключительно;
                        }
                    }
                    характеристикаОбъектаЗакупки.КоличественныеЗначения.Add(charVal);
                } else {
                    var charVal = new ЗначениеКачественнойХарактеристикиЗакупки {
                        ОписаниеКачественнойХарактеристики = ktruCharValue.TextDescription
                    };
                    характеристикаОбъектаЗакупки.КачественныеЗначения.Add(charVal);
                }
            }
        }

        /// <summary>
        /// Returns true only when the parsed side equals neededSide. included reflects the parse
        /// even when the side does not match. A ParseКоличествоException yields false with included
        /// false; any other exception propagates to the caller.
        /// </summary>
        private bool TryParseДиапазонЗначений(string? sign, Side neededSide, out bool included) {
            try {
                var (side, isIncluded) = КоличественныеЗначенияParser.ParseSide(sign);
                included = isIncluded;
                return side == neededSide;
            } catch (ParseКоличествоException) {
                included = false;
                return false;
            }
        }

        /// <summary>
        /// Mirrors the KTRU path, with two differences: Min and Max are always copied, even when
        /// null, and limits come from the stored equality signs. Each quantitative value gets the
        /// unit looked up from okei when okei is present.
        /// </summary>
        private void ЗаполнитьЗначенияFromCustomCharValue(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки, List<ProcurementPreparationPositionCustomCharacteristicValue> values, OKEIItem? okei) {
            foreach (var customCharacteristicModelValue in values) {
                if (string.IsNullOrEmpty(customCharacteristicModelValue.PlainTextValue)) {
                    var charVal = new ЗначениеКоличественнойХарактеристикиЗакупки();
                    if (okei != null) {
                        charVal.ЕдиницаИзмерения = _okeiService.FindЕдиницаИзмерения(okei.Code);
                    }
                    if (customCharacteristicModelValue.ConcreteQuantitativeValue != null) {
                        charVal.ДиапазонЗначений = null;
                        charVal.КонкретноеЗначение = customCharacteristicModelValue.ConcreteQuantitativeValue;
                    } else {
                        charVal.КонкретноеЗначение = null;
                        charVal.ДиапазонЗначений ??= new ДиапазонЗначений();
                        charVal.ДиапазонЗначений.Min = customCharacteristicModelValue.FirstQuantitativeValue;
                        // A less-than sign or a null sign in the first slot gives a null MinLimit.
                        // The same holds for greater-than signs in the second slot.
                        charVal.ДиапазонЗначений.MinLimit = FromMinEqualitySign(customCharacteristicModelValue.FirstQuantitativeValueSign);
                        charVal.ДиапазонЗначений.Max = customCharacteristicModelValue.SecondQuantitativeValue;
                        charVal.ДиапазонЗначений.MaxLimit = FromMaxEqualitySign(customCharacteristicModelValue.SecondQuantitativeValueSign);
                    }
                    характеристикаОбъектаЗакупки.КоличественныеЗначения.Add(charVal);
                } else {
                    var charVal = new ЗначениеКачественнойХарактеристикиЗакупки {
                        ОписаниеКачественнойХарактеристики = customCharacteristicModelValue.PlainTextValue
                    };
                    характеристикаОбъектаЗакупки.КачественныеЗначения.Add(charVal);
                }
            }
        }

        /// <summary>
        /// Null or unlisted instructions map to null rather than to a default instruction.
        /// </summary>
        private ИнструкцияХарактеристики? FromCharacteristicInstruction(CharacteristicInstruction? characteristicInstruction) => characteristicInstruction switch {
            CharacteristicInstruction.CharacteristicValuesRange => ИнструкцияХарактеристики.УказываетсяДиапазонЗначений,
            CharacteristicInstruction.SpecificCharacteristicValue => ИнструкцияХарактеристики.УказываетсяКонкретноеЗначение,
            CharacteristicInstruction.CannotBeChangedByParticipant => ИнструкцияХарактеристики.НеМожетБытьИзмененоУчастником,
            CharacteristicInstruction.OneOrMoreCharacteristicValues => ИнструкцияХарактеристики.МожетБытьОдноИлиНесколькоЗначений,
            CharacteristicInstruction.AllCharacteristicValues => ИнструкцияХарактеристики.УказываютсяВсеЗначения,
            CharacteristicInstruction.OnlyOneCharacteristicValue => ИнструкцияХарактеристики.ТолькоОдноЗначениеХарактеристики,
            _ => default(ИнструкцияХарактеристики?)
        };

        /// <summary>
        /// Only Quantitative gives the quantitative type; null and every other value give the
        /// qualitative one.
        /// </summary>
        private ТипХарактеристикиКачественнаяКоличественная FromKTRUCharacteristicType(KTRUCharacteristicType? ktruCharacteristicType) => ktruCharacteristicType switch {
            KTRUCharacteristicType.Quantitative => ТипХарактеристикиКачественнаяКоличественная.КоличественнаяХарактеристика,
            _ => ТипХарактеристикиКачественнаяКоличественная.КачественнаяХарактеристика
        };

        /// <summary>
        /// Range and SpecificValue are quantitative; PlainText, null and any other value are
        /// qualitative.
        /// </summary>
        private ТипХарактеристикиКачественнаяКоличественная FromCustomCharacteristicType(ProcurementPreparationPositionCustomCharacteristicType? procurementPreparationPositionCustomCharacteristicType) => procurementPreparationPositionCustomCharacteristicType switch {
            ProcurementPreparationPositionCustomCharacteristicType.PlainText => ТипХарактеристикиКачественнаяКоличественная.КачественнаяХарактеристика,
            ProcurementPreparationPositionCustomCharacteristicType.Range => ТипХарактеристикиКачественнаяКоличественная.КоличественнаяХарактеристика,
            ProcurementPreparationPositionCustomCharacteristicType.SpecificValue => ТипХарактеристикиКачественнаяКоличественная.КоличественнаяХарактеристика,
            _ => ТипХарактеристикиКачественнаяКоличественная.КачественнаяХарактеристика
        };

        /// <summary>
        /// Null or unlisted kinds map to null.
        /// </summary>
        private ВидИзмененияХарактеристики? FromKTRUCharacteristicKind(KTRUCharacteristicKind? ktruCharacteristicKind) => ktruCharacteristicKind switch {
            KTRUCharacteristicKind.Unchangeable => ВидИзмененияХарактеристики.Неизменяемая,
            KTRUCharacteristicKind.ChangeableWithOneValue => ВидИзмененияХарактеристики.Изменяемая_с_вариацией_одного_значения,
            KTRUCharacteristicKind.ChangeableWithMultipleValues => ВидИзмененияХарактеристики.Изменяемая_с_вариацией_нескольких_значений,
            _ => default(ВидИзмененияХарактеристики?)
        };

        /// <summary>
        /// Null or unlisted choice types map to null.
        /// </summary>
        private ТипВыбораЗначенийХарактеристики? FromKTRUCharacteristicChoiceType(KTRUCharacteristicChoiceType? ktruCharacteristicChoiceTypee) => ktruCharacteristicChoiceTypee switch {
            KTRUCharacteristicChoiceType.Unchangeable => ТипВыбораЗначенийХарактеристики.ОпределяетсяВМетаданныхКаталога,
            KTRUCharacteristicChoiceType.Single => ТипВыбораЗначенийХарактеристики.ТолькоОдноЗначениеХарактеристики,
            KTRUCharacteristicChoiceType.Multi => ТипВыбораЗначенийХарактеристики.ОдноИлиНесколькоЗначений,
            _ => default(ТипВыбораЗначенийХарактеристики?)
        };

        /// <summary>
        /// GreaterThan gives Исключительно and GreaterThanOrEquals gives Включительно. Less-than
        /// signs and null give null.
        /// </summary>
        private МинимальнаяГраница? FromMinEqualitySign(ProcurementPreparationPositionCustomCharacteristicEqualitySign? equalitySign) => equalitySign switch {
            ProcurementPreparationPositionCustomCharacteristicEqualitySign.GreaterThan => МинимальнаяГраница.Исключительно,
            ProcurementPreparationPositionCustomCharacteristicEqualitySign.GreaterThanOrEquals => МинимальнаяГраница.Включительно,
            _ => default(МинимальнаяГраница?)
        };
        
        /// <summary>
        /// LessThan gives Исключительно and LessThanOrEquals gives Включительно. Greater-than signs
        /// and null give null.
        /// </summary>
        private Domain.МаксимальнаяГраница? FromMaxEqualitySign(ProcurementPreparationPositionCustomCharacteristicEqualitySign? equalitySign) => equalitySign switch {
            ProcurementPreparationPositionCustomCharacteristicEqualitySign.LessThan => Domain.МаксимальнаяГраница.Исключительно,
            ProcurementPreparationPositionCustomCharacteristicEqualitySign.LessThanOrEquals => Domain.МаксимальнаяГраница.Включительно,
            _ => default(Domain.МаксимальнаяГраница?)
        };

        /// <summary>
        /// Null or unlisted purchase types give НЕУКАЗАН.
        /// </summary>
        private ТипОбъектаЗакупки FromPurchaseType(PurchaseType? purchaseType) => purchaseType switch {
            Controls.Models.PurchaseType.Goods => ТипОбъектаЗакупки.Товар,
            Controls.Models.PurchaseType.Work => ТипОбъектаЗакупки.Работа,
            Controls.Models.PurchaseType.Service => ТипОбъектаЗакупки.Услуга,
            _ => ТипОбъектаЗакупки.НЕУКАЗАН
        };
    }
}
