/*
 * Applies numbered database update scripts one version at a time until the database reaches the
 * expected version. Each loop pass reads the stored version and runs the script keyed by that
 * version plus one, if it exists and does not pass the target. That script is relied on to raise
 * the stored version. One backup is taken before the first script runs.
 */
using System;
using System.Collections.Generic;
using Costs.NH;
using NHibernate;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace DBUpdater
{
	/// <summary>
	/// Умный обновлятор, 15.09.2014 17:50:50
	/// </summary>
	public class CostsSmartUpdater
	{
		private readonly ILog logger;

		public CostsSmartUpdater(ILog logger)
		{
			this.logger = logger;
		}

		public void RunSmartUpdate(ISessionFactory sessionFactory, Dictionary<int, IUpdateItem> scripts, IBackuper backuper,
			int expectedDbVersion)
		{
			if (sessionFactory == null)
			{
				throw new ArgumentNullException("sessionFactory");
			}
			// Позволит сделать забэкапить пред обновом всего
			bool isBackedUpPerformed = false;
			// Подсказка что обновление на эту версию вызвано повторно
			var updates = new Dictionary<int, bool>();
			var isUpdateBreak = false;
			while (!isUpdateBreak)
			{
				// Получение текущей версии базы
				int? dbVersion = DBVersion.GetVersion(sessionFactory);
				if (!dbVersion.HasValue)
				{
					logger.Error("Запись о версии не найдена");
					return;
				}
				logger.Info("Текущая версия {0}", dbVersion);
				// A version seen twice means the last script ran but left the stored version
				// unchanged; without this check the same script would run forever.
				if (updates.ContainsKey(dbVersion.Value))
				{
					logger.Error("Похоже что забыли в каком-то скрипте установить новую версию");
					return;
				}
				int nextVersion = dbVersion.Value + 1;
				// Example: stored 5, expected 7 runs scripts 6 and 7; at 7 the next key 8 exceeds
				// 7, so the loop ends.
				if (scripts.ContainsKey(nextVersion) && nextVersion <= expectedDbVersion)
				{
					// Делаем бэкап только если собираемся что-то обновить
					if (!isBackedUpPerformed)
					{
						isBackedUpPerformed = true;
						backuper.DoBackup(sessionFactory);
					}
					updates.Add(dbVersion.Value, true);
					logger.Info("Запущено обновление до версии {0}", nextVersion);
					long ticks = DateTime.Now.Ticks;
					IUpdateItem script = scripts[nextVersion];
					script.Logger = logger;
					script.Update(sessionFactory);
					// Ticks are 100 ns units, so dividing by 10,000,000 gives seconds.
					logger.Info("Обновление номер {0} выполнено за {1:f3} сек.", nextVersion, (DateTime.Now.Ticks - ticks) / 10000000m);
				}
				else
				{
					isUpdateBreak = true;
					if (expectedDbVersion == dbVersion)
					{
						logger.Info("Обновление на требуемую версию завершено. Текущая версия базы {0}", dbVersion);
					}
					else
					{
						logger.Error("Обновили на версию {0}. Требовалось обновить на версию {1}", dbVersion, expectedDbVersion);
					}
					// This only logs; a script above the target is never applied.
					if (scripts.ContainsKey(expectedDbVersion + 1))
					{
						logger.Info("Найден скрипт на версию большую чем требуемая. Требуемая версия {0}", expectedDbVersion);
					}
				}
			}
		}
	}
}
