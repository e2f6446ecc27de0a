/*
 * Carries a titled set of validation errors to a handler in one of two forms: a
 * ValidationFailsResult, optionally with an entity type name, or a CostsValidationResults.
 * Whichever form was not given stays null. Empty is a shared instance with neither form and an
 * empty title. ValidationResults alone can also be set after construction.
 */
namespace Mirivex.UICommon {
	using System;
	using Costs.Domain.СообщенияВалидации;
	using Mirivex.Domain;

	public class ErrorsEventArgs {
		public string Title { get; private set; } = String.Empty;
		public CostsValidationResults ValidationResults { get; set; } = null;
		public ValidationFailsResult FailsResult { get; private set; } = null;
		public string EntityType { get; private set; } = null;

		public ErrorsEventArgs() {
		}

		public ErrorsEventArgs(ValidationFailsResult failsResult, string title) {
			FailsResult = failsResult;
			Title = title;
		}

		public ErrorsEventArgs(CostsValidationResults costsValidationResults, string title) {
			ValidationResults = costsValidationResults;
			Title = title;
		}

		public ErrorsEventArgs(ValidationFailsResult failsResult, string title, string entityType) : this(failsResult, title) {
			EntityType = entityType;
		}

		public static ErrorsEventArgs Empty { get; } = new ErrorsEventArgs();
	}
}
