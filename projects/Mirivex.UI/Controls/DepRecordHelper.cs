/*
 * Turns dependency chains into a flat list of parent-linked rows for a tree control. Each chain
 * yields a root category row, then one row per entity, each parented to the row before it.
 * Distinct then drops any row whose key already appeared, keeping the first one. Friendly class
 * names come from reflection and are cached for the life of the helper instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Helpers;

namespace Mirivex.Controls {
    
    public class DepRecordHelper {
        private const int CategoryImageIndex = 0;
        private const int EntityImageIndex = 1;
        private readonly IDictionary<string, string> _friendlyClassNameCache;

        public DepRecordHelper() {
            _friendlyClassNameCache = new Dictionary<string, string>();
        }

        public IEnumerable<DepRecord> Flatten(IEnumerable<DependencyChain> items) {
            // Distinct keeps the first occurrence, so an entity repeated in several chains of one
            // category keeps the parent from its first chain. Category rows from chains sharing a
            // category collapse into one.
            return InnerFlatten(items).Distinct();
        }

        private IEnumerable<DepRecord> InnerFlatten(IEnumerable<DependencyChain> items) {
            foreach (var chain in items.WithEnumerable()) {
                var categoryRecord = CreateCategoryRecord(chain.Category);
                yield return categoryRecord;

                // p tracks the previous row. For example, a chain with category "A" and entities
                // e1, e2 gives A with no parent, then e1 under A, then e2 under e1.
                var p = categoryRecord;
                foreach (var entity in chain.Chain.WithEnumerable()) {
                    var record = new DepRecord {
                        Id = new DepRecordKey {
                            Id = entity.Id,
                            ClassName = entity.ClassName,
                            Category = chain.Category,
                            FriendlyClassName = GetFriendlyClassName(entity.ClassName),
                        },
                        Name = entity.Name,
                        ParentId = p.Id,
                        ImageIndex = EntityImageIndex,
                    };

                    yield return record;
                    p = record;
                }
            }
        }

        private string GetFriendlyClassName(string className) {
            // className must not be null, because Dictionary keys cannot be null.
            if (_friendlyClassNameCache.ContainsKey(className))
                return _friendlyClassNameCache[className];

            var t = Type.GetType(className);
            // Uses the type's Name when no description is found, and the raw className when the
            // type cannot be resolved.
            var description = t != null ? (AttributeReflectionUtil.GetMirivexTypeDescription(t) ?? t.Name) : className;
            _friendlyClassNameCache.Add(className, description);
            return description;
        }

        private static DepRecord CreateCategoryRecord(string category) {
            return new DepRecord {
                Id = new DepRecordKey {
                    Category = category,
                },
                ParentId = null,
                Name = category,
                ImageIndex = CategoryImageIndex,
            };
        }
    }
}
