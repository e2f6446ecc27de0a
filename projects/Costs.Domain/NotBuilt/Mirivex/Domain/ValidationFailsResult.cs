/*
 * Collects validation results grouped by entity in a dictionary that maps each entity to a list of
 * EntityValidationResult. Every add method goes through CreateOrFindValidationResult, which
 * creates an entity's entry on first use and returns the ValidationResult of the list's first
 * element. A null entity is stored under the shared NoEntity placeholder, so all entity-less
 * messages land in one bucket. Readers flatten the dictionary through EntitiesValidationResults.
 * ToValidationResult merges everything into one result, and Limit copies a capped subset into a
 * new instance.
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Domain
{
    public class EntityValidationResult
    {
        /// <summary>
        /// This shared placeholder is the dictionary key for a null entity, and ToValidationResult
        /// recognises it by reference.
        /// </summary>
        public static IEntity NoEntity = new DummyEntity();
        public ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// Defaults to the placeholder rather than null.
        /// </summary>
        public IEntity Entity { get; set; } = NoEntity;

        /// <summary>
        /// Placeholder entity whose Id reads 0 and ignores writes, and whose ToString is empty, so
        /// printing it adds no visible name.
        /// </summary>
        private class DummyEntity : IEntity
        {
            public int Id { get => 0; set { } }

            public override string ToString()
            {
                return string.Empty;
            }
        }
    }

    public class ValidationFailsResult
    {
        /// <summary>
        /// Keys are compared with the entity's Equals and GetHashCode. Lists created here start
        /// with one element, and only the first element is read or written by
        /// CreateOrFindValidationResult.
        /// </summary>
        private readonly Dictionary<IEntity, List<EntityValidationResult>> entitiesValidationResultsLookup = new Dictionary<IEntity, List<EntityValidationResult>>();

        public ValidationFailsResult()
        {
        }

        public ValidationFailsResult(IEntity entity, ValidationResult validationResult)
        {
            // The entity's bucket is created even when validationResult holds no items.
            CreateOrFindValidationResult(entity).AddFromAnotherValidationResult(validationResult);
        }

        /// <summary>
        /// Flattens every list in dictionary enumeration order; the result is lazy and re-reads the
        /// dictionary on each enumeration.
        /// </summary>
        public IEnumerable<EntityValidationResult> EntitiesValidationResults => entitiesValidationResultsLookup.Values.SelectMany(x => x);

        private ValidationResult CreateOrFindValidationResult(IEntity entity)
        {
            // Null maps to NoEntity here and in GetValidationResultFor, so both methods agree on
            // where entity-less messages live.
            entity = entity ?? EntityValidationResult.NoEntity;

            List<EntityValidationResult> entityValidationResults;
            if (!entitiesValidationResultsLookup.TryGetValue(entity, out entityValidationResults))
            {
                entityValidationResults = new List<EntityValidationResult>
                {
                    new EntityValidationResult
                    {
                        Entity = entity,
                        ValidationResult = new ValidationResult()
                    },
                };
                entitiesValidationResultsLookup.Add(entity, entityValidationResults);
            }
            else if (entityValidationResults.Count == 0)
            {
                // An existing but empty list gets a fresh element, so First() below always has
                // something to return.
                entityValidationResults.Add(new EntityValidationResult
                {
                    Entity = entity,
                    ValidationResult = new ValidationResult()
                });
            }

            // Later elements of a list, if any, are never returned or added to here.
            return entityValidationResults.First().ValidationResult;
        }

        public void AddEntityError(IEntity entity, string text)
        {
            CreateOrFindValidationResult(entity).AddError(text);
        }

        public void AddEntityErrorWithAdditionalInfo(IEntity entity, string text, string additionalInfo)
        {
            // Passes error code 0, then the additional info, then the text to the three-argument
            // AddError.
            CreateOrFindValidationResult(entity).AddError(0, additionalInfo, text);
        }

        public void AddEntityError(IEntity entity, string format, params object[] args)
        {
            // string.Format throws FormatException when format refers to an argument index that
            // args does not supply.
            AddEntityError(entity, string.Format(format, args));
        }

        public void AddEntityValidationError(IEntity entity, int errorCode, string text)
        {
            CreateOrFindValidationResult(entity).AddError(errorCode, text);
        }

        public void AddEntityValidationWarning(IEntity entity, int errorCode, string text)
        {
            // Same as AddEntityValidationError, but the item is stored as a warning carrying the
            // given code.
            CreateOrFindValidationResult(entity).AddItem(errorCode, text, ValidationResult.ErrorType.Warning);
        }

        public void AddEntityWarning(IEntity entity, string format, params object[] args)
        {
            AddWarningImpl(entity, string.Format(format, args));
        }

        public void AddEntityWarning(IEntity entity, string text)
        {
            AddWarningImpl(entity, text);
        }

        public ValidationFailsResult AddFromAnotherValidationResult(IEntity entity, ValidationResult validationResult)
        {
            CreateOrFindValidationResult(entity).AddFromAnotherValidationResult(validationResult);
            return this;
        }

        public ValidationFailsResult AddFromAnotherValidationResult(IEntity entity, IEnumerable<ValidationResult.ValidationResultItem> items)
        {
            // Items are first gathered into a fresh ValidationResult so they merge into the
            // entity's bucket in a single call.
            var vr = new ValidationResult();
            foreach (var item in items)
            {
                vr.AddItem(item);
            }
            CreateOrFindValidationResult(entity).AddFromAnotherValidationResult(vr);
            return this;
        }

        public void AddFromAnotherValidationResult(ValidationFailsResult failList)
        {
            // Entries of the other collection are re-added by entity, so entries for an entity
            // already present here merge into its existing bucket.
            foreach (var evr in failList.EntitiesValidationResults)
            {
                AddFromAnotherValidationResult(evr.Entity, evr.ValidationResult);
            }
        }

        public void AddEntityValidationResult(EntityValidationResult evr)
        {
            AddValidationResult(evr.Entity, evr.ValidationResult);
        }

        public void AddValidationResult(ValidationResult vr)
        {
            // A null entity sends the result to the NoEntity bucket.
            AddValidationResult(null, vr);
        }

        public void AddValidationResult(IEntity entity, ValidationResult vr)
        {
            CreateOrFindValidationResult(entity).AddFromAnotherValidationResult(vr);
        }

        public ValidationResult ToValidationResult()
        {
            var vr = new ValidationResult();
            foreach (var item in EntitiesValidationResults)
            {
                // Messages without a real entity are merged with no prefix.
                if (item.Entity == null || ReferenceEquals(item.Entity, EntityValidationResult.NoEntity))
                {
                    vr.AddFromAnotherValidationResult(item.ValidationResult);
                }
                else
                {
                    // Each message of a real entity gets a prefix of the entity's ToString plus ":
                    // ". For example, an entity printing as Лот 1 gives the prefix "Лот 1: ".
                    vr.AddFromAnotherValidationResult(item.ValidationResult, item.Entity + ": ");
                }
            }

            return vr;
        }

        public ValidationResult GetValidationResultFor(IEntity entity)
        {
            entity = entity ?? EntityValidationResult.NoEntity;

            // Matches with Equals, as the dictionary does. An unknown entity gets a new empty
            // ValidationResult that is not stored, so adding to it leaves this collection
            // unchanged.
            var validationResult = EntitiesValidationResults.FirstOrDefault(x => Equals(x.Entity, entity));

            return validationResult == null ? new ValidationResult() : validationResult.ValidationResult;
        }

        public bool HasErrors()
        {
            return EntitiesValidationResults.Any(x => x.ValidationResult.HasErrors());
        }

        public bool HasWarnings()
        {
            return EntitiesValidationResults.Any(x => x.ValidationResult.HasWarnings());
        }

        public bool HasErrorsOrWarnings()
        {
            return HasErrors() || HasWarnings();
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            foreach (var entityValidationResult in EntitiesValidationResults)
            {
                if (entityValidationResult.ValidationResult.HasErrorsOrWarnings())
                {
                    // Only entries with errors or warnings are printed: the entity text, a colon
                    // and CRLF, then the result and CRLF. NoEntity prints as an empty name.
                    sb.AppendFormat("{0}:\r\n{1}\r\n", entityValidationResult.Entity, entityValidationResult.ValidationResult);
                }
            }
            return sb.ToString();
        }

        public IEnumerable<string> GetErrorStrings()
        {
            // Messages from all entities, with duplicates removed, sorted with the default string
            // comparer and materialised as an array.
            return EntitiesValidationResults.SelectMany(x =>
                x.ValidationResult.Items.Select(xx => xx.Message))
                .Distinct()
                .OrderBy(x => x)
                .ToArray();
        }

        public ValidationFailsResult Limit(int limitErrors, int limitWarnings)
        {
            var result = new ValidationFailsResult();
            // Taking one more than each limit detects overflow without counting every entry.
            // Entries with errors count against limitErrors, and all others count against
            // limitWarnings, including those with no messages at all.
            var errors = EntitiesValidationResults.Where(x => x.ValidationResult.HasErrors()).Take(limitErrors + 1).ToList();
            var warnings = EntitiesValidationResults.Where(x => !x.ValidationResult.HasErrors()).Take(limitWarnings + 1).ToList();
            // With limits 2 and 5 and three erroneous entries, errors holds 3, so the else branch
            // keeps the first 2 erroneous entries plus up to 5 others.
            if (errors.Count <= limitErrors && warnings.Count <= limitWarnings)
            {
                result.AddFromAnotherValidationResult(this);
            }
            else
            {
                var list = new List<EntityValidationResult>();
                list.AddRange(errors.Take(limitErrors));
                list.AddRange(warnings.Take(limitWarnings));
                result.AddEntityValidationResults(list);
            }

            return result;
        }

        /// <summary>
        /// Each entry is merged into this instance through the same entity-keyed path as the public
        /// add methods.
        /// </summary>
        private void AddEntityValidationResults(List<EntityValidationResult> list)
        {
            foreach (var item in list)
            {
                AddValidationResult(item.Entity, item.ValidationResult);
            }
        }

        private void AddWarningImpl(IEntity entity, string text)
        {
            // Adds a warning with no error code to the entity's bucket.
            CreateOrFindValidationResult(entity).AddWarning(text);
        }
    }
}
