/*
 * Read-only directory lookup that loads its elements once, on first use, and then answers by code.
 * Both fields are lazy: the first call to any method invokes the provider, materialises the list
 * and builds a code lookup that later calls reuse. Several elements may share one code; GetЭлемент
 * then prefers an actual element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
    public class СправочникLookupServiceBase<T> : IСправочникLookupService<T>
        where T : class, IЭлементСправочника
    {
        public СправочникLookupServiceBase(Func<IEnumerable<T>> elementsProvider)
        {
            // The provider runs at most once; the default Lazy mode makes first access
            // thread-safe.
            _elements = new Lazy<List<T>>(() => elementsProvider().ToList());
            _lookup = new Lazy<ILookup<string, T>>(() => _elements.Value.ToLookup(x => x.Код));
        }

        public bool Contains(string код)
        {
            return _lookup.Value.Contains(код);
        }

        public IEnumerable<T> GetList()
        {
            return _elements.Value;
        }

        public T GetЭлемент(string код)
        {
            return ChooseTheOne(GetЭлементы(код));
        }

        public List<string> GetИерархия(string код)
        {
            if (string.IsNullOrEmpty(код)) { return new List<string>(); }

            var element = GetЭлемент(код);

            // An unknown code ends the chain and is still included.
            if (element == null) { return new List<string> { код }; }

            // Recursion walks to the root, then appends on the way back, so the result runs root
            // first: "A.1.2" with parent "A.1" and root "A" gives ["A", "A.1", "A.1.2"].
            var parentHierarchy = GetИерархия(element.КодРодителя);
            parentHierarchy.Add(код);
            return parentHierarchy;
        }

        public bool ИерархияContains(string код1, string код2)
        {
            // True when код2 is код1 itself or any of its ancestors.
            return GetИерархия(код1).Contains(код2);
        }

        private T ChooseTheOne(IEnumerable<T> items)
        {
            return items
                .OrderBy(x => x.Актуален ? 0 : 1)
                .ThenBy(x => x.Код)
                .FirstOrDefault();
        }

        private IEnumerable<T> GetЭлементы(string код)
        {
            // The lookup indexer yields an empty sequence for a missing code, so FirstOrDefault
            // then returns null.
            return _lookup.Value[код] ?? Enumerable.Empty<T>();
        }

        private readonly Lazy<List<T>> _elements;
        private readonly Lazy<ILookup<string, T>> _lookup;
    }
}
