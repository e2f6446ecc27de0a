/*
 * Validates a Закупка before it is saved and gathers the problems into one ValidationResult. It
 * can run the ИКЗ uniqueness checks, checks plan-schedule position numbers through the repository,
 * and adds a publication-date warning for new records. The clock comes from the injected
 * IDateTimeSource.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.ПостановленияValidators.Standard
{
    public class ЗакупкаLiteValidator : IDomainValidator<Закупка>
    {
        /// <summary>
        /// Both uniqueness validators share the repository passed to the constructor; they differ
        /// only in message and key selector.
        /// </summary>
        private readonly УникальностьValidator<Закупка> _уникальныйИКЗValidator;
        private readonly УникальностьValidator<Закупка> _уникальныйИКЗКонтрактаValidator;
        private readonly ITenderPlan20Repository _tenderPlan20Repository;
        private readonly IDateTimeSource _dateTimeSource;

        public ЗакупкаLiteValidator(IЗакупкаRepository закупкаRepository, ITenderPlan20Repository tenderPlan20Repository,
            IDateTimeSource dateTimeSource)
        {
            _tenderPlan20Repository = tenderPlan20Repository;
            _dateTimeSource = dateTimeSource;
            _уникальныйИКЗValidator = new УникальностьValidator<Закупка>(закупкаRepository , true
                , "Закупка с таким ИКЗ уже есть в программе, проверьте уникальность ИКЗ",
                x => x.ИнформацияОбИнтеграцииСООС.ИКЗ);

            _уникальныйИКЗКонтрактаValidator = new УникальностьValidator<Закупка>(закупкаRepository , true
                , "Контракт с таким ИКЗ уже есть в программе, проверьте уникальность ИКЗ",
                x => x.Контракт.ИКЗДляПрямогоДоговора);
        }

        public ValidationResult Validate(Закупка закупка, IUnitOfWork uow)
        {
            var validationResult = new ValidationResult();
            // The later steps read СпособЗакупки without a null check, so an empty result is
            // returned here when it is null.
            if (закупка.СпособЗакупки == null)
            {
                return validationResult;
            }

            // The uniqueness checks are skipped only when both hold: the placement type is
            // ВнутреннийЗакупка and IsПрямойДоговор is true for the ЕП basis. Either condition
            // failing runs them.
            if (закупка.СпособЗакупки.ТипРазмещения != ТипРазмещения.ВнутреннийЗакупка || !ЕдинственныйПоставщикHelper.IsПрямойДоговор(закупка.ОснованиеЗаключенияКонтрактаЕП))
            {
                validationResult.AddFromAnotherValidationResult(_уникальныйИКЗValidator.Validate(закупка, uow));

                // Duplicates of the contract ИКЗ go in as warnings, not errors, whatever the inner
                // validator reports them as.
                var kontraktRes = _уникальныйИКЗКонтрактаValidator.Validate(закупка, uow);
                foreach (var error in kontraktRes.Errors)
                {
                    validationResult.AddWarning(error.Message);
                }
            }

            validationResult.AddFromAnotherValidationResult(GetWarningsПоОтчетамВЕИС(закупка));
            validationResult.AddFromAnotherValidationResult(ValidateСоответствиеППГ(закупка, uow));

            // Only records that are not yet stored and that have an explicit planning object get
            // the date check.
            if (EntityExtensions.IsTransient(закупка) && закупка.ExplicitSpecifiedПланированиеЗакупки != null)
            { 
                // If ДатаПубликации is null, факт is null and the comparison below is false, so no
                // warning is added.
                var факт = закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Date;
                var карточкаЗакВпередиТекущейДаты = _dateTimeSource.GetDateTime().Date; 
                // Example: publication on the 10th and the source date on the 11th gives 10 < 11,
                // so the warning is added unless ЕдинственныйПоставщикПоСт93 is true. The same day
                // gives no warning, because only the date parts are compared.
                if (факт < карточкаЗакВпередиТекущейДаты &&  !закупка.СпособЗакупки.ЕдинственныйПоставщикПоСт93())
                {
                    validationResult.AddWarning("Дата публикации извещения раньше текущей даты");
                }
            }


            return validationResult;
        }

        private ValidationResult ValidateСоответствиеППГ(Закупка закупка, IUnitOfWork uow)
        {
            var validationResult = new ValidationResult();
            // The null-conditional makes a missing ИнформацияОбИнтеграцииСООС yield null, which
            // fails the check below. The direct access on the next lines then runs only when the
            // object exists.
            var НомерПозиции = закупка.ИнформацияОбИнтеграцииСООС?.НомерПозицииВПланГрафике;
            if (!НомерПозиции.IsNullOrEmpty() && закупка.ExplicitSpecifiedПланированиеЗакупки != null)
            {
                var кол_во_позиций = _tenderPlan20Repository.FindПозиции(uow, закупка.ИнформацияОбИнтеграцииСООС.НомерПозицииВПланГрафике).Count;
                // Zero or one match gives no message; for example, three positions with the same
                // number produce one warning naming that number.
                if (кол_во_позиций > 1)
                {
                    validationResult.AddWarning("В базе найдено несколько позиций плана-графика с номером " + НомерПозиции);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Проверки выполняются только для Закона 44, не учитывая даты.
        /// </summary>
        private ValidationResult GetWarningsПоОтчетамВЕИС(Закупка проверяемая)
        {
            var validationResult = new ValidationResult();

            // Also true when СпособЗакупки is null, because null never equals Закон.ФЗ_44, so such
            // records get an empty result.
            if (проверяемая.СпособЗакупки?.Закон != Закон.ФЗ_44)
            {
                return validationResult;
            }

            if (проверяемая.СпособЗакупки.ТипРазмещения == ТипРазмещения.ВнутреннийЗакупка)
            {
                ЕдинственныйПоставщикHelper.НетОснованияДляПредупрежденияПоОтчетамВЕис(проверяемая.ОснованиеЗаключенияКонтрактаЕП);
            }

            return validationResult;
        }
    }
}
