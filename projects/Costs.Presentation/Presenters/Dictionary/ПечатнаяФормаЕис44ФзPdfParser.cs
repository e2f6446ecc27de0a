/*
 * Parse drives everything: ReadLines turns the PDF into ordered text lines, and those lines are
 * split at the supplier caption. Find then pulls each field from the customer part, the supplier
 * part or the whole list. After the required fields are checked, the supplier text sets the
 * supplier type, and each coded line is mapped through ParseСпецификация. ParseDecimal and
 * ParseDate turn the raw matches into typed values or null. The class keeps no state beyond its
 * static regexes, so one instance can parse any number of files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Domain.Импорт;
using UglyToad.PdfPig;

namespace Costs.Presentation.Presenters.Dictionary
{
    /// <summary>
    /// Reads the printed 44-FZ contract form of the EIS (PDF) into <see cref="ПечатнаяФормаЕис44ФзData"/>:
    /// the text is taken line by line (words of a page grouped by their baseline, left to right), the
    /// particulars are found after their captions, the customer's ИНН/КПП are the first ones of the form
    /// and the supplier's the first ones after the supplier caption; specification rows are the lines
    /// that carry an ОКПД2/КТРУ code. A file that is not a PDF, or a form without the customer's ИНН or
    /// the conclusion date, gives <see cref="ПечатнаяФормаЕис44ФзPdfException"/>.
    /// </summary>
    public class ПечатнаяФормаЕис44ФзPdfParser
    {
        /// <summary>
        /// The pattern is four dot-separated groups of digits (2, 2, 2, 3), optionally followed by
        /// a dash and eight digits, with each end on a word boundary.
        /// </summary>
        private static readonly Regex КодПозиции = new Regex(@"\b\d{2}\.\d{2}\.\d{2}\.\d{3}(-\d{8})?\b");
        /// <summary>
        /// Spaces and no-break spaces are allowed inside the match, so a figure printed with digit
        /// groups, such as "1 250,50", is one match; ParseDecimal strips the spaces later.
        /// </summary>
        private static readonly Regex Число = new Regex(@"\d[\d\u00A0 ]*(,\d+|\.\d+)?");
        private static readonly Regex Дата = new Regex(@"\b\d{2}\.\d{2}\.\d{4}\b");
        /// <summary>
        /// This matches "20%", "20 %" or "Без НДС", in any case.
        /// </summary>
        private static readonly Regex СтавкаНдс = new Regex(@"(\d{1,2}\s?%|Без НДС)", RegexOptions.IgnoreCase);
        private static readonly Regex ЕдиницаИзмерения = new Regex(@"[А-ЯЁа-яё][А-ЯЁа-яё\.\- ]*\([^)]+\)");
        private static readonly Regex ТипПозиции = new Regex(@"\b(Товар|Работа|Услуга)\b", RegexOptions.IgnoreCase);

        public ПечатнаяФормаЕис44ФзData Parse(Stream file)
        {
            var lines = ReadLines(file);
            // Lines that contain ИНН are skipped, so a line such as "ИНН поставщика" does not
            // count as the start of the supplier section.
            var поставщикIndex = lines.FindIndex(x => x.IndexOf("поставщик", StringComparison.OrdinalIgnoreCase) >= 0
                                                      && x.IndexOf("ИНН", StringComparison.OrdinalIgnoreCase) < 0);
            // Without a supplier caption, the customer search covers every line, and the supplier
            // fields, which search an empty list, stay null.
            var заказчикLines = поставщикIndex < 0 ? lines : lines.Take(поставщикIndex).ToList();
            var поставщикLines = поставщикIndex < 0 ? new List<string>() : lines.Skip(поставщикIndex).ToList();

            var result = new ПечатнаяФормаЕис44ФзData
            {
                ИннЗаказчика = Find(заказчикLines, @"ИНН", @"\d{10,12}"),
                КппЗаказчика = Find(заказчикLines, @"КПП", @"\d{9}"),
                РеестровыйНомерКонтракта = Find(lines, @"Реестровый номер контракта", @"\d{19}"),
                НомерКонтракта = Find(lines, @"Номер контракта", @"\S.*"),
                ПредметКонтракта = Find(lines, @"Предмет контракта", @"\S.*"),
                ЦенаКонтракта = ParseDecimal(Find(lines, @"Цена контракта", Число.ToString())),
                Икз = Find(lines, @"Идентификационный код закупки( \(ИКЗ\))?", @"\d{36}"),
                ДатаНачалаИсполненияКонтракта = ParseDate(Find(lines, @"Дата начала исполнения( контракта)?", Дата.ToString())),
                ДатаОкончанияИсполненияКонтракта = ParseDate(Find(lines, @"Дата окончания исполнения( контракта)?", Дата.ToString())),
                ИннПоставщика = Find(поставщикLines, @"ИНН", @"\d{10,12}"),
                КппПоставщика = Find(поставщикLines, @"КПП", @"\d{9}"),
                НаименованиеПоставщика = Find(поставщикLines, @"(Полное наименование|Наименование|Фамилия, имя, отчество)( поставщика)?", @"\S.*"),
            };

            // Either caption wording is accepted; the date found becomes the required
            // ДатаЗаключения.
            var датаЗаключения = ParseDate(Find(lines, @"Дата (заключения|подписания) контракта", Дата.ToString()));
            // Only these two values are required; every other field of the result may stay null.
            if (string.IsNullOrEmpty(result.ИннЗаказчика) || датаЗаключения == null)
                throw new ПечатнаяФормаЕис44ФзPdfException("Не удалось распознать печатную форму контракта: не найдены ИНН заказчика или дата заключения контракта.");
            result.ДатаЗаключения = датаЗаключения.Value;

            var поставщикText = string.Join(" ", поставщикLines);
            result.ИндивидуальныйПредприниматель = поставщикText.IndexOf("индивидуальный предприниматель", StringComparison.OrdinalIgnoreCase) >= 0;
            // A sole trader also counts as a natural person. An empty supplier section gives a
            // legal entity.
            result.ТипПоставщика = поставщикText.IndexOf("физическое лицо", StringComparison.OrdinalIgnoreCase) >= 0 || result.ИндивидуальныйПредприниматель
                ? ТипПоставщикаПечатнойФормы.ФизическоеЛицо
                : ТипПоставщикаПечатнойФормы.ЮридическоеЛицо;

            // Every line carrying a position code becomes a row, in reading order across all
            // pages, whichever section it lies in.
            result.Спецификации = lines.Where(x => КодПозиции.IsMatch(x)).Select(ParseСпецификация).ToList();
            return result;
        }

        private static List<string> ReadLines(Stream file)
        {
            var lines = new List<string>();
            PdfDocument document;
            try
            {
                // Any failure to open the file is wrapped, and the library's message is kept in
                // the text.
                document = PdfDocument.Open(file);
            }
            catch (Exception e)
            {
                throw new ПечатнаяФормаЕис44ФзPdfException("Файл не удалось прочитать как PDF: " + e.Message);
            }

            using (document)
            {
                foreach (var page in document.GetPages())
                {
                    // Words whose bottom edges round to the same integer form one line, for
                    // example bottoms of 700.4 and 699.6 both give 700. PDF y coordinates grow
                    // upward, so sorting the keys in descending order reads from top to bottom.
                    // Lines that end up empty are dropped.
                    lines.AddRange(page.GetWords()
                        .GroupBy(w => Math.Round(w.BoundingBox.Bottom))
                        .OrderByDescending(g => g.Key)
                        .Select(g => string.Join(" ", g.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)).Trim())
                        .Where(x => x.Length > 0));
                }
            }

            return lines;
        }

        /// <summary>
        /// The value after the caption on the same line, else at the start of the next line.
        /// </summary>
        private static string Find(IList<string> lines, string caption, string valuePattern)
        {
            // The caption is itself a regex, so callers can pass alternations; it may appear
            // anywhere in the line and may be followed by a colon.
            var captionRegex = new Regex(caption + @"\s*:?\s*", RegexOptions.IgnoreCase);
            var valueRegex = new Regex(valuePattern);
            for (var i = 0; i < lines.Count; i++)
            {
                var match = captionRegex.Match(lines[i]);
                if (!match.Success)
                    continue;

                // The value can be anywhere after the caption, because valueRegex is not anchored.
                var rest = lines[i].Substring(match.Index + match.Length);
                var value = valueRegex.Match(rest);
                // The next line is tried only when nothing follows the caption on its own line. If
                // neither line holds a value, the scan goes on to later caption lines.
                if (!value.Success && i + 1 < lines.Count)
                    value = valueRegex.Match(lines[i + 1]);
                if (value.Success)
                    return value.Value.Trim();
            }

            return null;
        }

        /// <summary>
        /// A specification line: the name before the code, then the numbers after it as quantity, unit
        /// price and sum (the last number is the sum, the one before it the price).
        /// </summary>
        private static ПечатнаяФормаЕис44ФзСпецификацияData ParseСпецификация(string line)
        {
            var код = КодПозиции.Match(line);
            // A leading row number such as "3." or "3)" is removed from the name, so "3) Бумага"
            // gives "Бумага".
            var наименование = Regex.Replace(line.Substring(0, код.Index), @"^\s*\d+\s*[\.\)]?\s*", "").Trim();
            var after = line.Substring(код.Index + код.Length);
            // The VAT rate and the unit are searched only after the code, while the position type
            // is searched in the whole line.
            var ставка = СтавкаНдс.Match(after);
            var единица = ЕдиницаИзмерения.Match(after);
            var тип = ТипПозиции.Match(line);

            // The VAT text is cut out first, so that a rate like "20%" is not read as a number.
            // The rows are filled by count: three or more numbers give quantity (the first), price
            // (the second-last) and sum (the last). Two numbers give price and sum. One gives only
            // the sum, and none gives a sum of 0.
            var числа = Число.Matches(ставка.Success ? after.Remove(ставка.Index, ставка.Length) : after)
                .Cast<Match>()
                .Select(x => ParseDecimal(x.Value))
                .Where(x => x.HasValue)
                .Select(x => x.Value)
                .ToList();

            return new ПечатнаяФормаЕис44ФзСпецификацияData
            {
                Наименование = наименование,
                Тип = тип.Success ? тип.Value : null,
                КодПозиции = код.Value,
                Количество = числа.Count >= 3 ? числа[0] : (decimal?)null,
                ЕдиницаИзмерения = единица.Success ? единица.Value.Trim() : null,
                ЦенаЕдиницы = числа.Count >= 2 ? числа[числа.Count - 2] : (decimal?)null,
                Сумма = числа.Count >= 1 ? числа[числа.Count - 1] : 0m,
                СтавкаНдс = ставка.Success ? ставка.Value.Replace(" ", "") : null,
            };
        }

        private static decimal? ParseDecimal(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            // For example, "1 250,50" becomes "1250.50", which parses as 1250.50 under the
            // invariant culture.
            var normalized = text.Replace("\u00A0", "").Replace(" ", "").Replace(',', '.');
            return decimal.TryParse(normalized, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : (decimal?)null;
        }

        private static DateTime? ParseDate(string text)
        {
            // Only the exact dd.MM.yyyy format is accepted; a null string or any other format
            // gives null.
            return DateTime.TryParseExact(text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date
                : (DateTime?)null;
        }
    }
}
