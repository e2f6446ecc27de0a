/*
 * Repeats a pattern sequence without end: MoveNext never returns false, and when the inner
 * enumerator runs out it is replaced with a fresh one from the pattern.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    internal class PatternEnumerator<T> : IEnumerator<T>
    {
        private readonly IEnumerable<T> _pattern;

        private IEnumerator<T> _currentEnumerator;
        public PatternEnumerator(IEnumerable<T> pattern)
        {
            _pattern = pattern;
            Reset();
        }

        public void Dispose()
        {
            _currentEnumerator.Dispose();
        }

        public bool MoveNext()
        {
            if (!_currentEnumerator.MoveNext())
            {
                Reset();
                // Retrying once after the restart turns an empty pattern into an exception instead
                // of an endless loop; pattern [a, b] yields a, b, a, b, ...
                if(!_currentEnumerator.MoveNext())
                {
                    throw new ArgumentException("Паттерн не содержит элементов");
                }
            }
            return true;
        }

        public void Reset()
        {
            // Null only on the first call, made from the constructor.
            if (_currentEnumerator != null)
                _currentEnumerator.Dispose();
            _currentEnumerator = _pattern.GetEnumerator();
        }

        public T Current
        {
            get { return _currentEnumerator.Current; }
        }

        object IEnumerator.Current
        {
            get { return _currentEnumerator.Current; }
        }
    }
}
