/*
 * Wraps a pattern sequence so that each enumeration gets its own PatternEnumerator, which repeats
 * the pattern without end.
 */
using System.Collections;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    internal class PatternEnumerable<T> : IEnumerable<T>
    {
        private readonly IEnumerable<T> _pattern;

        public PatternEnumerable(IEnumerable<T> pattern)
        {
            _pattern = pattern;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Each call starts a new cycle from the pattern's first element.
            return new PatternEnumerator<T>(_pattern);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
