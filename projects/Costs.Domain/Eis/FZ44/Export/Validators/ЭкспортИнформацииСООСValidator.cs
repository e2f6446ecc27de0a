/*
 * Checks the registry numbers of purchases and contracts before export and returns the messages in
 * the inherited result. Each public method calls one private check, and the two contract methods
 * differ only in name and share the same check. Both checks require a number made only of digits,
 * with a length that depends on the law, and test it with one regex helper.
 */
using System.Text.RegularExpressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Domain.Standard_1_2;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.Validators
{
    /// <summary>
    /// Валидация для выгрузки в ЕИС "Информации о СООС" (закупок, извещений, контрактов)
    /// </summary>
    public class ЭкспортИнформацииСООСValidator : ЭкспортValidatorBase
    {
        public Mirivex.Domain.ValidationFailsResult Validate([NotNull] Закупка закупка)
        {
            ValidateРеестровыйНомер(закупка);
            return result;
        }

        public Mirivex.Domain.ValidationFailsResult Validate([NotNull] Контракт контракт, Закон закон)
        {
            ValidateРеестровыйНомер(контракт, закон);
            return result;
        }

        public Mirivex.Domain.ValidationFailsResult ValidateДляВыгрузкиИсполнения([NotNull] Контракт контракт, Закон закон)
        {
            ValidateРеестровыйНомер(контракт, закон);
            return result;
        }

        void ValidateРеестровыйНомер([NotNull] Контракт контракт, Закон закон)
        {
            var число = контракт.РеестровыйНомерКонтракта;

            if (string.IsNullOrWhiteSpace(число))
            {
                result.AddEntityError(контракт, "Реестровый номер контракта не указан");
                return;
            }

            // For example, a ФЗ_223 contract needs 23 digits, and a contract under any other law
            // needs 19.
            var colCharNumber = закон == Закон.ФЗ_223 ? 23 : 19;

            if (!КорректныйФорматРеестровогоНомера(число, colCharNumber))
                result.AddEntityError(контракт, $"Реестровый номер контракта должен состоять ровно из {colCharNumber} цифр.");

        }

        void ValidateРеестровыйНомер(Закупка закупка)
        {
            var лот = закупка.ИнформацияОбИнтеграцииСООС;
            // A missing integration record is treated as an empty number.
            var реестровыйНомерЗакупки = (лот == null) ? string.Empty : лот.РеестровыйНомерЗакупки;

            if (string.IsNullOrWhiteSpace(реестровыйНомерЗакупки))
            {
                // An empty number is an error only when the notice is placed on the ЕИС; otherwise
                // the check ends with no message.
                if (закупка.ИзвещениеРазмещаетсяНаЕИС())
                {
                    result.AddEntityError(закупка, "Реестровый номер закупки не указан");
                }

                return;
            }

            // A null СпособЗакупки falls back to 19 digits; only ФЗ_223 needs 11.
            var colCharNumber = (закупка.СпособЗакупки?.Закон == Закон.ФЗ_223) ? 11 : 19;

            if (!КорректныйФорматРеестровогоНомера(реестровыйНомерЗакупки, colCharNumber))
                result.AddEntityError(закупка, $"Реестровый номер закупки должен состоять ровно из {colCharNumber} цифр.");
        }

        bool КорректныйФорматРеестровогоНомера(string реестровыйНомер, int charNumber)
        {
            // The pattern is built on each call; for example, 19 gives ^\d{19}$, so a number of 18
            // or 20 digits fails.
            return Regex.IsMatch(реестровыйНомер, @"^\d{" + charNumber + "}$");
        }
    }
}
