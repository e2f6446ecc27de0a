/*
 * Runs a one-time data step: on the first run it fills the customer payment-details directory from
 * all purchases in one transaction and then sets a key-value flag. Once the flag is set, later
 * calls return at once. Any failure is logged and leaves the flag unset, so the next call runs the
 * fill again.
 */
using System;
using Costs.Domain;
using Costs.KeyValueLib;
using Costs.Server.BackendServices;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
  {
  public class DbUpgradeTask
    {
    public DbUpgradeTask(
      ILog logger,
      IПлатежныеРеквизитыЗаказчикаFillService платежныеРеквизитыЗаказчикаFillService,
      IЗакупкаRepository закупкаRepository, 
      IUnitOfWorkFactory unitOfWorkFactory,
      IKeyValueStorage keyValueStorage)
      {
      _logger = logger;
      _платежныеРеквизитыЗаказчикаFillService = платежныеРеквизитыЗаказчикаFillService;
      _закупкаRepository = закупкаRepository;
      _unitOfWorkFactory = unitOfWorkFactory;
      _keyValueStorage = keyValueStorage;
      }

    public void DoWork()
      {
      try
        {
        // An absent key reads as false, so a fresh installation runs the fill.
        if (_keyValueStorage.LoadBoolValue(upgradedKey, false))
          return;
        
        // при первом запуске после обновления сервера...
        _logger.Info("Инициализация справочника платежных реквизитов заказчика");

        using (var uow = _unitOfWorkFactory.Create())
        using (var tx = uow.BeginTransaction())
          {
          var закупки = _закупкаRepository.GetAll(uow);
          _платежныеРеквизитыЗаказчикаFillService.AddNewFromЗакупки(uow, закупки);
          tx.Commit();
          }

        // Saved only after the commit; if saving the flag fails, the next run repeats
        // AddNewFromЗакупки over data that is already filled.
        _keyValueStorage.SaveBoolValue(upgradedKey, true);
        }
      catch (Exception exc)
        {
        _logger.Error("Ошибка в {0} \r\n{1}", nameof(DbUpgradeTask), exc);
        }
      }

    /// <summary>
    /// Changing this key makes every server run the fill again.
    /// </summary>
    private const string upgradedKey = "upgraded_ПлатежныеРеквизитыЗаказчика";
    private readonly ILog _logger;
    private readonly IПлатежныеРеквизитыЗаказчикаFillService _платежныеРеквизитыЗаказчикаFillService;
    private readonly IЗакупкаRepository _закупкаRepository;
    private readonly IUnitOfWorkFactory _unitOfWorkFactory;
    private readonly IKeyValueStorage _keyValueStorage;
    }
  }
