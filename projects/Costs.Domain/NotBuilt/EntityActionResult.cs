/*
 * Carries the outcome of an entity operation: a created id, a bare success flag, or validation
 * failures, built through the static Success and Fail factories. IsFail reports the outcome, and
 * GetValidationResults merges the stored validation messages on demand.
 */
using Costs.Domain.СообщенияВалидации;
using Mirivex.Clr.Standard;

namespace Costs.Domain
{
    /// <summary>
    /// Имитация Mirivex.ActionResult но без зависимости от NHibernate
    /// </summary>
    public class EntityActionResult
    {
        /// <summary>
        /// The field initializers keep both validation holders non-null when a Fail overload sets
        /// only the other one.
        /// </summary>
        private ValidationResult _validationResult = new ValidationResult();
        private CostsValidationResults _validationResults = new CostsValidationResults();
        private bool _isSuccess;

        public EntityActionResult()
        {
        }

        /// <summary>
        /// Each call builds a new CostsValidationResults seeded with the stored results, then adds
        /// the single ValidationResult tagged with Unknown source and subject.
        /// </summary>
        public CostsValidationResults GetValidationResults()
        {
            var results = new CostsValidationResults(this._validationResults.Results);
            results.Add(this._validationResult, ValidationMessageSource.Unknown, EntityValidationSubjectType.Unknown);
            return results;
        }

        public int? Id { get; set; }

        /// <summary>
        /// Success depends on a set Id or on being created by Success() without an id. Both Fail
        /// overloads leave Id null.
        /// </summary>
        public bool IsFail => !Id.HasValue && !_isSuccess;

        public static EntityActionResult Success(int id)
        {
            // Any id, zero included, makes IsFail false, because only Id.HasValue is tested.
            return new EntityActionResult { Id = id };
        }

        public static EntityActionResult Success()
        {
            return new EntityActionResult { _isSuccess = true };
        }

        public static EntityActionResult Fail(ValidationResult validationResult)
        {
            return new EntityActionResult { _validationResult = validationResult };
        }

        public static EntityActionResult Fail(CostsValidationResults validationResults)
        {
            return new EntityActionResult { _validationResults = validationResults };
        }

        public ValidationResult GetValidationResult()
        {
            return (ValidationResult)GetValidationResults();
        }
    }
}
