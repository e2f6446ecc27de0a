/*
 * Converts a ValidationFailsResult into plain per-entity entries for serialization. Only entities
 * whose validation result reports errors or warnings are kept. Each Item flattens its entity to an
 * id, its text and its type name, and keeps the raw result items.
 */
using System.Collections.Generic;
using System.Linq;

using Mirivex.Domain;
using Mirivex.Clr.Standard;
using Mirivex.Clr;

namespace Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения
{
    internal class SerializableValidationFailsResult
    {
        public SerializableValidationFailsResult(ValidationFailsResult list)
        {
            // An entry is dropped when it or its ValidationResult is null: the null-conditional
            // chain then yields null, and "== true" is false.
            Items = (list?.EntitiesValidationResults).WithEnumerable()
                .Where(x => x?.ValidationResult?.HasErrorsOrWarnings() == true)
                .Select(x => new Item(x))
                .ToList();
        }

        public List<Item> Items;

        public class Item
        {
            public Item(EntityValidationResult item)
            {
                this.EntityId = item?.Entity?.Id;
                this.EntityName = item?.Entity?.ToString();
                this.EntityType = item?.Entity?.GetType()?.Name;
                // Items is never null, because a missing validation result falls back to an empty
                // list.
                this.Items = item?.ValidationResult?.Items ?? new List<ValidationResult.ValidationResultItem>();
            }

            public int? EntityId { get; set; }
            public string EntityName { get; set; }
            public string EntityType { get; set; }
            public List<ValidationResult.ValidationResultItem> Items { get; set; }
        }
    }
}
