/*
 * Editor view contract for a paper-documents generator. Each requisite field is an IDataSource
 * that the presenter reads and writes. DownloadRequested tells the presenter to act.
 * CollectRequest gathers all fields into one PaperDocsGeneratorRequest, and ShowHideErrors
 * displays a ValidationResult. SetLoadingState lets the presenter reflect work in progress.
 */
using System;
using Costs.ClientApi.Interfaces.PaperDocsGenerator;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.PaperDocsGenerator
{
	public interface IPaperDocsGeneratorView : IEditorViewOk
	{
		IDataSource<string> Inn { get; }

		IDataSource<string> Kpp { get; }

		IDataSource<CounterpartyOption?> Counterparty { get; }

		IDataSource<ProductOption?> Product { get; }

		IDataSource<LawOption?> Law { get; }

		IDataSource<PaymentTermsOption?> PaymentTerms { get; }

		IDataSource<SignatoryOption?> Signatory { get; }

		/// <summary>
		/// The numeric fields are nullable, so an empty input can be told apart from zero.
		/// </summary>
		IDataSource<int?> WorkplaceCount { get; }

		IDataSource<int?> LicenseDurationMonths { get; }

		IDataSource<decimal?> Amount { get; }

		IDataSource<string> Customer { get; }

		IDataSource<string> Confidant { get; }

		IDataSource<string> ActsBased { get; }

		IDataSource<string> Address { get; }

		IDataSource<string> FullName { get; }

		IDataSource<string> Ogrn { get; }

		IDataSource<string> Okato { get; }

		IDataSource<string> Okpo { get; }

		IDataSource<string> Oktmo { get; }

		IDataSource<string> Email { get; }

		IDataSource<string> Phone { get; }

		event EventHandler DownloadRequested;

		PaperDocsGeneratorRequest CollectRequest();

		/// <summary>
		/// Fills the fields named inn, kpp and customer from one call.
		/// </summary>
		void SetLicenseDefaults(string inn, string kpp, string customer);

		/// <summary>
		/// The content is passed as a Func rather than bytes, so it is produced only when the view
		/// invokes the delegate. A suggested file name goes with it.
		/// </summary>
		void SaveGeneratedDocument(Func<byte[]> contentProvider, string suggestedFileName);

		void SetLoadingState(bool isLoading);

		void ShowHideErrors(ValidationResult validationResult);
	}
}
