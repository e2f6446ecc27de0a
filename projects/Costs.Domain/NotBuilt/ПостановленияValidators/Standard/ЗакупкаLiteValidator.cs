/*
 * Checks a procurement (Закупка) before it is saved and returns one ValidationResult holding
 * errors and warnings. Validate returns an empty result when no procurement method is set.
 * Otherwise it runs two ИКЗ uniqueness checks, skipped for a sole-supplier direct contract, then
 * adds the results of the 223-FZ report check and the plan-schedule position check, and finally a
 * publication-date check for new procurements. Both uniqueness validators are built once in the
 * constructor and share the procurement repository; the plan repository and the clock are used per
 * call.
 */
using System;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.ПостановленияValidators.Standard;

#region ПроверкаValidator
public class ЗакупкаLiteValidator : IDomainValidator<Domain.Закупки.Закупка>
{
    private readonly ITenderPlan20Repository _tenderPlan20Repository;
    private readonly Mirivex.Clr.IDateTimeSource _dateTimeSource;
    private readonly УникальностьValidator<Domain.Закупки.Закупка> _уникальныйИКЗValidator;
    private readonly УникальностьValidator<Domain.Закупки.Закупка> _уникальныйИКЗКонтрактаValidator;

    public ЗакупкаLiteValidator(IЗакупкаRepository закупкаRepository,
        ITenderPlan20Repository tenderPlan20Repository,
        Mirivex.Clr.IDateTimeSource dateTimeSource)
    {
        _tenderPlan20Repository = tenderPlan20Repository;
        _dateTimeSource = dateTimeSource;
        _уникальныйИКЗValidator = new УникальностьValidator<Domain.Закупки.Закупка>(
            закупкаRepository, true,
            "Закупка с таким ИКЗ уже есть в программе, проверьте уникальность ИКЗ",
            x => x.ИнформацияОбИнтеграцииСООС.ИКЗ);
        _уникальныйИКЗКонтрактаValidator = new УникальностьValidator<Domain.Закупки.Закупка>(
            закупкаRepository, true,
            "Контракт с таким ИКЗ уже есть в программе, проверьте уникальность ИКЗ",
            x => x.Контракт.ИКЗДляПрямогоДоговора);
    }

    public Mirivex.Clr.Standard.ValidationResult Validate(Domain.Закупки.Закупка закупка, IUnitOfWork uow)
    {
        Mirivex.Clr.Standard.ValidationResult content = new();
        if (закупка.СпособЗакупки is null) return content;
        // The uniqueness checks are skipped only when the placement type is sole supplier and the
        // contract basis counts as a direct contract; any other combination runs both.
        if (!(закупка.СпособЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕПоставщик
            && ЕдинственныйПоставщикHelper.IsПрямойДоговор(закупка.ОснованиеЗаключенияКонтрактаЕП)))
        {
            content.AddFromAnotherValidationResult(_уникальныйИКЗValidator.Validate(закупка, uow));

            var validationResultЗапросТоваровPro = _уникальныйИКЗКонтрактаValidator.Validate(закупка, uow);
            // Every error from the contract-ИКЗ uniqueness check is copied as a warning, message
            // only, so a duplicate contract ИКЗ never blocks saving.
            foreach (var res in validationResultЗапросТоваровPro.Errors) // результат валидации контракта является предупреждением
                content.AddWarning(res.Message);
        }
        content.AddFromAnotherValidationResult(GetWarningsПоОтчетамВЕИС(закупка));
        content.AddFromAnotherValidationResult(ValidateСоответствиеППГ(закупка, uow));

        // IsTransient marks a procurement that has not been saved yet, so this date check applies
        // only on creation and only when a plan position was explicitly chosen.
        if (закупка.IsTransient() && закупка.ExplicitSpecifiedПланированиеЗакупки != null)
        {
            //оставляем как Warning, т.к. при создании новой закупки по новому образцу сохранения данных в плане, информация
            //о дате публикации позиции плана будет появляться спустя несколько минут
            DateTime? публикацияОбъявления = закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Date;
            // Only the date part is compared, so the time of day does not matter: a notice
            // published yesterday at 23:59 is earlier than today at 00:01.
            var сегодня = _dateTimeSource.GetDateTime().Date;
            // A missing publication date gives a null, and the lifted comparison with null is
            // false, so no warning is added; a past date warns unless ЕдинственныйПоставщикПоСт93
            // is true.
            if (публикацияОбъявления < сегодня && !закупка.СпособЗакупки.ЕдинственныйПоставщикПоСт93())
                content.AddWarning("Дата публикации извещения раньше текущей даты");
        }
        return content;
    }

    private Mirivex.Clr.Standard.ValidationResult ValidateСоответствиеППГ(Domain.Закупки.Закупка закупка, IUnitOfWork uow)
    {
        Mirivex.Clr.Standard.ValidationResult content = new();
        var реестровыйНомерППГ = закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерППГ;
        if (!реестровыйНомерППГ.IsNullOrEmpty() && закупка.ExplicitSpecifiedПланированиеЗакупки != null)
        {
            // The registry number was checked to be non-empty above, so the null-forgiving
            // operator only silences the compiler.
            int найдено = _tenderPlan20Repository.FindПозиции(uow, закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерППГ!).Count;
            // Zero or one matching position passes; three positions with the same number, for
            // example, add one warning that names the number.
            if (!(найдено == 0 || найдено == 1))
                content.AddWarning("В базе найдено несколько позиций плана-графика с номером "
                                       + реестровыйНомерППГ);
        }
        return content;
    }

    private Mirivex.Clr.Standard.ValidationResult GetWarningsПоОтчетамВЕИС(Costs.Domain.Закупки.Закупка проверяемая)
    {
        Mirivex.Clr.Standard.ValidationResult validationResult = new();

        // The null-conditional makes a missing procurement method count as not 223-FZ, so the
        // dereference below runs only when the method is set.
        if (проверяемая.СпособЗакупки?.Закон != Mirivex.Domain.Standard_1_2.Закон.П223ФЗ)
            return validationResult;
        if (проверяемая.СпособЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕПоставщик)
        {
            _ = проверяемая.ОснованиеЗаключенияКонтрактаЕП.НетОснованияДляПредупрежденияПоОтчетамВЕис();
            return validationResult;
        }
        return validationResult;
    }
}
#endregion ПроверкаValidator
