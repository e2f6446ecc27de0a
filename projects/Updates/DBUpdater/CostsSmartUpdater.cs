/*
 * Brings the database forward one version at a time until it reaches an expected version, using
 * update items keyed by the version each produces. Each pass reads the current version from the
 * database, runs the item for the next version, and then reads again. Because of this, every item
 * must store its own new version, and a version seen twice stops the run with an error. The run
 * ends when no further item applies. At that point the database must sit exactly at the expected
 * version, with no item defined beyond it.
 */
namespace DBUpdater
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Costs.NH;
    using Mirivex.Clr;
    using Mirivex.NHibernate;
    using NHibernate;

    public class CostsSmartUpdater
    {
        private readonly ILog logger;

        public CostsSmartUpdater(ILog logger)
        {
            this.logger = logger;
        }

        public void RunSmartUpdate(ISessionFactory sessionFactory, Dictionary<int, IUpdateItem> scripts, int expectedDbVersion)
        {
            if (sessionFactory == null)
            {
                throw new ArgumentNullException("sessionFactory");
            }

            this.logger.Debug("found updates : {0}", string.Join(", ", scripts.Keys.Select(x => x.ToString())));

            // Versions from which an update has already started. A repeat means the last update
            // did not advance the stored version.
            Dictionary<int, bool> existverions = new Dictionary<int, bool>();

            var cont = false;

            while (!cont)
            {
                var v = DBVersion.GetVersion(sessionFactory);

                if (!v.HasValue)
                {
                    this.logger.Error("Запись о версии не найдена");
                    throw new Exception("Запись о версии не найдена");
                }

                this.logger.Info("Текущая версия {0}", v);

                if (existverions.ContainsKey(v.Value))
                {
                    this.logger.Error("Похоже что забыли в каком-то скрипте установить новую версию");
                    throw new Exception("Похоже что забыли в каком-то скрипте установить новую версию");
                }

                var nextversion = v.Value + 1;

                // Items above the expected version are never run. For example, with current 777,
                // expected 779 and items for 778 to 780, items 778 and 779 run, and then the pass
                // at 779 ends the loop.
                if (scripts.ContainsKey(nextversion) && nextversion <= expectedDbVersion)
                {
                    existverions.Add(v.Value, true);
                    this.logger.Info("Запущено обновление до версии {0}", nextversion);

                    var start = DateTime.Now.Ticks;

                    var upd = scripts[nextversion];
                    try
                    {
                        upd.Update(sessionFactory);
                        // The divisor is 10,000,000 (100000000 with scale 1), the number of ticks
                        // per second, so 25,000,000 elapsed ticks log as 2.500 seconds.
                        this.logger.Info("Обновление номер {0} выполнено за {1:f3} сек.", nextversion, (decimal)(DateTime.Now.Ticks - start) / new decimal(100000000, 0, 0, false, 1));
                    }
                    catch (Exception e)
                    {
                        this.logger.Error("Обновление номер {0} ошибка: \r\n{1}", nextversion, e);
                        // The failing version goes into the message, and the original exception is
                        // kept as the inner exception.
                        throw new Exception(string.Format("Ошибка обновления {0}", nextversion), e);
                    }
                }
                else
                {
                    cont = true;
                    if (expectedDbVersion == v)
                    {
                        this.logger.Info("Обновление на требуемую версию завершено. Текущая версия базы {0}", v);
                    }
                    else
                    {
                        this.logger.Error("Обновили на версию {0}. Требовалось обновить на версию {1}", v, expectedDbVersion);
                        throw new Exception("Не та версия");
                    }

                    // Reaching the expected version still fails if an item exists for the version
                    // after it.
                    if (scripts.ContainsKey(expectedDbVersion + 1))
                    {
                        this.logger.Info("Найден скрипт на версию большую чем требуемая. Требуемая версия {0}",
                            expectedDbVersion);
                        throw new Exception("Не та версия");
                    }
                }
            }
        }
    }
}
