/*
 * Read-only server settings, made up mostly of string base addresses for external services, plus
 * StopUpdatesAt and SubstituteCurrentVersion.
 */
using System;
using Costs.ClientApi.ExternalServices.Services;
using Costs.ClientApi.ServerInteraction.Services;
using Mirivex.Clr;

namespace Costs.Server
{
	public interface ICostsServerOptions
	{
		string CostsAuthServiceUrl { get; }
		string DrugsPricesUrl { get; }
		string DrugsUrl { get; }
		string ExternalConfigsUrl { get; }
		string ImportersServiceUrl { get; }
		string LeadsServicesUrl { get; }
		string ScanRecognitionServiceUrl { get; }
		string StandartContractsUrl { get; }
		string PaperDocsGeneratorServiceUrl { get; }
		string SuppliersSearchServiceUrl { get; }
		string KtruUrl { get; }
		string BackupStorageServiceUrl { get; }
		string LicenseCheckerUrl { get; }
		string OKPDSuppliersServiceUrl { get; }
		string DrugsSupplierServiceUrl { get; }
		string OKPDSearchServiceUrl { get; }
		/// <summary>
		/// The URL casing differs from the other members, so use the name exactly as spelled.
		/// </summary>
		string UpdateInfoServerURLCosts { get; }
		string TZSearchServiceUrl { get; }
		/// <summary>
		/// This is the only address typed as Uri; every other one here is a plain string.
		/// </summary>
		Uri StatisticsServiceUrl { get; }
		string StopUpdatesAt { get; }
		string SubstituteCurrentVersion { get; }
		string EEOnlineRusBaseUrl { get; }
		string EEOnlineBaseUrl { get; }
	}
}
