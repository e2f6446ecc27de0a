/*
 * Runs database integrity checks through DbChecker over all table names and records the outcome in
 * ServerStateInfo.DbCheckFailTimeUtc: null means good, a UTC time marks the failure. The
 * non-blocking check only marks the database bad and sends a warning event. The blocking check can
 * stop the service. Each check tries up to five times with one-minute pauses and can be turned off
 * in the check settings.
 */
using System;
using System.Threading;
using Costs.ClientApi.Core;
using Costs.DbConnectivity;
using Costs.Server.BackendServices;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
{
  public class DbCheckTask
  {
    public DbCheckTask(
      ILog logger,
      IUnitOfWorkFactory unitOfWorkFactory,
      ServerStateInfo serverStateInfo,
      ICostsServiceStopper costsServiceStopper)
      {
      this.logger = logger;
      this.serverStateInfo = serverStateInfo;
      this.costsServiceStopper = costsServiceStopper;
      dbChecker = new DbChecker(unitOfWorkFactory, CostsDbMetadata.AllTableNames, logger);
      }

    /// <summary>
    /// After five false results the database is marked bad but the service keeps running. The sleep
    /// also follows the fifth attempt, so a full failure takes about five minutes.
    /// </summary>
    public void CheckNoLock()
      {
      var settings = CostsDbConnectivityConfiguration.SingletonCostsDbCheckSettingsManager.ReadSettings();

      // Missing settings count as enabled.
      if ((settings?.DisableNonBlockingCheck ?? false))
        return;

      const int retryCount = 5;

      for (int i = 0; i < retryCount; i++)
        {
        if (dbChecker.CheckSuperQuickNoLock())
          {
          MarkDbGood();
          return;
          }

        logger.Debug("sleep");
        Thread.Sleep(TimeSpan.FromMinutes(1));
        }

      Statistics.Event(new DbChkFailed.UserWillBeWarned());
      logger.Info("DbChkFailed.UserWillBeWarned");
      MarkDbBad();
      }

    /// <summary>
    /// A true result from CheckQuick means the check finished, and damaged then decides the
    /// outcome: damaged data stops the service and marks the database bad. If the check never
    /// finishes within five tries, the service is stopped without changing DbCheckFailTimeUtc.
    /// </summary>
    public void CheckWithLock()
      {
      var settings = CostsDbConnectivityConfiguration.SingletonCostsDbCheckSettingsManager.ReadSettings();

      if ((settings?.DisableBlockingCheck ?? false))
        return;

      const int retryCount = 5;

      for (int i = 0; i < retryCount; i++)
        {
        if (dbChecker.CheckQuick(out var damaged))
          {
          if (damaged)
            {
            ShutdownCostsService();
            MarkDbBad();
            }
          else
            MarkDbGood();

          return;
          }

        logger.Debug("sleep");
        Thread.Sleep(TimeSpan.FromSeconds(60));
        }
      ShutdownCostsService();
      }

    private void ShutdownCostsService()
      {
      logger.Info("DbChkFailed.ServerShutdown. Обнаружена проблема с базой данных. Сервер будет остановлен");
      Statistics.Event(new DbChkFailed.ServerShutdown());
      costsServiceStopper.Stop();
      }

    private void MarkDbGood()
      {
      logger.Info("База ОК");
      serverStateInfo.DbCheckFailTimeUtc = null;
      }

    private void MarkDbBad()
      {
      logger.Error("Не удалось подтвердить работоспособность базы данных");
      serverStateInfo.DbCheckFailTimeUtc = DateTimeOffset.UtcNow;
      }

    private readonly ILog logger;
    private readonly ServerStateInfo serverStateInfo;
    private readonly ICostsServiceStopper costsServiceStopper;
    private readonly DbChecker dbChecker;
    }
  }
