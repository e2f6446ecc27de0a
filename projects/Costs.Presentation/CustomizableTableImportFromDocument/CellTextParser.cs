/*
 * Turns a raw table-cell string into either an extracted value or an error message. Each parser
 * first passes the text through UpdateCellTextBeforeParseFunc, which returns it unchanged by
 * default, and then wraps its outcome in CellTextParseResult. OrCellTextParser combines several
 * parsers and takes the first one that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Value holds the extracted text on success and the error message on failure; IsError tells
    /// which of the two it is.
    /// </summary>
    internal class CellTextParseResult
    {
        public string Value { get; }
        public bool IsError { get; }

        /// <summary>
        /// isErrorFunc is called once here. A successful result with a null or empty value throws,
        /// so each parser has to report empty output as an error.
        /// </summary>
        public CellTextParseResult(string value, string error, Func<bool> isErrorFunc)
        {
            IsError = isErrorFunc();
            Value = IsError ? error : value;

            if (!IsError && string.IsNullOrEmpty(value))
            {
                throw new Exception("Value is null or empty and no error!");
            }
        }
    }

    internal class TakeTextCellTextParser : ICellTextParser
    {
        /// <summary>
        /// Never reports an error, so text that is empty after preprocessing reaches the
        /// constructor's empty-value check and throws.
        /// </summary>
        public CellTextParseResult Parse(string cellText)
        {
            return new CellTextParseResult(UpdateCellTextBeforeParseFunc(cellText), string.Empty, () => false);
        }

        public Func<string, string> UpdateCellTextBeforeParseFunc { get; set; } = s => s;
    }

    internal class TakeDigitsCellTextParser : ICellTextParser
    {
        public CellTextParseResult Parse(string cellText)
        {
            var text = UpdateCellTextBeforeParseFunc(cellText);
            // Collects digits from anywhere in the text, so "a1-b2" yields "12".
            var digits = new string(text.Where(c => char.IsDigit(c)).ToArray());
            return new CellTextParseResult(digits, "не содержит ни одной цифры", () => digits.Length == 0);
        }

        public Func<string, string> UpdateCellTextBeforeParseFunc { get; set; } = s => s;
    }

    internal class SequenceCellTextParser : ICellTextParser
    {
        public Func<string, string> UpdateCellTextBeforeParseFunc { get; set; } = s => s;

        private Func<char, bool>[] _predicates;
        private int _minLength;
        private string _error;

        public SequenceCellTextParser(Func<char, bool>[] predicates, int minLength, string error = null)
        {
            _predicates = predicates;
            _minLength = minLength;
            _error = error;
        }

        /// <summary>
        /// Scans for the first run of characters matching any predicate that is at least _minLength
        /// long. A non-matching character ends the scan once the run is long enough; otherwise it
        /// clears the run. With a digit predicate and minLength 3, "a12b345c" drops "12" at 'b' and
        /// keeps "345" when it reaches 'c'.
        /// </summary>
        public CellTextParseResult Parse(string cellText)
        {
            var sequence = new List<char>();

            var updatedCellText = UpdateCellTextBeforeParseFunc(cellText);
            for (var i = 0; i < updatedCellText.Length; i++)
            {
                var c = updatedCellText[i];
                if (_predicates.Any(p => p(c)))
                {
                    sequence.Add(c);
                }
                else
                {
                    if (sequence.Count >= _minLength)
                    {
                        break;
                    }

                    sequence.Clear();
                }
            }

            var error = _error ?? "последовательность не содержит нужных элементов";
            // A run still open at the end of text is an error if shorter than _minLength.
            return new CellTextParseResult(new string(sequence.ToArray()), error, () => sequence.Count == 0 || sequence.Count < _minLength);
        }
    }

    internal class OrCellTextParser : ICellTextParser
    {
        public Func<string, string> UpdateCellTextBeforeParseFunc { get; set; } = s => s;

        private ICellTextParser[] _cellTextParsers;

        public OrCellTextParser(params ICellTextParser[] cellTextParsers)
        {
            _cellTextParsers = cellTextParsers;
        }

        /// <summary>
        /// Child parsers receive the text after this parser's own preprocessing. On failure the
        /// message lists every child error in brackets, such as "[e1, e2]".
        /// </summary>
        public CellTextParseResult Parse(string cellText)
        {
            var updatedCellText = UpdateCellTextBeforeParseFunc(cellText);
            var cellTextParseResults = _cellTextParsers.Select(c => c.Parse(updatedCellText));
            var firstNotError = cellTextParseResults.FirstOrDefault(c => !c.IsError);
            var errors = cellTextParseResults.Where(c => c.IsError).Select(c => c.Value);
            var errorText = $"[{string.Join(", ", errors)}]";

            return new CellTextParseResult(firstNotError?.Value ?? string.Empty, errorText, () => firstNotError == null);
        }
    }
}
