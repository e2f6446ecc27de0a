/*
 * Counts records per entity type with DbStatistics inside a transaction on the NHibernate session.
 * It packs the counts into a compact JSON object keyed by each type's short name and sends it as
 * one statistics event. Any failure, including a unit of work that is not an NHUnitOfWork, is
 * logged and no event is sent.
 */
using System;
using Newtonsoft.Json;
using Mirivex.NHibernate;
using Costs.NH;
using Costs.Statistic;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
  {
  public class DbStatisticsService
    {
    private readonly ILog logger;
    private readonly IUnitOfWorkFactory uowFactory;

    public DbStatisticsService(ILog logger, IUnitOfWorkFactory uowFactory)
      {
      this.logger = logger;
      this.uowFactory = uowFactory;
      }

    public void DoWork()
      {
      try
        {
        System.Collections.Generic.IDictionary<Type, int> dictionary;
        using (var uow = uowFactory.Create())
        using (uow.BeginTransaction())
          dictionary = DbStatistics.GetStatistics(((NHUnitOfWork) uow).Session);
        var statisticsJson = new JObject();

        foreach (var pair in dictionary)
          statisticsJson.Add(pair.Key.Name, pair.Value);

        Statistics.Event("Database statistics", "CountAll", statisticsJson.ToString(Formatting.None));
        }
      catch (Exception ex)
        {
        logger.Error("Ошибка отправки статистики по базе данных: \r\n{0}", ex);
        }
      }
    }
  }
