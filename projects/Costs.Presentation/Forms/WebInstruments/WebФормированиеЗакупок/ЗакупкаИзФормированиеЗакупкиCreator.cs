/*
 * Builds a procurement (Закупка) from a procurement preparation model and an optional price
 * calculation. InitProvider must run first: it stores the preparation model and calculation, and
 * loads the calculation into the ЗакупкаИзНМЦКНовыйProvider. CreateЗакупку then runs the selection
 * presenter. Unless the user cancels, it fills default fields when needed, clears the planning's
 * specifications and rebuilds them. Each preparation position becomes one specification with a
 * price taken from the matching calculation row. KTRU-selected characteristics and custom
 * characteristics are converted into domain characteristics through the private mapping helpers.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Presentation.Controls.Models;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.ClientApi.Interfaces;
using Costs.Decree;
using Costs.Domain.Services.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.Характеристики;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
    /// <summary>
    /// Holds state between calls: InitProvider stores the model and calculation in fields, and
    /// every later CreateЗакупку reads them, so one instance serves one preparation model at a
    /// time.
    /// </summary>
    public class ЗакупкаИзФормированиеЗакупкиCreator : IЗакупкаИзФормированиеЗакупкиCreator
    {
        /// <summary>
        /// Invoked once per CreateЗакупку call; the presenter it returns is configured and run
        /// inside ВыбратьИСформироватьЗакупкуИзППГ.
        /// </summary>
        private readonly Func<ВыборППГДляСозданияЗакупкиPresenter> _выборППГдляСозданияЗакупкиPresenterProvider;
        private readonly IЗаказчикService _заказчикService;
        private readonly IСпособЗакупкиService _способЗакупкиService;
        private readonly IПоискКТРУService _поискКТРУService;
        private readonly OkeiService _okeiService;

        /// <summary>
        /// Initialised only by InitProvider with a non-null calculation, and read only while
        /// _calculation is not null.
        /// </summary>
        private ЗакупкаИзНМЦКНовыйProvider _закупкаИзНМЦКProvider = new ЗакупкаИзНМЦКНовыйProvider();

        /// <summary>
        /// Set by InitProvider and dereferenced in ЗаполнитьПланирование, so it must be non-null
        /// before any CreateЗакупку call that is not cancelled.
        /// </summary>
        private ProcurementPreparationFullDto _procurementPreparationFullModel;

        /// <summary>
        /// Null means no price calculation: every specification then gets a null unit price, and
        /// the price method falls back to Минимум.
        /// </summary>
        private NMCKCalculation _calculation;

        public ЗакупкаИзФормированиеЗакупкиCreator(
            Func<ВыборППГДляСозданияЗакупкиPresenter> выборПпГдляСозданияЗакупкиPresenterProvider,
            IЗаказчикService заказчикService,
            IСпособЗакупкиService способЗакупкиService,
            IПоискКТРУService поискКТРУService,
            OkeiService okeiService)
        {
            _выборППГдляСозданияЗакупкиPresenterProvider = выборПпГдляСозданияЗакупкиPresenterProvider;
            _заказчикService = заказчикService;
            _способЗакупкиService = способЗакупкиService;
            _поискКТРУService = поискКТРУService;
            _okeiService = okeiService;
        }

        /// <summary>
        /// Flow: the presenter produces the procurement and result, then defaults are applied, and
        /// finally the planning specifications are replaced by ones built from the preparation
        /// model.
        /// </summary>
        public (Закупка, РезультатСозданияЗакупки) CreateЗакупку()
        {
            var (новаяЗакупка, result) = ВыбратьИСформироватьЗакупкуИзППГ();

            // A cancelled run returns the presenter's output as is, without defaults or
            // specifications, and does not touch the preparation model.
            if (result == РезультатСозданияЗакупки.ОтмененоПользователем)
            {
                return (новаяЗакупка, result);
            }

            // For every non-cancelled result other than СозданаИзПГ, the method is forced to the
            // fully unspecified one and the customer to the one with the smallest Id. The customer
            // is null when the service returns none.
            if (result != РезультатСозданияЗакупки.СозданаИзПГ)
            {
                новаяЗакупка.СпособЗакупки =
                    _способЗакупкиService.Find(Закон.НеУказан, ТипРазмещения.НеУказан, ПодтипРазмещения.НеУказан);
                новаяЗакупка.Заказчик =
                    _заказчикService.GetAll()
                        .OrderBy(x => x.Id)
                        .FirstOrDefault();
            }

            // Clearing must come before filling so that only specifications built from the
            // preparation model remain.
            ОчиститьПланирование(новаяЗакупка);

            ЗаполнитьПланирование(новаяЗакупка);

            return (новаяЗакупка, result);
        }

        /// <summary>
        /// Call before CreateЗакупку. A null calculation leaves the provider as it was, but
        /// _calculation becomes null, so the provider is then not consulted.
        /// </summary>
        public void InitProvider(ProcurementPreparationFullDto procurementPreparationFullModel,
            NMCKCalculation calculation)
        {
            _procurementPreparationFullModel = procurementPreparationFullModel;
            _calculation = calculation;

            if (calculation != null)
            {
                _закупкаИзНМЦКProvider.Init(new NmckStoreModel() { Calculation = calculation });
            }
        }

        private (Закупка, РезультатСозданияЗакупки result) ВыбратьИСформироватьЗакупкуИзППГ()
        {
            // The presenter's returned procurement and result are passed back unchanged.
            var presenter = _выборППГдляСозданияЗакупкиPresenterProvider.Invoke();
            presenter.Mode = ВыборПпгДляСозданияЗакупкиMode.ТолькоИзвещения;
            var (novaya, result) = presenter.Run();

            return (novaya, result);
        }

        private void ЗаполнитьПланирование(Закупка закупка)
        {
            // A null CreationDate leaves EntityCreationUtc null.
            закупка.EntityCreationUtc = _procurementPreparationFullModel.CreationDate?.DateTime;
            закупка.ExplicitSpecifiedПланированиеЗакупки.Название = _procurementPreparationFullModel.Name;
            // Without a calculation, an all-null array the size of Positions is used. The
            // null-conditional lookup below then matches nothing. For example, 3 positions give 3
            // nulls, and each position's row is null.
            var строкиРасчета = _calculation != null
                ? _закупкаИзНМЦКProvider.GetСтрокиРасчета().ToArray()
                : new СтрокаРасчетаНМЦКАнализРынка[_procurementPreparationFullModel.Positions.Count];

            // Pairs each position, in order, with the first calculation row whose
            // ProcurementPreparationPositionId equals the position Id. A position with no matching
            // row gets null; when several rows match, the first wins.
            foreach (var (position, строкаРасчета) in _procurementPreparationFullModel
                .Positions
                .Select(position => (position, строкиРасчета.FirstOrDefault(нмцкItem =>
                    нмцкItem?.ProcurementPreparationPositionId == position.Id)))
                .ToArray())
            {
                // Avg maps to Среднее. Any other aggregation, or a missing calculation, maps to
                // Минимум.
                var способРасчетаЦены = _calculation?.AggregationFunc == AggregationFunc.Avg
                    ? НМЦКАнализРынкаСпособРасчетаЦены.Среднее
                    : НМЦКАнализРынкаСпособРасчетаЦены.Минимум;

                // ЦенаЗаЕдиницу is null whenever no calculation row matched this position.
                var спецификация = new СпецификацияЗакупки
                {
                    Описание = position.Name,
                    ЕдиницаИзмерения = _okeiService.FindЕдиницаИзмерения(position.Okei?.Code),
                    ТипОбъектаЗакупки = FromPurchaseType(position.PurchaseType),
                    ОбоснованиеТекстовыхХарактеристик = position.CustomCharsInclusionExplanation,
                    Количество = position.Count,
                    ЦенаЗаЕдиницу = строкаРасчета?.GetЦенаДляИзвещения(способРасчетаЦены),
                    НевозможноОпределитьКоличество = false,
                };
                // Called after quantity and unit price are assigned, so the sum reflects both.
                спецификация.UpdateСумма();

                // A position without a code gets no characteristics and no OKPD2/KTRU classifier.
                if (!string.IsNullOrEmpty(position.Code))
                {
                    // This one check decides both whether the KTRU directory is searched and which
                    // classifier is recorded below.
                    var isKTRU = Okpd2Helper.IsKtru(position.Code);

                    IEnumerable<ХарактеристикаОбъектаЗакупки> характеристики =
                        Enumerable.Empty<ХарактеристикаОбъектаЗакупки>();

                    if (isKTRU)
                    {
                        // ParseSelectedCharacteristics reads ktru.Характеристики for each selected
                        // characteristic, so this lookup must return a KTRU whenever SelectedChars
                        // has items.
                        var ktru = _поискКТРУService.FindFullКтру(position.Code);

                        if (position.SelectedChars != null)
                        {
                            var выбранныеКачественныеХарактеристики =
                                ParseSelectedCharacteristics(position.SelectedChars, ktru);
                            // Concat keeps the iterators lazy; selected characteristics come
                            // before custom ones in the final list.
                            характеристики = характеристики.Concat(выбранныеКачественныеХарактеристики);
                        }
                    }

                    if (position.CustomChars != null)
                    {
                        var заказныеКачественныеХарактеристики = ParseCustomCharacteristics(position.CustomChars);
                        характеристики = характеристики.Concat(заказныеКачественныеХарактеристики);
                    }

                    // ToList runs the lazy parsers here, including the OKEI and KTRU
                    // characteristic lookups inside them.
                    спецификация.Характеристики = характеристики.ToList();

                    var классификатор = isKTRU ? КлассификаторКода.КТРУ : КлассификаторКода.ОКПД2;

                    спецификация.SetОкпдИлиКтру(position.Code, классификатор);
                }

                // One specification is added per position, in position order.
                закупка.ExplicitSpecifiedПланированиеЗакупки.AddСпецификация(спецификация);
            }
        }

        private void ОчиститьПланирование(Закупка закупка)
        {
            // The null-conditional call tolerates a planning whose specification list is not
            // created yet.
            закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации?.Clear();
        }

        /// <summary>
        /// Lazy iterator. Each selected characteristic copies its descriptors and values. The KTRU
        /// directory characteristic with the same code, or null if none matches, is then used to
        /// update the units of its quantitative values.
        /// </summary>
        private IEnumerable<ХарактеристикаОбъектаЗакупки> ParseSelectedCharacteristics(
            IReadOnlyList<ProcurementPreparationPositionCharacteristicModel> selectedChars, КТРУ ktru)
        {
            foreach (var selectedChar in selectedChars)
            {
                var характеристика = new ХарактеристикаОбъектаЗакупки
                {
                    Code = selectedChar.Char.Code,
                    Наименование = selectedChar.Char.Name,
                    НаименованиеКакНаFtp = selectedChar.Char.NameOnFtp,
                    Тип = FromKTRUCharacteristicType(selectedChar.Char.Type),
                    Вид = FromKTRUCharacteristicKind(selectedChar.Char.Kind),
                    ТипВыбора = FromKTRUCharacteristicChoiceType(selectedChar.Char.ChoiceType),
                    ОбязательнаКПрименению = selectedChar.Char.IsRequired,
                    Инструкция = FromCharacteristicInstruction(selectedChar.Instruction),
                };

                ЗаполнитьЗначенияFromKtruCharValue(характеристика, selectedChar.Values);

                var характеристикаКТРУ = ktru.Характеристики.FirstOrDefault(c => c.Код == характеристика.Code);

                характеристика.ОбновитьЕдизмКоличественныхЗначенийИзСправочнойХарактеристики(характеристикаКТРУ);

                yield return характеристика;
            }
        }

        /// <summary>
        /// Lazy iterator. A custom characteristic is dropped only when it has both an empty name
        /// and no values.
        /// </summary>
        private IEnumerable<ХарактеристикаОбъектаЗакупки> ParseCustomCharacteristics(
            IReadOnlyList<ProcurementPreparationPositionCustomCharacteristic> customChars)
        {
            foreach (var customChar in customChars)
            {
                var характеристика = new ХарактеристикаОбъектаЗакупки
                {
                    Наименование = customChar.Name,
                    НаименованиеКакНаFtp = customChar.Name,
                    Тип = FromCustomCharacteristicType(customChar.Type),
                    Инструкция = FromCharacteristicInstruction(customChar.Instruction),
                };

                ЗаполнитьЗначенияFromCustomCharValue(характеристика, customChar.Values, customChar.Okei);

                if (!string.IsNullOrEmpty(характеристика.Наименование) || характеристика.ЕстьЗначенияХарактеристик())
                {
                    yield return характеристика;
                }
            }
        }

        /// <summary>
        /// A value with empty TextDescription becomes quantitative; any other value becomes a
        /// qualitative text value.
        /// </summary>
        private void ЗаполнитьЗначенияFromKtruCharValue(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки,
            List<KtruCharValue> values)
        {
            foreach (var value in values)
            {
                if (string.IsNullOrEmpty(value.TextDescription))
                {
                    var количественнаяХарактеристика = new ЗначениеКоличественнойХарактеристикиЗакупки();
                    // A concrete value takes precedence: when Val is present, the range is reset
                    // and Min/Max are ignored.
                    if (value.Val != null)
                    {
                        количественнаяХарактеристика.ДиапазонЗначений = default;
                        количественнаяХарактеристика.КонкретноеЗначение = value.Val;
                    }
                    else
                    {
                        количественнаяХарактеристика.КонкретноеЗначение = default;
                        количественнаяХарактеристика.ДиапазонЗначений ??= new ДиапазонЗначений();

                        // The bound is set only when the sign parses to the left side. For
                        // example, a sign that parses as Left with contains=true gives Min with
                        // БольшеИлиРавно. A sign parsing as Right, or one that fails to parse,
                        // leaves Min unset.
                        if (value.Min != null
                            && TryParseДиапазонЗначений(value.MinInequalitySign, Costs.Domain.Характеристики.Side.Left, out var contains))
                        {
                            количественнаяХарактеристика.ДиапазонЗначений.Min = value.Min;
                            количественнаяХарактеристика.ДиапазонЗначений.MinLimit = contains
                                ? МинимальнаяГраница.БольшеИлиРавно
                                : МинимальнаяГраница.Больше;
                        }

                        // The contains variable is reused from the Min check, and the out argument
                        // overwrites it before it is read.
                        if (value.Max != null
                            && TryParseДиапазонЗначений(value.MaxInequalitySign, Costs.Domain.Характеристики.Side.Right, out contains))
                        {
                            количественнаяХарактеристика.ДиапазонЗначений.Max = value.Max;
                            количественнаяХарактеристика.ДиапазонЗначений.MaxLimit = contains
                                ? МаксимальнаяГраница.МеньшеИлиРавно
                                : МаксимальнаяГраница.Меньше;
                        }
                    }

                    характеристикаОбъектаЗакупки.КоличественныеЗначения.Add(количественнаяХарактеристика);
                }
                else
                {
                    var качественнаяХарактеристика = new ЗначениеКачественнойХарактеристикиЗакупки()
                    {
                        ОписаниеКачественнойХарактеристики = value.TextDescription,
                    };
                    характеристикаОбъектаЗакупки.КачественныеЗначения.Add(качественнаяХарактеристика);
                }
            }
        }

        /// <summary>
        /// Returns true only when the sign parses and lies on the requested side. included carries
        /// the parsed inclusiveness even when the side does not match, and is false on a parse
        /// failure.
        /// </summary>
        private bool TryParseДиапазонЗначений(string sign, Costs.Domain.Характеристики.Side neededSide, out bool included)
        {
            try
            {
                var (side, contains) = КоличественныеЗначенияParser.ParseSide(sign);
                included = contains;
                return side == neededSide;
            }
            catch (ParseКоличествоException)
            {
                included = false;
                return false;
            }
        }

        /// <summary>
        /// Same split as for KTRU values, but okei supplies one unit shared by every quantitative
        /// value of this characteristic.
        /// </summary>
        private void ЗаполнитьЗначенияFromCustomCharValue(ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки,
            List<ProcurementPreparationPositionCustomCharacteristicValue> values, OKEIItem okei)
        {
            foreach (var value in values)
            {
                if (string.IsNullOrEmpty(value.PlainTextValue))
                {
                    var количественнаяХарактеристика = new ЗначениеКоличественнойХарактеристикиЗакупки();

                    // A null okei leaves each quantitative value without a unit.
                    if (okei != null)
                    {
                        количественнаяХарактеристика.ЕдиницаИзмерения = _okeiService.FindЕдиницаИзмерения(okei.Code);
                    }

                    if (value.ConcreteQuantitativeValue != null)
                    {
                        количественнаяХарактеристика.ДиапазонЗначений = default;
                        количественнаяХарактеристика.КонкретноеЗначение = value.ConcreteQuantitativeValue;
                    }
                    else
                    {
                        // Unlike the KTRU path, both bounds are assigned without checks, so a
                        // missing bound or an unmapped sign is stored as null.
                        количественнаяХарактеристика.КонкретноеЗначение = default;
                        количественнаяХарактеристика.ДиапазонЗначений ??= new ДиапазонЗначений();

                        количественнаяХарактеристика.ДиапазонЗначений.Min = value.FirstQuantitativeValue;
                        количественнаяХарактеристика.ДиапазонЗначений.MinLimit =
                            FromMinEqualitySign(value.FirstQuantitativeValueSign);
                        количественнаяХарактеристика.ДиапазонЗначений.Max = value.SecondQuantitativeValue;
                        количественнаяХарактеристика.ДиапазонЗначений.MaxLimit =
                            FromMaxEqualitySign(value.SecondQuantitativeValueSign);
                    }

                    характеристикаОбъектаЗакупки.КоличественныеЗначения.Add(количественнаяХарактеристика);
                }
                else
                {
                    var качественнаяХарактеристика = new ЗначениеКачественнойХарактеристикиЗакупки()
                    {
                        ОписаниеКачественнойХарактеристики = value.PlainTextValue,
                    };
                    характеристикаОбъектаЗакупки.КачественныеЗначения.Add(качественнаяХарактеристика);
                }
            }
        }

        /// <summary>
        /// Maps the external instruction enum one to one. Null input, or a value not listed, yields
        /// null.
        /// </summary>
        private ИнструкцияХарактеристики? FromCharacteristicInstruction(
            CharacteristicInstruction? characteristicInstruction)
        {
            if (characteristicInstruction != null)
            {
                switch (characteristicInstruction)
                {
                    case CharacteristicInstruction.CharacteristicValuesRange:
                        return ИнструкцияХарактеристики.Диапазон;
                    case CharacteristicInstruction.SpecificCharacteristicValue:
                        return ИнструкцияХарактеристики.КонкретноеЗначение;
                    case CharacteristicInstruction.CannotBeChangedByParticipant:
                        return ИнструкцияХарактеристики.НеИзменяется;
                    case CharacteristicInstruction.OneOrMoreCharacteristicValues:
                        return ИнструкцияХарактеристики.НесколькоЗначений;
                    case CharacteristicInstruction.AllCharacteristicValues:
                        return ИнструкцияХарактеристики.ВсеЗначения;
                    case CharacteristicInstruction.OnlyOneCharacteristicValue:
                        return ИнструкцияХарактеристики.ОдноЗначение;
                }
            }

            return null;
        }

        /// <summary>
        /// Null or unlisted types default to Качественная rather than null.
        /// </summary>
        private ТипХарактеристикиКачественнаяКоличественная FromKTRUCharacteristicType(
            KTRUCharacteristicType? ktruCharacteristicType)
        {
            return ktruCharacteristicType switch
            {
                KTRUCharacteristicType.Qualitative => ТипХарактеристикиКачественнаяКоличественная.Качественная,
                KTRUCharacteristicType.Quantitative => ТипХарактеристикиКачественнаяКоличественная.Количественная,
                _ => ТипХарактеристикиКачественнаяКоличественная.Качественная
            };
        }

        /// <summary>
        /// PlainText, null and unlisted types become Качественная; Range and SpecificValue both
        /// become Количественная.
        /// </summary>
        private ТипХарактеристикиКачественнаяКоличественная FromCustomCharacteristicType(
            ProcurementPreparationPositionCustomCharacteristicType? procurementPreparationPositionCustomCharacteristicType)
        {
            return procurementPreparationPositionCustomCharacteristicType switch
            {
                ProcurementPreparationPositionCustomCharacteristicType.PlainText =>
                ТипХарактеристикиКачественнаяКоличественная.Качественная,
                ProcurementPreparationPositionCustomCharacteristicType.Range =>
                ТипХарактеристикиКачественнаяКоличественная.Количественная,
                ProcurementPreparationPositionCustomCharacteristicType.SpecificValue =>
                ТипХарактеристикиКачественнаяКоличественная.Количественная,
                _ => ТипХарактеристикиКачественнаяКоличественная.Качественная
            };
        }

        /// <summary>
        /// Null or unlisted kinds yield null.
        /// </summary>
        private ВидИзмененияХарактеристики? FromKTRUCharacteristicKind(
            KTRUCharacteristicKind? ktruCharacteristicKind)
        {
            return ktruCharacteristicKind switch
            {
                KTRUCharacteristicKind.Unchangeable => ВидИзмененияХарактеристики.Неизменяемая,
                KTRUCharacteristicKind.ChangeableWithOneValue => ВидИзмененияХарактеристики.ИзменяемаяСОднимЗначением,
                KTRUCharacteristicKind.ChangeableWithMultipleValues => ВидИзмененияХарактеристики.ИзменяемаяСНесколькимиЗначениями,
                _ => (ВидИзмененияХарактеристики?)null,
            };
        }

        /// <summary>
        /// Null or unlisted choice types yield null.
        /// </summary>
        private ТипВыбораЗначенийХарактеристики? FromKTRUCharacteristicChoiceType(
            KTRUCharacteristicChoiceType? ktruCharacteristicChoiceTypee)
        {
            return ktruCharacteristicChoiceTypee switch
            {
                KTRUCharacteristicChoiceType.Unchangeable => ТипВыбораЗначенийХарактеристики.НетВыбора,
                KTRUCharacteristicChoiceType.Single => ТипВыбораЗначенийХарактеристики.ВыборОдногоЗначения,
                KTRUCharacteristicChoiceType.Multi => ТипВыбораЗначенийХарактеристики.МножественныйВыбор,
                _ => (ТипВыбораЗначенийХарактеристики?)null,
            };
        }

        /// <summary>
        /// Only the "greater" signs map to a lower bound. "Less" signs, null or unlisted signs
        /// yield null.
        /// </summary>
        private МинимальнаяГраница? FromMinEqualitySign(ProcurementPreparationPositionCustomCharacteristicEqualitySign? equalitySign)
        {
            if (equalitySign != null)
            {
                switch (equalitySign)
                {
                    case ProcurementPreparationPositionCustomCharacteristicEqualitySign.GreaterThanOrEquals:
                        return МинимальнаяГраница.БольшеИлиРавно;
                    case ProcurementPreparationPositionCustomCharacteristicEqualitySign.GreaterThan:
                        return МинимальнаяГраница.Больше;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the "less" signs map to an upper bound. "Greater" signs, null or unlisted signs
        /// yield null.
        /// </summary>
        private МаксимальнаяГраница? FromMaxEqualitySign(ProcurementPreparationPositionCustomCharacteristicEqualitySign? equalitySign)
        {
            if (equalitySign != null)
            {
                switch (equalitySign)
                {
                    case ProcurementPreparationPositionCustomCharacteristicEqualitySign.LessThanOrEquals:
                        return МаксимальнаяГраница.МеньшеИлиРавно;
                    case ProcurementPreparationPositionCustomCharacteristicEqualitySign.LessThan:
                        return МаксимальнаяГраница.Меньше;
                }
            }

            return null;
        }

        /// <summary>
        /// Null or unlisted purchase types give НеВыбрано.
        /// </summary>
        private ТипОбъектаЗакупки FromPurchaseType(PurchaseType? purchaseType)
        {
            if (purchaseType != null)
            {
                switch (purchaseType)
                {
                    case PurchaseType.Goods:
                        return ТипОбъектаЗакупки.Товар;
                    case PurchaseType.Work:
                        return ТипОбъектаЗакупки.Работа;
                    case PurchaseType.Service:
                        return ТипОбъектаЗакупки.Услуга;
                }
            }

            return ТипОбъектаЗакупки.НеВыбрано;
        }
    }
}
