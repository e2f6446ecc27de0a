/*
 * Groups validation messages by entity and keeps one ValidationResult per entity in a dictionary
 * keyed by the entity's own equality. Each add method goes through CreateOrFindValidationResult,
 * which maps a null entity to NoEntity and creates the entity's entry on first use, so messages
 * about one entity collect in one place. ToValidationResult, ToString, GetErrorStrings and Limit
 * build new results or text without changing this object. TurnErrorsToWarnings and DeleteWarnings
 * change the stored results in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mirivex.Clr.Standard;

namespace Mirivex.Domain {
  public class ValidationFailsResult {
    /// <summary>
    /// One shared instance: anything added to it is seen by every user of Empty.
    /// </summary>
    public static readonly ValidationFailsResult Empty = new ValidationFailsResult();

    public ValidationFailsResult() { }

    /// <summary>
    /// The field initializer below runs before this constructor body, so the first entry can be
    /// created here.
    /// </summary>
    public ValidationFailsResult(IEntity entity, ValidationResult validationResult) {
      CreateOrFindValidationResult(entity).AddFromAnotherValidationResult(validationResult);
    }

    /// <summary>
    /// A list can hold several entries for one entity, but the add methods always write into the
    /// first one.
    /// </summary>
    private readonly Dictionary<IEntity, List<EntityValidationResult>> entitiesValidationResultsLookup = new Dictionary<IEntity, List<EntityValidationResult>>();

    public IEnumerable<EntityValidationResult> EntitiesValidationResults {
      get { return entitiesValidationResultsLookup.Values.SelectMany(x => x); }
    }

    private ValidationResult CreateOrFindValidationResult(IEntity entity) {
      entity = entity ?? EntityValidationResult.NoEntity;
      List<EntityValidationResult> list;
      // Two distinct objects that compare equal share one entry, because the lookup uses the key's
      // Equals and GetHashCode.
      if (!entitiesValidationResultsLookup.TryGetValue(entity, out list)) {
        list = new List<EntityValidationResult> {
          new EntityValidationResult {
            Entity = entity,
            ValidationResult = new ValidationResult()
          }
        };
        entitiesValidationResultsLookup.Add(entity, list);
      } else if (list.Count == 0) {
        list.Add(new EntityValidationResult {
          Entity = entity,
          ValidationResult = new ValidationResult()
        });
      }
      return list.First().ValidationResult;
    }

    public void AddEntityError(IEntity entity, string text) {
      var validationResult = CreateOrFindValidationResult(entity);
      validationResult.AddError(text);
    }

    public void AddEntityErrorWithAdditionalInfo(IEntity entity, string text, string additionalInfo) {
      var validationResult = CreateOrFindValidationResult(entity);
      // Stores the message with code 0 and passes additionalInfo before the text.
      validationResult.AddError(0, additionalInfo, text);
    }

    public void AddEntityError(IEntity entity, string format, params object[] args) {
      AddEntityError(entity, string.Format(format, args));
    }

    public void AddEntityValidationError(IEntity entity, int errorCode, string text) {
      var validationResult = CreateOrFindValidationResult(entity);
      validationResult.AddError(errorCode, text);
    }

    public void AddEntityValidationWarning(IEntity entity, int errorCode, string text) {
      var validationResult = CreateOrFindValidationResult(entity);
      validationResult.AddItem(errorCode, text, ValidationResult.ErrorType.Warning);
    }

    public void AddEntityWarning(IEntity entity, string format, params object[] args) {
      AddWarningImpl(entity, string.Format(format, args));
    }

    public void AddEntityWarning(IEntity entity, string text) {
      AddWarningImpl(entity, text);
    }

    public ValidationFailsResult AddFromAnotherValidationResult(IEntity entity, ValidationResult validationResult, string prefix = "") {
      var validationResult1 = CreateOrFindValidationResult(entity);
      validationResult1.AddFromAnotherValidationResult(validationResult, prefix);
      return this;
    }

    public ValidationFailsResult AddFromAnotherValidationResult(IEntity entity, IEnumerable<ValidationResult.ValidationResultItem> items) {
      // Copies the items into a temporary ValidationResult so they are merged the same way as a
      // whole result.
      ValidationResult vr = new ValidationResult();
      foreach(var item in items) {
        vr.AddItem(item);
      }
      var validationResult1 = CreateOrFindValidationResult(entity);
      validationResult1.AddFromAnotherValidationResult(vr);
      return this;
    }

    public void AddFromAnotherValidationResult(ValidationFailsResult failList) {
      // Merges entry by entry, so an entity that has entries both here and in failList ends up
      // with a single stored result.
      foreach (var evr in failList.EntitiesValidationResults) {
        AddFromAnotherValidationResult(evr.Entity, evr.ValidationResult);
      }
    }

    public void AddEntityValidationResult(EntityValidationResult evr) {
      AddValidationResult(evr.Entity, evr.ValidationResult);
    }

    public void AddValidationResult(ValidationResult vr) {
      AddValidationResult(null, vr);
    }

    public void AddValidationResult(IEntity entity, ValidationResult vr) {
      var validationResult1 = CreateOrFindValidationResult(entity);
      validationResult1.AddFromAnotherValidationResult(vr);
    }

    public ValidationResult ToValidationResult() {
      ValidationResult result = new ValidationResult();
      foreach (var evr in EntitiesValidationResults) {
        // A non-null entity prefixes each message with its ToString and ": ", giving "X: " for an
        // entity that prints as X; NoEntity prints as empty and gives just ": ".
        if (evr.Entity == null) {
          result.AddFromAnotherValidationResult(evr.ValidationResult);
        } else {
          result.AddFromAnotherValidationResult(evr.ValidationResult, evr.Entity + ": ");
        }
      }
      return result;
    }

    public ValidationResult GetValidationResultFor(IEntity entity) {
      entity = entity ?? EntityValidationResult.NoEntity;
      // Returns a new empty result when the entity has no entry. That result is not stored, so
      // adding to it changes nothing here.
      var perape = EntitiesValidationResults.FirstOrDefault(x => Equals(x.Entity, entity));
      if (perape == null) {
        return new ValidationResult();
      }
      return perape.ValidationResult;
    }

    public bool HasErrors() {
      return EntitiesValidationResults.Any(x => x.ValidationResult.HasErrors());
    }

    public bool HasWarnings() {
      return EntitiesValidationResults.Any(x => x.ValidationResult.HasWarnings());
    }

    public bool HasErrorsOrWarnings() {
      return HasErrors() || HasWarnings();
    }

    public override string ToString() {
      var sb = new StringBuilder();
      foreach(EntityValidationResult evr in EntitiesValidationResults) {
        // Entries with no errors or warnings are skipped, so a result with no messages prints as
        // an empty string.
        if (evr.ValidationResult.HasErrorsOrWarnings()) {
          sb.AppendFormat("{0}:\r\n{1}\r\n", evr.Entity, evr.ValidationResult);
        }
      }
      return sb.ToString();
    }

    public IEnumerable<string> GetErrorStrings() {
      // Takes the message of every item, warnings included, removes duplicates across entities and
      // sorts the rest.
      return EntitiesValidationResults.SelectMany(x => x.ValidationResult.Items.Select(xx => xx.Message))
                                      .Distinct() 
                                      .OrderBy(x => x)
                                      .ToArray();
    }

    /// <summary>
    /// Take(limit + 1) reads one entry past each limit to detect overflow. With limitErrors 2 and
    /// three entries that have errors, the count of 3 exceeds 2, so only the first two of those
    /// entries and at most limitWarnings entries without errors are copied. When both counts are
    /// within their limits, everything is copied. An entry without errors counts on the warning
    /// side even if it has no warnings.
    /// </summary>
    public ValidationFailsResult Limit(int limitErrors, int limitWarnings) {
      var result = new ValidationFailsResult();
      var errors = EntitiesValidationResults.Where(x => x.ValidationResult.HasErrors()).Take(limitErrors + 1).ToList();
      var warnins = EntitiesValidationResults.Where(x => !x.ValidationResult.HasErrors()).Take(limitWarnings + 1).ToList();
      if (errors.Count <= limitErrors && warnins.Count <= limitWarnings) {
        result.AddFromAnotherValidationResult(this);
      } else {
        List<EntityValidationResult> valid = new List<EntityValidationResult>();
        valid.AddRange(errors.Take(limitErrors));
        valid.AddRange(warnins.Take(limitWarnings));
        result.AddEntityValidationResults(valid);
      }
      return result;
    }

    private void AddEntityValidationResults(List<EntityValidationResult> list) {
      foreach (var evr in list) {
        AddValidationResult(evr.Entity, evr.ValidationResult);
      }
    }

    private void AddWarningImpl(IEntity entity, string text) {
      var validationResult = CreateOrFindValidationResult(entity);
      validationResult.AddWarning(text);
    }

    /// <summary>
    /// Changes the type of each Error item in every stored entry to Warning and leaves all other
    /// items as they are.
    /// </summary>
    public void TurnErrorsToWarnings() {
      foreach (var kv in entitiesValidationResultsLookup) {
        foreach (var evr in kv.Value) {
          TurnErrorsToWarnings(evr.ValidationResult);
        }
      }
    }

    public void DeleteWarnings() {
      foreach (var kv in entitiesValidationResultsLookup) {
        foreach (var evr in kv.Value) {
          evr.ValidationResult.DeleteWarnings();
        }
      }
    }

    private static void TurnErrorsToWarnings(ValidationResult vr) {
      foreach (var item in vr.Items) {
        if (item.ErrorType == ValidationResult.ErrorType.Error) {
          item.ErrorType = ValidationResult.ErrorType.Warning;
        }
      }
    }
  }
}
