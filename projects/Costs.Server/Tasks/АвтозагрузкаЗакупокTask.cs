/*
 * Runs one pass of automatic purchase import from EIS each time DoWork is called, unless a
 * maintenance setting turns it off. Each pass builds a new АвтозагрузкаЗакупокИзЕисService from
 * the injected repositories and services, calls Load and disposes the service. Any exception from
 * building or loading is logged and not rethrown.
 */
using System;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.DbConnectivity;
using Costs.Domain;
using Costs.Infrastructure.Настройки;
using Costs.Server.BackendServices;
using Costs.Server.ЗагрузкаЗакупокИзЕис;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
{
    public class АвтозагрузкаЗакупокTask
    {

        private readonly ILog _logger;
        private readonly IModuleSettings _moduleSettings;
        private readonly IUnitOfWorkFactory _uowFactory;
        private readonly IЗаказчикRepository _заказчикRepository;
        private readonly ЗакупкаEisSearchService _закупкаEisSearchService;
        private readonly ЗакупкаБдSearchService _закупкаБдSearchService;
        private readonly ЗакупкаEisLoadService _закупкаEisLoadService;
        private readonly ЗакупкаSaveService _закупкаSaveService;
        private readonly IЗагрузкаЗаказчикаService _загрузкаЗаказчикаExternalService;
        private readonly IЗакупкаEditorsCoordinator _закупкаEditorsCoordinator;
        private readonly ЗагрузкаЗакупокИзЕисJobPool _загрузкаЗакупокИзЕисJobPool;
        private АвтозагрузкаЗакупокИзЕисService автозагрузкаЗакупокИзЕисService;
        private readonly MaintenanceSettingsManager _maintenanceSettingsManager;

        public АвтозагрузкаЗакупокTask(
            ILog logger,
            IUnitOfWorkFactory uowFactory,
            IModuleSettings moduleSettings,
            IЗаказчикRepository заказчикRepository,
            ЗакупкаEisSearchService закупкаEisSearchService,
            ЗакупкаБдSearchService закупкаБдSearchService,
            ЗакупкаEisLoadService закупкаEisLoadService,
            ЗакупкаSaveService закупкаSaveService,
            ILog log,
            IЗагрузкаЗаказчикаService загрузкаЗаказчикаExternalService,
            IЗакупкаEditorsCoordinator закупкаEditorsCoordinator,
            ЗагрузкаЗакупокИзЕисJobPool загрузкаЗакупокИзЕисJobPool)
        {
            _logger = logger;
            _uowFactory = uowFactory;
            _заказчикRepository = заказчикRepository;
            _закупкаEisSearchService = закупкаEisSearchService;
            _закупкаБдSearchService = закупкаБдSearchService;
            _закупкаEisLoadService = закупкаEisLoadService;
            _закупкаSaveService = закупкаSaveService;
            _загрузкаЗаказчикаExternalService = загрузкаЗаказчикаExternalService;
            _закупкаEditorsCoordinator = закупкаEditorsCoordinator;
            _загрузкаЗакупокИзЕисJobPool = загрузкаЗакупокИзЕисJobPool;
            _moduleSettings = moduleSettings;
            // The maintenance settings manager is built here from the server configs path instead
            // of being injected.
            _maintenanceSettingsManager = new MaintenanceSettingsManager(ApplicationsConstants.CostsPaths.ServerConfigsPath);
        }

        public void DoWork()
        {
            // The flag is checked on every call, before the import service is built.
            if (_maintenanceSettingsManager.ReadSettings().StopAutoEisImport)
            {
                _logger.Info("Автозагрузка выключена в ProgramData", Array.Empty<object>());
                return;
            }
            // The catch covers the service's construction, Load and Dispose, so a failed pass
            // doesn't reach the caller.
            try
            {
                // This is a local variable, not the field of the same name. The using block
                // disposes the service after Load, even when Load throws.
                using (var автозагрузкаЗакупокИзЕисService = new АвтозагрузкаЗакупокИзЕисService(
                    _uowFactory,
                    _заказчикRepository,
                    _закупкаEisSearchService,
                    _закупкаБдSearchService,
                    _закупкаEisLoadService,
                    _закупкаSaveService,
                    _загрузкаЗаказчикаExternalService,
                    _logger,
                    _moduleSettings,
                    _закупкаEditorsCoordinator,
                    _загрузкаЗакупокИзЕисJobPool))
                {
                    автозагрузкаЗакупокИзЕисService.Load();
                }
            }
            catch (Exception e)
            {
                _logger.Error("Ошибка в периодическом задании автозагрузки закупок \r\n{0}", e);
            }
        }


    }
}
