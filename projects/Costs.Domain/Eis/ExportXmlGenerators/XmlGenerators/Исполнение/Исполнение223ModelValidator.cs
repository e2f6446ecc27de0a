/*
 * Checks a purchase and its execution details before 223-FZ XML export, collecting readable error
 * messages into a list instead of throwing. Validate first confirms that the contract and the
 * execution details exist and stops early if either is absent. It then checks the customer INN and
 * KPP, walks the payment documents, and finally walks the delivery documents and their volumes,
 * matching each volume to a contract specification by GUID. The static helpers share no state; the
 * error list is passed into ValidateFiles so file problems are appended in document order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Domain;
using Costs.Domain.Закупки;

using Costs.Domain.Контракты;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.Исполнение
{
    /// <summary>
    /// Проверяет модель исполнения 223-ФЗ перед формированием XML по XSD-схеме. Валидатор выполняет только
    /// локальные проверки: реквизиты заказчика, GUID спецификаций, суммы, количества и прикрепленные файлы.
    /// </summary>
    public sealed class Исполнение223ModelValidator
    {
        /// <summary>
        /// Allowed delivery document type codes, checked only for delivery documents that have at
        /// least one exported volume.
        /// </summary>
        private static readonly HashSet<string> DocumentCodes = new HashSet<string> {
            "01","02","03","04","05","06","07","08","09","10","11","12","13","18","19",
            "20","21","22","23","24","25","26","31","37" };

        /// <summary>
        /// Returns an empty list when nothing is wrong; callers decide what to do with the
        /// messages.
        /// </summary>
        public IReadOnlyList<string> Validate(Закупка purchase, ИнформацияОбИсполнении execution)
        {
            var errors = new List<string>();
            if (purchase?.Контракт == null) { errors.Add("Не найден контракт закупки."); }
            if (execution == null) { errors.Add("Не выбраны сведения об исполнении."); }
            // The rest of the method dereferences purchase.Контракт and execution, so it cannot
            // continue when either check failed.
            if (errors.Count != 0) { return errors; }

            // The \A and \z anchors force the whole string to match, so an INN must be exactly 10
            // or 12 digits with nothing around it.
            if (!Matches(purchase.Заказчик?.ИНН, "\\A(?:\\d{10}|\\d{12})\\z"))
            {
                errors.Add("ИНН заказчика отсутствует или имеет неверный формат.");
            }
            if (!Matches(purchase.Заказчик?.КПП, "\\A\\d{9}\\z"))
            {
                errors.Add("КПП заказчика отсутствует или имеет неверный формат.");
            }

            // Sequence numbers must be unique across all payment documents together; for numbers
            // 1, 2, 1 the third document is reported, while documents without a number are never
            // compared.
            var docNumbers = new HashSet<long>();
            foreach (var payment in execution.ДокументыОбОплате ?? Enumerable.Empty<ДокументОбОплате>())
            {
                string source = "Документ об оплате " +
                    (payment.НомерДокумента ?? "без номера");
                if (payment.ПорядковыйНомерВПозиции.HasValue &&
                    !docNumbers.Add(payment.ПорядковыйНомерВПозиции.Value))
                {
                    errors.Add(source + ": повторяется порядковый номер в позиции.");
                }
                // An unassigned DateTime equals default(DateTime), which is treated as a missing
                // payment date.
                if (payment.Дата == default(DateTime))
                {
                    errors.Add(source + ": не задана дата оплаты.");
                }
                if (!IsMoney(payment.ФактическиОплачено))
                {
                    errors.Add(source + ": сумма оплаты не соответствует формату 223-ФЗ.");
                }
                ValidateFiles(payment.Файлы, source, errors);
            }

            foreach (var document in execution.ДокументыОПоставке ?? Enumerable.Empty<ДокументОПоставке>())
            {
                string source = "Документ о поставке " +
                    (document.НомерДокумента ?? "без номера");
                ValidateFiles(document.Файлы, source, errors);
                foreach (var volume in document.ОбъемыПоСпецификациям ?? Enumerable.Empty<ОбъемПоставленногоТовара>())
                {
                    // Volumes whose quantity would not be exported are skipped entirely, so their
                    // GUID and type code are not checked.
                    if (!IsExportedQuantity(volume.ОбъемПоставки)) { continue; }
                    // Checked inside the volume loop, so a bad code is reported once for each
                    // exported volume of the document.
                    if (!DocumentCodes.Contains(document.КодТипаДокумента))
                    {
                        errors.Add(source + ": неверный код типа документа.");
                    }
                    if (!Matches(volume.GuidСпецификации, "\\A[a-fA-F0-9]{8}-(?:[a-fA-F0-9]{4}-){3}[a-fA-F0-9]{12}\\z"))
                    {
                        errors.Add(source + ": не задан GUID спецификации.");
                        // Skips the specification lookup, since a malformed GUID cannot match one.
                        continue;
                    }
                    // A null specification collection leaves specification null, which is reported
                    // as not found.
                    var specification = purchase.Контракт.Спецификации?
                        .FirstOrDefault(x => x.GUID == volume.GuidСпецификации);
                    if (specification == null)
                    {
                        errors.Add(source + ": не найдена спецификация " +
                            volume.GuidСпецификации + ".");
                    }
                    else if (string.IsNullOrWhiteSpace(specification.ЕдиницаИзмерения?.КодОКЕИ) ||
                             specification.ЕдиницаИзмерения.КодОКЕИ.Length > 20)
                    {
                        errors.Add(source + ": не задан корректный код ОКЕИ.");
                    }
                }
            }
            return errors;
        }

        private static bool Matches(string value, string pattern)
        {
            // A null value never matches, so a missing field gets the same message as a malformed
            // one.
            return value != null && Regex.IsMatch(value, pattern);
        }

        private static bool IsExportedQuantity(decimal? value)
        {
            // G29 with the invariant culture drops trailing zeros and uses a dot, so 12.500
            // becomes "12.5".
            string text = value?.ToString("G29", CultureInfo.InvariantCulture);
            // Requires a positive value with 1 to 25 integer digits and up to 11 fractional
            // digits; a null value fails the comparison and returns false.
            return value > 0 && Matches(text, "\\A\\d{1,25}(?:\\.\\d{1,11})?\\z");
        }

        private static bool IsMoney(decimal value)
        {
            if (value < 0) { return false; }
            string text = value.ToString("G29", CultureInfo.InvariantCulture);
            // After removing the dot and leading zeros, at most 20 digits may remain, with no more
            // than two after the dot: 1234.56 becomes "123456" and passes, while 10.125 fails;
            // zero leaves an empty string and passes.
            return text.Replace(".", "").TrimStart('0').Length <= 20 &&
                   (text.Split('.').Length == 1 || text.Split('.')[1].Length <= 2);
        }

        private static void ValidateFiles(
            IEnumerable<ПрикрепленныйФайлBase> files,
            string source,
            ICollection<string> errors)
        {
            // A null collection means there are no files and adds no error.
            if (files == null) { return; }
            foreach (var file in files)
            {
                // A null entry is reported as a name error, and the null-conditional check below
                // then skips it, so one file can add up to two messages.
                if (file == null || string.IsNullOrWhiteSpace(file.Name) || file.Name.Length > 255)
                {
                    errors.Add(source + ": имя прикрепленного файла отсутствует или длиннее 255 символов.");
                }
                if (file?.Description?.Length > 2000)
                {
                    errors.Add(source + ": описание прикрепленного файла длиннее 2000 символов.");
                }
            }
        }
    }
}
