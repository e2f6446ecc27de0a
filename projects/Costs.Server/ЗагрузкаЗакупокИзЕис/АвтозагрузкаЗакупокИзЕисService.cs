using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.Server.BackendServices;
using Costs.Server.BackendServices.ЗагрузкаЗакупокИзЕис;
using Mirivex.Clr;
using Mirivex.Domain;
using Закон = Mirivex.Domain.Standard_1_2.Закон;
using SimpleDate = Costs.ClientApi.Interfaces.SimpleDate;
using SimpleDateInterval = Costs.ClientApi.Interfaces.SimpleDateInterval;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    /// <summary>
    /// One run of the periodic purchase auto-load (АвтозагрузкаЗакупокTask): for every customer it searches the
    /// portal for purchases with any activity in the last days, matches them with the database and saves them the
    /// way the list-load job does (search, load, association, save), marked as ModificationSource.EisImportАвтозагрузка.
    /// A run is skipped while a user's EIS load job is active; purchases open in an editor are not overwritten.
    /// </summary>
    public class АвтозагрузкаЗакупокИзЕисService : IDisposable
    {
        /// <summary>
        /// How many days back the activity search reaches (the task runs every few hours; the margin covers missed runs).
        /// </summary>
        private const int ДнейАктивности = 14;

        private readonly IUnitOfWorkFactory _uowFactory;
        private readonly IЗаказчикRepository _заказчикRepository;
        private readonly ЗакупкаEisSearchService _закупкаEisSearchService;
        private readonly ЗакупкаБдSearchService _закупкаБдSearchService;
        private readonly ЗакупкаEisLoadService _закупкаEisLoadService;
        private readonly ЗакупкаSaveService _закупкаSaveService;
        private readonly ILog _logger;
        private readonly IModuleSettings _moduleSettings;
        private readonly IЗакупкаEditorsCoordinator _закупкаEditorsCoordinator;
        private readonly ЗагрузкаЗакупокИзЕисJobPool _загрузкаЗакупокИзЕисJobPool;
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        public АвтозагрузкаЗакупокИзЕисService(
            IUnitOfWorkFactory uowFactory,
            IЗаказчикRepository заказчикRepository,
            ЗакупкаEisSearchService закупкаEisSearchService,
            ЗакупкаБдSearchService закупкаБдSearchService,
            ЗакупкаEisLoadService закупкаEisLoadService,
            ЗакупкаSaveService закупкаSaveService,
            IЗагрузкаЗаказчикаService загрузкаЗаказчикаService,
            ILog logger,
            IModuleSettings moduleSettings,
            IЗакупкаEditorsCoordinator закупкаEditorsCoordinator,
            ЗагрузкаЗакупокИзЕисJobPool загрузкаЗакупокИзЕисJobPool)
        {
            _uowFactory = uowFactory ?? throw new ArgumentNullException(nameof(uowFactory));
            _заказчикRepository = заказчикRepository ?? throw new ArgumentNullException(nameof(заказчикRepository));
            _закупкаEisSearchService = закупкаEisSearchService ?? throw new ArgumentNullException(nameof(закупкаEisSearchService));
            _закупкаБдSearchService = закупкаБдSearchService ?? throw new ArgumentNullException(nameof(закупкаБдSearchService));
            _закупкаEisLoadService = закупкаEisLoadService ?? throw new ArgumentNullException(nameof(закупкаEisLoadService));
            _закупкаSaveService = закупкаSaveService ?? throw new ArgumentNullException(nameof(закупкаSaveService));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _moduleSettings = moduleSettings ?? throw new ArgumentNullException(nameof(moduleSettings));
            _закупкаEditorsCoordinator = закупкаEditorsCoordinator ?? throw new ArgumentNullException(nameof(закупкаEditorsCoordinator));
            _загрузкаЗакупокИзЕисJobPool = загрузкаЗакупокИзЕисJobPool ?? throw new ArgumentNullException(nameof(загрузкаЗакупокИзЕисJobPool));
        }

        /// <summary>
        /// Loads every customer in turn; a failure for one customer is logged and the next one is loaded.
        /// </summary>
        public void Load()
        {
            if (_загрузкаЗакупокИзЕисJobPool.HasActiveJobs())
            {
                _logger.Info("Автозагрузка пропущена: выполняется загрузка закупок из ЕИС пользователем", Array.Empty<object>());
                return;
            }

            IList<Заказчик> заказчики;
            using (var uow = _uowFactory.Create())
            {
                заказчики = _заказчикRepository.GetAll(uow);
            }

            foreach (var заказчик in заказчики)
            {
                if (_cancellationTokenSource.IsCancellationRequested)
                    return;
                try
                {
                    LoadЗаказчик(заказчик);
                }
                catch (Exception e)
                {
                    _logger.Error("Ошибка автозагрузки закупок заказчика {0} \r\n{1}", заказчик.Id, e);
                }
            }
        }

        private void LoadЗаказчик(Заказчик заказчик)
        {
            // Without a register number, a code or an INN the portal cannot be searched for this customer.
            if (string.IsNullOrEmpty(заказчик.РеестровыйНомерВСПЗ) && string.IsNullOrEmpty(заказчик.ИКО) && string.IsNullOrEmpty(заказчик.ИНН))
                return;

            var token = _cancellationTokenSource.Token;
            var сегодня = DateTime.Today;
            var pars = new ЗакупкаSearchParams
            {
                ЗаказчикId = заказчик.Id,
                ДатаЛюбойАктивности = new SimpleDateInterval
                {
                    FirstDate = new SimpleDate(сегодня.AddDays(-ДнейАктивности)),
                    LastDate = new SimpleDate(сегодня)
                },
                Законы = GetЗаконы()
            };

            var ids = _закупкаEisSearchService.GetEisIdsInfo(заказчик.ИНН, заказчик.КПП, заказчик.РеестровыйНомерВСПЗ, pars).ToZakupkiEisIds();
            if (token.IsCancellationRequested)
                return;

            var projectionFilter = ЗакупкаEisProjectionUtils.ConvertToFilter(pars, pars.Законы.Count == 1 ? pars.Законы.Single() : (Закон?)null);
            var бдResults = _закупкаБдSearchService.LoadProjectionsByRegnums(заказчик.Id, ids, projectionFilter, token);
            var закупкиИзЕис = _закупкаEisLoadService.GetЗакупкиИзЕис(заказчик.Id, ids, _ => { }, token);
            if (token.IsCancellationRequested)
                return;

            var projections = закупкиИзЕис.ImportResultItems
                .Select(x => new ЗакупкаEisProjection(x.Value.ImportedЗакупка, x.Value.ImportResultItemGuid, x.Value.ЗакупкаParsingErrorsAndWarnings.Warnings.Select(xx => xx.Message).ToList(), x.Value.ЗакупкаParsingErrorsAndWarnings.Errors.Select(xx => xx.Message).ToList()))
                .ToList();
            var correspondences = new ЗакупкаAssotiationService().FindCorrespondences(бдResults, projections);

            // Records with parse errors are not saved; a purchase someone has open in an editor is left as it is.
            var toSave = correspondences
                .Where(x => !(x.ЗакупкаИзЕисProjection.Errors?.Count > 0))
                .Where(x => x.ЗакупкаИзБазыProjection == null || !_закупкаEditorsCoordinator.GetEditorSessions(x.ЗакупкаИзБазыProjection.ЗакупкаId).Any())
                .ToList();
            if (toSave.Count == 0)
                return;

            var options = new ЗагрузкаЗакупокSettings
            {
                Create223 = true,
                Create44 = true,
                PartsToOverwrite44 = PurchasePart.Все,
                PartsToOverwrite223 = PurchasePart.Все,
                Sids44 = pars.Законы.Contains(Закон.ФЗ_44),
                Sids223 = pars.Законы.Contains(Закон.ФЗ_223)
            };

            var result = _закупкаSaveService.MergeWithDbAndSaveЗакупки(
                toSave, _ => { }, закупкиИзЕис, options, token, null, false, ModificationSource.EisImportАвтозагрузка);
            _logger.Info("Автозагрузка закупок заказчика {0}: найдено {1}, сохраняется {2}, ошибка: {3}",
                заказчик.Id, correspondences.Count, toSave.Count, result.Failed ? result.FailedReason : "нет");
        }

        /// <summary>
        /// The laws the module is set to work under; both when it is set to none in particular.
        /// </summary>
        private IList<Закон> GetЗаконы()
        {
            switch (_moduleSettings.ИспользуемыйЗакон)
            {
                case Закон.ФЗ_44:
                    return new List<Закон> { Закон.ФЗ_44 };
                case Закон.ФЗ_223:
                    return new List<Закон> { Закон.ФЗ_223 };
                default:
                    return new List<Закон> { Закон.ФЗ_44, Закон.ФЗ_223 };
            }
        }

        public void Dispose()
        {
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
        }
    }
}
