/*
 * Gathers every validation message for a purchase (Закупка) into one CostsValidationResults. The
 * checks are: repository uniqueness, the entity's own rules, per-specification OKPD2 and
 * characteristic checks, and contract-number and duplicate execution-document warnings. A
 * re-placement check and a 44-ФЗ or 223-ФЗ validator chosen by СпособЗакупки.Закон come next, then
 * the СМПиСОНО, lite and standard-contract validators. The private helpers each build a fresh
 * ValidationResult and reach the repository through the unit of work that Validate received.
 */
using Costs.Decree.Dictionary.Interfaces;

using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using Costs.Domain.Закупки;
using Costs.DecreeValidation;
using Costs.Domain.Validators;
using System.Collections.Generic;
using Mirivex.Clr.Standard;
using Costs.Domain.ReadonlyСправочники.Интерфейсы;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.СообщенияВалидации;
using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;

namespace Costs.ПостановленияValidators.Standard
{
    public class ЗакупкаValidator
    {
        private readonly IЗакупкаRepository _закупкаRepository;
        private readonly IПостановленияValidator223Service _постановленияValidator223Service;
        private readonly ЗакупкаLiteValidator _закупкаLiteValidator;
        private readonly IЗаконValidator_44ФЗ_Закупка _законValidator_44ФЗ;
        private readonly ТиповойКонтрактValidator _типовойКонтрактValidator;
        private readonly IОкпд2Service _окпд2Service;
        private readonly IКтруLookupService поискКТРУService;

        public ЗакупкаValidator(IЗакупкаRepository закупкаRepository, IПостановленияValidator223Service постановленияValidator223Service, ЗакупкаLiteValidator закупкаLiteValidator, IЗаконValidator_44ФЗ_Закупка законValidator_44ФЗ, ТиповойКонтрактValidator типовойКонтрактValidator, IОкпд2Service окпд2Service, IКтруLookupService поискКТРУService)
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
            var res = new CostsValidationResults();

            // Uniqueness is checked against the supplied unit of work. The entity's own Validate
            // output is tagged with the Internal source.
            res.Add(_закупкаRepository.ValidateUniqueness(uow, закупка));
            res.Add(закупка.Validate(), ValidationMessageSource.Internal);

            //проверка спецификаций
            if (закупка.ExplicitSpecifiedПланированиеЗакупки != null && закупка.СпособЗакупки != null)
            {
                // Specification checks run only when both the planning part and the purchase
                // method are present. Every per-specification message goes into this one result,
                // which is added once after the loop.
                CostsValidationResult спецификацииResult = new CostsValidationResult();

                bool isEF = закупка.СпособЗакупки.IsEF();
                bool isEZK2020 = закупка.СпособЗакупки.IsEZK2020();
                bool isEZT2020 = закупка.СпособЗакупки.IsEZT2020();

                // One characteristics validator is reused for every specification. It is
                // configured for the Письмо purpose with the 223-ФЗ restriction flag on.
                var вcпецификацииValidator = new ХарактеристикиТруValidator(ValidationPurpose.Письмо, применятьОгранениеДляФЗ223: true);

                bool isЕППростой = закупка?.СпособЗакупки?.IsЕППростой() == true;

                foreach (СпецификацияЗакупки спецификация in закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации)
                {

                    // The OKPD2 code is resolved through the КТРУ helper. A null lookup gives a
                    // null code, and that skips the actuality check below.
                    var окпд2 = КтруSearchHelper.GetОкпдInfoByСпецификация(спецификация, поискКТРУService)?.ОКПД2;

                    if (!string.IsNullOrEmpty(окпд2) && !_окпд2Service.Actual.Contains(окпд2))
                    {
                        var tempКТРУ = поискКТРУService.LookupКтруWoChars(спецификация.КТРУ);

                        // A non-actual OKPD2 is reported only when the specification's КТРУ entry
                        // has at least one OKPD2 classification that is actual. If the КТРУ lookup
                        // returns null, or none of its classifications is actual, no message is
                        // added.
                        if (tempКТРУ?.Классификации?.Any(x => x.IsОКПД2() && _окпд2Service.Actual.Contains(x.Код)) == true)
                        {
                            спецификацииResult.AddWarning($"В спецификации '{спецификация}' выбран неактуальный код ОКПД2: {окпд2}");
                        }
                    }

                    // For the EZT2020 method, any specification described by an OKPD2 code gets a
                    // warning rather than an error.
                    if (isEZT2020 && спецификация.ИспользуетсяОКПД2)
                    {
                        спецификацииResult.AddWarning($"Нельзя использовать код окпд2 для описания объекта закупки, " +
                            $"если планируемая закупка будет осуществлена по ч.12. ст.93 44-ФЗ. " +
                            $"В спецификации '{спецификация}' выбран код ОКПД2 {спецификация.ОКПД}");
                    }

                    // The EZT and simple single-supplier flags are passed in the context so the
                    // characteristic rules can vary by purchase method.
                    ValidationFailsResult specValidationResult = вcпецификацииValidator.Validate(спецификация, new СпецификацияЗакупкиValidationContext
                    {
                        isEzt = isEZT2020,
                        isЕППростой = isЕППростой
                    });
                    спецификацииResult.AddFromAnotherValidationResult(specValidationResult);
                }

                res.Add(спецификацииResult);
            }

            if (закупка.Контракт != null)
            {
                // Both contract helpers dereference закупка.Контракт, which is why they run only
                // inside this null check. Their results get the default message source.
                res.Results.Add(new CostsValidationResult(GetWarningПоВнутреннемуНомеруКонтракта(закупка, uow), default(ValidationMessageSource), EntityValidationSubjectType.Контракт));
                res.Results.Add(new CostsValidationResult(GetWarningПовторяющаясяИнформацияОбИсполнении(закупка), default(ValidationMessageSource), EntityValidationSubjectType.Закупка));

            }

            // The re-placement check runs for every purchase and is filed under the ПланПоставки
            // subject type.
            res.Results.Add(new CostsValidationResult(ValidateПовторноеРазмещениеЗаказа(закупка, uow), default(ValidationMessageSource), EntityValidationSubjectType.ПланПоставки));

            // The 44-ФЗ and 223-ФЗ branches depend on the same law value, so at most one runs. A
            // null purchase method skips both.
            if (закупка.СпособЗакупки?.Закон == Закон._44_ФЗ)
            {
                res.Results.AddRange(_законValidator_44ФЗ.Validate(закупка, uow).Results);
            }

            if (закупка.СпособЗакупки?.Закон == Закон._223_ФЗ)
            {
                var validationResult = new ValidationResult();
                // The 223-ФЗ service fills the ValidationResult passed to it. That result is then
                // wrapped with source One.
                _постановленияValidator223Service.Validate(закупка, validationResult);
                res.Results.Add(new CostsValidationResult(validationResult, ValidationMessageSource.One, EntityValidationSubjectType.Закупка));
            }
            res.Results.Add(new CostsValidationResult(ValidateСМПиСОНО(закупка)));
            res.Results.Add(new CostsValidationResult(_закупкаLiteValidator.Validate(закупка, uow)));
            res.Results.Add(new CostsValidationResult(_типовойКонтрактValidator.Validate(закупка)));

            // Simplify runs only after every result has been added.
            res.Simplify();

            return res;
        }

        /// <summary>
        /// Warns when the plan requires purchasing from СМП or СОНО, a contract exists, and at
        /// least one supplier is neither. Placement type Meтод23_1 suppresses the warning.
        /// </summary>
        private ValidationResult ValidateСМПиСОНО(Закупка проверяемая)
        {
            ValidationResult validationResult = new ValidationResult();

            if ((проверяемая.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.СМПиСОНО == true)
                && проверяемая.Контракт != null && проверяемая.Контракт.Поставщики.Any(x => !x.СубъектМалогоПредпринимательства && !x.СОНО))
            {
                if (проверяемая.СпособЗакупки?.ТипРазмещения != ТипРазмещения.Meтод23_1)
                {
                    validationResult.AddWarning("Закупка осуществляется у субъектов малого предпринимательства или социально ориентированных некоммерческих организаций, но поставщик не является таковым");
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Returns an empty result when no purchase is being re-placed. Otherwise it loads all
        /// purchases that re-place the same one, removes the purchase under check, and reports an
        /// error naming the first that remains. Example: A is already re-placed by B, and C also
        /// points at A; the list {B, C} becomes {B}, so the error names B.
        /// </summary>
        private ValidationResult ValidateПовторноеРазмещениеЗаказа(Закупка проверяемый, IUnitOfWork uow)
        {
            ValidationResult validationResult = new ValidationResult();

            if (проверяемый.ExplicitSpecifiedПланированиеЗакупки?.ПовторноРазмещаемаяЗакупка == null)
                return validationResult;

            IList<Закупка> размещения = _закупкаRepository.GetAllПовторныеРазмещения(проверяемый.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка, uow);

            размещения.Remove(проверяемый);

            if (размещения.Count > 0)
                validationResult.AddError("Вы пытаетесь повторно разместить закупку \"{0}\", которая уже размещена повторно закупкой \"{1}\"", new object[]
                {
                    проверяемый.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка,
                    размещения[0]
                });

            return validationResult;
        }

        /// <summary>
        /// Queries purchases whose contract has the same internal number, removes the purchase
        /// itself, and warns if any other remains.
        /// </summary>
        private ValidationResult GetWarningПоВнутреннемуНомеруКонтракта(Закупка закупка, IUnitOfWork uow)
        {
            var vr = new ValidationResult();
            if (закупка.Контракт.ВнутреннийНомер != null && !string.IsNullOrEmpty(закупка.Контракт.ВнутреннийНомер))
            {
                var уже = _закупкаRepository.GetAllСКонтрактом(uow, new КонтрактFilter().ВнутреннийНомерEquals(закупка.Контракт.ВнутреннийНомер), 2);
                уже.Remove(закупка);
                if (уже.Count > 0)
                    vr.AddWarningFormat("Рег. номер {0} уже используется", закупка.Контракт.ВнутреннийНомер);
            }
            return vr;
        }

        /// <summary>
        /// Maps payment, acceptance, penalty and termination documents from all execution records
        /// onto one (number, date) model. Entries with empty numbers are dropped and the rest are
        /// grouped by number and date. One warning is issued per group with more than one entry,
        /// even across document kinds. Example: payment №5 dated 01.02 and acceptance №5 dated
        /// 01.02 form a group of two and give one warning.
        /// </summary>
        ValidationResult GetWarningПовторяющаясяИнформацияОбИсполнении(Закупка закупка)
        {
            var res = new ValidationResult();
            var информации = закупка.Контракт.ИнформацияОбИсполнении;
            if (информации.Count == 0)
                return res;

            var платежки = информации.SelectMany(x => x.ДокументыОбОплате).Select(x => new ДокументИсполненияCompareModel { ДатаДокумента = x.Дата, НомерДокумента = x.НомерДокумента });
            var приемки = информации.SelectMany(x => x.ДокументыОПоставке).Select(x => new ДокументИсполненияCompareModel { ДатаДокумента = x.Дата, НомерДокумента = x.НомерДокумента });
            // A penalty without a date falls back to DateTime.MinValue, so undated penalties
            // sharing a number fall into the same group.
            var неустойки = информации.SelectMany(x => x.Неустойки).Select(x => new ДокументИсполненияCompareModel { ДатаДокумента = x.GetДата() ?? DateTime.MinValue, НомерДокумента = x.GetНомерДокумента() });
            var расторжения = информации.Select(x => x.Расторжение).Where(x => x != null).Select(x => new ДокументИсполненияCompareModel { ДатаДокумента = x.ДатаДокумента, НомерДокумента = x.НомерДокумента });

            var дублирующие = приемки.Concat(платежки).Concat(неустойки).Concat(расторжения).Where(x => !string.IsNullOrEmpty(x.НомерДокумента))
                .ToList().ToLookup(c => new { Номер = c.НомерДокумента, Дата = c.ДатаДокумента }).ToList();

            foreach (var item in дублирующие)
            {
                if (item.Count() > 1)
                {
                    string Номер = item.Key.Номер;
                    // The "dd/M/yyyy" format pads the day but not the month.
                    string Дата = item.Key.Дата.ToString("dd/M/yyyy");

                    res.AddWarning(@"Документ с номером " + Номер + @" от " + Дата + @" уже существует в списке документов об исполнении контракта. Убедитесь, что документ не является дублем.");
                }
            }

            return res;
        }
    }
}
