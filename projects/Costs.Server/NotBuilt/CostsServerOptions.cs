/*
 * Supplies service endpoint addresses for the costs server through ICostsServerOptions. Nearly
 * every property forwards to the matching static Settings member. The statistics address is a
 * hard-coded Uri instead. Nothing is stored in the instance, so one object can serve every
 * consumer.
 */
using System;

namespace Costs.Server;

public class CostsServerOptions : ICostsServerOptions
{
    /// <summary>
    /// Expression-bodied properties re-read Settings on each access, so a changed setting shows up
    /// on the next read without rebuilding this object.
    /// </summary>
    public string StandartContractsUrl              => Costs.Server.Settings.StandartContractsUrl;
    public string ImportersServiceUrl               => Costs.Server.Settings.ImportersServiceUrl;
    public string DrugsUrl                          => Costs.Server.Settings.DrugsUrl;
    public string DrugsPricesUrl                    => Costs.Server.Settings.DrugsPricesUrl;
    public string LeadsServicesUrl                  => Costs.Server.Settings.LeadsServicesUrl;
    public string CostsAuthServiceUrl               => Costs.Server.Settings.CostsAuthServiceUrl;
    public string ExternalConfigsUrl                => Costs.Server.Settings.ExternalConfigsUrl;
    public string ScanRecognitionServiceUrl         => Costs.Server.Settings.ScanRecognitionServiceUrl;
    public string SuppliersSearchServiceUrl         => Costs.Server.Settings.SuppliersSearchServiceUrl;
    public string KtruUrl                           => Costs.Server.Settings.KtruUrl;
    public string BackupStorageServiceUrl           => Costs.Server.Settings.BackupStorageServiceUrl;

    /// <summary>
    /// Unlike the string addresses, this is a fixed Uri not taken from Settings. A new Uri instance
    /// is built on every read, so callers should not rely on reference equality between reads.
    /// </summary>
    public Uri StatisticsServiceUrl => new("http://stat-importer.vendor.example");

    //Сервис проверки лицензии
    public string LicenseCheckerUrl                 => Costs.Server.Settings.LicenseCheckerUrl;

    public string PaperDocsGeneratorServiceUrl      => Costs.Server.Settings.PaperDocsGeneratorServiceUrl;
    public string OKPDSuppliersServiceUrl => Settings.OKPDSuppliersServiceUrl;
    public string DrugsSupplierServiceUrl => Settings.DrugsSupplierServiceUrl;
    public string OKPDSearchServiceUrl => Settings.OKPDSearchServiceUrl;

    public string UpdateInfoServerURLCosts => Settings.UpdateInfoServerURLCosts;

    public string TZSearchServiceUrl       => Settings.TZSearchServiceUrl;

}
