/*
 * Sends a statistics event at most once per 30 days. The event counts payment-plan groups of
 * purchase notices and contracts that, within one budget code and year, mix more than one funding
 * source or more than one article. DoWork reads the last send time from key-value storage and
 * builds the counts through GetИФStatistics in one read-only transaction. It then serializes the
 * counts as a compact JSON object and saves the new send time only after the event call. Any
 * exception is logged and swallowed, so the time is not saved and the next run tries again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.KeyValueLib;
using Costs.Statistic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
{
    public class ИФStatisticsService
    {
        private readonly ILog logger;
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly IRepository<Закупка> закупкаRepository;
        private readonly IKeyValueStorage keyValueStorage;

        public ИФStatisticsService(
            ILog logger,
            IUnitOfWorkFactory uowFactory,
            IRepository<Закупка> закупкаRepository,
            IKeyValueStorage keyValueStorage)
        {
            this.logger = logger;
            this.uowFactory = uowFactory;
            this.закупкаRepository = закупкаRepository;
            this.keyValueStorage = keyValueStorage;
        }

        public void DoWork()
        {
            try {
                // When no date has been stored, DateTime.MinValue makes the 30-day check pass on
                // the first run.
                DateTime  sentTime = keyValueStorage.LoadDateValue("ифСтатSentDate", DateTime.MinValue).Value;
                // Example: if the last send was at 10:00 on some day, the next send happens on the
                // first run at or after 10:00 thirty days later.
                if (sentTime.AddDays(30) <= DateTime.Now) {
                    var result = GetИФStatistics();

                    var jobj = new JObject();
                    foreach (var x in result) {
                        // JObject.Add throws on a duplicate key; the keys from the three Add
                        // methods are all distinct.
                        jobj.Add(x.Key, x.Value);
                    }

                    Statistics.Event("Database statistics", "ИФ", jobj.ToString(Formatting.None));

                    // Saved only after the event call returns, so an error above leaves the old
                    // date in place and the send is retried on the next run.
                    keyValueStorage.SaveDateValue("ифСтатSentDate", DateTime.Now);
                }
            }
            catch (Exception exp) {
                logger.Error("Ошибка отправки статистики по ИФ: \r\n{0}", exp);
            }
        }

        /// <summary>
        /// Public so the counts can be read without sending them. Each key is added exactly once,
        /// since Dictionary.Add would throw on a repeat.
        /// </summary>
        public IDictionary<string, int> GetИФStatistics()
        {
            var result = new Dictionary<string, int>();
            using (var uow = uowFactory.Create()) {
                using (uow.BeginTransaction(TransactionMode.ReadOnly)) {

                    AddПпгStat(uow, result);
                    AddИзвещениеStat(uow, result);
                    AddКонтрактStat(uow, result);

                    return result;
                }
            }
        }

        /// <summary>
        /// Loads every purchase that has a contract, then groups each contract's explicit
        /// payment-plan rows by budget code and year. A group adds one to a count when it holds
        /// more than one distinct value. Example: rows (code A, 2020, source 1, article X) and
        /// (code A, 2020, source 2, article X) add 1 to the funding count and 0 to the article
        /// count.
        /// </summary>
        private void AddКонтрактStat(IUnitOfWork uow, Dictionary<string, int> result)
        {
            int countРазныеИфВКонтракте = 0;
            int countРазныеСтатьиВКонтракте = 0;
            IEnumerable<Контракт> контракты = закупкаRepository.GetAll(uow, x => x.Контракт != null)
                .Select(x => x.Контракт)
                .ToArray();
            foreach (var k in контракты) {
                var groups = k.ExplicitSpecifiedПланОплаты.GroupBy(
                    x => Tuple.Create(x.КБК.With(xx => xx.Код), x.Год));
                foreach (var group in groups) {
                    if (group.Select(x => x.ИсточникФинансирования)
                            .Distinct()
                            .Count() > 1) {
                        countРазныеИфВКонтракте++;
                    }

                    if (group.Select(x => x.Статья)
                            .Distinct()
                            .Count() > 1) {
                        countРазныеСтатьиВКонтракте++;
                    }
                }
            }

            result.Add("countРазныеИфВКонтракте", countРазныеИфВКонтракте);
            result.Add("countРазныеСтатьиВКонтракте", countРазныеСтатьиВКонтракте);
        }

        /// <summary>
        /// Uses the same counting as for contracts, applied to each purchase's explicit procurement
        /// planning and its payment plans.
        /// </summary>
        private void AddИзвещениеStat(IUnitOfWork uow, Dictionary<string, int> result)
        {
            int countРазныеИфВИзвещении = 0;
            int countРазныеСтатьиВИзвещении = 0;
            IEnumerable<ПланированиеЗакупки> извещения = закупкаRepository
                .GetAll(uow, x => x.ExplicitSpecifiedПланированиеЗакупки != null)
                .Select(x => x.ExplicitSpecifiedПланированиеЗакупки).ToArray();
            foreach (var и in извещения) {
                var groups = и.ExplicitSpecifiedПланыОплаты
                    .GroupBy(x => Tuple.Create(x.КБК.Код, x.Год));
                foreach (var group in groups) {
                    if (group.Select(x => x.ИсточникФинансирования)
                        .Distinct()
                        .Count() > 1) {
                        countРазныеИфВИзвещении++;
                    }

                    if (group.Select(x => x.Статья)
                        .Distinct()
                        .Count() > 1) {
                        countРазныеСтатьиВИзвещении++;
                    }
                }
            }

            result.Add("countРазныеИфВИзвещении", countРазныеИфВИзвещении);
            result.Add("countРазныеСтатьиВИзвещении", countРазныеСтатьиВИзвещении);
        }

        private void AddПпгStat(IUnitOfWork uow, Dictionary<string, int> result)
        {
            int countРазныеИфВПпг = 0;
            int countРазныеСтатьиВПпг = 0;
            result.Add("countРазныеИфВПпг", countРазныеИфВПпг);
            result.Add("countРазныеСтатьиВПпг", countРазныеСтатьиВПпг);
        }
    }
}
