/*
 * Checks a customer before export and returns the messages it has collected. Validate first merges
 * the output of the customer's own Validate(), then runs the tax registration date, ИНН, КПП,
 * ОКТМО and ОКТМОППО checks in turn. Each check adds its errors to the inherited result. Validate
 * never clears that result, so a second call on the same instance returns the messages from both
 * calls.
 */
using System.Text.RegularExpressions;
using Mirivex.Domain;
using Costs.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    /// <summary>
    /// Валидация заказчика при выгрузке в ФЗ-44.  Не содержит проверку на уникальность заказчика
    /// </summary>
    public class ЭкспортЗаказчикаValidator: ЭкспортValidatorBase
    {
        public ValidationFailsResult Validate(Заказчик заказчик)
        {
            result.AddFromAnotherValidationResult(заказчик, заказчик.Validate());
            ValidateДатаПостановкиНаУчет(заказчик);
            ValidateИНН(заказчик);
            ValidateКПП(заказчик);
            ValidateОКТМО(заказчик);
            ValidateОКТМОППО(заказчик);
            return result;
        }

        void ValidateДатаПостановкиНаУчет(Заказчик заказчик)
        {
            if(!заказчик.ДатаПостановкиНаУчет.HasValue)
                result.AddEntityError(заказчик, "Дата постановки на учет в налоговом органе не указана.");
        }

        void ValidateИНН(Заказчик заказчик)
        {
            // The blank test runs first, so Regex.IsMatch never receives null. The pattern accepts
            // exactly 10 or 12 digits, so an 11-digit value fails.
            if (string.IsNullOrWhiteSpace(заказчик.ИНН) || !Regex.IsMatch(заказчик.ИНН, @"^\d{10}$|^\d{12}$"))
                result.AddEntityError(заказчик, "ИНН должен состоять из 10 или из 12 цифр.");
        }

        void ValidateКПП(Заказчик заказчик)
        {
            if (string.IsNullOrWhiteSpace(заказчик.КПП) || !Regex.IsMatch(заказчик.КПП, @"^\d{9}$"))
                result.AddEntityError(заказчик, "КПП должен состоять ровно из 9 цифр.");
        }

        void ValidateОКТМО(Заказчик заказчик)
        {

            // A missing code gives one message and returns, so the format error is not added as
            // well.
            if (string.IsNullOrWhiteSpace(заказчик.ОКТМО))
            {
                result.AddEntityError(заказчик, "Код по ОКТМО заказчика не указан.");
                return;
            }
            if (!Regex.IsMatch(заказчик.ОКТМО, @"^\d{8}$|^\d{11}$"))
                result.AddEntityError(заказчик, "ОКТМО заказчика должен содержать 8 или 11 цифр");
        }

        void ValidateОКТМОППО(Заказчик заказчик)
        {
            if (string.IsNullOrWhiteSpace(заказчик.ОКТМОППО))
                return; // код по ОКТМОППО не обязательный
            if (!Regex.IsMatch(заказчик.ОКТМОППО, @"^\d{8}$|^\d{11}$"))
                result.AddEntityError(заказчик, "ОКТМО ППО заказчика должен содержать 8 или 11 цифр");
        }
    }
}
