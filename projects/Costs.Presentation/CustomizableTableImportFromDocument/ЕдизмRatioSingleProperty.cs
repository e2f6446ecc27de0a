/*
 * Wraps a ЕдизмRatio with a selector delegate so that one integer read from it can be exposed as
 * Property and compared against a threshold.
 */
using System;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class ЕдизмRatioSingleProperty
    {
        public ЕдизмRatio ЕдизмRatio { get; }

        /// <summary>
        /// The selector runs again on every read, so nothing is cached.
        /// </summary>
        public int Property => _selector.Invoke(ЕдизмRatio);

        private Func<ЕдизмRatio, int> _selector;

        public ЕдизмRatioSingleProperty(ЕдизмRatio едизмRatio, Func<ЕдизмRatio, int> selector)
        {
            ЕдизмRatio = едизмRatio;
            _selector = selector;
        }

        public bool IsValid(int threshold) => Property >= threshold;
    }
}
