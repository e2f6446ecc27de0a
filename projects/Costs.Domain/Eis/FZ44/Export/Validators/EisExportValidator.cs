/*
 * Checks a procurement entity before its notices, cancellations or contract records are sent to
 * the 44-ФЗ export, and records each problem as an error or a warning in a result object instead
 * of throwing. Static gate methods decide whether a notice kind can be sent at all and mostly stop
 * at the first blocking problem. Instance methods then run the full checks, merging sub-results
 * from many private helpers into one ValidationFailsResult. The constructor builds the helper
 * validators from the injected lookup services, and every later call shares them. Contract checks
 * are handed to ЭкспортКонтрактаValidator; notice checks branch on placement type, electronic form
 * and publication year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Utilities;
using Costs.Domain.Validators;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Eis.FZ44;
using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;
using Costs.Eis.FZ44.Export.XmlGenerators.Извещения;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.Validators;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.Eis.FZ44.Export.Validators
{

    // ReSharper disable FunctionComplexityOverflow
        public class EisExportValidator
        {
            /// <summary>
            /// Read only when AllowedPreferenceTable is built, to decide which preferences and
            /// requirements the purchase method permits.
            /// </summary>
            private readonly IСпособЗакупкиService способЗакупкиService;
            /// <summary>
            /// KTRU lookup used directly for the template and excluded-OKPD2 checks in
            /// specifications, and passed into every contract-validation call on
            /// экспортКонтрактаValidator.
            /// </summary>
            private readonly IКтруLookupService поискКтруService;
            /// <summary>
            /// Created in the constructor. It runs the contract checks and also supplies
            /// НесколькоМестПоставокСКодамиКладрValidator, which the notice path uses for delivery
            /// places.
            /// </summary>
            private readonly ЭкспортКонтрактаValidator экспортКонтрактаValidator;
            /// <summary>
            /// The only dependency the constructor rejects when null. The typical-contract
            /// validator, ТиповойКонтрактHelper and GetКодГдеНуженТиповойКонтракт all call into it.
            /// </summary>
            private readonly IТиповойКонтрактAggregator _типовойКонтрактAggregator;
            /// <summary>
            /// Its Actual collection decides whether an OKPD2 code is current, both in
            /// ValidateСпецификация and in IsАктуальныйОКПД2.
            /// </summary>
            private readonly IОкпд2Service _окпд2Service;
            /// <summary>
            /// Built from the OKPD2 service; runs the per-specification OKPD checks that
            /// ValidateСпецификация merges.
            /// </summary>
            private readonly ЭкспортОКПДВСпецификацииValidator _экспортОКПДВСпецификацииValidator;
            /// <summary>
            /// Built from the IПоискКТРУService argument; it resolves the OKPD code of a
            /// specification in GetКодГдеНуженТиповойКонтракт.
            /// </summary>
            private readonly КтруHelper _ктруHelper;
            /// <summary>
            /// Tells whether the purchase needs a typical-contract number; it is consulted twice in
            /// ValidateНуженНомерТиповогоКонтракта.
            /// </summary>
            private readonly ТиповойКонтрактHelper _типовойКонтрактHelper;

            /// <summary>
            /// Two KTRU services arrive with crossed names: the IКтруLookupService argument is
            /// named поискКтруService and the IПоискКТРУService argument is named
            /// ктруLookupService. Each is stored or forwarded under its parameter name. The
            /// aggregator is the only argument checked for null. The others are stored or handed to
            /// helpers as given.
            /// </summary>
            public EisExportValidator(IСпособЗакупкиService способЗакупкиService, IКтруLookupService поискКтруService, IПоискКТРУService ктруLookupService, IТиповойКонтрактAggregator типовойКонтрактAggregator, IОкпд2Service окпд2Service, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаСправочникLookupService)
            {
                this.способЗакупкиService = способЗакупкиService;
                this.поискКтруService = поискКтруService;
                this.экспортКонтрактаValidator = new ЭкспортКонтрактаValidator(поискКтруService, оргПравоваяФормаСправочникLookupService);
                _ктруHelper = new КтруHelper(ктруLookupService);
                _типовойКонтрактAggregator = типовойКонтрактAggregator ?? throw new ArgumentNullException("типовойКонтрактAggregator");
                _окпд2Service = окпд2Service;
                _типовойКонтрактHelper = new ТиповойКонтрактHelper(ктруLookupService, типовойКонтрактAggregator);
                _экспортОКПДВСпецификацииValidator = new ЭкспортОКПДВСпецификацииValidator(окпд2Service);
            }

            /// <summary>
            /// Static gate that says whether a notice can be sent at all. Most checks return as
            /// soon as they fail, so the result usually holds one error. The procedure-tab check
            /// does not return, so its error can sit next to a later multilot error. An empty
            /// result means the full check in ValidateОтправкаИзвещения may run.
            /// </summary>
            public static ValidationFailsResult ValidateПоддерживаетсяОтправкаИзвещений(Закупка закупка)
            {
                var result = new ValidationFailsResult();

                var способ = закупка.СпособЗакупки;
                // A missing method stops here, because every check after this reads properties of
                // it.
                if (способ == null)
                {
                    result.AddEntityError(закупка, "Не указан способ закупки");
                    return result;
                }

                // Any law other than ФЗ_44 is rejected before the method-specific checks run.
                if (способ.Закон != Закон.ФЗ_44)
                {
                    result.AddEntityError(закупка, "Отправка извещений поддерживается только для 44-ФЗ");
                    return result;
                }

                // Simple single-supplier purchases need no notice, so they are turned away before
                // the remaining checks.
                if (закупка.СпособЗакупки.IsЕППростой())
                {
                    result.AddEntityError(закупка, "Извещение об осуществлении закупки у единственного поставщика (подрядчика, исполнителя) не требуется (ч.3 ст.93 44-ФЗ).");
                    return result;
                }

                // Both two-stage subtypes, open and closed, are rejected; see
                // ЭтоДвухЭтапныйКонкурс.
                if (ЭтоДвухЭтапныйКонкурс(закупка))
                {
                    result.AddEntityError(закупка, "К сожалению, двухэтапные конкурсы в настоящий момент не поддерживаются.");
                    return result;
                }

                // This reads ПланированиеЗакупки, not the ExplicitSpecified property that the next
                // check tests for null.
                if (закупка.ПланированиеЗакупки.СовместныеТорги != СовместныеТорги.Нет)
                {
                    result.AddEntityError(закупка, "Формирование извещений для совместных закупок не поддерживается");
                    return result;
                }

                if (закупка.ExplicitSpecifiedПланированиеЗакупки == null)
                {
                    result.AddEntityError(закупка, "Заполните вкладку 'Планирование'");
                    return result;
                }

                // Single-supplier and ЦелевоеИностран placements are exempt from the procedure
                // tab. For every other type the missing block adds an error but does not return,
                // so the multilot check below still runs and can add a second error.
                if (закупка.СпособЗакупки?.ТипРазмещения != ТипРазмещения.ЕдинственныйПоставщик 
                    && закупка.СпособЗакупки?.ТипРазмещения != ТипРазмещения.ЦелевоеИностран)
                {
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки?.ИнформацияОПроцедуреЗакупки == null)
                    {
                        result.AddEntityError(закупка, "Заполните вкладку \"Процедура закупки\"");
                    }
                }
                

                if (закупка.МноголотоваяЗакупка)
                {
                    result.AddEntityError(закупка, "Выгрузка извещений для многолотовых закупок пока не поддерживается");
                    return result;
                }

                
                
                return result;
            }

            /// <summary>
            /// Full notice check, meant to follow the static gate. It merges the entity's own
            /// export validation, the typical-contract rules, integration data, customer, contact
            /// person, planning, payment plans, the three security blocks, budget codes and
            /// publication date. Type-specific, ЭТП, delivery-place, stage and typical-number
            /// checks follow. ExplicitSpecifiedПланированиеЗакупки and Заказчик are dereferenced
            /// without null checks, so the purchase must already have passed
            /// ValidateПоддерживаетсяОтправкаИзвещений.
            /// </summary>
            public ValidationFailsResult ValidateОтправкаИзвещения(Закупка закупка)
            {
                var result = new ValidationFailsResult();

                // An empty prefix means the merged messages keep their own wording, attached to
                // the purchase.
                result.AddFromAnotherValidationResult(закупка, закупка.Validate(ValidationPurpose.ExportToEis, PurchasePart.Все),"");
                result.AddFromAnotherValidationResult(закупка, new ТиповойКонтрактValidator(_типовойКонтрактAggregator).Validate(закупка), "");
                result.AddFromAnotherValidationResult(ValidateИнформацияОбИнтеграции(закупка));
                result.AddFromAnotherValidationResult(ValidateЗаказчикДляИзвещения(закупка.Заказчик));

                result.AddFromAnotherValidationResult(ValidateКонтактнаяИнформацияДляИзвещения(закупка));

                result.AddFromAnotherValidationResult(ValidateПланированиеЗакупки(закупка));

                result.AddFromAnotherValidationResult(ValidateПланОплаты(закупка));
                
                // Each security block is optional: ValidateОбеспечение returns an empty result for
                // null. The prefix tells the user which of the three blocks a message belongs to.
                result.AddFromAnotherValidationResult(закупка, ValidateОбеспечение(закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок, "Обеспечение заявок: "), "");
                result.AddFromAnotherValidationResult(закупка, ValidateОбеспечение(закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта, "Обеспечение исполнения контракта: "), "");
                result.AddFromAnotherValidationResult(закупка, ValidateОбеспечение(закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества, "Обеспечение гарантии: "), "");
                // Budget codes are judged against the publication year. With no publication date,
                // the year comes from the machine clock, so the same data can pass or fail
                // depending on when it is checked.
                result.AddFromAnotherValidationResult(ValidateКБКСоответствуетГодуРазмещения(закупка: закупка, год: закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year ?? DateTime.Now.Year));
                result.AddFromAnotherValidationResult(ValidateДатаПубликацииИзвещенияНеРаньшеТекущейДаты(закупка));

                // The type is nullable. A purchase with no method falls into the default branch
                // and gets the procedure and attachment checks.
                var типРазмещения = закупка.СпособЗакупки?.ТипРазмещения;
                switch (типРазмещения)
                {
                    case ТипРазмещения.ЕдинственныйПоставщик:
                    case ТипРазмещения.ЦелевоеИностран:
                        break;
                    default:
                        // In the default branch the procedure block is required. This repeats the
                        // gate's check, but here it is an error in the full result.
                        if (закупка.ExplicitSpecifiedПланированиеЗакупки?.ИнформацияОПроцедуреЗакупки == null)
                        {
                            result.AddEntityError(закупка, "Заполните информацию о процедуре закупки");
                        }
                        else
                        {
                            // The five checks share one result object. Each of the four
                            // type-specific methods exits at once unless the purchase passes its
                            // own type test. All of them rely on the procedure block being
                            // non-null, which this else branch guarantees.
                            ИнформацияОПроцедуреЗакупкиValidation(закупка, result);
                            АукционSpecificValidation(закупка, result);
                            EOKSpecificValidation(закупка, result);
                            ЗапросКотировокSpecificValidation(закупка, result);
                            ЗапросПредложенийSpecificValidation(закупка, result);
                        }                        
                        // Attachment checks run for every non-exempt type, even when the procedure
                        // block is missing.
                        ValidateПрикрепленныеФайлы(закупка, result);
                        break;
                    }

                // Runs for all placement types, the exempt ones included; only electronic-form
                // purchases can fail it.
                CheckЭтп(закупка, result);

                // Electronic auctions get the extra attachment rule only when ДатаПубликацииГод
                // reaches the year threshold in the code. Paper auctions never get it.
                if (типРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион)
                {
                    if (закупка.СпособЗакупки?.ВЭлектроннойФорме == true && закупка.ДатаПубликацииГод >= 2022)
                    {
                        ЭлектронныйАукцион2020Validation(закупка, result);
                    }
                }
                
                // Delivery places are validated differently for ст.93 single-supplier purchases
                // than for every other kind.
                if (закупка.СпособЗакупки.ЕдинственныйПоставщикПоСт93())
                {
                    this.экспортКонтрактаValidator.НесколькоМестПоставокСКодамиКладрValidator.ValidateМестаПоставокДляЕдинственныйПоставщикПоСт93(закупка, закупка.ExplicitSpecifiedПланированиеЗакупки, result);
                }
                else
                {
                    // The trailing flag is true only when the publication date is on or after the
                    // fixed cutoff in the code. A null date makes the lifted comparison false, so
                    // the flag is false.
                    this.экспортКонтрактаValidator.НесколькоМестПоставокСКодамиКладрValidator.ValidateМестаПоставок(закупка, закупка.ExplicitSpecifiedПланированиеЗакупки, result,
                        закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации >= new DateTime(2025, 1, 1));
                }
                

                // An empty stage list only adds an error. The code then builds an empty code set,
                // so every payment plan also fails the stage check below.
                var этапы = закупка.ExplicitSpecifiedПланированиеЗакупки.ЭтапыИсполненияВИзвещении;
                if (этапы.IsEmpty()) result.AddEntityError(закупка, "Не указаны этапы исполнения");
                // Payment plans refer to stages by code. A plan whose ЭтапCode is null, or is
                // missing from this set, fails. Example: stages with codes A and B and one plan
                // with code C give the error once, however many plans fail.
                var этапыCodes = new HashSet<string>(этапы.Select(x => x.ToCode()).Distinct());
                if (
                    закупка.GetПланыОплаты().ToList().Any(
                        планОплат => планОплат.ЭтапCode == null || !этапыCodes.Contains(планОплат.ЭтапCode)))
                {
                    // The delivery-terms length check below hangs off this else, so terms over
                    // 2000 characters are reported only when every payment plan points to a listed
                    // stage.
                    result.AddEntityError(закупка, "Этап в плане оплаты извещения выбран не из списка этапов");
                }
                else
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки?.Length > 2000)
                {
                    result.AddEntityError(закупка, "Длина сроков поставок не должна превышать 2000 символов");
                }

                // Typical-contract problems are added last and are only warnings.
                result.AddFromAnotherValidationResult(закупка, ValidateНуженНомерТиповогоКонтракта(закупка), "");

                return result;
            }


            /// <summary>
            /// Produces warnings only. The first asks for a number when none is given, the helper
            /// says one is needed and no contract is attached yet. The second fires when a number
            /// is given but is not exactly 16 digits and the helper still says one is needed.
            /// Example: "123" with a needed contract gets the format warning; the same value passes
            /// when none is needed.
            /// </summary>
            private ValidationResult ValidateНуженНомерТиповогоКонтракта(Закупка закупка)
            {
                var res = new ValidationResult();
                if (string.IsNullOrEmpty(закупка.НомерТиповогоКонтракта)
                    && _типовойКонтрактHelper.GetНуженНомерТиповогоКонтракта(закупка)
                    && закупка.Контракт == null)
                {
                    // The code list in the message comes from GetКодГдеНуженТиповойКонтракт and
                    // can be empty when there are no specifications.
                    res.AddWarning($"Для кода {GetКодГдеНуженТиповойКонтракт(закупка)} есть типовой контракт. Укажите его номер на вкладке Извещение/Дополнительно (требуется при выгрузке извещения)");
                }

                // Anchored pattern: the whole value must be sixteen ASCII-class digits, with no
                // spaces or separators.
                if (!string.IsNullOrEmpty(закупка.НомерТиповогоКонтракта)
                    && !new Regex("^\\d{16}$").IsMatch(закупка.НомерТиповогоКонтракта) 
                    && _типовойКонтрактHelper.GetНуженНомерТиповогоКонтракта(закупка))
                {
                    res.AddWarning($"Номер типового контракта должен состоять из 16 цифр, заполняется на вкладке Извещение/Дополнительно");
                }

                return res;
            }

            /// <summary>
            /// Lists the codes for which a typical contract exists. For each specification it
            /// resolves the OKPD code through КтруHelper, asks the aggregator whether a contract
            /// exists, and keeps the code the user chose: KTRU when ИспользуетсяКТРУ, otherwise
            /// ОКПД. The method is virtual, so a subclass may override it.
            /// </summary>
            public virtual string GetКодГдеНуженТиповойКонтракт(Закупка закупка)
            {
                var кодыГдеНуженТиповойКонтракт = new List<string>();
                // A missing planning block is replaced by an empty list, so the empty test below
                // returns string.Empty.
                var спецификации = закупка.ExplicitSpecifiedПланированиеЗакупки?.GetСпецификации() ?? new List<Спецификация>();
                if (спецификации == null || !спецификации.Any())
                    return string.Empty;
                foreach (var спецификация in спецификации)
                {
                    if (_типовойКонтрактAggregator.ContractExists(_ктруHelper.GetКодОКПД(спецификация)))
                    {
                        // Example: one specification with KTRU X that has a contract, and one with
                        // OKPD Y that has none, yields "X". Two specifications both with X still
                        // yield "X" once, after Distinct.
                        кодыГдеНуженТиповойКонтракт.Add(спецификация.ИспользуетсяКТРУ ? спецификация.КТРУ : спецификация.ОКПД);

                    }
                }

                return string.Join(", ", кодыГдеНуженТиповойКонтракт.Distinct());

            }

            /// <summary>
            /// Both attachment types are required. All over an empty list is true, so a purchase
            /// with no files gets both errors.
            /// </summary>
            private void ЭлектронныйАукцион2020Validation(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.ПрикрепленныеФайлы.All(a => a.Тип != ТипПрикрепленногоФайла.ПроектКонтракта))
                {
                    result.AddEntityError(закупка, "Извещение должно содержать проект контракта (ч.2 ст.42 Закона 44-ФЗ). Прикрепите файл с типом \"Проект контракта\".");
                }
                if (закупка.ПрикрепленныеФайлы.All(a => a.Тип != ТипПрикрепленногоФайла.ОбоснованиеНМЦК))
                {
                    result.AddEntityError(закупка, "Извещение должно содержать обоснование начальной (максимальной) цены контракта (ч.2 ст.42 Закона 44-ФЗ). Прикрепите файл с типом \"Обоснование начальной (максимальной) цены контракта\".");
                }

            }

            /// <summary>
            /// Walks the explicitly set payment plans. A missing funding source is an error, but
            /// only a warning for electronic auctions. A set source then needs a budget kind.
            /// Afterwards the smallest plan year and the smallest budget year are compared with the
            /// publication year.
            /// </summary>
            private ValidationFailsResult ValidateПланОплаты(Закупка закупка)
            {
                var result = new ValidationFailsResult();

                if (закупка.ExplicitSpecifiedПланированиеЗакупки == null) return result;

                // Nullable year: with no publication date, both comparisons at the end are false
                // and add nothing.
                int? годПубликации = закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year;
                foreach (var планОплат in закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты)
                {
                    if (планОплат.ИсточникФинансирования == null)
                    {
                        // Electronic auctions only get a warning here. The continue also skips the
                        // budget-kind check, which would read the null source.
                        if (закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.Аукцион
                            && закупка.СпособЗакупки?.ВЭлектроннойФорме == true)
                        {
                            result.AddEntityWarning(закупка, "Необходимо задать источник финансирования в планах оплаты.");
                            continue;
                        }
                        result.AddEntityError(закупка, "Необходимо задать источник финансирования в планах оплаты.");

                        
                        // Needed because the budget-kind test below reads properties of
                        // ИсточникФинансирования.
                        continue;

                    }
                    // A null budget kind is folded into ВидБюджета.НеУказан, so both count as
                    // unspecified. The error is attached to the funding source rather than the
                    // purchase.
                    if ((планОплат.ИсточникФинансирования.ВидБюджета ?? ВидБюджета.НеУказан) == ВидБюджета.НеУказан)
                    {
                        var error = $"В источнике финансирования '{планОплат.ИсточникФинансирования}' необходимо указать вид бюджета.";
                        result.AddEntityError(планОплат.ИсточникФинансирования, error);
                    }
                }

                // The guard keeps Min away from an empty sequence.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Count > 0)
                {
                    var минГодВПланахОплат = закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Min(x => x.Год);
                    // Example: publication year Y with plans for Y−1 and Y gives a minimum of Y−1,
                    // which is below Y, so one error names both years.
                    if (минГодВПланахОплат < годПубликации)
                        result.AddEntityError(закупка, $"В планах оплат указан год ({минГодВПланахОплат}), предшествующий году публикации ({годПубликации}).");
                    // ОплатаИзБюджетаНаГод is compared as a year in the same way, and gets its own
                    // error.
                    var минОплатаИзБюджетаНаГод = закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Min(x => x.ОплатаИзБюджетаНаГод);
                    if (минОплатаИзБюджетаНаГод < годПубликации)
                        result.AddEntityError(закупка, $"В планах оплат указана оплата из бюджета на год ({минОплатаИзБюджетаНаГод}), предшествующий году публикации ({годПубликации}).");
                }

                return result;
            }

            /// <summary>
            /// Electronic quote requests get the required-type check instead and return, so their
            /// file names are never length-checked. Every other type only gets the name-length
            /// rule.
            /// </summary>
            private void ValidateПрикрепленныеФайлы(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.СпособЗакупки?.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок
                    && закупка.СпособЗакупки.ВЭлектроннойФорме)
                {
                    ValidateПрикрепленныеФайлыЗапросаКотировокВЭлектроннойФорме(закупка, result);
                    return;
                }

                foreach (var file in закупка.ПрикрепленныеФайлы)
                {
                    // One error is added per file with a name over 1024 characters, so three such
                    // files give three identical messages.
                    if (!string.IsNullOrEmpty(file.FileInfo.Name) && file.FileInfo.Name.Length > 1024)
                    {
                        result.AddEntityError(закупка, "Длина имени файла не должна превышать 1024 символа");
                    }
                }
            }

            /// <summary>
            /// Each required type is checked on its own, so a purchase missing both gets two
            /// errors. The text comes from the enum description.
            /// </summary>
            private void ValidateПрикрепленныеФайлыЗапросаКотировокВЭлектроннойФорме(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.ПрикрепленныеФайлы.Count(ф => ф.Тип == ТипПрикрепленногоФайла.ОбоснованиеНМЦК) == 0)
                {
                    result.AddEntityError(закупка, "Добавьте, пожалуйста, файлы с типом " + ТипПрикрепленногоФайла.ОбоснованиеНМЦК.GetDescription());
                }
                if (закупка.ПрикрепленныеФайлы.Count(ф => ф.Тип == ТипПрикрепленногоФайла.ПроектКонтракта) == 0)
                {
                    result.AddEntityError(закупка, "Добавьте, пожалуйста, файлы с типом " + ТипПрикрепленногоФайла.ПроектКонтракта.GetDescription());
                }
            }

            /// <summary>
            /// Runs only when the procedure block exists. Electronic auctions skip the opening and
            /// review checks unless the publication year is known and below the threshold. A null
            /// date makes the lifted comparison false, so a dateless electronic auction also skips
            /// them.
            /// </summary>
            private void ИнформацияОПроцедуреЗакупкиValidation(Закупка закупка, ValidationFailsResult result)
            {
                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;
                if (закупка.СпособЗакупки?.ВЭлектроннойФорме == true && закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                    && !(закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year < 2022))
                { }
                else
                {
                    ВскрытиеЗаявокValidation(закупка, result);
                    РассмотрениеЗаявокValidation(закупка, result);
                }

                // Final-offer checks apply to the two-stage subtype or to ЗапросПредложений,
                // whether or not the earlier checks ran.
                if (закупка.СпособЗакупки?.ПодтипРазмещения == ПодтипРазмещения.Двухэтапный
                    || закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЗапросПредложений)
                {
                    ВскрытиеОкончательныхПредложенийValidation(закупка, result);
                }

                // A missing submission deadline is only a warning here; the ordering checks that
                // compare against it then add nothing.
                if (процедура.ДатаВремяОкончанияПодачиЗаявокLocal.HasValue==false)
                    result.AddEntityWarning(закупка, "Дата и время окончания подачи заявок не заданы.");
                
            }

            /// <summary>
            /// True only for a value whose year is at or above the threshold in the code. A null
            /// value lifts the comparison to false.
            /// </summary>
            private bool ЗаполненаДата(DateTime? dt)
            {
                return dt?.Date.Year >= 2000;
            }

            /// <summary>
            /// Auctions are skipped entirely. For other types with an opening block, the place and
            /// info texts over 2000 characters are errors. An opening time earlier than the
            /// submission deadline is only a warning.
            /// </summary>
            private void ВскрытиеЗаявокValidation(Закупка закупка, ValidationFailsResult result)
            {
                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;
                if (процедура == null)
                {
                    return;
                }

                var вскрытиеЗаявок = процедура.ВскрытиеЗаявок;
                if (закупка.СпособЗакупки?.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион && вскрытиеЗаявок != null)
                {
                    if ((!string.IsNullOrEmpty(вскрытиеЗаявок.МестоВскрытия) && вскрытиеЗаявок.МестоВскрытия.Length > 2000))
                    {
                        result.AddEntityError(закупка, "Длина места вскрытия заявок не должна превыть 2000 символов");
                    }

                    if (!string.IsNullOrEmpty(вскрытиеЗаявок.ИнформацияОВскрытии) && вскрытиеЗаявок.ИнформацияОВскрытии.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина информации о вскрытии заявок не должна превыть 2000 символов");
                    }

                    // The ordering warning needs both values. If either is null, nothing is
                    // reported.
                    if (вскрытиеЗаявок.ДатаВскрытияUtc != null && процедура.ДатаВремяОкончанияПодачиЗаявокLocal != null
                        && вскрытиеЗаявок.ДатаВскрытияUtc < процедура.ДатаВремяОкончанияПодачиЗаявокLocal)
                    {
                        result.AddEntityWarning(закупка, "Дата и время вскрытия конвертов, открытия доступа к электронным документам заявок участников должны быть не ранее даты и времени окончания подачи заявок.");

                    }
                }
            }

            /// <summary>
            /// A final-offer block that is present but has no date is an error and ends the check.
            /// If either block is missing, the ordering test is skipped. A null review date makes
            /// the lifted comparison false, so no warning is added.
            /// </summary>
            private void ВскрытиеОкончательныхПредложенийValidation(Закупка закупка, ValidationFailsResult result)
            {
                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;
                if (процедура == null)
                {
                    return;
                }

                var рассмотрениеЗаявок = процедура.РассмотрениеЗаявок;
                var вскрытиеОкончательныхПредложений = процедура.ВскрытиеОкончательныхПредложений;

                if (вскрытиеОкончательныхПредложений != null && вскрытиеОкончательныхПредложений.ДатаUtc == null)
                {
                    result.AddEntityError(закупка, "Заполните дату и время вскрытия конвертов с окончательными предложениями на вкладке Проведение/Информация о процедуре закупки");
                    return;
                }

                if (рассмотрениеЗаявок != null && вскрытиеОкончательныхПредложений != null
                    && вскрытиеОкончательныхПредложений.ДатаUtc < рассмотрениеЗаявок.ДатаРассмотренияUtc)
                {
                    result.AddEntityWarning(закупка, "Дата и время вскрытия конвертов с окончательными предложениями, открытия доступа к электронным документам окончательных предложений участников должна быть не ранее даты и времени рассмотрения и оценки заявок.");
                }
            }

            /// <summary>
            /// Returns early when the procedure or review block is missing. Otherwise it checks the
            /// lengths of the place and info texts, then warns when the review comes before the
            /// submission deadline or before the opening.
            /// </summary>
            private void РассмотрениеЗаявокValidation(Закупка закупка, ValidationFailsResult result)
            {
                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;
                if (процедура == null)
                {
                    return;
                }

                var рассмотрение = процедура.РассмотрениеЗаявок;
                if (рассмотрение == null)
                {
                    return;
                }
                if (!string.IsNullOrEmpty(рассмотрение.МестоРассмотрения) && рассмотрение.МестоРассмотрения.Length > 2000)
                {
                    result.AddEntityError(закупка, "Длина места рассмотрения заявок не должна превыть 2000 символов");
                }

                if (!string.IsNullOrEmpty(рассмотрение.ИнформацияОРассмотрении) && рассмотрение.ИнформацияОРассмотрении.Length > 2000)
                {
                    result.AddEntityError(закупка, "Длина информации о рассмотрении заявок не должна превыть 2000 символов");
                }

                if (рассмотрение.ДатаРассмотренияUtc != null && процедура.ДатаВремяОкончанияПодачиЗаявокLocal != null && рассмотрение.ДатаРассмотренияUtc < процедура.ДатаВремяОкончанияПодачиЗаявокLocal)
                {
                    result.AddEntityWarning(закупка, "Дата окончания срока рассмотрения первых частей заявок должна быть не ранее даты окончания подачи заявок.");
                }

                var вскрытиеЗаявок = процедура.ВскрытиеЗаявок;
                // This warning needs the opening block and both dates. Example: review at 10:00
                // and opening at 11:00 on the same day gives the warning.
                if (вскрытиеЗаявок != null && рассмотрение.ДатаРассмотренияUtc != null && вскрытиеЗаявок.ДатаВскрытияUtc != null
                    && рассмотрение.ДатаРассмотренияUtc < вскрытиеЗаявок.ДатаВскрытияUtc)
                {
                    result.AddEntityWarning(закупка, "Дата и время рассмотрения и оценки заявок участников должна быть не ранее даты и времени вскрытия конвертов, открытия доступа к электронным документам заявок участников.");
                }
            }

            /// <summary>
            /// The length and required-text checks apply only to placement types other than Аукцион
            /// and ЗапросКотировок. For those two types the method adds nothing.
            /// </summary>
            private static void ПодачаЗаявокValidation(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.СпособЗакупки == null)
                    return;

                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;
                if (процедура == null)
                {
                    return;
                }

                if (закупка.СпособЗакупки.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион &&
                    закупка.СпособЗакупки.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок)
                {
                    if (!string.IsNullOrEmpty(процедура.МестоПодачиЗаявок) && процедура.МестоПодачиЗаявок.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина места подачи заявок не должна превыть 2000 символов");
                    }

                    if (!string.IsNullOrEmpty(процедура.ПорядокПодачиЗаявок) && процедура.ПорядокПодачиЗаявок.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина порядка подачи заявок не должна превыть 2000 символов");
                    }

                    // This uses the whitespace test while the length check above uses the empty
                    // test. A value of only spaces passes the length rule but fails here.
                    if (string.IsNullOrWhiteSpace(процедура.ПорядокПодачиЗаявок))
                    {
                        result.AddEntityError(закупка, "Не заполнено обязательное поле \"Порядок подачи заявок\"");
                    }
                }
            }

            /// <summary>
            /// The deadline goes through AsUtcToLocal before it is compared with the publication
            /// date. The type patterns skip the check when either value is null. A deadline before
            /// publication is only a warning.
            /// </summary>
            private static void ДатыПодачиЗаявокValidation(Закупка закупка, ValidationFailsResult result)
            {
                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;
                if (процедура != null)
                {
                    if (процедура.ДатаВремяОкончанияПодачиЗаявокLocal is DateTime dd
                        && закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации is DateTime dp
                        && dd.AsUtcToLocal() < dp)
                    {
                        result.AddEntityWarning(закупка, "Дата и время окончания подачи заявок должна быть позднее даты и времени публикации извещения.");
                    }
                }
            }

            /// <summary>
            /// A missing documentation block is an error and stops the method. Otherwise each
            /// missing date is its own error, and the ordering and start-before-publication
            /// problems are warnings. Paid documentation also needs payment details.
            /// </summary>
            private static void КонкурснаяДокументацияValidation(Закупка закупка, ValidationFailsResult result)
            {
                var конкурснаяДокументация = закупка.ExplicitSpecifiedПланированиеЗакупки.КонкурснаяДокументация;
                if (конкурснаяДокументация == null)
                {
                    result.AddEntityError(закупка, "Необходимо задать информацию о предоставлении конкурсной документации.");
                    return;
                }

                if (конкурснаяДокументация.ДатаИВремяНачалаПредоставления == null)
                {
                    result.AddEntityError(закупка, "Заполните поле \"Дата и время начала предоставления документации\" на вкладке Проведение/Информация о процедуре закупки/Предоставление конкурсной документации");
                }
                if (конкурснаяДокументация.ДатаИВремяОкончанияПредоставления == null)
                {
                    result.AddEntityError(закупка, "Заполните поле \"Дата и время окончания предоставления документации\" на вкладке Проведение/Информация о процедуре закупки/Предоставление конкурсной документации");
                }
                if (конкурснаяДокументация.ДатаИВремяНачалаПредоставления != null && конкурснаяДокументация.ДатаИВремяОкончанияПредоставления != null
                    && конкурснаяДокументация.ДатаИВремяНачалаПредоставления > конкурснаяДокументация.ДатаИВремяОкончанияПредоставления)
                {
                    result.AddEntityWarning(закупка, "Дата и время окончания предоставления документации должна быть позже даты и времени начала предоставления документации.");
                }
                if (конкурснаяДокументация.ДатаИВремяНачалаПредоставления != null && закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации != null
                    && конкурснаяДокументация.ДатаИВремяНачалаПредоставления < закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации)
                {
                    result.AddEntityWarning(закупка, "Дата и время начала предоставления документации должны быть не ранее даты публикации извещения.");
                }

                if (конкурснаяДокументация.ПлатаЗаПредоставлениеКонкурснойДокументации)
                {
                    var платежныеРеквизиты = конкурснаяДокументация.ПлатежныеРеквизиты;
                    if (платежныеРеквизиты == null)
                    {
                        result.AddEntityError(закупка, "Нужно указать платежные реквизиты на вкладке Проведение/Предоставление конкурсной документации");
                    }
                    else
                    {
                        // Errors from the payment details are attached to the planning entity, not
                        // to the purchase.
                        result.AddFromAnotherValidationResult(закупка.ExplicitSpecifiedПланированиеЗакупки, платежныеРеквизиты.Validate(),"");
                    }
                }
            }

            /// <summary>
            /// For ЗапросПредложений only. Submission, documentation and date checks run first,
            /// then the final-offer block is required. The procedure block is read without a null
            /// check because the caller only runs this when it exists.
            /// </summary>
            private void ЗапросПредложенийSpecificValidation(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.СпособЗакупки?.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросПредложений)
                    return;
                
                ПодачаЗаявокValidation(закупка, result);
                КонкурснаяДокументацияValidation(закупка, result);
                ДатыПодачиЗаявокValidation(закупка, result);

                var информацияОПроцедуреЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;

                if (информацияОПроцедуреЗакупки.ВскрытиеОкончательныхПредложений == null)
                {
                    result.AddEntityError(закупка, "Заполните блок 'Вскрытие конвертов с окончательными предложениями' во вкладке 'Информация о процедуре закупки'.");
                    return;
                }
                // Место is required and limited to 2000 characters, so at most one error comes
                // from it. ИнформацияОВскрытии is optional and only length-checked.
                if (string.IsNullOrEmpty(информацияОПроцедуреЗакупки.ВскрытиеОкончательныхПредложений.Место))
                {
                    result.AddEntityError(закупка, "В блоке 'Вскрытие конвертов с окончательными предложениями' во вкладке 'Информация о процедуре закупки' не задано поле 'Место'.");
                }
                else if (информацияОПроцедуреЗакупки.ВскрытиеОкончательныхПредложений.Место.Length > 2000)
                {
                    result.AddEntityError(закупка, "В блоке 'Вскрытие конвертов с окончательными предложениями' во вкладке 'Информация о процедуре закупки' длина поля 'Место' не должна превышать 2000 символов.");
                }

                if (!string.IsNullOrEmpty(информацияОПроцедуреЗакупки.ВскрытиеОкончательныхПредложений.ИнформацияОВскрытии) 
                    && информацияОПроцедуреЗакупки.ВскрытиеОкончательныхПредложений.ИнформацияОВскрытии.Length > 2000)
                {
                    result.AddEntityError(закупка, "В блоке 'Вскрытие конвертов с окончательными предложениями' во вкладке 'Информация о процедуре закупки' длина поля 'Информация о вскрытии' не должна превышать 2000 символов.");
                }
            }

            /// <summary>
            /// Electronic quote requests go to their own check and return. Paper ones get
            /// submission and date checks, the three quote-block fields, the contract-service and
            /// price-justification texts, and the unilateral-refusal length.
            /// </summary>
            private void ЗапросКотировокSpecificValidation(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.СпособЗакупки?.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок)
                    return;

                if (закупка.СпособЗакупки.ВЭлектроннойФорме)
                {
                    ЗапросКотировокВЭлектроннойФормеSpecificValidation(закупка, result);
                    return;
                }

                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;

                ПодачаЗаявокValidation(закупка, result);
                ДатыПодачиЗаявокValidation(закупка, result);

                if (процедура.ИнформацияПоЗапросуКотировок == null)
                {
                    result.AddEntityError(закупка, "Заполните блок 'Запрос котировок' во вкладке 'Информация о процедуре закупки'.");
                }
                else
                {
                    // The three quote fields share one pattern: empty is an error, otherwise over
                    // 2000 characters is an error. Each field therefore adds at most one message.
                    if (процедура.ИнформацияПоЗапросуКотировок.СрокЗаключенияКонтракта.IsNullOrEmpty())
                    {
                        result.AddEntityError(закупка, "Для запроса котировок необходимо задать поле 'Срок заключения контракта'");
                    }
                    else if (процедура.ИнформацияПоЗапросуКотировок.СрокЗаключенияКонтракта.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина поля 'Срок заключения контракта' для запроса котировок не должна превышать 2000 символов");
                    }

                    if (процедура.ИнформацияПоЗапросуКотировок.УсловияПризнанияПобедителяУклонившимся.IsNullOrEmpty())
                    {
                        result.AddEntityError(закупка, "Для запроса котировок необходимо задать поле 'Условия признания победителя уклонившимся'");
                    }
                    else if (процедура.ИнформацияПоЗапросуКотировок.УсловияПризнанияПобедителяУклонившимся.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина поля 'Условия признания победителя уклонившимся' для запроса котировок не должна превышать 2000 символов");
                    }

                    if (процедура.ИнформацияПоЗапросуКотировок.ФормаКотировочныхЗаявок.IsNullOrEmpty())
                    {
                        result.AddEntityError(закупка, "Для запроса котировок необходимо задать поле 'Форма котировочных заявок'");
                    }
                    else if (процедура.ИнформацияПоЗапросуКотировок.ФормаКотировочныхЗаявок.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина поля 'Форма котировочных заявок' для запроса котировок не должна превышать 2000 символов");
                    }
                }

                // These two planning texts are required for paper quote requests, with the same
                // empty-or-too-long pattern.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОКонтрактнойСлужбе.IsNullOrEmpty())
                {
                    result.AddEntityError(закупка, "Заполните поле 'Информация о контрактной службе, контрактном управляющем'.");
                }
                else if (закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОКонтрактнойСлужбе.Length > 2000)
                {
                    result.AddEntityError(закупка, "Длина поля 'Информация о контрактной службе, контрактном управляющем' не должан превышать 2000 символов.");
                }

                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОбоснованиеНачальнойМакимальнойЦены.IsNullOrEmpty())
                {
                    result.AddEntityError(закупка, "Заполните поле 'Обоснование начальной (максимальной) цены контракта'.");
                }
                else if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОбоснованиеНачальнойМакимальнойЦены.Length > 2000)
                {
                    result.AddEntityError(закупка, "Длина поля 'Обоснование начальной (максимальной) цены контракта' не должна превышать 2000 символов.");
                }

                // Optional field. The null-conditional chain turns a missing value into a false
                // comparison.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки?.ИнфОВозможностиОдностороннегоОтказа?.Length > 2000)
                {
                    result.AddEntityError(закупка, "Длина поля 'Информация о возможности одностороннего отказа от исполнения контракта' не должна превышать 2000 символов.");
                }
            }

            /// <summary>
            /// Repeats the type and electronic-form guard, so a call for any other purchase adds
            /// nothing. Only the unilateral-refusal length is checked here.
            /// </summary>
            private void ЗапросКотировокВЭлектроннойФормеSpecificValidation(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.СпособЗакупки?.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗапросКотировок
                    || закупка.СпособЗакупки?.ВЭлектроннойФорме != true)
                    return;

                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;

                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки?.ИнфОВозможностиОдностороннегоОтказа?.Length > 2000)
                {
                    result.AddEntityError(закупка, "Длина поля 'Информация о возможности одностороннего отказа от исполнения контракта' не должна превышать 2000 символов.");
                }
            }

            /// <summary>
            /// For purchases that pass IsEOK. The procedure and submission-date checks run first.
            /// Then each of three attachment types must appear at least once, and each missing type
            /// adds one error.
            /// </summary>
            private static void EOKSpecificValidation(Закупка закупка, ValidationFailsResult result)
            {
                if (!закупка.СпособЗакупки.IsEOK()) return;
                ValidateПроцедураДляКонкурса(закупка, result);
                ДатыПодачиЗаявокValidation(закупка, result);
                if (закупка.ПрикрепленныеФайлы.Count(ф => ф.Тип == ТипПрикрепленногоФайла.ПроектКонтракта) == 0)
                {
                    result.AddEntityError(закупка, "Добавьте, пожалуйста, файлы с типом " + ТипПрикрепленногоФайла.ПроектКонтракта.GetDescription());
                }

                if (закупка.ПрикрепленныеФайлы.Count(ф => ф.Тип == ТипПрикрепленногоФайла.ОбоснованиеНМЦК) == 0)
                {
                    result.AddEntityError(закупка, "Добавьте, пожалуйста, файлы с типом " + ТипПрикрепленногоФайла.ОбоснованиеНМЦК.GetDescription());
                }

                if (закупка.ПрикрепленныеФайлы.Count(ф => ф.Тип == ТипПрикрепленногоФайла.ДокументацияЗакупки) == 0)
                {
                    result.AddEntityError(закупка, "Добавьте, пожалуйста, файлы с типом " + ТипПрикрепленногоФайла.ДокументацияЗакупки.GetDescription());
                }
            }

            /// <summary>
            /// A missing procedure block is an error and ends the check. The submission deadline,
            /// second-part review date and summary date are always required. The first-part review
            /// date and the price-offer date are required unless КонкурсЧ19Ст48 is true.
            /// </summary>
            private static void ValidateПроцедураДляКонкурса(Закупка закупка, ValidationFailsResult result)
            {
                var процедура = закупка.ExplicitSpecifiedПланированиеЗакупки?.ИнформацияОПроцедуреЗакупки;
                if (процедура == null)
                {
                    result.AddEntityError(закупка, "Отсутствует процедура закупки");
                    return;
                }

                if (процедура.ДатаВремяОкончанияПодачиЗаявокLocal == null)
                {
                    result.AddEntityError(закупка, "Не заполнены дата и время окончания подачи заявок");
                }

                // A bool? that is not true covers both false and null, so an unset flag requires
                // the two dates.
                if (процедура.КонкурсЧ19Ст48 != true)
                {
                    var рассмотрение = процедура.РассмотрениеЗаявок;
                    // A missing review block fails both tests below, giving two errors.
                    if (рассмотрение == null || рассмотрение.ДатаРассмотренияUtc == null)
                    {
                        result.AddEntityError(закупка, "Не заполнена дата рассмотрения и оценки первых частей заявок на участие в конкурсе");
                    }

                    if (рассмотрение == null || рассмотрение.ДатаПодачиОкончательныхПредложенийUtc == null)
                    {
                        result.AddEntityError(закупка, "Не заполнена дата проведения процедуры подачи предложений о цене контракта/дата проведения процедуры подачи предложений о сумме цен единиц товара, работы, услуги");
                    }
                }

                if (процедура.РассмотрениеЗаявок?.ДатаРассмотренияВторыхЧастейUtc == null)
                {
                    result.AddEntityError(закупка, "Не заполнена Дата рассмотрения и оценки вторых частей заявок на участие в конкурсе");
                }

                var проведениеАукциона = процедура.ПроведениеАукциона;
                if (проведениеАукциона == null || проведениеАукциона.ДатаПодведенияИтоговLocal == null)
                {
                    result.AddEntityError(закупка, "Не заполнена дата подведения итогов определения поставщика");
                }
            }

            /// <summary>
            /// Electronic-form purchases must name an ЭТП. The method never returns early, because
            /// there is nothing to check for paper purchases.
            /// </summary>
            private static void CheckЭтп(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.СпособЗакупки?.ВЭлектроннойФорме == true)
                {
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки.ЭлектронноТорговаяПлощадка == null)
                    {
                        result.AddEntityError(закупка, "Укажите ЭТП на вкладке \"Описание\"");
                    }
                }

            }

            /// <summary>
            /// For auctions only. The procedure block is read without a null check because the
            /// caller only runs this when it exists. Electronic auctions get the submission and
            /// date checks and return. Paper auctions need the documentation block, and open ones
            /// need the auction place.
            /// </summary>
            private static void АукционSpecificValidation(Закупка закупка, ValidationFailsResult result)
            {
                if (закупка.СпособЗакупки?.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион)
                    return;

                var проведениеАукциона = закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки.ПроведениеАукциона;
                if (проведениеАукциона == null)
                {
                    result.AddEntityError(закупка, "Заполните блок 'Проведение аукциона' во вкладке 'Информация о процедуре закупки'.");
                }
                if (закупка.СпособЗакупки?.ВЭлектроннойФорме == true)
                {
                    ПодачаЗаявокValidation(закупка, result);
                    ДатыПодачиЗаявокValidation(закупка, result);
                    return;
                }

                if (закупка.ExplicitSpecifiedПланированиеЗакупки.КонкурснаяДокументация == null)
                {
                    result.AddEntityError(закупка, "Необходимо задать информацию о предоставлении конкурсной документации.");
                }
                // Only the Открытый subtype checks the place and info texts, and only when the
                // auction block exists.
                if (проведениеАукциона != null && закупка.СпособЗакупки?.ПодтипРазмещения == ПодтипРазмещения.Открытый)
                {
                    if (string.IsNullOrEmpty(проведениеАукциона.Место))
                    {
                        result.AddEntityError(закупка, "Поле 'Место' в блоке 'Проведение аукциона' не заполнено");
                    }
                    else if (проведениеАукциона.Место.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина поля 'Место' в блоке 'Проведение аукциона' не должна превышать 2000 символов");
                    }

                    if (!string.IsNullOrEmpty(проведениеАукциона.ИнформацияОПроведении) && проведениеАукциона.ИнформацияОПроведении.Length > 2000)
                    {
                        result.AddEntityError(закупка, "Длина поля 'Информация о проведении' в блоке 'Проведение аукциона' не должна превышать 2000 символов");
                    }
                }
            }

            /// <summary>
            /// A null method gives null on both sides of the comparisons, so the result is false.
            /// </summary>
            private static bool ЭтоДвухЭтапныйКонкурс(Закупка закупка)
            {
                return закупка.СпособЗакупки?.ПодтипРазмещения == ПодтипРазмещения.Двухэтапный
                       || закупка.СпособЗакупки?.ПодтипРазмещения == ПодтипРазмещения.ЗакрытыйДвухэтапный;
            }

            /// <summary>
            /// КонтактнаяИнформацияInfo.GetUsed picks the contact data and returns, as an out
            /// value, the entity that errors are attached to. First and last names are required and
            /// at most 50 characters. The patronymic is optional. Email is required and at most 256
            /// characters. The phone is required and format-checked.
            /// </summary>
            private ValidationFailsResult ValidateКонтактнаяИнформацияДляИзвещения(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                var контактнаяИнформация = КонтактнаяИнформацияInfo.GetUsed(закупка, out IEntity entity);
                if (контактнаяИнформация == null)
                {
                    // Even when no contact data is found, the error goes to the entity that
                    // GetUsed returned.
                    result.AddEntityError(entity, "Укажите контактную информацию заказчика или ответственного лица");
                    return result;
                }

                if (string.IsNullOrEmpty(контактнаяИнформация.Имя))
                {
                    result.AddEntityError(entity, "Укажите имя контактного лица заказчика");
                }
                else if (контактнаяИнформация.Имя.Length > 50)
                {
                    result.AddEntityError(entity, "Длина имени контактного лица заказчика не должна превышать 50 символов");
                }

                if (string.IsNullOrEmpty(контактнаяИнформация.Фамилия))
                {
                    result.AddEntityError(entity, "Укажите фамилию контактного лица заказчика");
                }
                else if (контактнаяИнформация.Фамилия.Length > 50)
                {
                    result.AddEntityError(entity, "Длина фамилии контактного лица заказчика не должна превышать 50 символов");
                }

                if (!string.IsNullOrEmpty(контактнаяИнформация.Отчество) && контактнаяИнформация.Отчество.Length > 50)
                {
                    result.AddEntityError(entity, "Длина отчества контактного лица заказчика не должна превышать 50 символов");
                }

                if (string.IsNullOrEmpty(контактнаяИнформация.ЭлектроннаяПочта))
                {
                    result.AddEntityError(entity, "Необходимо задать email контактного лица заказчика");
                }
                else if (контактнаяИнформация.ЭлектроннаяПочта.Length > 256)
                {
                    result.AddEntityError(entity, "Длина email контактного лица заказчика не должна превышать 256 символов");
                }

                if (string.IsNullOrEmpty(контактнаяИнформация.Телефон))
                {
                    result.AddEntityError(entity, "Необходимо задать номер телефона контактного лица заказчика");
                }
                else if (!Regex.IsMatch(контактнаяИнформация.Телефон.Trim(), @"^[0-9]{1,4}\-{1}[0-9]{3,7}\-{1}[0-9]{1,8}(\-{1}[0-9]{1,4})?$"))
                {
                    result.AddEntityError(entity, "Номер телефона контактного лица имеет неверный формат");
                }

                // The null fallback only guards the emptiness test. Length is read from the
                // original value, which is non-empty at that point.
                if (!(контактнаяИнформация.Дополнительно ?? "").IsNullOrEmpty() && контактнаяИнформация.Дополнительно.Length > 2000)
                    result.AddEntityError(entity, "Длина поля 'Дополнительно' контактной информации заказчика не должно превышать 2000 символов");

                return result;
            }

            /// <summary>
            /// Collects the КБК of every explicit payment plan. Codes that КБКEqualityComparer
            /// treats as equal are kept once. A missing planning block or plan list gives an empty
            /// sequence. Null codes stay in and are reported by the caller.
            /// </summary>
            private IEnumerable<КБК> GetКБКListВПланировании(Закупка закупка)
            {
                return (закупка.ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты?.Select(x => x.КБК) ?? Enumerable.Empty<КБК>()).Distinct(new КБКEqualityComparer());
            }

            private ValidationFailsResult ValidateКБКСоответствуетГодуРазмещения(Закупка закупка, int год)
            {
                var result = new ValidationFailsResult();
                foreach (var кбк in GetКБКListВПланировании(закупка))
                {
                    // A null code is only a warning. Since codes were de-duplicated first, the
                    // same code used by several plans is judged once.
                    if (кбк == null)
                    {
                        result.AddEntityWarning(закупка, "Необходимо задать КБК в планах оплаты.");
                    }
                    else
                    {
                        // Before 2016 a code of the post-2016 type is an error. Example: год 2015
                        // with ТипКБК.После2016 fails.
                        if (год < 2016 && кбк.ТипКБК == ТипКБК.После2016)
                        {
                            AddErrorУказанКБККоторыйПрименяетсяС2016Года(закупка, кбк, result);
                        }
                        // From 2016 on, a code of the pre-2016 type is an error. Example: год 2016
                        // with ТипКБК.До2016 fails. Codes of any other type pass
                        // both tests.
                        if (год >= 2016 && кбк.ТипКБК == ТипКБК.До2016)
                        {
                            AddErrorУказанКБККоторыйПрименяетсяДо2016Года(закупка, кбк, result);
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Skipped for ст.93 single-supplier purchases. The null fallback to true also skips it
            /// when there is no method. The publication date is read from ПланированиеЗакупки
            /// without a null check.
            /// </summary>
            private ValidationFailsResult ValidateДатаПубликацииИзвещенияНеРаньшеТекущейДаты(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                if (закупка.СпособЗакупки?.ЕдинственныйПоставщикПоСт93() ?? true)
                {
                    return result;
                }
                
                // Today is cut to midnight. A publication date at any time today passes, while one
                // at 23:00 yesterday is earlier than today's midnight and gets the warning.
                var сегодня = DateTime.Now.TruncateTime();
                var дата = закупка.ПланированиеЗакупки.ДатаПубликации;
                if (дата != null && сегодня > дата)
                {
                    result.AddEntityWarning(закупка, "Дата публикации извещения должна быть не ранее текущей даты.");
                }

                return result;
            }
            /// <summary>
            /// Adds the error to the purchase and puts the code's string form in the text.
            /// </summary>
            private void AddErrorУказанКБККоторыйПрименяетсяС2016Года(Закупка закупка, КБК кбк, ValidationFailsResult result)
            {
                var err = $"Указан КБК '{кбк}', который применяется с 2016 г. (Приказ Минфина России от 08.06.2015 N 90н)";
                result.AddEntityError(закупка, err);
            }
            /// <summary>
            /// Counterpart of the method above for codes of the pre-2016 type.
            /// </summary>
            private void AddErrorУказанКБККоторыйПрименяетсяДо2016Года(Закупка закупка, КБК кбк, ValidationFailsResult result)
            {
                var err = $"Указан КБК '{кбк}', который применялся до 2016 г. (Приказ Минфина России от 08.06.2015 N 90н)";
                result.AddEntityError(закупка, err);
            }

            /// <summary>
            /// Merges the name-length and register-code checks, then checks the address length. INN
            /// and KPP are checked only when present: exactly 10 and exactly 9 digits. Example: an
            /// 11-digit INN fails, while an empty INN adds nothing.
            /// </summary>
            private ValidationFailsResult ValidateЗаказчикДляИзвещения(Заказчик заказчик)
            {
                var result = new ValidationFailsResult();
                result.AddFromAnotherValidationResult(ValidateНаименование(заказчик));
                result.AddFromAnotherValidationResult(ValidateКодСПЗ(заказчик));

                if (!string.IsNullOrEmpty(заказчик.Адрес) && заказчик.Адрес.Length > 2000)
                {
                    result.AddEntityError(заказчик, "Длина адреса заказчика не должнена превышать 2000 символов");
                }

                if (!string.IsNullOrEmpty(заказчик.ИНН))
                {
                    var regex = new Regex(@"^\d{10}$");
                    if (!regex.IsMatch(заказчик.ИНН))
                    {
                        result.AddEntityError(заказчик, "ИНН должен состоять ровно из 10 цифр");
                    }
                }

                if (!string.IsNullOrEmpty(заказчик.КПП))
                {
                    var regex = new Regex(@"^\d{9}$");
                    if (!regex.IsMatch(заказчик.КПП))
                    {
                        result.AddEntityError(заказчик, "КПП должен состоять ровно из 9 цифр");
                    }
                }



                return result;
            }


            /// <summary>
            /// The name is optional here; only its length is limited.
            /// </summary>
            private ValidationFailsResult ValidateНаименование(Заказчик заказчик)
            {
                var result = new ValidationFailsResult();
                if (!string.IsNullOrEmpty(заказчик.Наименование) && заказчик.Наименование.Length > 2000)
                {
                    result.AddEntityError(заказчик, "Длина наименования заказчика не должна превышать 2000 символов");
                }
                return result;
            }

            /// <summary>
            /// An empty string fails both tests, because its length 0 is not 11, and gives two
            /// errors. Null fails only the first. Only the length is tested, not whether the
            /// characters are digits.
            /// </summary>
            private ValidationFailsResult ValidateКодСПЗ(Заказчик заказчик)
            {
                var result = new ValidationFailsResult();
                if (string.IsNullOrEmpty(заказчик.РеестровыйНомерВСПЗ))
                {
                    result.AddEntityError(заказчик, "Укажите уникальный учетный номер организации (код в СПЗ)");
                }

                if (заказчик.РеестровыйНомерВСПЗ != null && заказчик.РеестровыйНомерВСПЗ.Length != 11)
                {
                    result.AddEntityError(заказчик, "Уникальный учетный номер организации (код в СПЗ) должен содержать 11 цифр");
                }

                return result;
            }

            /// <summary>
            /// Reads the deadline straight from ПланированиеЗакупки, with no null check on the
            /// planning block.
            /// </summary>
            private DateTime? GetКрайнийСрокИсполнения(Закупка закупка)
            {
                return закупка.ПланированиеЗакупки.СрокИсполненияКонтракта;
            }

            /// <summary>
            /// Returns an empty result when there is no explicit planning. Otherwise it checks the
            /// purchase name for four method kinds, the text lengths, payment plans and budget
            /// names, specifications, contract-term fields, funding kinds against the customer
            /// type, and preferences. Each specification is validated, then the price formula, and
            /// then, where allowed, the receipt codes.
            /// </summary>
            private ValidationFailsResult ValidateПланированиеЗакупки(Закупка закупка)
            {
                var validationFailsResult = new ValidationFailsResult();
                var закупкаПланИнфо = закупка.ExplicitSpecifiedПланированиеЗакупки;

                if (закупкаПланИнфо == null) return validationFailsResult;

                // The name is required only when the method passes one of these four tests. For
                // other methods an empty name passes.
                if ((закупка.СпособЗакупки.IsEF2020() || закупка.СпособЗакупки.IsEFСтроительство() || закупка.СпособЗакупки.IsEOK() || закупка.СпособЗакупки.IsEZK2020()) )
                {
                    if (string.IsNullOrWhiteSpace(закупкаПланИнфо.Название))
                    {
                        validationFailsResult.AddEntityError(закупка, "Не задано наименование закупки");
                    }
                    else
                    {
                        if (закупкаПланИнфо.Название.Length > 2000)
                        {
                            validationFailsResult.AddEntityError(закупка, "Длина наименования закупки не должна превышать 2000 символов");
                        }
                    }
                }


                // The type pattern skips null, so only a present text over 2000 characters fails.
                if (закупкаПланИнфо.ПреференцииИТребованияДопИнфо is string допИнфо && допИнфо.Length > 2000)
                {
                    validationFailsResult.AddEntityError(закупка, "Длина дополнительной информации не должна превышать 2000 символов");
                }

                // Only a warning: the message says the description will be shortened to 4000
                // characters.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОписаниеТРУ.NullAsEmpty().Length > 4000)
                {
                    validationFailsResult.AddEntityWarning(закупка, $"Для закупки '{закупка}' описание будет сокращено до 4000 символов");
                }

                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Count == 0)
                {
                    validationFailsResult.AddEntityError(закупка, "Необходимо указать план оплаты");
                }
                else
                {
                    foreach (var плнО in закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты)
                    {
                        var иф = плнО.ИсточникФинансирования;
                        if (иф?.БюджетныеСредства() == true)
                        {
                            // Budget-funded plans must name a budget of the customer. The match is
                            // exact string equality on the name. A case or spacing difference, or
                            // a null customer, leads to the warning.
                            var БюджетЗаказчикаМатчингИсточникФинансирования = закупка.Заказчик?.Бюджеты.FirstOrDefault(x => x.Название == иф.Наименование);
                            // The warning is attached to the payment plan, and the source name is
                            // passed as a format argument.
                            if (БюджетЗаказчикаМатчингИсточникФинансирования == null)
                                validationFailsResult.AddEntityWarning(плнО, "В плане оплаты закупки указан источник финансирования '{0}', но в карточке организации бюджет с таким наименованием не найден", иф.Наименование);
                        }
                    }
                }

                if (закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.Count == 0)
                {
                    validationFailsResult.AddEntityError(закупка, "Не указаны объекты закупки");
                }

                // The three term modes are tested independently. If both absolute flags are set
                // and СрокИсполненияКонтрактаИзЭтапаИсполнения is empty, the same message is added
                // twice.
                if (закупкаПланИнфо.ОтносительныеСрокиВДняхСДатыЗаключения)
                {
                    if (!закупкаПланИнфо.ДнейСДатыЗаключенияКонтракта.HasValue || !закупкаПланИнфо.ДнейСДатыНачалаИсполненияКонтракта.HasValue)
                    {
                        validationFailsResult.AddEntityError(закупка, "Не указана дата начала/окончания срока исполнения контракта");
                    }
                }

                if (закупкаПланИнфо.АбсолютныеСрокиСДатыЗаключенияКонтракта)
                {
                    if (!закупкаПланИнфо.СрокИсполненияКонтрактаИзЭтапаИсполнения.HasValue)
                    {
                        validationFailsResult.AddEntityError(закупка, "Не указана дата начала/окончания срока исполнения контракта");
                    }
                }

                if (закупкаПланИнфо.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта)
                {
                    if (!закупкаПланИнфо.ДатаНачалаИсполненияКонтракта.HasValue || !закупкаПланИнфо.СрокИсполненияКонтрактаИзЭтапаИсполнения.HasValue)
                    {
                        validationFailsResult.AddEntityError(закупка, "Не указана дата начала/окончания срока исполнения контракта");
                    }
                }

                // Both lists are taken from the planning helpers and materialised before the
                // customer-type checks below.
                var бюджетныеПланыОплат = закупка.ExplicitSpecifiedПланированиеЗакупки.ПланыОплатыБюджет().ToList();
                var внебюджетныеПланыОплат = закупка.ExplicitSpecifiedПланированиеЗакупки.ПланыОплатыВнеБюджет().ToList();
                // Customers flagged БюджетноеАвтономноеУнитарное may not use budget funding, and
                // all others may not use extra-budget funding. Both rules produce warnings, not
                // errors.
                if (закупка.Заказчик.БюджетноеАвтономноеУнитарное && бюджетныеПланыОплат.Any())
                {
                    validationFailsResult.AddEntityWarning(закупка, "Выбирать в плане оплат источник финансирования с типом \"За счет бюджетных средств\" для данного типа заказчика запрещено");
                }
                if (!закупка.Заказчик.БюджетноеАвтономноеУнитарное && внебюджетныеПланыОплат.Any())
                {
                    validationFailsResult.AddEntityWarning(закупка, "Выбирать в плане оплат источник финансирования с типом \"За счет внебюджетных средств\"  для данного типа заказчика запрещено");
                }

                // Preference and requirement errors are merged onto the purchase with no prefix.
                validationFailsResult.AddFromAnotherValidationResult(закупка, ValidateДопустимыеТребованияИПреференции(закупка.СпособЗакупки, закупкаПланИнфо.ПреференцииИТребования),"");

                // Both method flags are computed once and passed into every specification check
                // through the validation context.
                var isEzt = закупка.СпособЗакупки.IsEZT2020();
                var isЕППростой = закупка.СпособЗакупки?.IsЕППростой() ?? false;
                // ToList runs every specification check before any result is merged.
                foreach (var specificationValidationResult in закупкаПланИнфо.Спецификации.Select(спецификация => ValidateСпецификация(спецификация, закупка, isEzt, isЕППростой)).ToList())
                {
                    validationFailsResult.AddFromAnotherValidationResult(specificationValidationResult);
                }
                // A price formula is required only when the quantity cannot be determined and the
                // formula option is on.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество
                    && закупка.ExplicitSpecifiedПланированиеЗакупки.УказатьФормулуЦены
                    && string.IsNullOrEmpty(закупка.ExplicitSpecifiedПланированиеЗакупки.ФормулаЦены))
                    validationFailsResult.AddEntityError(закупка, "Необходимо указать формулу цены");

                // Receipt codes are required only where IsКодПоступленияAllowed permits them. For
                // performance security the code lives on the planning entity, while the bid and
                // quality blocks carry their own КодПоступления.
                if (закупка.IsКодПоступленияAllowed())
                {
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта != null)
                    {
                        if (закупка.ExplicitSpecifiedПланированиеЗакупки.КодПоступленияДляГарантииИсполнения == null)
                            validationFailsResult.AddEntityError(закупка, "Необходимо заполнить поле «Код поступления» в обеспечении исполнения контракта");
                    }
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок != null)
                    {
                        if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок.КодПоступления == null)
                            validationFailsResult.AddEntityError(закупка, "Необходимо заполнить поле «Код поступления» в обеспечении заявок");
                    }
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества != null)
                    {
                        if (закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества.КодПоступления == null)
                            validationFailsResult.AddEntityError(закупка, "Необходимо заполнить поле «Код поступления» в обеспечении гарантии");
                    }

                    // Each stage without a code adds its own error, with the stage's text passed
                    // as a format argument.
                    foreach (var этапИсполненияЗакупки in закупка.ExplicitSpecifiedПланированиеЗакупки.ЭтапыИсполненияВИзвещении)
                    {
                        if (этапИсполненияЗакупки.КодПоступления == null)
                        {
                            validationFailsResult.AddEntityError(закупка, "Необходимо заполнить поле «Код поступления» в этапе исполнения", этапИсполненияЗакупки.ToString());
                        }
                    }
                }

                return validationFailsResult;
            }

            /// <summary>
            /// For every preference and every requirement, a fresh AllowedPreferenceTable decides
            /// whether the method allows it, and each disallowed item adds an error. Then each
            /// selected parent requirement in the hierarchy must have at least one selected child.
            /// Finally the percentage rule is merged.
            /// </summary>
            private ValidationResult ValidateДопустимыеТребованияИПреференции(СпособЗакупки способЗакупки, ПреференцииИТребования преференцииИТребования)
            {
                var result = new ValidationResult();

                foreach (var preferenceInfo in ПреференцииИТребованияEnumMapper.GetPreferences(преференцииИТребования).ToList())
                {
                    var allowedPreferenceTable = new AllowedPreferenceTable(способЗакупкиService, new КодСпособаЗакупкиВЕисResolver());
                    if (!allowedPreferenceTable.Допускает(способЗакупки, preferenceInfo.Преференция))
                    {
                        result.AddError("Для способа закупки {0} недопустима преференция '{1}'", способЗакупки, preferenceInfo.Преференция.GetDescription());
                    }
                }

                var requirementInfos = ПреференцииИТребованияEnumMapper.GetRequirements(преференцииИТребования).ToList();

                foreach (var requirementInfo in requirementInfos)
                {
                    var allowedPreferenceTable = new AllowedPreferenceTable(способЗакупкиService, new КодСпособаЗакупкиВЕисResolver());
                    if (!allowedPreferenceTable.Допускает(способЗакупки, requirementInfo.Требование))
                    {
                        result.AddError(
                            "Для способа закупки {0} недопустимо требование '{1}'. Не выставляйте это требование, уточните и укажите актуальное при необходимости.",
                            способЗакупки, requirementInfo.Требование.GetDescription());
                    }
                }

                // Each requirement contributes itself plus its nested requirements. Example:
                // hierarchy P→{C, D} with P selected and C nested under it passes; P selected
                // alone gives an error listing C and D.
                var selectedТребования = requirementInfos.SelectMany(x => x.Требование.AsEnumerable().Concat(x.NestedТребование)).Distinct().ToList();

                var hierarchy = ТребованияHierarchyHelper.GetТребованияHierarchy();
                foreach (var hierarchyItem in hierarchy)
                {
                    if (selectedТребования.Contains(hierarchyItem.Parent))
                    {
                        if (!hierarchyItem.Children.Any(child => selectedТребования.Contains(child)))
                        {
                            // Each allowed child is listed on its own line, quoted and followed by
                            // a comma.
                            result.AddError("Для требования '{0}' необходимо указать хотя бы одно доп. требование из списка:" +
                                                    Environment.NewLine + "{1}.", hierarchyItem.Parent.GetDescription(),
                                string.Join(Environment.NewLine, hierarchyItem.Children.Select(x => " - '" + x.GetDescription() + "',")));
                        }
                    }

                }

                result.AddFromAnotherValidationResult(ValidateПроцентПреференций(преференцииИТребования));

                return result;
            }

            /// <summary>
            /// Only the disability-organisation priority is checked. A set flag with a percentage
            /// of exactly 0 is an error. Any non-zero value passes, and no range is enforced.
            /// </summary>
            private ValidationResult ValidateПроцентПреференций(ПреференцииИТребования преференцииИТребования)
            {
                var result = new ValidationResult();
                if (преференцииИТребования.ПриоритетОрганизациямИнвалидов)
                {
                    if (преференцииИТребования.ПриоритетОрганизациямИнвалидовPercent == 0)
                    {
                        result.AddError("Должна быть установлена величина преимущества организациям инвалидов");
                    }
                }

                return result;
            }

            /// <summary>
            /// A null block returns an empty result. Otherwise payment details are required and
            /// validated, and the deposit procedure text is required and at most 2000 characters.
            /// The prefix is added only to this method's own messages. Messages merged from
            /// ValidateПлатежныеРеквизиты carry no prefix.
            /// </summary>
            private ValidationResult ValidateОбеспечение(ОбеспечениеЗакупки обеспечение, string messagePrefix)
            {
                var result = new ValidationResult();
                if (обеспечение == null)
                    return result;

                if (обеспечение.ПлатежныеРеквизиты == null)
                {
                    result.AddError(messagePrefix + "Необходимо указать платёжные реквизиты для внесения обеспечения");
                }
                else
                {
                    result.AddFromAnotherValidationResult(ValidateПлатежныеРеквизиты(обеспечение.ПлатежныеРеквизиты));
                }

                if (string.IsNullOrEmpty(обеспечение.ПорядокВнесенияДенежныхСредств))
                {
                    result.AddError(messagePrefix + "Необходимо указать порядок внесения денежных средств.");
                }
                else if (обеспечение.ПорядокВнесенияДенежныхСредств.Length > 2000)
                {
                    result.AddError(messagePrefix + "Порядок внесения денежных средств должен содержать не более 2000 символов");
                }

                return result;
            }

            /// <summary>
            /// Null БИК and account values are replaced by an empty string, which then fails the
            /// digit patterns. Example: an 8-digit БИК or a 19-digit account fails. The personal
            /// account is optional and only limited to 30 characters.
            /// </summary>
            private ValidationResult ValidateПлатежныеРеквизиты(ПлатежныеРеквизитыValue платежныеРеквизиты)
            {
                var result = new ValidationResult();
                if (!Regex.IsMatch(платежныеРеквизиты.БИК ?? "", "^\\d{9}$"))
                {
                    result.AddError("БИК (платежные реквизиты) должен состоять из 9 цифр");
                }

                if (!Regex.IsMatch(платежныеРеквизиты.НомерРасчетногоСчета ?? "", "^\\d{20}$"))
                {
                    result.AddError("Номер расчетного счета (платежные реквизиты) должен состоять из 20 цифр");
                }

                if (!string.IsNullOrWhiteSpace(платежныеРеквизиты.НомерЛицевогоСчета)
                    && платежныеРеквизиты.НомерЛицевогоСчета.Length > 30)
                {
                    result.AddError(
                        "Номер лицевого счета (платежные реквизиты) должен быть не длиннее 30 символов");
                }

                return result;
            }

            /// <summary>
            /// Runs every per-specification rule on its own result. The label used in messages is
            /// the specification's string passed through TrimLength(20). The checks cover
            /// description length, KTRU characteristics, quantity, unit, code presence and
            /// templates, the characteristics and OKPD validators, excluded OKPD2, drug data,
            /// ValidateForExport, price and drug packaging.
            /// </summary>
            private ValidationFailsResult ValidateСпецификация(СпецификацияЗакупки спецификация, Закупка закупка, bool isEzt, bool isЕППростой)
            {
                var result = new ValidationFailsResult();
                var trimmed = спецификация.ToString().TrimLength(20);
                
                if (спецификация.Описание != null && спецификация.Описание.Length > 2000)
                {
                    result.AddEntityError(закупка, $"В спецификации '{trimmed}' длина поля Название превышает 2000 символов.");

                }

                // With KTRU, a justification is needed only when directory and non-directory
                // characteristics are mixed. Example: only free-text characteristics give no
                // error; one of each with a blank justification gives the error.
                if (спецификация.ИспользуетсяКТРУ)
                {
                    if (спецификация.Характеристики.Any(h => !h.ИзСправочника))
                    {
                        if (спецификация.Характеристики.Any(h => h.ИзСправочника)
                            && string.IsNullOrWhiteSpace(спецификация.ОбоснованиеТекстовыхХарактеристик))
                        {
                            result.AddEntityError(спецификация, $"В спецификации '{trimmed}' указаны доп. характеристики, но не заполнено поле \"Обоснование включения дополнительной информации в сведения о ТРУ\"");
                        }
                    }
                }

                // Quantity rules read ПланированиеЗакупки. In numeric mode a null quantity is "not
                // set" and 0 is "zero". In text mode empty text is "not set". A null
                // ИспользоватьКоличествоТекстом matches neither pattern, so it adds nothing.
                if (!закупка.ПланированиеЗакупки.НевозможноОпределитьКоличество)
                {
                    if (спецификация.Количество == null && спецификация.ИспользоватьКоличествоТекстом is false
                        || string.IsNullOrEmpty(спецификация.КоличествоТекстом) && спецификация.ИспользоватьКоличествоТекстом is true )
                    {
                        result.AddEntityError(закупка, $"В спецификации '{trimmed}' не задано поле 'количество'");
                    }
                    else if (спецификация.Количество == 0 && спецификация.ИспользоватьКоличествоТекстом is false
                             || string.IsNullOrEmpty(спецификация.КоличествоТекстом) && спецификация.ИспользоватьКоличествоТекстом is true)
                    {
                        result.AddEntityError(закупка, $"В спецификации '{trimmed}' поле 'количество' содержит значение 0");
                    }

                }
                
                // When the quantity can be determined, a unit is required. For specifications
                // where IsСпособЗакупки2022 holds, only goods and goods-or-services objects need
                // it; any other object type may omit it.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == false
                    && спецификация.ЕдиницаИзмерения is null)
                {
                    if (спецификация.IsСпособЗакупки2022(закупка)) {
                      
                        if (спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.ТоварыИлиУслуги
                            || спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар)
                        {
                            result.AddEntityError(закупка, $"В спецификации '{trimmed}' не задана единица измерения");
                        }
                    }
                    else
                    {
                        result.AddEntityError(закупка, $"В спецификации '{trimmed}' не задана единица измерения");
                    }
                }

                // A new characteristics validator is built for each specification, set for export.
                var ХарактеристикиТруValidator = new ХарактеристикиТруValidator(ValidationPurpose.ExportToEis, true);
                if (спецификация.ИспользуетсяКТРУ)
                {
                    // The missing-code error does not stop the method; the lookup below still runs
                    // with the empty code.
                    if (string.IsNullOrEmpty(спецификация.КТРУ))
                    {
                        result.AddEntityError(спецификация, $"В спецификации '{trimmed}' выбрано использование КТРУ, но код КТРУ не указан");
                    }

                    // A template KTRU must be detailed, but only while the purchase has no
                    // registry number. Once ИнформацияОбИнтеграцииСООС carries one, this error is
                    // no longer added.
                    var ктру = поискКтруService.LookupКтруWoChars(спецификация.КТРУ);
                    if (ктру?.ЯвляетсяШаблоном == true)
                    {
                        if (string.IsNullOrEmpty(закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки))
                        {
                            result.AddEntityError(спецификация, $"В спецификации '{trimmed}' необходимо детализировать код КТРУ: выберите из каталога позиции, для которых в столбце Укрупненная стоит значение \"нет\"");
                        }
                    }
                }
                else if (string.IsNullOrEmpty(спецификация.ОКПД))
                {
                    result.AddEntityError(спецификация, $"В спецификации '{trimmed}' выбрано использование ОКПД, но код ОКПД не указан");
                }

                result.AddFromAnotherValidationResult(ХарактеристикиТруValidator.Validate(спецификация, new СпецификацияЗакупкиValidationContext {isEzt = isEzt, isЕППростой = isЕППростой}));
                result.AddFromAnotherValidationResult(this._экспортОКПДВСпецификацииValidator.Validate(спецификация, закупка));
                
                // When the OKPD2 derived from a KTRU specification is not in Actual, a warning is
                // added only if the KTRU also lists at least one current OKPD2 classification. If
                // it lists none, the excluded code passes silently.
                if (спецификация.КлассификаторКода == КлассификаторКода.КТРУ 
                    && !string.IsNullOrEmpty(спецификация.КТРУ))
                {
                    var okpdCode = КтруSearchHelper.GetОкпдInfoByСпецификация(спецификация, поискКтруService)?.ОКПД2;

                    if (string.IsNullOrEmpty(okpdCode)==false
                        && _окпд2Service.Actual.Contains(okpdCode)==false)
                    {
                        var ктру = поискКтруService.LookupКтруWoChars(спецификация.КТРУ);
                        if (ктру?.Классификации?.Any(this.IsАктуальныйОКПД2) == true)
                        {
                            result.AddEntityWarning(спецификация, "{0}: выбран исключенный код ОКПД2 {1} для КТРУ {2}. Детализация КТРУ исключенным кодом ОКПД2 допускается не для всех кодов", trimmed, okpdCode, спецификация.КТРУ);
                        }
                    }
                }

                // The drug container's own validation is merged under the specification with no
                // prefix.
                if (спецификация.ЛекарственныйПрепаратContainer != null)
                    result.AddFromAnotherValidationResult(спецификация, спецификация.ЛекарственныйПрепаратContainer.Validate(),"");

                {
                    // Each delivery variant is validated and prefixed with the drug's text in a
                    // separate result. That result is then merged under the specification.
                    var result2 = new ValidationResult();
                    foreach (var лекарственныйПрепарат in (спецификация.ЛекарственныйПрепаратContainer?.ВсеВариантыПоставки).WithEnumerable())
                    {
                        result2.AddFromAnotherValidationResult(лекарственныйПрепарат.ValidateForЕкспортПланированиеПроведение(), $"Лекарственный препарат \"{лекарственныйПрепарат}\": ");
                    }

                    result.AddFromAnotherValidationResult(спецификация, result2, "");
                }

                // ValidateForExport is skipped only when a drug is chosen, OKPD2 is in use and the
                // OKPD code is non-empty. Example: a chosen drug with an empty ОКПД still runs it.
                var препарат = спецификация.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат != null;
                if (!препарат || (!спецификация.ИспользуетсяОКПД2 || !спецификация.ОКПД.IsNotEmpty()))
                    result.AddFromAnotherValidationResult(спецификация, спецификация.ValidateForExport(),"");

                // A missing unit price is an error whatever the quantity mode.
                if (спецификация.ЦенаЗаЕдиницу == null)
                {
                    result.AddEntityError(спецификация, "Укажите цену за единицу");
                }

                // The product is zero when either packaging count is zero. Example: primary 10 and
                // secondary 0 give 0, so a drug that needs packaging data gets the error.
                if (препарат
                    && спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке
                    && спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.КолвоУпаковкиПервичное
                        * спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.КолвоУпаковкиВторичное == 0)
                {
                    result.AddEntityError(спецификация,
                        "Необходимо выбрать лекарственный препарат, который содержит ненулевые сведения о количестве в первичной и потребительской упаковках. Для этого выберите лек.препарат из справочника, установив галку \"Вывести сведения о торговых наименованиях\"");
                }

                return result;
            }

            /// <summary>
            /// Static gate for the cancellation notice. Each check returns on failure, so the
            /// result holds at most one error. The last check rejects purchases whose notice is not
            /// placed on the ЕИС.
            /// </summary>
            public static ValidationFailsResult ValidateПоддерживаетсяОтправкаИзвещенияОбОтменеПоставщика(Закупка закупка)
            {
                var result = new ValidationFailsResult();

                var способ = закупка.СпособЗакупки;
                if (способ == null)
                {
                    result.AddEntityError(закупка, "Не указан способ закупки");
                    return result;
                }

                if (способ.Закон != Закон.ФЗ_44)
                {
                    result.AddEntityError(закупка,
                        "Отправка извещений об отмене определения поставщика поддерживается только для 44-ФЗ");
                    return result;
                }

                if (закупка.ИзвещениеРазмещаетсяНаЕИС() == false)
                {
                    result.AddEntityError(закупка, "Отправка извещений об отмене определения поставщика для данного типа закупок у единственного поставщика не поддерживается");
                    return result;
                }

                return result;
            }
            /// <summary>
            /// The gate's result is returned by itself when it has errors. It only ever adds
            /// errors, so nothing is lost when a fresh result is used otherwise. The publication
            /// date and registry number are then checked.
            /// </summary>
            public ValidationFailsResult ValidateОтправкаИзвещенияОбОтменеПоставщика(Закупка закупка)
            {
                var result0 = ValidateПоддерживаетсяОтправкаИзвещенияОбОтменеПоставщика(закупка);
                if (result0.HasErrors())
                    return result0;

                var result = new ValidationFailsResult();
                result.AddFromAnotherValidationResult(ValidateДатаПубликацииЗадана(закупка));
                result.AddFromAnotherValidationResult(ValidateРеестровыйНомерЗадан(закупка));
                result.AddFromAnotherValidationResult(ValidateРеестровыйНомер(закупка));

                return result;
            }

            /// <summary>
            /// The type pattern passes any non-null date and fails only a missing planning block or
            /// date.
            /// </summary>
            private ValidationFailsResult ValidateДатаПубликацииЗадана(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                if (закупка.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации is DateTime)
                { }
                else
                {
                    result.AddEntityError(закупка, "Необходимо указать дату публикации");
                }

                return result;
            }
            /// <summary>
            /// Required for cancellations and for notice changes. A null integration block and an
            /// empty number give the same error.
            /// </summary>
            private ValidationFailsResult ValidateРеестровыйНомерЗадан(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                if (закупка.ИнформацияОбИнтеграцииСООС == null
                    || закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки.IsNullOrEmpty())
                {
                    result.AddEntityError(закупка, "Необходимо указать реестровый номер извещения (закупки).");
                }

                return result;
            }

            /// <summary>
            /// Only a non-empty number is checked, so an empty one is reported once, by
            /// ValidateРеестровыйНомерЗадан. The expected length is 19 digits, or 11 under ФЗ_223.
            /// The pattern is built from that length. Example: "123" fails with a message quoting
            /// 19.
            /// </summary>
            private ValidationFailsResult ValidateРеестровыйНомер(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                if (закупка.ИнформацияОбИнтеграцииСООС != null
                    && string.IsNullOrEmpty(закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки) == false)
                {
                    int длина = 19;
                    if (закупка.СпособЗакупки?.Закон == Закон.ФЗ_223)
                    {
                        длина = 11;
                    }

                    var regex = new Regex("^\\d{" + длина.ToString() + "}$");
                    if (!regex.IsMatch(закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки))
                    {
                        result.AddEntityError(закупка, string.Format("Длина реестрового номера закупки должна быть ровно {0} цифр.", длина));
                    }
                }

                return result;
            }


            /// <summary>
            /// A missing integration block is an error and ends the check. With a linked plan, the
            /// ИКЗ must be present and parsable, and the plan and plan-position numbers must have
            /// exact lengths unless ГосОборонЗаказ is set. Without a linked plan, only one number
            /// is required, with an upper bound.
            /// </summary>
            private ValidationFailsResult ValidateИнформацияОбИнтеграции(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                var интеграция = (закупка as Закупка)?.ИнформацияОбИнтеграцииСООС;

                if (интеграция == null)
                {
                    result.AddEntityError(закупка, "Необходимо указать связь с планом-графиком");
                    return result;
                }

                if (интеграция.ТипПланаГрафика != ТипПланаГрафика.Отсутствует)
                {
                    if (string.IsNullOrEmpty(интеграция.ИКЗ))
                    {
                        result.AddEntityError(закупка, "Укажите \"ИКЗ\" на вкладке \"ЕИС\" -> \"Связь с планом-графиком\"");
                    }
                    else if (!Domain.ИКЗInfo.ИКЗ.IsParsableИКЗ(интеграция.ИКЗ))
                    {
                        result.AddEntityError(закупка, "ИКЗ должен состоять из 36 цифр");
                    }

                    // Plan-number length depends on the plan type: ИзменениеЭтогоПГ needs 22
                    // characters and others need 18. Only the length is tested, not the
                    // characters. Example: a 20-character number fails either way.
                    var lengthUniqRegNum = (интеграция.ТипПланаГрафика == ТипПланаГрафика.ИзменениеЭтогоПГ ? 22 : 18);
                    if ((интеграция.РеестровыйНомерПланаГрафикаЯвный ?? "").Length != lengthUniqRegNum && !закупка.ExplicitSpecifiedПланированиеЗакупки.ГосОборонЗаказ)
                    {
                        result.AddEntityError(закупка, $"Укажите \"Уникальный номер ПГ\" на вкладке \"ЕИС\" -> \"Связь с планом-графиком\" ({lengthUniqRegNum} симв.)");
                    }

                    // Position-number length follows the same split: 28 characters for
                    // ИзменениеЭтогоПГ, 24 otherwise.
                    var length = (интеграция.ТипПланаГрафика == ТипПланаГрафика.ИзменениеЭтогоПГ ? 28 : 24);
                    if ((интеграция.РеестровыйНомерППГ ?? "").Length != length && !закупка.ExplicitSpecifiedПланированиеЗакупки.ГосОборонЗаказ)
                    {
                        result.AddEntityError(закупка, $"Укажите \"Уникальный номер позиции ПГ\" на вкладке \"ЕИС\" -> \"Связь с планом-графиком\" ({length} симв.)");
                    }
                }
                else
                {
                    if (закупка.СпособЗакупки.ТребуетсяНомерПланаГрафикаДо2017())
                    {
                        // Null becomes an empty string with length 0, which IsBetween(1, 20)
                        // rejects.
                        if (!(интеграция.РеестровыйНомерПланаГрафикаЯвный ?? "").Length.IsBetween(1, 20))
                        {
                            result.AddEntityError(закупка, "Нужно указать реестровый номер плана-графика (до 20 симв.)");
                        }
                    }
                    else
                    {
                        if (!(интеграция.РеестровыйНомерППГ ?? "").Length.IsBetween(1, 27))
                        {
                            result.AddEntityError(закупка, "Нужно указать реестровый номер позиции плана-графика (до 27 симв.)");
                        }
                    }
                }

                return result;
            }

            /// <summary>
            /// A notice change gets every check of the original notice, plus the registry-number
            /// requirement, merged into the same result.
            /// </summary>
            public ValidationFailsResult ValidateОтправкаИзмененияИзвещения(Закупка закупка)
            {
                var result1 = ValidateОтправкаИзвещения(закупка);
                result1.AddFromAnotherValidationResult(ValidateРеестровыйНомерЗадан(закупка));
                return result1;
            }

            /// <summary>
            /// Changes share the gate for new notices, so the same methods are turned away.
            /// </summary>
            public static ValidationFailsResult ValidateПоддерживаетсяОтправкаИзмененияИзвещения(Закупка закупка)
            {
                return ValidateПоддерживаетсяОтправкаИзвещений(закупка);
            }

            /// <summary>
            /// Contract information is validated entirely by the contract validator, which receives
            /// the KTRU lookup.
            /// </summary>
            public ValidationFailsResult ValidateОтправкаИнформацииОКонтракте(Закупка закупка)
            {
                return this.экспортКонтрактаValidator.ValidateКонтракт(закупка, поискКтруService);
            }

            /// <summary>
            /// Both contract checks always run. The change-specific results are merged before the
            /// general contract-information results.
            /// </summary>
            public ValidationFailsResult ValidateОтправкаИзмененияИнформацииОКонтракте(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                var validateИзменениеКонтракта = this.экспортКонтрактаValidator.ValidateИзменениеКонтракта(закупка, поискКтруService);
                var validateИнфОКонтракте = this.экспортКонтрактаValidator.ValidateИнформацияОКонтракте(закупка, поискКтруService);
                result.AddFromAnotherValidationResult(validateИзменениеКонтракта);
                result.AddFromAnotherValidationResult(validateИнфОКонтракте);
                return result;
            }

            /// <summary>
            /// Same pattern as the change check, but the first result comes from the
            /// correction-specific contract check.
            /// </summary>
            public ValidationFailsResult ValidateОтправкаИсправленияСведенийОКонтракте(Закупка закупка)
            {
                var result = new ValidationFailsResult();
                var validateИзменениеКонтракта = this.экспортКонтрактаValidator.ValidateОтправкаИсправленияСведенийОКонтракте(закупка, поискКтруService);
                var validateИнфОКонтракте = this.экспортКонтрактаValidator.ValidateИнформацияОКонтракте(закупка, поискКтруService);
                result.AddFromAnotherValidationResult(validateИзменениеКонтракта);
                result.AddFromAnotherValidationResult(validateИнфОКонтракте);
                return result;
            }

            /// <summary>
            /// True for an OKPD2-kind classification whose code is in the current OKPD2 list. Used
            /// in ValidateСпецификация to decide whether an excluded code deserves a warning.
            /// </summary>
            private bool IsАктуальныйОКПД2(КлассификацияКТРУ x)
            {
                var result = x.IsОКПД2() && this._окпд2Service.Actual.Contains(x.Код);
                return result;
            }
        }
}
