using System;

namespace Costs.Server.Core
{
	/// <summary>
    /// Настройки приложения.
    /// </summary>
    public class CostsServerOptions: ICostsServerOptions
	{
        /// <summary>
        /// Адрес сервиса генерации стандртных контрактов.
        /// </summary>
        public string StandartContractsUrl { get; set; }

        /// <summary>
        ///  Адрес сервиса импорта.
        /// </summary>
        public string ImportersServiceUrl { get; set; }

        /// <summary>
        /// Адрес сервисов-помощников по лекарствам.
        /// </summary>
        public string DrugsUrl { get; set; }

        /// <summary>
        /// Адрес сервисов-помощников по ценам лекарств.
        /// </summary>
        public string DrugsPricesUrl { get; set; }

        /// <summary>
        /// Адрес сервисов выгрузки реестров участников торговли.
        /// </summary>
        public string LeadsServicesUrl { get; set; }

		/// <summary>
		/// Address of the authorization service.
		/// </summary>
		public string CostsAuthServiceUrl { get; set; }

		/// <summary>
		/// Адрес сервисов с которых грузим справочники ЕИ ОНЛАЙН.
		/// </summary>
		public string EEOnlineBaseUrl { get; set; }

		/// <summary>
		/// Адрес сервисов с которых грузим справочники ЕИ ОНЛАЙН (русский)
		/// </summary>
		public string EEOnlineRusBaseUrl { get; set; }

        /// <summary>
        /// Адрес сервисов с публичного web-ресурса с конфингуационными файлами (снабженного подписью).
        /// </summary>
        public string ExternalConfigsUrl { get; set; }

        /// <summary>
        /// Адрес WCF сервиса распознавания.
        /// </summary>
        public string ScanRecognitionServiceUrl { get; set; }

        /// <summary>
        /// Адрес сервиса поиска поставщиков.
        /// </summary>
        public string SuppliersSearchServiceUrl { get; set; }

        /// <summary>
        /// Url сервиса КТРУ.
        /// </summary>
        public string KtruUrl { get; set; }

        /// <summary>
        /// Url сервиса сохранения резервных копий.
        /// </summary>
        public string BackupStorageServiceUrl { get; set; }

        /// <summary>
        /// Адрес сервиса проверки лицензий АРМ.
        /// </summary>
        public string LicenseCheckerUrl { get; set; }

        /// <summary>
        /// Адрес сервиса для генерации бумажных документов ПК.
        /// </summary>
        public string PaperDocsGeneratorServiceUrl { get; set; }

		/// <summary>
        /// Adress to OKPD Supplers service.
        /// </summary>
		public string OKPDSuppliersServiceUrl { get; set; }

		/// <summary>
        /// Adress to Drug supplers service.
        /// </summary>
		public string DrugsSupplierServiceUrl { get; set; }

		/// <summary>
        /// Адрес сервиса для ОКПД поиска.
        /// </summary>
			public string OKPDSearchServiceUrl { get; set; }

		/// <summary>
        /// Адрес сервиса с файлами обновлений.
        /// </summary>
		public string UpdateInfoServerURLCosts { get; set; }

        /// <summary>
        /// Адрес сервиса для ТЗ поиска.
        /// </summary>
		public string TZSearchServiceUrl { get; set; }
		/// <summary>
		/// Адрес сервиса сбора статистики.
		/// </summary>
		public Uri StatisticsServiceUrl { get; set; }
		/// <summary>
		/// Версия, дальше которой обновляться нельзя.
		/// </summary>
		public string StopUpdatesAt { get; set; }
		/// <summary>
		/// Переопределение текущей версии.
		/// </summary>
		public string SubstituteCurrentVersion { get; set; }
	}
}
