/*
 * Wraps a ValidationResult with a message source and a subject type, and collects such results
 * into a list. The list can be merged, queried for errors or warnings, pruned and converted back
 * to a single ValidationResult. Entries are added one at a time, from another list, or built from
 * a plain ValidationResult. Converting flattens the messages of every entry into one new result.
 * EntityValidationMessage and its subject info only hold data, and the subject info is compared by
 * subject type and description.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
// ReSharper disable ParameterHidesMember

namespace Costs.Domain.СообщенияВалидации
{
    public class CostsValidationResult : ValidationResult
    {
        public ValidationMessageSource MessageSource { get; set; }
        public EntityValidationSubjectType SubjectType { get; set; }

        /// <summary>
        /// The parameterless form tags the result with Unknown source and subject.
        /// </summary>
        public CostsValidationResult() : this(ValidationMessageSource.Unknown, EntityValidationSubjectType.Unknown)
        {
        }

        /// <summary>
        /// The chained constructor sets source and subject first, then the messages of the given
        /// result are copied into this one.
        /// </summary>
        public CostsValidationResult(ValidationResult validationResult, ValidationMessageSource messageSource = ValidationMessageSource.Unknown, EntityValidationSubjectType subjectType = EntityValidationSubjectType.Unknown) : this(messageSource, subjectType)
        {
            base.AddFromAnotherValidationResult(validationResult);
        }

        public CostsValidationResult(ValidationMessageSource messageSource, EntityValidationSubjectType subjectType = EntityValidationSubjectType.Unknown)
        {
            MessageSource = messageSource;
            SubjectType = subjectType;
        }

        /// <summary>
        /// Merges the result of each entity inside a ValidationFailsResult into this single result,
        /// so messages from several entities end up together.
        /// </summary>
        public void AddFromAnotherValidationResult(ValidationFailsResult vr)
        {
            foreach (var validationResult in vr.EntitiesValidationResults)
            {
                base.AddFromAnotherValidationResult(validationResult.ValidationResult);
            }
        }
    }

    public class CostsValidationResults
    {
        public List<CostsValidationResult> Results { get; set; }

        /// <summary>
        /// Copies every entry's messages into a new ValidationResult; MessageSource and SubjectType
        /// exist only on CostsValidationResult and are not kept. An empty list gives an empty
        /// result.
        /// </summary>
        public static implicit operator ValidationResult(CostsValidationResults costsValidationResults)
        {
            var vr = new ValidationResult();
            foreach (var item in costsValidationResults.Results)
            {
                vr.AddFromAnotherValidationResult(item);
            }
            return vr;
        }


        public CostsValidationResults()
        {
            Results = new List<CostsValidationResult>();
        }
        /// <summary>
        /// Wraps a plain result as a single entry with Unknown source and subject.
        /// </summary>
        public CostsValidationResults(ValidationResult vr)
        {
            Results = new List<CostsValidationResult>
            {
                new CostsValidationResult(vr, ValidationMessageSource.Unknown, EntityValidationSubjectType.Unknown)
            };
        }

        /// <summary>
        /// ToList copies the sequence into a new list, so later changes to the source do not reach
        /// Results.
        /// </summary>
        public CostsValidationResults(IEnumerable<CostsValidationResult> results)
        {
            Results = results.ToList();
        }

        public bool HasErrorsOrWarnings()
        {
            // True if any entry reports an error or warning; an empty list gives false.
            return Results.Any(x => x.HasErrorsOrWarnings());
        }

        public bool HasErrors()
        {
            return Results.Any(x => x.HasErrors());
        }

        public void Add(CostsValidationResult cvr)
        {
            Results.Add(cvr);
        }

        public void Add(CostsValidationResults cvrs)
        {
            // Appends the other list's entry objects themselves, so both lists then share those
            // entries.
            Results.AddRange(cvrs.Results);
        }

        public void Add(ValidationResult validationResult, ValidationMessageSource src = ValidationMessageSource.Unknown, EntityValidationSubjectType subject = EntityValidationSubjectType.Unknown)
        {
            Results.Add(new CostsValidationResult(validationResult, src, subject));
        }

        /// <summary>
        /// A single shared instance; anything added to it is seen everywhere Empty is used.
        /// </summary>
        public static CostsValidationResults Empty = new CostsValidationResults();

        /// <summary>
        /// Builds a list holding one entry with one error message, tagged Unknown source and
        /// subject.
        /// </summary>
        public static CostsValidationResults Error(string message)
        {
            var result = new ValidationResult();
            result.AddError(message);
            var costsResults = new CostsValidationResults();
            costsResults.Add(new CostsValidationResult(result));
            return costsResults;
        }

        public void Simplify()
        {
            // Removes, in place, the entries that carry neither errors nor warnings.
            Results.RemoveAll(x => !x.HasErrorsOrWarnings());
        }
    }

    public class EntityValidationMessage
    {
        public ValidationMessageSource MessageSource;
        public EntityValidationMessageSeverity Severity;
        public string Text;
        public string MessageCode;
        public string DecreeCode;
        public EntityValidationMessageSubjectInfo SubjectInfo;
    }

    public class EntityValidationMessageSubjectInfo
    {
        public EntityValidationSubjectType SubjectType;
        public string SubjectDescription { get; }

        /// <summary>
        /// Two subject infos match when both type and description match; null or any other type is
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var subjectInfo = obj as EntityValidationMessageSubjectInfo;
            if (subjectInfo == null)
            {
                return false;
            }
            return (subjectInfo.SubjectType == SubjectType) && (subjectInfo.SubjectDescription == SubjectDescription);
        }

        /// <summary>
        /// Hashes only the description, which equal objects share; a null description hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return SubjectDescription?.GetHashCode() ?? 0;
        }
    }
}
