/*
 * Serves note 7 lookups from an embedded CSV. On first use the CSV is parsed by a small
 * quote-aware parser and checked for exact row count and header. Each row is turned into a
 * Pp719Note7Row whose OKPD2 column may mark it as needing a product-name match. Get filters the
 * cached rows by code hierarchy, a fixed exclusion for 22.19, and, for marked rows, a name test.
 * That test normalizes the caller's product name and looks for whole-phrase hits against
 * candidates parsed from the row's name text. When any row survives, the result pairs the rows
 * with legal text read from note7.txt.
 */
using System.Reflection;
using System.Text;

namespace Costs.Decree;

/// <summary>
/// One note 7 CSV row after validation; values are taken verbatim from columns 4 through 8.
/// </summary>
public sealed class Pp719Note7Row
{
    public IReadOnlyList<string> Okpd2Codes { get; set; } = null!;

    public string ProductName { get; set; } = null!;

    public string CurrentRequirement { get; set; } = null!;

    public string? TransitionalProvisions { get; set; }

    public string? Notes { get; set; }

    /// <summary>
    /// Set when any code cell entry began with "из ". Such a row applies only if the caller's
    /// product name matches the row's name text. Internal, so callers outside the assembly cannot
    /// see it.
    /// </summary>
    internal bool RequiresNameMatch { get; set; }
}

/// <summary>
/// Note 7 result: the rows that passed all filters plus the note's legal text.
/// </summary>
public sealed class Pp719Note7
{
    public IReadOnlyList<Pp719Note7Row> Rows { get; set; } = null!;

    public string LegalText { get; set; } = null!;
}

public static class Pp719Note7Provider
{
    /// <summary>
    /// Data rows the CSV must hold; the header is extra, so 144 records are expected in total.
    /// </summary>
    private const int ExpectedRowsCount = 143;
    private const string Note7LegalTextFile = "note7.txt";
    private const string Note7CsvFile = "note7.csv";
    /// <summary>
    /// Exact header cells, compared in order and case-sensitively. CreateRow also relies on its
    /// length, 9, as the required field count per row.
    /// </summary>
    private static readonly string[] ExpectedHeader =
    [
        "№ п/п",
        "Номер примечания",
        "Тип продукции / раздел ПП 719",
        "На какой закон распространяется",
        "Код ОКПД2",
        "Наименование товара (группы товаров)",
        "Требование по баллам на текущий момент",
        "Переходные положения / изменение баллов в будущем",
        "Примечания"
    ];
    /// <summary>
    /// Parsed once, on first access to Value. With this constructor a failure in ReadRows is cached
    /// by Lazy and rethrown on every later access, so a bad CSV makes every Get fail.
    /// </summary>
    private static readonly Lazy<IReadOnlyList<Pp719Note7Row>> Rows = new(ReadRows);

    /// <summary>
    /// Returns null for a blank code or when every row is filtered out. If a row needs a name match
    /// and selectedProductName is null or blank, that row is dropped.
    /// </summary>
    public static Pp719Note7? Get(string okpd2Code, string? selectedProductName)
    {
        var code = okpd2Code?.Trim();
        if (string.IsNullOrEmpty(code))
        {
            return null;
        }

        // Filter order: code hierarchy first, so the 22.19 exclusion and the name test only run on
        // rows that already match. IsNameMatch can throw for a row whose name yields no
        // candidates, and only when such a row reaches this step.
        var rows = Rows.Value
            .Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode)))
            .Where(row => !IsExcludedCode(code, row))
            .Where(row => !row.RequiresNameMatch || IsNameMatch(selectedProductName, row.ProductName))
            .ToList();
        // Returning early skips reading the legal text resource.
        if (rows.Count == 0)
        {
            return null;
        }

        return new Pp719Note7
        {
            Rows = rows,
            LegalText = EmbeddedFile.ReadAllText(
                $"Pp719Note7/{Note7LegalTextFile}",
                typeof(Pp719Note7Provider).GetTypeInfo().Assembly)
        };
    }

    /// <summary>
    /// Loads, validates and converts the whole CSV; any deviation throws InvalidOperationException
    /// instead of returning partial data.
    /// </summary>
    private static IReadOnlyList<Pp719Note7Row> ReadRows()
    {
        var input = EmbeddedFile.ReadAllText(
            $"Pp719Note7/{Note7CsvFile}",
            typeof(Pp719Note7Provider).GetTypeInfo().Assembly);
        // A leading byte-order mark would otherwise become part of the first header cell and fail
        // the header check.
        var recordsWithHeader = ParseCsv(input.TrimStart('\uFEFF'));
        // A blank line inside the file counts as a record, so it also breaks this count.
        if (recordsWithHeader.Count != ExpectedRowsCount + 1)
        {
            throw new InvalidOperationException($"Pp719 note 7 CSV must contain exactly {ExpectedRowsCount} data rows.");
        }

        var header = recordsWithHeader[0];
        // The Count check first rejects a header with extra or missing cells, then SequenceEqual
        // compares each cell in order.
        if (header.Count != ExpectedHeader.Length || !header.SequenceEqual(ExpectedHeader))
        {
            throw new InvalidOperationException("Pp719 note 7 CSV header is invalid.");
        }

        // Skips the header and validates each data row in CreateRow.
        return recordsWithHeader.Skip(1).Select(CreateRow).ToList();
    }

    /// <summary>
    /// Columns 0 to 3 are only counted, never read. Columns 4, 5 and 6 (codes, product name,
    /// current requirement) must be non-blank, while 7 and 8 may be empty strings.
    /// </summary>
    private static Pp719Note7Row CreateRow(IReadOnlyList<string> record)
    {
        if (record.Count != ExpectedHeader.Length ||
            string.IsNullOrWhiteSpace(record[4]) ||
            string.IsNullOrWhiteSpace(record[5]) ||
            string.IsNullOrWhiteSpace(record[6]))
        {
            throw new InvalidOperationException("Pp719 note 7 CSV contains an invalid row.");
        }

        // The code cell may hold several codes separated by ';'; blank pieces are dropped and each
        // piece is trimmed.
        var rawOkpd2Codes = record[4].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(value => value.Trim()).ToArray();
        // One "из " entry marks the whole row for name matching, even if the row's other codes
        // have no prefix.
        var requiresNameMatch = rawOkpd2Codes.Any(value => value.StartsWith("из ", StringComparison.OrdinalIgnoreCase));
        // Strips the "из " prefix so only the numeric code remains. Example: "из 22.19; 22.21"
        // gives codes 22.19 and 22.21 with RequiresNameMatch set.
        var okpd2Codes = rawOkpd2Codes
            .Select(value => value.StartsWith("из ", StringComparison.OrdinalIgnoreCase) ? value.Substring(3).Trim() : value)
            .Where(value => value.Length > 0)
            .ToArray();
        // Each remaining code may contain only digits and dots, and at least one code must remain.
        if (okpd2Codes.Length == 0 || okpd2Codes.Any(value => value.Any(character => !char.IsDigit(character) && character != '.')))
        {
            throw new InvalidOperationException("Pp719 note 7 CSV contains an invalid OKPD2 code.");
        }

        return new Pp719Note7Row
        {
            Okpd2Codes = okpd2Codes,
            RequiresNameMatch = requiresNameMatch,
            ProductName = record[5],
            CurrentRequirement = record[6],
            TransitionalProvisions = record[7],
            Notes = record[8]
        };
    }

    private static bool IsExcludedCode(string code, Pp719Note7Row row)
    {
        return row.Okpd2Codes.Contains("22.19") && (
            Okpd2Hierarchy.IsCodeOrDescendant(code, "22.19.60.190") ||
            Okpd2Hierarchy.IsCodeOrDescendant(code, "22.19.60.111"));
    }

    /// <summary>
    /// True when at least one candidate phrase from the row's name occurs as a whole phrase in the
    /// normalized selected name, and none of that candidate's exclusions do. A blank selected name
    /// never matches.
    /// </summary>
    private static bool IsNameMatch(string? selectedProductName, string sourceName)
    {
        var name = Normalize(selectedProductName);
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }

        // Candidates come only from splitting the source name. An empty list means the name held
        // nothing but separators, which is treated as a data error.
        var candidates = GetNameCandidates(sourceName).ToList();
        if (candidates.Count == 0)
        {
            throw new InvalidOperationException("Pp719 note 7 CSV contains a product name without a match candidate.");
        }

        // Example: candidate "трубы" excluding "стальные" matches "трубы пластиковые" but not
        // "трубы стальные", because the second contains the phrase "трубы стальные".
        return candidates.Any(candidate =>
            ContainsWholePhrase(name!, candidate.Product) &&
            !candidate.ExcludedProducts.Any(excluded => IsExcludedProduct(name!, candidate.Product, excluded)));
    }

    /// <summary>
    /// Parses the row's name into match candidates. Each ';'-separated alternative goes through
    /// three rules in priority order, and each alternative yields at least one candidate.
    /// </summary>
    private static IEnumerable<NameCandidate> GetNameCandidates(string sourceName)
    {
        var alternatives = sourceName.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (var alternative in alternatives)
        {
            var value = alternative.Trim();
            // Text after ", в части " is the candidate on its own; the text before it is ignored.
            // This rule wins over an exclusion marker in the same alternative.
            var partialMarkerIndex = value.IndexOf(", в части ", StringComparison.OrdinalIgnoreCase);
            if (partialMarkerIndex >= 0)
            {
                yield return CreateCandidate(value.Substring(partialMarkerIndex + ", в части ".Length));
                continue;
            }

            // Text before ", за исключением " is the product; the text after it is split on commas
            // into normalized exclusion phrases. Each exclusion is later tested appended to the
            // product, never on its own.
            var exclusionMarkerIndex = value.IndexOf(", за исключением ", StringComparison.OrdinalIgnoreCase);
            if (exclusionMarkerIndex >= 0)
            {
                var product = value.Substring(0, exclusionMarkerIndex);
                var excludedProducts = value.Substring(exclusionMarkerIndex + ", за исключением ".Length)
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(Normalize)
                    .Where(excludedProduct => !string.IsNullOrEmpty(excludedProduct))
                    .Select(excludedProduct => excludedProduct!)
                    .ToList();

                yield return CreateCandidate(product, excludedProducts);
                continue;
            }

            // A plain comma list becomes separate candidates only if every part reads as a
            // standalone product. For example "А, для Б" stays one candidate, so the selected name
            // must contain that whole text, comma included.
            var parts = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.All(IsIndependentProduct))
            {
                foreach (var part in parts)
                {
                    yield return CreateCandidate(part);
                }

                continue;
            }

            // Fallback: the whole alternative, normalized, is the single candidate.
            yield return CreateCandidate(value);
        }
    }

    /// <summary>
    /// A part that is blank after normalization, or starts with one of the listed qualifier words,
    /// is treated as not standalone. The prefixes are checked after normalization, so case and
    /// extra spaces do not matter.
    /// </summary>
    private static bool IsIndependentProduct(string value)
    {
        var product = Normalize(value);
        if (string.IsNullOrEmpty(product))
        {
            return false;
        }

        return !product!.StartsWith("для ", StringComparison.Ordinal) &&
            !product.StartsWith("не ", StringComparison.Ordinal) &&
            !product.StartsWith("в том числе ", StringComparison.Ordinal) &&
            !product.StartsWith("осч ", StringComparison.Ordinal);
    }

    /// <summary>
    /// Normalize may return null for blank text. ContainsWholePhrase then sees an empty phrase and
    /// returns false, so such a candidate never matches.
    /// </summary>
    private static NameCandidate CreateCandidate(string product, IReadOnlyList<string>? excludedProducts = null)
    {
        return new NameCandidate
        {
            Product = Normalize(product)!,
            ExcludedProducts = excludedProducts ?? Array.Empty<string>()
        };
    }

    /// <summary>
    /// Ordinal substring search that accepts a hit only when it is not glued to a letter or digit
    /// on either side. Punctuation, spaces and the ends of the text count as boundaries.
    /// </summary>
    private static bool ContainsWholePhrase(string text, string phrase)
    {
        if (string.IsNullOrEmpty(phrase))
        {
            return false;
        }

        // Both sides are already normalized by callers, so the ordinal comparison is effectively
        // case-insensitive.
        var startIndex = text.IndexOf(phrase, StringComparison.Ordinal);
        while (startIndex >= 0)
        {
            // Example: phrase "лак" is found in "лаки" but rejected, because 'и' follows it; in
            // "лак, краска" it is accepted.
            var beforeIsBoundary = startIndex == 0 || !char.IsLetterOrDigit(text[startIndex - 1]);
            var endIndex = startIndex + phrase.Length;
            var afterIsBoundary = endIndex == text.Length || !char.IsLetterOrDigit(text[endIndex]);
            if (beforeIsBoundary && afterIsBoundary)
            {
                return true;
            }

            // Resumes one character after the last hit, so a later occurrence with proper
            // boundaries is still found.
            startIndex = text.IndexOf(phrase, startIndex + 1, StringComparison.Ordinal);
        }

        return false;
    }

    /// <summary>
    /// An exclusion counts only as the phrase "product exclusion", such as "трубы стальные"; the
    /// exclusion word alone elsewhere in the name does not exclude.
    /// </summary>
    private static bool IsExcludedProduct(string selectedProductName, string baseProduct, string excludedProduct)
    {
        var fullProduct = baseProduct + " " + excludedProduct;
        return ContainsWholePhrase(selectedProductName, fullProduct);
    }

    /// <summary>
    /// Returns null for null or whitespace input. Otherwise it trims, lowercases with invariant
    /// rules, folds 'ё' to 'е', maps the listed dash variants to '-', and collapses whitespace runs
    /// to one space. Example: "  Ёлка —  Новая " becomes "елка - новая".
    /// </summary>
    private static string? Normalize(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        // Lowercasing happens before the replacement, so an uppercase 'Ё' also ends up as 'е'.
        var builder = new StringBuilder(value!.Trim().ToLowerInvariant().Replace('ё', 'е'));
        for (var index = 0; index < builder.Length; index++)
        {
            if (builder[index] is '‐' or '‑' or '‒' or '–' or '—' or '―' or '−')
            {
                builder[index] = '-';
            }
        }
        // Splitting on null separators splits on any whitespace; rejoining with single spaces
        // makes spacing differences irrelevant to matching.
        return string.Join(" ", builder.ToString().Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries));
    }

    private static List<List<string>> ParseCsv(string text)
    {
        return new CsvParser(text).Parse();
    }

    /// <summary>
    /// Single-pass CSV reader that keeps the current field, current row and quote state as instance
    /// fields. Each instance is meant for one Parse call.
    /// </summary>
    private sealed class CsvParser
    {
        private readonly string _text;
        private readonly List<List<string>> _records = [];
        private readonly StringBuilder _field = new();
        private List<string> _row = [];
        /// <summary>
        /// Inside quotes, commas and line breaks are literal. A quote anywhere toggles this state,
        /// not only at the start of a field: ab"c,d" reads as one field abc,d.
        /// </summary>
        private bool _quoted;

        public CsvParser(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Returns every record, including the header. An empty input yields no records.
        /// </summary>
        public List<List<string>> Parse()
        {
            for (var index = 0; index < _text.Length; index++)
            {
                ProcessCharacter(ref index);
            }

            // Ending inside quotes means the field boundaries are unknown, so parsing fails rather
            // than guessing.
            if (_quoted)
            {
                throw new InvalidOperationException("Pp719 note 7 CSV contains an unclosed quoted field.");
            }

            // Completes a last row that has no trailing line break. A trailing line break leaves
            // nothing pending, so it adds no empty record.
            if (_field.Length > 0 || _row.Count > 0)
            {
                CompleteRow();
            }

            return _records;
        }

        /// <summary>
        /// Takes index by reference so quote and CRLF handling can consume a second character.
        /// </summary>
        private void ProcessCharacter(ref int index)
        {
            var character = _text[index];
            if (character == '"')
            {
                ProcessQuote(ref index);
            }
            else if (!_quoted && character == ',')
            {
                CompleteField();
            }
            else if (!_quoted && IsLineBreak(character))
            {
                // CRLF is consumed as one break; a lone CR or LF also ends the row.
                if (character == '\r' && index + 1 < _text.Length && _text[index + 1] == '\n')
                {
                    index++;
                }

                CompleteRow();
            }
            else
            {
                _field.Append(character);
            }
        }

        private void ProcessQuote(ref int index)
        {
            // Inside quotes a doubled quote stands for one literal quote, and both characters are
            // consumed.
            if (_quoted && index + 1 < _text.Length && _text[index + 1] == '"')
            {
                _field.Append('"');
                index++;
            }
            else
            {
                // Any other quote opens or closes quoted mode and is not kept in the field.
                _quoted = !_quoted;
            }
        }

        private static bool IsLineBreak(char character)
        {
            return character is '\r' or '\n';
        }

        private void CompleteField()
        {
            _row.Add(_field.ToString());
            _field.Clear();
        }

        /// <summary>
        /// Always adds the current field first, so an empty line produces a record with one empty
        /// field.
        /// </summary>
        private void CompleteRow()
        {
            CompleteField();
            _records.Add(_row);
            _row = [];
        }
    }

    /// <summary>
    /// One matchable phrase parsed from a row's name, with any exclusion phrases. Both are stored
    /// already normalized.
    /// </summary>
    private sealed class NameCandidate
    {
        public string Product { get; set; } = null!;

        public IReadOnlyList<string> ExcludedProducts { get; set; } = null!;
    }
}
