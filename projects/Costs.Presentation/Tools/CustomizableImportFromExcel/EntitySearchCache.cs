using System;
using System.Collections.Generic;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Finds an entity by one of the texts it was indexed under (trimmed, case ignored); the first entity added under a
    /// text keeps it. Subclasses fill the index in their constructors.
    /// </summary>
    public abstract class EntitySearchCache<T> where T : class
    {
        protected readonly object _lock = new object();
        private readonly Dictionary<string, T> index = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

        protected void Add(string key, T entity)
        {
            var normalized = Normalize(key);
            if (normalized == null || entity == null)
                return;
            lock (_lock)
            {
                if (!index.ContainsKey(normalized))
                    index.Add(normalized, entity);
            }
        }

        protected void AddRange(Func<T, string> keySelector, IEnumerable<T> entities)
        {
            if (entities == null)
                return;
            foreach (var entity in entities)
                Add(entity == null ? null : keySelector(entity), entity);
        }

        protected void Clear()
        {
            lock (_lock)
                index.Clear();
        }

        /// <summary>
        /// The entity indexed under the text, or null.
        /// </summary>
        public T Search(string text)
        {
            var normalized = Normalize(text);
            if (normalized == null)
                return null;
            lock (_lock)
                return index.TryGetValue(normalized, out var entity) ? entity : null;
        }

        private static string Normalize(string text)
        {
            var trimmed = text?.Trim();
            return string.IsNullOrEmpty(trimmed) ? null : trimmed;
        }
    }
}
