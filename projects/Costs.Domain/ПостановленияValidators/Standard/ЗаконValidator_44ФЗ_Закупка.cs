/*
 * Checks a 44-FZ purchase and returns one or two CostsValidationResults. With a contract,
 * ValidateКонтракт warns when the contract sum exceeds the cap for its sole-supplier ground or
 * method. Without one, ValidateПланированиеЗакупки applies similar caps to the starting price
 * (НМЦК), and Validate adds warnings about small-business preferences. Unless the purchase is a
 * direct contract, the injected decree service writes into a second result. A separate path builds
 * yearly 44-FZ indicators from the customer's other active purchases through the repository and
 * calculator, then asks Анализатор44ФЗ whether the total-volume limit is broken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Validators;
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Costs.Domain.СообщенияВалидации;
using Costs.DecreeValidation;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.ПостановленияValidators.Standard
{

    public class ЗаконValidator_44ФЗ_Закупка : IЗаконValidator_44ФЗ_Закупка
    {
        /// <summary>
        /// The repository and the calculator are read only by GetПоказатели, and the decree service
        /// only by Validate.
        /// </summary>
        private readonly IЗакупкаRepository закупкаRepository;
        private readonly IПоказателиCalculatorService показателиCalculatorService;
        private readonly IПостановленияValidatorService постановленияValidatorService;

        public ЗаконValidator_44ФЗ_Закупка(
            IЗакупкаRepository закупкаRepository,
            IПоказателиCalculatorService показателиCalculatorService,
            IПостановленияValidatorService постановленияValidatorService)
        {
            this.закупкаRepository = закупкаRepository;
            this.показателиCalculatorService = показателиCalculatorService;
            this.постановленияValidatorService = постановленияValidatorService;
        }

        public CostsValidationResults Validate(Закупка закупка, IUnitOfWork uow)
        {
            var results = new List<CostsValidationResult>();

            // Contract checks and planning checks exclude each other: once a contract exists, only
            // its sum is checked, and the planning warnings below are not produced.
            if (закупка.Контракт != null)
            {
                results.Add(new CostsValidationResult(ValidateКонтракт(закупка), ValidationMessageSource.Закупки44ФЗ_ИП, EntityValidationSubjectType.Контракт));
            }
            else
            {
                var validationResult = new CostsValidationResult(ValidateПланированиеЗакупки(закупка), ValidationMessageSource.Закупки44ФЗ_ИП, EntityValidationSubjectType.ПланированиеЗакупки);
                // A null ExplicitSpecifiedПланированиеЗакупки makes ?? false yield false, so
                // neither small-business warning is raised without explicit planning.
                if ((закупка.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.СМПиСОНО ?? false) && !ПодходитДляСмпиСоно(закупка.СпособЗакупки))
                    validationResult.AddWarning("Выбранный способ закупки не подходит для размещения у субъектов малого предпринимательства, социально ориентированных некоммерческих организаций");

                // The comparison is strictly greater: an НМЦК of exactly 20 000 000 passes, while
                // 20 000 000.01 warns.
                if ((закупка.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.СМПиСОНО ?? false) && закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() > 20000000)
                    validationResult.AddWarning("Начальная цена закупок, размещаемых у субъектов малого предпринимательства, социально ориентированных некоммерческих организаций не должна превышать 20 000 000");

                results.Add(validationResult);
            }

            // Direct contracts get no decree result at all, so the returned list then holds a
            // single entry.
            if (!закупка.ПрямойДоговор)
            {
                CostsValidationResult costsValidationResult2 = new CostsValidationResult(ValidationMessageSource.Закупки44ФЗ_ИП, EntityValidationSubjectType.Закупка);
                постановленияValidatorService.Validate(закупка, costsValidationResult2);

                results.Add(costsValidationResult2);
            }

            return new CostsValidationResults(results);
        }


        /// <summary>
        /// Picks the analysis by comparing the method through == with freshly built СпособЗакупки
        /// values. For any other method, or for a sole-supplier ground other than ЕП_4 and ЕП_5, it
        /// returns null.
        /// </summary>
        private Анализатор44ФЗ.АнализПо44ФЗ GetАнализПоЗакупке(Показатели44ФЗ показатели44ФЗ, Закупка закупка)
        {
            var заказчик = закупка.Заказчик;
            var способЗакупки = закупка.СпособЗакупки;
            var анализатор44ФЗ = new Анализатор44ФЗ(показатели44ФЗ, заказчик.УчитыватьОграничениеНаЗакупкиМалогоОбъема);
            Анализатор44ФЗ.АнализПо44ФЗ анализ = null;

            if (способЗакупки ==
                new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЕдинственныйПоставщик, СлучайРазмещения.НеУказан, false, true))
            {
                if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_4)
                    анализ = анализатор44ФЗ.GetАнализПоМаломуЗакупу();
                else if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_5)
                    анализ = анализатор44ФЗ.GetАнализПоМаломуЗакупуДо600();
            }

            if (способЗакупки ==
                new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.КотировочнаяСессия, СлучайРазмещения.НеУказан, false, true))
            {
                анализ = анализатор44ФЗ.GetАнализПоЗапросуКотировок();
            }
            return анализ;
        }


        /// <summary>
        /// Each cap is checked on its own, so a purchase matching several conditions gets one
        /// warning per broken cap. The sum is recomputed by GetСуммаКонтракта for each comparison
        /// and each message.
        /// </summary>
        private ValidationResult ValidateКонтракт(Закупка закупка)
        {
            ValidationResult result = new ValidationResult();

            // ЕП_4 and ЕП_5 share the 600 000 cap. For example, a sum of 600 000.00 passes and 600
            // 000.50 warns.
            if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_4 && закупка.Контракт.GetСуммаКонтракта() > 600000)
            {
                result.AddWarningFormat(
                    "Сумма контракта {0:N2} но способ закупки устанавливает ограничение суммы контракта в 600 000",
                    закупка.Контракт.GetСуммаКонтракта());
            }

            if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_5 && закупка.Контракт.GetСуммаКонтракта() > 600000)
            {
                result.AddWarningFormat(
                    "Сумма контракта {0:N2} но способ закупки устанавливает ограничение суммы контракта в 600 000",
                    закупка.Контракт.GetСуммаКонтракта());
            }

            if (закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.КотировочнаяСессия)
            {
                // != true treats a null planning or a null flag the same as false, so the 10 000
                // 000 cap applies unless the medical commission flag is explicitly set.
                if ((закупка.ExplicitSpecifiedПланированиеЗакупки?.ЛпВрачебнаяКомиссия != true) && закупка.Контракт.GetСуммаКонтракта() > 10000000)
                {
                    result.AddWarningFormat(
                                   "Сумма контракта {0:N2} но способ закупки устанавливает ограничение суммы контракта в 10 000 000",
                                   закупка.Контракт.GetСуммаКонтракта());
                }
            }

            // For this sole-supplier case the contract cap is 3 000 000, while the planning check
            // below uses 5 000 000.
            if (закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && закупка.СпособЗакупки.СлучайРазмещения == СлучайРазмещения.РазмещениеНеменее80ОтвращРоссиян_КурсИзПеречня17 && закупка.Контракт.GetСуммаКонтракта() > 3000000)
            {
                result.AddWarningFormat(
                    "Сумма контракта {0:N2} но способ закупки устанавливает ограничение суммы контракта в 3 000 000",
                    закупка.Контракт.GetСуммаКонтракта());
            }

            return result;
        }

        /// <summary>
        /// Mirrors ValidateКонтракт, but compares the calculated НМЦК of the explicit planning
        /// instead of the contract sum.
        /// </summary>
        private ValidationResult ValidateПланированиеЗакупки(Закупка закупка)
        {
            ValidationResult result = new ValidationResult();

            if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_4 && закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() > 600000)
                result.AddWarningFormat("Начальная цена {0:N2} но способ закупки устанавливает ограничение суммы контракта в 600 000", закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК());
            if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_5 && закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() > 600000)
                result.AddWarningFormat("Начальная цена {0:N2} но способ закупки устанавливает ограничение суммы контракта в 600 000", закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК());
            if (закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.КотировочнаяСессия)
            {
                // Here ?. lets a missing planning give a null НМЦК, and null > 10000000 is false,
                // so no warning is added.
                if ((закупка.ExplicitSpecifiedПланированиеЗакупки?.ЛпВрачебнаяКомиссия != true) && закупка.ExplicitSpecifiedПланированиеЗакупки?.CalculateНМЦК() > 10000000)
                    result.AddWarningFormat("Начальная сумма закупки {0:N2} но способ закупки устанавливает ограничение в 10 000 000", закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК());
            }
            if (закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && закупка.СпособЗакупки.СлучайРазмещения == СлучайРазмещения.РазмещениеНеменее80ОтвращРоссиян_КурсИзПеречня17 && закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() > 5000000)
                result.AddWarningFormat("Начальная сумма закупки {0:N2} но способ закупки устанавливает ограничение в 5 000 000", закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК());
            return result;
        }

        /// <summary>
        /// Adds a warning only for grounds or methods that have a total-volume limit, and only when
        /// the analysis reports a breach. The year comes from the explicit planning's publication
        /// date, or from the current year when that date is missing.
        /// </summary>
        private void ValidateПревышениеЛимитаПоОбщемуОбъёмуПоСпособамЗакупки(Закупка закупка, IUnitOfWork uow, ValidationResult result)
        {
            if (!ЕстьЛимитПоОбщемуОбъёмуЗакупок(закупка))
                return;

            var показатели44ФЗ = GetПоказатели(uow, закупка, закупка.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации?.Year ?? DateTime.Now.Year);
            var анализ = GetАнализПоЗакупке(показатели44ФЗ, закупка);

            // A null analysis means GetАнализПоЗакупке had no matching branch, and the check stays
            // silent.
            if (анализ != null && анализ.План.ЕстьНарушение)
                result.AddWarning(анализ.План.ТекстНарушения);
        }

        /// <summary>
        /// Builds indicators from the customer's purchases active in год, leaving out cancelled
        /// ones and including the current purchase in its in-memory state.
        /// </summary>
        private Показатели44ФЗ GetПоказатели(IUnitOfWork uow, Закупка закупка, int год)
        {
            var existingPlanRecords = закупкаRepository.GetAll(uow, new ЗакупкаGetAllFilter { ЗаказчикId = закупка.Заказчик?.Id, ГодАктивности = год })
                .Where(x => !x.ЗакупкаОтменена).ToList();
            // Remove drops the first entry equal to закупка under its Equals, and Add appends the
            // instance being validated. A stored copy is therefore swapped for this instance, and
            // a new purchase is still included.
            existingPlanRecords.Remove(закупка);
            existingPlanRecords.Add(закупка);
            // год only filters the repository; the calculator's year is read again from
            // ПланированиеЗакупки.ДатаПубликации, falling back to the current year.
            return показателиCalculatorService.Get(uow, закупка.Заказчик, закупка.ПланированиеЗакупки.ДатаПубликации?.Year ?? DateTime.Now.Year, existingPlanRecords);
        }

        /// <summary>
        /// True for the sole-supplier grounds ЕП_4 and ЕП_5 and for quotation sessions, which are
        /// the cases where GetАнализПоЗакупке has an analysis branch.
        /// </summary>
        private bool ЕстьЛимитПоОбщемуОбъёмуЗакупок(Закупка закупка)
        {
            if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_4 ||
                закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЕП_5)
                return true;

            if (закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.КотировочнаяСессия)
                return true;

            return false;
        }

        /// <summary>
        /// Auction, request for proposals, quotation session and closed auction qualify. A null
        /// method yields false, because each lifted comparison is false.
        /// </summary>
        private bool ПодходитДляСмпиСоно(СпособЗакупки способЗакупки)
        {
            return
                способЗакупки?.ТипРазмещения == ТипРазмещения.Аукцион ||
                способЗакупки?.ТипРазмещения == ТипРазмещения.ЛюбыеЭтапыЗапросПредложений_2 ||
                способЗакупки?.ТипРазмещения == ТипРазмещения.КотировочнаяСессия ||
                способЗакупки?.ТипРазмещения == ТипРазмещения.СкрытыйАукцион;
        }
    }
}
