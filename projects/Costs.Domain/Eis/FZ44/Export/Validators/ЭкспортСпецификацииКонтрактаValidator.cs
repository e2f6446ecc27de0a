/*
 * Provides stateless checks on contract specifications. Each check writes errors or warnings into
 * a result passed in by the caller and returns nothing, so the caller decides which checks run and
 * in what order. Most checks cover one required field. The drug check merges each drug's own
 * validation and compares the expiry date with the contract end date.
 */
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    public static class ЭкспортСпецификацииКонтрактаValidator
    {
        public static void ValidateBase(СпецификацияКонтракта спецификация, ValidationFailsResult result)
        {
            result.AddFromAnotherValidationResult(спецификация, спецификация.Validate(), "");
        }

        public static void СпецификацииЗаданы(Контракт контракт, ValidationFailsResult result)
        {
            // An empty specification list produces one error on the contract.
            if (контракт.Спецификации.Count <= 0)
            {
                result.AddEntityError(контракт, "Товары в спецификации контракта не указаны.");
            }
        }

        public static void ЗаданОКПД(СпецификацияКонтракта спецификация, ValidationFailsResult result) {
            if (string.IsNullOrWhiteSpace(спецификация.ОКПД) ) {
                result.AddEntityError(спецификация, "ОКПД для спецификации контракта не задан.");
            }
        }


        public static void ЗаданоНаименование(СпецификацияКонтракта спецификация, ValidationFailsResult result) {
            if (string.IsNullOrWhiteSpace(спецификация.Описание) ) {
                result.AddEntityError(спецификация, "Для спецификации контракта не задано наименование.");
            }
        }

        public static void ЗаданыЕдиницыИзмерения(СпецификацияКонтракта спецификация, ValidationFailsResult result) {
            // The null-conditional operator makes a missing specification produce the same error
            // as a missing or empty unit.
            if (спецификация?.ЕдиницаИзмерения == null || спецификация.ЕдиницаИзмерения.IsEmpty )
            {
                result.AddEntityError(спецификация, "Для спецификации контракта не заданы единицы измерения.");
            }
        }

        public static void ЗаданоКоличество(bool известнаТолькоМаксимальнаяЦенаКонтракта, СпецификацияКонтракта спецификация, ValidationFailsResult result)
        {
            // When only the maximum contract price is known, quantity is not required and nothing
            // is checked.
            if (!известнаТолькоМаксимальнаяЦенаКонтракта)
            {
                // Numeric mode needs Количество to have a value. Text mode needs non-empty
                // КоличествоТекстом, but whitespace passes because IsNullOrEmpty is used. Example:
                // text mode with " " gives no error, while numeric mode with a null Количество
                // does.
                if (
                    (!спецификация.Количество.HasValue && !спецификация.ИспользоватьКоличествоТекстом)
                    || string.IsNullOrEmpty(спецификация.КоличествоТекстом) && спецификация.ИспользоватьКоличествоТекстом
                    )
                    result.AddEntityError(спецификация, "Не указано количество в спецификации");
            }
        }

        public static void ValidateЛекарства(СпецификацияКонтракта спецификация, Контракт контракт, ValidationFailsResult result)
        {
            // Не лекарственный препарат
            if (!спецификация.СпецификацияСЛекарственнымПрепаратом())
            {
                return;
            }

            // Each drug's errors are merged into the result under the specification. One packaging
            // warning is added per drug, so two drugs missing this value give two warnings.
            foreach (var лекарственныйПрепарат in спецификация.ЛекарственныеПрепараты)
            {
                var validationResult = лекарственныйПрепарат.Validate();
                result.AddFromAnotherValidationResult(спецификация, validationResult, "");

                if (string.IsNullOrWhiteSpace(лекарственныйПрепарат.КомплектностьУпаковки))
                {
                    result.AddEntityWarning(спецификация, $"Не указана комплектность упаковки");
                }
            }

            if (контракт != null)
            {
                // срок годности
                if (контракт.ПериодИсполненияОкончаниеДействия != null &&
                    спецификация.СрокГодности != null &&
                    спецификация.СрокГодности <= контракт.ПериодИсполненияОкончаниеДействия)
                {
                    result.AddEntityError(спецификация, "Срок годности лекарственного препарата должен превышать дату окончания периода исполнения контракта");
                }
            }
        }
    }
}
