/*
 * Deletes orphan purchase-related records through the repository in batches of 10 until a batch
 * removes nothing. If anything was removed, it logs the total and sends a Clean statistics event.
 * An exception ends the loop, is logged with the server exception text and is reported as a
 * CleanError event.
 */
using System;
using Costs.Domain;
using Costs.Server.ExceptionUtilities;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
  {
  public class OrphanCleanerService
    {
    private const int BatchSize = 10;

    public OrphanCleanerService(ILog logger, IUnitOfWorkFactory uowFactory, IЗакупкаRepository закупкаRepository)
      {
      this.logger = logger;
      this.uowFactory = uowFactory;
      this.закупкаRepository = закупкаRepository;
      }

    public void DoWork()
      {
      try
        {
        var removed = 0;

        int delta;
        // The loop ends only when DeleteOrphans returns 0. Example: returns of 10, 10, 3 and 0
        // give four calls and removed = 23.
        do
          {
          delta = закупкаRepository.DeleteOrphans(uowFactory, logger, BatchSize);
          removed += delta;
          }
        while (delta != 0);

        // Nothing is logged or reported when no orphans were found.
        if (removed != 0)
          {
          logger.Info("Всего удалено мусорных объектов: {0}", removed);
          Statistics.Event(nameof(OrphanCleanerService), "Clean", removed.ToString());
          }
        }
      catch (Exception e)
        {
        logger.Error("Удаление сирот. Необработанное исключение: \r\n{0}", e.PrintServerException());
        Statistics.Event(nameof(OrphanCleanerService), "CleanError", e.Message);
        }
      }

    private readonly ILog logger;
    private readonly IUnitOfWorkFactory uowFactory;
    private readonly IЗакупкаRepository закупкаRepository;
    }
  }
