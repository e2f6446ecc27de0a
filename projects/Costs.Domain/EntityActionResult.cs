/*
 * Result of an entity action, built through static factories: either a success carrying a new id
 * or only a flag, or a failure carrying validation results.
 */
#region

using Costs.Domain.СообщенияВалидации;
using Mirivex.Clr.Standard;

#endregion

namespace Costs.Domain
{
  /// <summary>
  /// Success depends only on Id or on being made by Success() without an id: otherwise the result
  /// fails, whatever ValidationResults hold.
  /// </summary>
  public class EntityActionResult
  {
    public CostsValidationResults GetValidationResults()
    {
      return ValidationResults;
    }

    public int? Id { get; set; }
    public bool IsSuccess => !IsFail;
    /// <summary>
    /// Example: Success(5) sets Id, so IsFail is false. Fail("x") leaves Id null and the flag
    /// false, so IsFail is true.
    /// </summary>
    public bool IsFail => !Id.HasValue && !_isSuccess;
    private bool _isSuccess;

    public CostsValidationResults ValidationResults { get; set; } = new CostsValidationResults();

    #region Static Helper methods

    public static EntityActionResult Success(int id)
    {
      return new()
      {
        Id = id
      };
    }

    public static EntityActionResult Success()
    {
      // The private flag can be set here because the object initializer runs inside the class
      // itself. This is the only way to get success without an id.
      return new() { _isSuccess = true };
    }

    public static EntityActionResult Fail(ValidationResult validationResult)
    {
      return new()
      {
        ValidationResults = new CostsValidationResults(validationResult)
      };
    }

    public static EntityActionResult Fail(string error)
    {
      return new()
      {
        ValidationResults = new CostsValidationResults(ValidationResult.Error(error))
      };
    }

    /// <summary>
    /// Builds exactly the same object as Fail(ValidationResult), so the result counts as a failure.
    /// </summary>
    public static EntityActionResult Validation(ValidationResult validationResult)
    {
      return new()
      {
        ValidationResults = new CostsValidationResults(validationResult)
      };
    }

    public static EntityActionResult Fail(CostsValidationResults validationResults)
    {
      return new()
      {
        ValidationResults = validationResults
      };
    }

    /// <summary>Только для обратной совместимости.</summary>
    public ValidationResult GetValidationResult()
    {
      // Returns GetValidationResults() typed as a single ValidationResult.
      return GetValidationResults();
    }

    #endregion
  }
}
