/*
 * Validates a Закупка by collecting the results of many separate checks into one
 * CostsValidationResults. Validate runs the repository uniqueness check and the entity's own
 * validation, then specification checks on the explicit planning, contract checks, a re-placement
 * check, the validator for the law of the procurement method, a СМП/СОНО supplier check, a lite
 * validator and a standard-contract validator. It calls Simplify on the root before returning it.
 * Each private helper builds its own ValidationResult, which Validate wraps and tags with a
 * message source or a subject type. The helpers use the repository and the unit of work to compare
 * against other stored procurements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.DecreeValidation;
using Costs.Domain;
using Costs.Domain.Validators;
using Costs.Domain.Закупки;
using Costs.Domain.СообщенияВалидации;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Характеристики;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.ПостановленияValidators.Standard
{
    /// <summary>
    /// Holds only injected collaborators in readonly fields and builds fresh results on every call,
    /// so one instance can validate many Закупка objects.
    /// </summary>
    public class ЗакупкаValidator : ICostsDomainValidator<Закупка>
    {
        private readonly IЗакупкаRepository _закупкаRepository;
        private readonly IПостановленияValidator223Service _постановленияValidator223Service;
        private readonly ЗакупкаLiteValidator _закупкаLiteValidator;
        private readonly IЗаконValidator_44ФЗ_Закупка _законValidator_44ФЗ;
        private readonly ТиповойКонтрактValidator _типовойКонтрактValidator;
        private readonly IОкпд2Service _окпд2Service;
        private readonly Domain.Interfaces.IКтруLookupService поискКТРУService;


        public ЗакупкаValidator(IЗакупкаRepository закупкаRepository,
            IПостановленияValidator223Service постановленияValidator223Service,
            ЗакупкаLiteValidator закупкаLiteValidator,
            IЗаконValidator_44ФЗ_Закупка законValidator_44ФЗ,
            ТиповойКонтрактValidator типовойКонтрактValidator,
            IОкпд2Service окпд2Service,
            Domain.Interfaces.IКтруLookupService поискКТРУService)
        {
            _закупкаRepository = закупкаRepository;
            _постановленияValidator223Service = постановленияValidator223Service;
            _закупкаLiteValidator = закупкаLiteValidator;
            _законValidator_44ФЗ = законValidator_44ФЗ;
            _типовойКонтрактValidator = типовойКонтрактValidator;
            _окпд2Service = окпд2Service;
            this.поискКТРУService = поискКТРУService;
        }

        public CostsValidationResults Validate(Закупка закупка, IUnitOfWork uow)
        {
            CostsValidationResults СообщенияВалидацииRoot = new CostsValidationResults();

            // The repository uniqueness check goes through the given unit of work. The entity's
            // own Validate output is tagged as SelfValidation.
            СообщенияВалидацииRoot.Add(_закупкаRepository.ValidateUniqueness(uow, закупка));
            СообщенияВалидацииRoot.Add(закупка.Validate(), ValidationMessageSource.SelfValidation);

            // The specification checks read both the planning and the procurement method, so they
            // run only when both are set.
            if (закупка.ExplicitSpecifiedПланированиеЗакупки != null && закупка.СпособЗакупки != null)
            {
                var СообщенияВалидацииПлан = new CostsValidationResult();

                // Each flag is the direct result of its Is... call, for example true when the
                // method is EZT2020. неЭЗТ2020 decides which of the two specification checks below
                // applies.
                bool неЭФ = закупка.СпособЗакупки.IsEF();
                bool неЭЗК2020 = закупка.СпособЗакупки.IsEZK2020();
                bool неЭЗТ2020 = закупка.СпособЗакупки.IsEZT2020();

                foreach (СпецификацияЗакупки спецификацияЗакупки in закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации)
                {
                    // The ОКПД2 code is resolved from the specification through the shared КТРУ
                    // helper; an empty result skips the outdated-code check entirely.
                    string okpd = Eis.FZ44.Export.XmlGenerators.Helpers.КтруSearchHelper.GetОкпдByСпецификация(спецификацияЗакупки, поискКТРУService);

                    if (!string.IsNullOrEmpty(okpd))
                    {


                        // Если код ОКПД2 устарел
                        if (!_окпд2Service.Actual.Contains(okpd))
                        {
                            var item = поискКТРУService.LookupКтруWoChars(спецификацияЗакупки.КТРУ);

                            // проверяем, может быть у КТРУ есть другие дополнительные коды ОКПД2
                            // потому что КТРУ ведь тоже обновляются и код ОКПД2 в нем может уже быть другим
                            var autoOkpd = item?.Классификации?.Any(x => x.IsОКПД2() && _окпд2Service.Actual.Contains(x.Код)) ?? false;
                            // The warning is raised only when the КТРУ now carries some current
                            // ОКПД2 classification. An outdated code whose КТРУ has no current
                            // one, or whose lookup returns null, gives no message.
                            if (autoOkpd)
                            {
                                СообщенияВалидацииПлан.AddWarning(string.Format(
                                                    "В спецификации '{0}' выбран неактуальный код ОКПД2: {1}",
                                                    спецификацияЗакупки, okpd));
                            }
                        }
                    }

                    // For an EZT2020 method, a specification described by an ОКПД2 code gets a
                    // warning.
                    if (неЭЗТ2020 && спецификацияЗакупки.ИспользуетсяОКПД2)
                    {
                        СообщенияВалидацииПлан.AddWarning(string.Format(
                                            "Нельзя использовать код окпд2 для описания объекта закупки, если планируемая закупка будет осуществлена по ч.12. ст.93 44-ФЗ. В спецификации '{0}' выбран код ОКПД2 {1}", спецификацияЗакупки, спецификацияЗакупки.ОКПД));
                    }

                    // For other methods, each КТРУ-coded specification is checked: every
                    // characteristic that has values but no fill instruction gets its own warning.
                    if (неЭЗТ2020 == false)
                    {
                        if (спецификацияЗакупки.КлассификаторКода == КлассификаторКода.КТРУ)
                        {
                            foreach (ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки in спецификацияЗакупки.Характеристики)
                            {
                                if (ХарактеристикаExtensions.ЕстьЗначенияХарактеристик(характеристикаОбъектаЗакупки))
                                {
                                    if (характеристикаОбъектаЗакупки.Инструкция.HasValue == false)
                                    {
                                        СообщенияВалидацииПлан.AddWarning(
                                                $"Для характеристики '{характеристикаОбъектаЗакупки.Наименование.TrimLength(100)}' не задана инструкция заполнения");
                                    }
                                }
                            }
                        }
                    }
                }

                // All warnings from the specification loop are added as one combined result.
                СообщенияВалидацииRoot.Add(СообщенияВалидацииПлан);
            }

            // Both contract checks dereference Контракт, so they run only when it is set. The
            // internal-number warning is tagged with the Контракт subject.
            if (закупка.Контракт != null)
            {
                СообщенияВалидацииRoot.Results.Add(new CostsValidationResult(GetWarningПоВнутреннемуНомеруКонтракта(закупка, uow),
                    subjectType: EntityValidationSubjectType.Контракт));

                СообщенияВалидацииRoot.Results.Add(new CostsValidationResult(GetWarningПовторяющаясяИнформацияОбИсполнении(закупка)));
            }

            // This runs for every Закупка; the helper returns an empty result when nothing is
            // being re-placed.
            СообщенияВалидацииRoot.Results.Add(new CostsValidationResult(ValidateПовторноеРазмещениеЗаказа(закупка, uow),
                subjectType: EntityValidationSubjectType.Извещение));

            // The method's law picks at most one of the two law validators, and a Закупка with no
            // method runs neither.
            if (закупка.СпособЗакупки?.Закон == Закон.ФЗ_44)
            {
                СообщенияВалидацииRoot.Results.AddRange(
                    _законValidator_44ФЗ.Validate(закупка, uow).Results);
            }

            if (закупка.СпособЗакупки?.Закон == Закон.ФЗ_223)
            {
                // The 223 service fills a result that is passed in instead of returning one, and
                // that result is tagged as Decree.
                ValidationResult СообщенияВалидации = new ValidationResult();
                _постановленияValidator223Service.Validate(закупка, СообщенияВалидации);
                СообщенияВалидацииRoot.Results.Add(new CostsValidationResult(СообщенияВалидации, ValidationMessageSource.Decree));
            }

            СообщенияВалидацииRoot.Results.Add(new CostsValidationResult(ValidateСМПиСОНО(закупка)));

            СообщенияВалидацииRoot.Results.Add(new CostsValidationResult(_закупкаLiteValidator.Validate(закупка, uow)));

            СообщенияВалидацииRoot.Results.Add(new CostsValidationResult(_типовойКонтрактValidator.Validate(закупка)));

            // Simplify runs only after every check has added its result.
            СообщенияВалидацииRoot.Simplify();
            return СообщенияВалидацииRoot;
        }


        /// <summary>
        /// Предупреждение о том, что извещение размещается закупкой, которая уже
        /// является повторным размещением другой закупки
        /// </summary>
        private ValidationResult ValidateПовторноеРазмещениеЗаказа(Закупка проверяемый, IUnitOfWork uow)
        {
            var result = new ValidationResult();
            // There is nothing to check unless the planning names a procurement that is being
            // re-placed.
            if (проверяемый.ExplicitSpecifiedПланированиеЗакупки?.ПовторноРазмещаемаяЗакупка == null)
                return result;

            var повторныеРазмещения = _закупкаRepository.GetAllПовторныеРазмещения(проверяемый.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка, uow);
            // The checked Закупка is removed so that it is not counted as another re-placement of
            // itself. Any one that remains gives an error naming the first one found.
            повторныеРазмещения.Remove(проверяемый);
            if (повторныеРазмещения.Count > 0)
            {
                result.AddError("Вы пытаетесь повторно разместить закупку \"{0}\", которая уже размещена повторно закупкой \"{1}\"",
                    проверяемый.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка, повторныеРазмещения[0]);
            }
            return result;
        }

        /// <summary>
        /// Warns when the planning requires СМП or СОНО participation but a contract supplier is
        /// neither, unless the placement type is Конкурс_С_Ограниченным_Участием; a null method
        /// still warns. Missing planning or a missing contract gives an empty result.
        /// </summary>
        private ValidationResult ValidateСМПиСОНО(Закупка проверяемая)
        {
            var res = new ValidationResult();
            var Контракт = проверяемая.Контракт;
            if ((проверяемая.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.СМПиСОНО ?? false) && Контракт != null)
            {
                // One such supplier is enough, and a single warning is added however many
                // suppliers fail the test.
                if (Контракт.Поставщики.Any(x => !x.СубъектМалогоПредпринимательства && !x.СОНО))
                {
                    var способ = проверяемая.СпособЗакупки;
                    if (способ == null || !способ.ТипРазмещения.Equals(ТипРазмещения.Конкурс_С_Ограниченным_Участием))
                        res.AddWarning("Закупка осуществляется у субъектов малого предпринимательства или социально ориентированных некоммерческих организаций, но поставщик не является таковым");
                }
            }
            return res;
        }

        /// <summary>
        /// Warns when another Закупка holds a contract with the same internal number; called only
        /// when Контракт is set.
        /// </summary>
        private ValidationResult GetWarningПоВнутреннемуНомеруКонтракта(Закупка закупка, IUnitOfWork uow)
        {
            var result = new ValidationResult();

            // A null or empty internal number skips the lookup.
            if (закупка.Контракт.ВнутреннийНомер != null && !string.IsNullOrEmpty(закупка.Контракт.ВнутреннийНомер))
            {
                var СКаким_Номером_Контракты = _закупкаRepository.GetAllСКонтрактом(uow,
                    new КонтрактFilter().ВнутреннийНомерEquals(закупка.Контракт.ВнутреннийНомер), 2);

                // удаляем из найденных ту закупку, которая проверяется (чтобы не находил сам себя)
                СКаким_Номером_Контракты.Remove(закупка);

                // For example, if the lookup returns this Закупка and one other, the removal
                // leaves one item and the warning fires; if it returns only this one, none remain.
                if (СКаким_Номером_Контракты.Count > 0)
                {
                    result.AddWarningFormat("Рег. номер {0} уже используется", закупка.Контракт.ВнутреннийНомер);
                }
            }

            return result;
        }

        /// <summary>
        /// Warns once for each number-and-date pair that occurs more than once across the delivery,
        /// payment, penalty and termination documents of all the contract's execution records.
        /// </summary>
        private ValidationResult GetWarningПовторяющаясяИнформацияОбИсполнении(Закупка закупка)
        {
            var СообщенияВалидации = new ValidationResult();

            var ИнформацияОб_Исполнении = закупка.Контракт.ИнформацияОбИсполнении;
            // Called only when Контракт is set; a contract with no execution records gives an
            // empty result.
            if (ИнформацияОб_Исполнении.Count == 0)
                return СообщенияВалидации;

            //все документы исполнения - в список
            var ДокументыОПоставке = (
                from c in ИнформацияОб_Исполнении.SelectMany(c => c.ДокументыОПоставке)
                select new ДокументИсполненияCompareModel
                {
                    ДатаДокумента = c.Дата,
                    НомерДокумента = c.НомерДокумента
                });

            var ДокументыОбОплате = (
                from c in ИнформацияОб_Исполнении.SelectMany(c => c.ДокументыОбОплате)
                select new ДокументИсполненияCompareModel
                {
                    ДатаДокумента = c.Дата,
                    НомерДокумента = c.НомерДокумента
                });

            var Неустойки = (
                from c in ИнформацияОб_Исполнении.SelectMany(c => c.Неустойки)
                select new ДокументИсполненияCompareModel()
                {
                    // A penalty without a date is compared under DateTime.MinValue, so undated
                    // penalties with the same number count as duplicates of each other.
                    ДатаДокумента = c.GetДата() ?? DateTime.MinValue,
                    НомерДокумента = c.GetНомерДокумента()
                });

            // Only records that have a termination add a document, one per record.
            var Расторжения = (
                 from c in ИнформацияОб_Исполнении.Select(c => c.Расторжение)
                 where c != null
                 select new ДокументИсполненияCompareModel()
                 {
                     ДатаДокумента = c.ДатаДокумента,
                     НомерДокумента = c.НомерДокумента
                 });

            //обрабатываем список документов с одинаковыми номерами  
            var ДокументыВсе = ДокументыОПоставке
                .Concat(ДокументыОбОплате)
                .Concat(Неустойки)
                .Concat(Расторжения);

            // Documents with an empty number are dropped, and the rest are grouped by number and
            // date together, so the same number on different dates is not a duplicate. For
            // example, two payments and one delivery all numbered A-1 on the same date form one
            // group of 3, which gives a single warning.
            var DuplicatesByНомерИДата = (from ДокументИсполнения in ДокументыВсе
                                          where !string.IsNullOrEmpty(ДокументИсполнения.НомерДокумента)
                                          select ДокументИсполнения)
                                              .ToList()
                                              .ToLookup(c => new { Номер = c.НомерДокумента, Дата = c.ДатаДокумента })
                                              .ToList();


            foreach (var item in DuplicatesByНомерИДата)
            {
                if (item.Count() > 1)
                {
                    string номерДокумента = item.Key.Номер;
                    // In a custom format the slash is the current culture's date separator, so the
                    // printed date can differ between cultures.
                    string датаДокумента = item.Key.Дата.ToString("dd/M/yyyy");
                    СообщенияВалидации.AddWarning("Документ с номером " + номерДокумента + " от " + датаДокумента + " уже существует в списке документов об исполнении контракта. Убедитесь, что документ не является дублем.");
                }
            }

            return СообщенияВалидации;
        }
    }
}
