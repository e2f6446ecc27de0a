/*
 * Chooses which of two report profiles applies, based on the year held by an injected form filter,
 * and announces year changes. The filter's ValueChanged handler compares the new year with a
 * cached copy and raises ПрофильИзменился only when the year differs and
 * ПрофильИзменилсяEventEnable is true. ВсеПрофили exposes the same two profile instances that
 * GetПрофильОтчетаСмп returns.
 */
using Costs.Tools.Core;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Отчеты.СМП
{
    public class ПрофильОтчетаСмпManager : IПрофильОтчетаСмпManager
    {
        /// <summary>
        /// Last year seen by the handler; it starts at 0, so the first reported nonzero year counts
        /// as a change.
        /// </summary>
        private int _годCached;
        private readonly IFormFilter<int> _годFormFilter;

        /// <summary>
        /// Starts as an empty handler, so it can be invoked without a null check.
        /// </summary>
        public event EventHandler ПрофильИзменился = (a, b) => { };

        public bool ПрофильИзменилсяEventEnable { get; set; }

        public IReadOnlyCollection<ПрофильОтчетаСмп> ВсеПрофили { get; }

        public int Год => _годFormFilter.Value;

        public ПрофильОтчетаСмпManager(IFormFilter<int> годFormFilter)
        {
            _годFormFilter = годFormFilter;
            _годFormFilter.ValueChanged += (s, e) =>
            {
                if (e.ValueState.Value != _годCached)
                {
                    _годCached = e.ValueState.Value;
                    if (ПрофильИзменилсяEventEnable)
                    {
                        ПрофильИзменился(e, EventArgs.Empty);
                    }
                }
            };

            // Field initializers run before the constructor body, so both profile fields are
            // already set when this list is built.
            ВсеПрофили = new List<ПрофильОтчетаСмп>
            (
                new ПрофильОтчетаСмп[]
                {
                    _профильОтчетаСмпДо2025,
                    _профильОтчетаСмпС2025
                }
            );
        }

        private readonly ПрофильОтчетаСмпДо2025 _профильОтчетаСмпДо2025 = new ПрофильОтчетаСмпДо2025();

        private readonly ПрофильОтчетаСмпС2025 _профильОтчетаСмпС2025 = new ПрофильОтчетаСмпС2025();

        public ПрофильОтчетаСмп GetПрофильОтчетаСмп()
        {
            // Years 2025 and later get the С2025 profile; for example, 2024 gives До2025.
            return _годFormFilter.Value >= 2025 ? (ПрофильОтчетаСмп)_профильОтчетаСмпС2025 : _профильОтчетаСмпДо2025;
        }
    }
}
