/*
 * Checks one contract execution record before export and collects errors and warnings into a
 * ValidationFailsResult. The public entry points take ОтправкаВЕисИсполненияParams and take the
 * law from the purchase method, or Закон.ФЗ_44 when there is none. They hand off to
 * ValidateИнформацияОбИсполнении, which first merges the results of several separate export
 * validators and then runs this class's own checks in a fixed order. Those checks ask the
 * document-type service which delivery documents are acceptance documents and ask the OKPD2
 * service for known codes. The date given at construction is the latest date any document may
 * carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Validators;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.Clr;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Eis.FZ44.Export;
using Контракты = Costs.Domain.Контракты;
using Исполнение = Costs.Domain.Контракты.Исполнение;

namespace Costs.Eis.FZ44.Export.Validators
{
    /// <summary>
    /// Runs the execution checks for export; each call builds a new result object, so one instance
    /// can serve many validations.
    /// </summary>
    public class ЭкспортИсполненияValidator : IЭкспортИсполненияValidator
    {
        /// <summary>
        /// Upper bound for document dates in ValidateДаты. The field is readonly and set once, so a
        /// long-lived instance keeps comparing against the date it was built with.
        /// </summary>
        private readonly DateTime today;
        /// <summary>
        /// Built here from the KTRU and legal-form lookups; only ValidateКонтракт uses it.
        /// </summary>
        private readonly ЭкспортКонтрактаValidator экспортКонтрактаValidator;
        private readonly IОкпд2Service _окпд2Service;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;

        public ЭкспортИсполненияValidator(DateTime today, IКтруLookupService ктруLookupService,
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, IОкпд2Service окпд2Service, 
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService)
        {            
            this.today = today;            
            экспортКонтрактаValidator = new ЭкспортКонтрактаValidator(ктруLookupService, оргПравоваяФормаService);
            _окпд2Service = окпд2Service;
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
        }

        /// <summary>
        /// Checks only the execution record of the purchase's contract. It does not run the
        /// contract export-support check that ValidateКонтракт does.
        /// </summary>
        public ValidationFailsResult ValidateИсполнение(ОтправкаВЕисИсполненияParams @params)
        {
            return ValidateИсполнение(@params.Закупка.Контракт, @params.Закупка.СпособЗакупки?.Закон ?? Закон.ФЗ_44,
                @params.Исполнение, today);
        }

        /// <summary>
        /// Returns as soon as the export-support check reports errors, so the export-info check
        /// runs only for contracts that passed it. Otherwise both results are merged into the first
        /// one and returned.
        /// </summary>
        public ValidationFailsResult ValidateКонтракт(ОтправкаВЕисИсполненияParams @params)
        {
            var result = экспортКонтрактаValidator.ValidateПоддерживаетсяВыгрузкаКонтрактаНаООС(@params.Закупка);
            if (result.HasErrors())
                return result;
            var res2 = new ЭкспортИнформацииСООСValidator().ValidateДляВыгрузкиИсполнения(@params.Закупка.Контракт, @params.Закупка.СпособЗакупки?.Закон ?? Закон.ФЗ_44);
            Append(result, res2);
            return result;
        }

        /// <summary>
        /// Copies every entry of the second result into the first; the first result is the one
        /// callers keep and return.
        /// </summary>
        static private void Append(ValidationFailsResult source, ValidationFailsResult result)
        {
            source.AddFromAnotherValidationResult(result);
        }

        /// <summary>
        /// Starts an empty result and lets ValidateИнформацияОбИсполнении fill it, so callers
        /// always get a fresh result.
        /// </summary>
        private ValidationFailsResult ValidateИсполнение([NotNull] Контракты.Контракт контракт, Закон закон,
            [NotNull] Контракты.ИнформацияОбИсполнении информацияОбИсполнении, DateTime today)
        {
            var result = new ValidationFailsResult();

            ValidateИнформацияОбИсполнении(result, контракт, закон, информацияОбИсполнении, today);

            return result;
        }

        /// <summary>
        /// Appends the outside validators' results first and this class's own checks after them, so
        /// entries appear in that order. Within the local checks, the tax and penalty reduction
        /// checks run only when the contract flags ask for them.
        /// </summary>
        private void ValidateИнформацияОбИсполнении(ValidationFailsResult result, Контракты.Контракт контракт, Закон закон,
            Контракты.ИнформацияОбИсполнении информацияОбИсполнении, DateTime today)
        {
            Append(result, new ЭкспортИнформацииСООСValidator().ValidateДляВыгрузкиИсполнения(контракт, закон));
            Append(result, new ЭкспортРасторженияValidator().Validate(информацияОбИсполнении.Расторжение));
            Append(result, new ЭкспортПрекращенияОбязательствValidator().Validate(информацияОбИсполнении.ПрекращениеОбязательств));
            Append(result, new ЭкспортНеустойкаValidator().Validate(информацияОбИсполнении.Неустойки));
            Append(result, new ЭкспортПоставокИОплатValidator(today, _типДокументаИсполненияКонтрактаService).Validate(информацияОбИсполнении));
            // Static medicine check on the same record, using the contract's specifications.
            Append(result, ЭкспортПоставокИОплатValidator.ValidateЛекарства(информацияОбИсполнении, контракт.Спецификации));
            Append(result, new ЭкспортПрикрепленныхФайловValidator().ValidateФайлыИсполнения(информацияОбИсполнении));

            ValidateЭтап(result, контракт, информацияОбИсполнении);
            ValidateДокументы(result, информацияОбИсполнении, контракт.ВсеИсполнения);
            ValidateНеустойки(result, информацияОбИсполнении);
            ValidateСписаниеНеустойки(result, информацияОбИсполнении);
            // The stage caption is null when FindЭтап finds no stage for this record; it is only
            // passed on to the country-of-origin check.
            ValidateПоставкиОплатыРасторжение(result, информацияОбИсполнении, контракт.Спецификации, контракт.FindЭтап(информацияОбИсполнении)?.ToString());
            // Tax-reduction amounts are checked only for contracts whose sums are reduced by
            // taxes.
            if (контракт.СуммыБудутУменьшеныНаРазмерНалогов)
            {
                ValidateСуммыУменьшенияНаНалог(result, информацияОбИсполнении);
            }
            // Penalty withholding amounts are checked only for contracts with penalty withholding
            // enabled.
            if (контракт.УдержаниеНеустоек)
            {
                ValidateСуммыУменьшенияНаНеустойку(result, информацияОбИсполнении);
            }
            // The caller's today serves as the latest allowed document date.
            ValidateДаты(result, контракт, информацияОбИсполнении, today);
            ValidateСпецификации(result, контракт, информацияОбИсполнении);
            
        }
        /// <summary>
        /// Test overload: when today is left at default(DateTime), it uses the current local date.
        /// It runs the export-info check and then the internal overload, which adds the change
        /// checks.
        /// </summary>
        [Obsolete("только для тестов")]
        public ValidationFailsResult Validate([NotNull] Контракты.Контракт контракт, Закон закон,
            [NotNull] Контракты.ИнформацияОбИсполнении информацияОбИсполнении, DateTime today = default,
                bool изменения = false, int? id = null, string описаниеИзменений = null)
        {
            if (today == default)
            {
                today = DateTime.Now.Date;
            }
            var result = new ValidationFailsResult();
            Append(result, new ЭкспортИнформацииСООСValidator().ValidateДляВыгрузкиИсполнения(контракт, закон));
            // Passes the change flag, ID and description through, so the ID and description checks
            // apply here as well.
            result.AddFromAnotherValidationResult(ValidateИсполнение(контракт, закон, информацияОбИсполнении, today,
                изменения, id, описаниеИзменений));
            return result;
        }

        [Obsolete("только для тестов")]
        internal ValidationFailsResult ValidateИсполнение([NotNull] Контракты.Контракт контракт, Закон закон,
            [NotNull] Контракты.ИнформацияОбИсполнении информацияОбИсполнении, DateTime today, bool изменения = false, int? id = null,
            string описаниеИзменений = null)
        {
            var result = new ValidationFailsResult();

            ValidateИнформацияОбИсполнении(result, контракт, закон, информацияОбИсполнении, today);

            // Only for a change submission. An ID that is null or 0 gives an error, for example id
            // = 0 → "Требуется указать ID". A description that is null, empty or whitespace gives
            // a second error.
            if (изменения) {
                if (!id.HasValue || id == 0)
                    result.AddEntityError(информацияОбИсполнении, "Требуется указать ID");
                if (string.IsNullOrWhiteSpace(описаниеИзменений))
                    result.AddEntityError(информацияОбИсполнении, "Укажите описание внесенных изменений");
            }
            return result;
        }

        /// <summary>
        /// Payment documents with no file at all give only a warning. Acceptance-type delivery
        /// documents without a file of type Приемка give a single error, however many documents
        /// lack one. A termination with no files gives an error.
        /// </summary>
        private void ValidateДокументы(ValidationFailsResult result, Контракты.ИнформацияОбИсполнении информацияОбИсполнении,
            IEnumerable<Контракты.ИнформацияОбИсполнении> всеИсполнения)
        {
            var оплата = информацияОбИсполнении.ДокументыОбОплате.Any();

            var хотяБыОдинФайлВОплате = информацияОбИсполнении.ДокументыОбОплате
                .SelectMany(x => x.Файлы).Any();

            if (оплата && !хотяБыОдинФайлВОплате)
            {
                result.AddEntityWarning(информацияОбИсполнении,
                    $"Нужно прикрепить хотя бы один файл в документ об оплате");
            }

            // A type code the service does not resolve (null) counts as not an acceptance
            // document, so such documents are not asked for an acceptance file.
            if (информацияОбИсполнении.ДокументыОПоставке.
                Where(x => GetТипДокумента(x.КодТипаДокумента)?.ДокументОПриемке?? false).
                Where(x => !x.Файлы.Any(a => a.ТипПрикрепленногоДокументаОбИсполнении ==
                                                      ТипПрикрепленногоДокументаОбИсполнении
                                                          .Приемка)).Any())
            {
                result.AddEntityError(информацияОбИсполнении,
                    $"Нужно прикрепить хотя бы один файл с типом \"Документ о приемке\" к документу о поставке");
            }
            if(информацияОбИсполнении.Расторжение!=null && !информацияОбИсполнении.Расторжение.Файлы.Any())
            {
                result.AddEntityError(информацияОбИсполнении,
                    $"Нужно прикрепить хотя бы один файл в расторжении");
            }
        }

        /// <summary>
        /// Looks up the document type by code. Every caller treats a null result as "not an
        /// acceptance document".
        /// </summary>
        private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
        {
            return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
        }

        /// <summary>
        /// Penalties alone are not enough: when penalties exist but there is no execution document
        /// and no termination, the record gets an error asking for the customer's penalty claim
        /// document.
        /// </summary>
        private static void ValidateНеустойки(ValidationFailsResult result, Контракты.ИнформацияОбИсполнении информацияОбИсполнении)
        {
            if (!информацияОбИсполнении.Неустойки.IsEmpty()
                && информацияОбИсполнении.ВсеДокументыОбИсполнении.IsEmpty()
                && информацияОбИсполнении.Расторжение == null)
            {
                result.AddEntityError(информацияОбИсполнении,
                    "Добавьте документ \"Требование заказчика об уплате неустойки (штрафа, пени)\" (Поставка - Документ об исполнении контракта)");
            }
        }

        private static void ValidateСписаниеНеустойки(ValidationFailsResult result, Контракты.ИнформацияОбИсполнении информацияОбИсполнении)
        {
        }

        /// <summary>
        /// A stage is required unless the record holds nothing but a termination of obligations.
        /// That means no penalties, no execution documents and no termination, but
        /// ПрекращениеОбязательств set. Any other record without a stage gets an error.
        /// </summary>
        private void ValidateЭтап(ValidationFailsResult result, Контракты.Контракт контракт, Контракты.ИнформацияОбИсполнении информацияОбИсполнении)
        {
            var passDocum = информацияОбИсполнении.Неустойки.IsEmpty()
                        && информацияОбИсполнении.ВсеДокументыОбИсполнении.IsEmpty()
                        && информацияОбИсполнении.Расторжение == null && информацияОбИсполнении.ПрекращениеОбязательств != null;

            if (контракт.FindЭтап(информацияОбИсполнении) == null && !passDocum)
                result.AddEntityError(информацияОбИсполнении, "Нужно указать этап");
        }

        /// <summary>
        /// The record must contain at least one of these: penalties, execution documents, a
        /// termination, or a termination of obligations. After that, each delivery document is
        /// checked for its signing date and for countries of origin.
        /// </summary>
        private void ValidateПоставкиОплатыРасторжение(ValidationFailsResult result,
            Контракты.ИнформацияОбИсполнении информацияОбИсполнении, ICollection<СпецификацияКонтракта> спецификацииКонтракта, string этапCaption)
        {
            if (информацияОбИсполнении.Неустойки.IsEmpty()
                && информацияОбИсполнении.ВсеДокументыОбИсполнении.IsEmpty()
                && информацияОбИсполнении.Расторжение == null && информацияОбИсполнении.ПрекращениеОбязательств == null)
            {
                result.AddEntityError(информацияОбИсполнении, "Нужно добавить поставки, оплаты, расторжение или прекращение обязательств");
            }
            
            foreach (var документОПоставке in информацияОбИсполнении.ДокументыОПоставке)
            {
				// A signing date is required only for delivery documents whose resolved type is an
				// acceptance document.
				if (GetТипДокумента(документОПоставке.КодТипаДокумента)?.ДокументОПриемке??false)
					if (!документОПоставке.ДатаПодписания.HasValue)
						result.AddEntityError(документОПоставке, "Дата подписания документа не заполнена");

                // Each message from the country-of-origin validator becomes an error on this
                // delivery document, together with its additional info. The stage caption and the
                // execution number within the stage go along for context.
                foreach (var validationResult in СтраныПроисхожденияВДокументеОПоставкеValidator.Validate(
                    этапCaption, информацияОбИсполнении.НомерИсполненияВРамкахЭтапа, спецификацииКонтракта, документОПоставке))
                {
                    result.AddEntityErrorWithAdditionalInfo(документОПоставке, validationResult.Text, validationResult.AdditionalInfo);
                }
            }
        }

        /// <summary>
        /// Walks every pair of acceptance-type delivery document and tax reduction. A document with
        /// several bad reductions gets one error per reduction and per failed rule.
        /// </summary>
        private void ValidateСуммыУменьшенияНаНалог(ValidationFailsResult result, Контракты.ИнформацияОбИсполнении информацияОбИсполнении)
        {
            foreach (var (документОПоставке, суммаУменьшенияНаНалог) in
                    информацияОбИсполнении.ДокументыОПоставке
                    .Where(x => GetТипДокумента(x.КодТипаДокумента)?.ДокументОПриемке ?? false)
                    .SelectMany(x => x.СуммыУменьшенияНаНалог, (d, s) => (d, s)))
            {
                // Choosing "other taxes" requires a non-blank description of those taxes and
                // contributions.
                if (суммаУменьшенияНаНалог.Налог == КодВидаДокументаНалога.ДругиеНалоги
                    && string.IsNullOrWhiteSpace(суммаУменьшенияНаНалог.ДругиеНалогиИВзносы))
                {
                    result.AddEntityError(документОПоставке,
                        "Не указана информация в случае выбора других налогов и взносов для документа о приемке {0}",
                        документОПоставке.GetTitleProps());
                }

                // A zero amount counts as missing, like a negative one: Сумма = 0 → error.
                if (суммаУменьшенияНаНалог.Сумма <= 0)
                {
                    result.AddEntityError(документОПоставке,
                        "Не указана сумма уменьшения на налог для документа о приемке {0}",
                        документОПоставке.GetTitleProps());
                }
            }
        }

        /// <summary>
        /// Same pairing as the tax check, but over the penalty withholding entries of
        /// acceptance-type delivery documents. Each missing field of the customer's claim document
        /// gives its own error.
        /// </summary>
        private void ValidateСуммыУменьшенияНаНеустойку(ValidationFailsResult result, Контракты.ИнформацияОбИсполнении информацияОбИсполнении)
        {
            foreach (var (документОПоставке, суммаУменьшенияНаНеустойку) in
                    информацияОбИсполнении.ДокументыОПоставке
                    .Where(x => GetТипДокумента(x.КодТипаДокумента)?.ДокументОПриемке ?? false)
                    .SelectMany(x => x.СуммыУменьшенияНаНеустойку, (d, s) => (d, s)))
            {
                // Any date before 2000-01-01 counts as not entered, and that includes the default
                // DateTime.MinValue.
                if (суммаУменьшенияНаНеустойку.ДатаДокументаТребованияЗаказчика < new DateTime(2000, 1, 1))
                {
                    result.AddEntityError(документОПоставке,
                        "Не указана дата документа требования заказчика для удержания взыскания для документа о приемке {0}",
                        документОПоставке.GetTitleProps());
                }

                // The name and number are checked with IsNullOrEmpty, so a value of spaces only
                // passes here. The tax description check above uses IsNullOrWhiteSpace instead.
                if (string.IsNullOrEmpty(суммаУменьшенияНаНеустойку.НаименованиеДокументаТребованияЗаказчика))
                {
                    result.AddEntityError(документОПоставке,
                        "Не указано наименование документа требования заказчика для удержания взыскания для документа о приемке {0}",
                        документОПоставке.GetTitleProps());
                }

                if (string.IsNullOrEmpty(суммаУменьшенияНаНеустойку.НомерДокументаТребованияЗаказчика))
                {
                    result.AddEntityError(документОПоставке,
                        "Не указан номер документа требования заказчика для удержания взыскания для документа о приемке {0}",
                        документОПоставке.GetTitleProps());
                }

                // A zero or negative withholding amount is reported as not specified.
                if (суммаУменьшенияНаНеустойку.Сумма <= 0)
                {
                    result.AddEntityError(документОПоставке,
                        "Не указана сумма удержания взыскания для документа о приемке {0}",
                        документОПоставке.GetTitleProps());
                }
            }
        }

        /// <summary>
        /// Gathers an (entity, date) pair from every dated item: execution documents, the
        /// termination, the penalty write-off, and the accrual, return and payment documents of
        /// each penalty. Dates after maxDate are errors. Dates before the contract's conclusion
        /// date are only warnings.
        /// </summary>
        private static void ValidateДаты(ValidationFailsResult result,
            [NotNull] Контракты.Контракт контракт,
            [NotNull] Контракты.ИнформацияОбИсполнении информацияОбИсполнении, DateTime maxDate)
        {
            // The sequence is lazy, and both loops below enumerate it, so every source is walked
            // twice.
            var даты =

                информацияОбИсполнении.ВсеДокументыОбИсполнении.Select(x => Tuple.Create<IEntity, DateTime>(x, x.Дата))
                    .Concat(GetДатаРасторжения(информацияОбИсполнении.Расторжение))
                    .Concat(GetДатыСписанияНеустойки(информацияОбИсполнении.СписанияНеустойкиШтрафаПени))
                    .Concat(информацияОбИсполнении.Неустойки.Select(x => Tuple.Create<IEntity, DateTime>(x.Начисление, x.Начисление.ДокументОНеустойке.DocumentDate)))
                    .Concat(информацияОбИсполнении.Неустойки.Where(x => x.Возврат != null).Select(x => Tuple.Create<IEntity, DateTime>(x.Возврат, x.Возврат.ДокументОНеустойке.DocumentDate)))
                    .Concat(информацияОбИсполнении.Неустойки.SelectMany(x => x.ОплатаНеустойки).Select(x => Tuple.Create<IEntity, DateTime>(x, x.ДокументОНеустойке.DocumentDate)))
                    .Concat(информацияОбИсполнении.Неустойки.Where(x => x.Возврат != null).SelectMany(x => x.Возврат.ОплатаНеустойки).Select(x => Tuple.Create<IEntity, DateTime>(x, x.ДокументОНеустойке.DocumentDate)));

            // Only the calendar part of each document date is compared. For example, with maxDate
            // of 10 March, a document dated 11 March 09:00 gives an error, while one dated 10
            // March 23:00 passes.
            foreach (var данныеОДате in даты.Where(x => x.Item2.Date > maxDate))
            {
                result.AddEntityError(данныеОДате.Item1, "Дата документа должна быть не позже даты публикации исполнения");
            }

            // The conclusion date is cut to its day, so a document signed on that same day gives
            // no warning.
            var minDate = контракт.ДатаЗаключения.Date;

            foreach (var данныеОДате in даты.Where(x => x.Item2.Date < minDate))
            {
                result.AddEntityWarning(данныеОДате.Item1, "Дата документа раньше даты заключения контракта");
            }
        }

        /// <summary>
        /// Checks the contract's specifications and the delivered volumes that refer to them by
        /// GUID. It covers classification codes and units, mixed drug and non-drug deliveries,
        /// expiry dates, ЖНВЛП prices and unit prices.
        /// </summary>
        private void ValidateСпецификации(ValidationFailsResult result,
            [NotNull] Контракты.Контракт контракт, [NotNull] Контракты.ИнформацияОбИсполнении информацияОбИсполнении)
        {
            // A КТРУ-classified specification needs a КТРУ code. Any other classifier needs an
            // ОКПД code. A missing code is an error, and that branch skips the OKPD2 lookup.
            foreach (var спецификацияКонтракта in контракт.Спецификации)
                if ((спецификацияКонтракта.КлассификаторКода == КлассификаторКода.КТРУ && string.IsNullOrWhiteSpace(спецификацияКонтракта.КТРУ)) ||
                    (спецификацияКонтракта.КлассификаторКода != КлассификаторКода.КТРУ && string.IsNullOrWhiteSpace(спецификацияКонтракта.ОКПД)))
                {
                    result.AddEntityError(спецификацияКонтракта, "ОКПД или КТРУ для спецификации контракта не задан.");
                }
                else
                if (спецификацияКонтракта.КлассификаторКода != КлассификаторКода.КТРУ)
                {
                    var справочник = "ОКПД2";

                    // An ОКПД code that is present but not in the OKPD2 service's Actual set gives
                    // only a warning.
                    if (!_окпд2Service.Actual.Contains(спецификацияКонтракта.ОКПД))
                    {
                        result.AddEntityWarning(спецификацияКонтракта,
                            string.Format("Код {0} не найден в справочнике {1}", спецификацияКонтракта.ОКПД, справочник));
                    }

                }

            // Each specification without a unit of measure gets its own error.
            foreach (var спецификацияКонтракта in Maybe.WithEnumerable(контракт.Спецификации).Where(x => x.ЕдиницаИзмерения == null))
            {
                result.AddEntityError(спецификацияКонтракта, "Нужно указать единицу измерения в спецификации контракта");
            }
            // One list of volumes per delivery document; it is used below for the drug, expiry and
            // price checks.
            var объемы = информацияОбИсполнении.ДокументыОПоставке.Select(x => x.ОбъемыПоСпецификациям).ToList();
            var guid = объемы.Select(x => x.Select(y => y.GuidСпецификации)).ToList();
            // Flattens the per-document GUID lists into one list; the same GUID can appear more
            // than once.
            var guidВсехСпецификаций = new List<string>();
            foreach (var x in guid)
            {
                guidВсехСпецификаций.AddRange(x);
            }
            // Keeps only the specifications that some delivery volume refers to, whether or not
            // they are drugs.
            var спецификацииСЛекарствами = контракт.Спецификации.Where(x => guidВсехСпецификаций.Contains(x.GUID)).ToList();
            // The warning fires only when the referenced specifications mix drug and non-drug
            // items. All drugs, or no drugs, gives no warning.
            if (спецификацииСЛекарствами.Any(x => !x.СпецификацияСЛекарственнымПрепаратом()))
            {
                if (спецификацииСЛекарствами.Any(x => x.СпецификацияСЛекарственнымПрепаратом()))
                {
                    result.AddEntityWarning(контракт, "Для некоторых исполнений не выбрана спецификация с лекарственным препаратом. Скорректируйте данные или выделите эти спецификации в отдельное исполнение.");

                }
            }
            // From here on the list holds only the referenced drug specifications.
            спецификацииСЛекарствами = спецификацииСЛекарствами.Where(спецификация => спецификация.СпецификацияСЛекарственнымПрепаратом()).ToList();

            // Every delivered volume of a drug specification that has no expiry date gets its own
            // error.
            foreach (var объем in объемы.SelectMany(x => x.Where(y => !y.СрокГодности.HasValue
                && спецификацииСЛекарствами.Any(спецификация => спецификация.GUID == y.GuidСпецификации))))
            {
                result.AddEntityError(объем, "Не указан срок годности лекарственного препарата");
            }
            // The ЖНВЛП subset of the referenced drug specifications; the two price checks below
            // apply only to these.
            var спецификацииJNVLP = спецификацииСЛекарствами.Where(x => x.GetЯвляетсяЖНВЛП()).ToList();

            // Volumes from every delivery document that lack a maximum price or an actual selling
            // price. A GUID match ties them to the ЖНВЛП specifications.
            var объемыБезПредельнойЦены = объемы.SelectMany(объемы => объемы.Where(объем => !объем.ПредельнаяОтпускнаяЦена.HasValue));
            var объемыБезФактическойЦены = объемы.SelectMany(объемы => объемы.Where(объем => !объем.ФактическаяОтпускнаяЦена.HasValue));

            // FirstOrDefault reports at most one specification per missing price, even when
            // several ЖНВЛП specifications lack it.
            var спецификацияБезПредельнойЦены = спецификацииJNVLP.FirstOrDefault(
                спец => объемыБезПредельнойЦены.Any(безПред => безПред.GuidСпецификации == спец.GUID));
            if (спецификацияБезПредельнойЦены != null)
            {
                result.AddEntityError(спецификацияБезПредельнойЦены, $"Для лекарственного препарата, включенного в перечень ЖНВЛП, в информации о поставке необходимо указать предельную отпускную цену");
            }

            var спецификацияБезФактическойЦены = спецификацииJNVLP.FirstOrDefault(
                спец => объемыБезФактическойЦены.Any(безПред => безПред.GuidСпецификации == спец.GUID));
            if (спецификацияБезФактическойЦены != null)
            {
                result.AddEntityError(спецификацияБезФактическойЦены, $"Для лекарственного препарата, включенного в перечень ЖНВЛП, в информации о поставке необходимо указать фактическую отпускную цену");
            }

            // Each specification without a unit price gets an error, whether or not any delivery
            // refers to it.
            foreach (var цена in Maybe.WithEnumerable(контракт.Спецификации).Where(x => !x.ЦенаЗаЕдиницу.HasValue))
            {
                result.AddEntityError(цена, "Укажите цену за единицу");
            }
        }

        /// <summary>
        /// Yields no pair when there is no termination, otherwise one pair with the termination
        /// date.
        /// </summary>
        private static IEnumerable<Tuple<IEntity, DateTime>> GetДатаРасторжения(Контракты.Расторжение расторжение)
        {
            if (расторжение == null)
                yield break;

            yield return Tuple.Create<IEntity, DateTime>(расторжение, расторжение.ДатаРасторженияКонтракта);
        }

        /// <summary>
        /// Yields no pair when there is no write-off. Otherwise it yields up to two pairs, the
        /// write-off date and the document date, each present only when set and both tied to the
        /// same write-off entity.
        /// </summary>
        private static IEnumerable<Tuple<IEntity, DateTime>> GetДатыСписанияНеустойки(Исполнение.СписаниеНеустойки списаниеНеустойки)
        {
            if (списаниеНеустойки == null)
                yield break;

            if (списаниеНеустойки.ДатаСписания.HasValue)
                yield return Tuple.Create<IEntity, DateTime>(списаниеНеустойки, списаниеНеустойки.ДатаСписания.Value);

            if (списаниеНеустойки.ДатаДокумента.HasValue)
                yield return Tuple.Create<IEntity, DateTime>(списаниеНеустойки, списаниеНеустойки.ДатаДокумента.Value);
        }
    }
}
