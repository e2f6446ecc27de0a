/*
 * Builds a reusable string cleaner. Each fluent call either appends a rewrite step or picks an
 * ellipsis cut, and Transform runs the steps in the order they were added before it applies the
 * length limit. The cut runs only when the cleaned text is still longer than the limit. If no
 * ellipsis was chosen, the text is simply cut short with no marker.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Costs.Infrastructure.Tools
{
    /// <summary>
    /// Steps applied to a string in the order they were added, ending with a cut to the length
    /// limit given to the constructor.
    /// </summary>
    public class TrimTransformationSequence
    {
        private readonly int _maxLength;
        private readonly List<Func<string, string>> _steps = new List<Func<string, string>>();
        /// <summary>
        /// Stays null until an ellipsis method is called; calling both keeps the later choice.
        /// </summary>
        private Func<string, int, string> _cut;

        public TrimTransformationSequence(int maxLength)
        {
            _maxLength = maxLength;
        }

        public TrimTransformationSequence TrimLeadingAndTrailingWhiteSpaces() => Add(s => s.Trim());

        /// <summary>
        /// Runs of two or more whitespace characters, line breaks included, become one space, while
        /// a single tab or newline is left as it is.
        /// </summary>
        public TrimTransformationSequence TrimRepeatedWhiteSpaces() => Add(s => Regex.Replace(s, @"\s{2,}", " "));

        public TrimTransformationSequence TrimWrongSymbols(string pattern, string replacement) => Add(s => Regex.Replace(s, pattern, replacement));

        public TrimTransformationSequence TrimTailByEllipsis1Char()
        {
            _cut = TrimHelper.TrimTailByEllipsis1Char;
            return this;
        }

        public TrimTransformationSequence TrimTailByEllipsis3Chars()
        {
            _cut = TrimHelper.TrimTailByEllipsis3Chars;
            return this;
        }

        /// <summary>Null stays null.</summary>
        public string Transform(string value)
        {
            if (value == null)
                return null;
            foreach (var step in _steps)
                value = step(value);
            if (value.Length <= _maxLength)
                return value;
            return _cut != null ? _cut(value, _maxLength) : value.Substring(0, _maxLength);
        }

        private TrimTransformationSequence Add(Func<string, string> step)
        {
            _steps.Add(step);
            return this;
        }
    }
}
