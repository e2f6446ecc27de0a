/*
 * Provides the notification list, built from the purchase repository and kept in the process-wide
 * default MemoryCache under one key for ten minutes. GetAll runs one caller at a time behind a
 * lock. It reuses the cached list only while the repository's latest notification ID is not above
 * the largest ID in the cache, and otherwise rebuilds it. Rebuilding keeps the first stage
 * notification for each KeyDate and all other notifications, and adds a license expiry
 * notification when the mapper produces one. ClearCache removes the entry so the next call
 * rebuilds.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using Mirivex.NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using Costs.Server.Core.BackendServices;
using Costs.Server.Controllers;

namespace Costs.Server.Уведомления
{
    public class NotificationsManager : INotificationsManager
    {
        private object getAllLock = new object();
        private const string NotificationsCacheKey = "Notifications";

        private readonly IUnitOfWorkFactory uowFactory;
        private readonly ILicenseGuardService _licenseGuardService;
        private readonly IЗакупкаRepository repository;
        /// <summary>
        /// MemoryCache.Default is shared across the process, so every instance of this class and
        /// any other user of the default cache see the same entry under this key.
        /// </summary>
        private MemoryCache cache = MemoryCache.Default;

        public NotificationsManager(IЗакупкаRepository repository, IUnitOfWorkFactory uowFactory, ILicenseGuardService licenseGuardService)
        {
            this.repository = repository;
            this.uowFactory = uowFactory;
            this._licenseGuardService = licenseGuardService;
        }

        public void ClearCache()
        {
            if (cache.Contains(NotificationsCacheKey))
            {
                cache.Remove("Notifications");
            }
        }

        public IList<Уведомление> GetAll()
        {
            lock (getAllLock)
            {
                using (IUnitOfWork uow = uowFactory.Create())
                {
                    using (IGenericTransaction tran = uow.BeginTransaction(TransactionMode.ReadCommitted))
                    {
                        // If the latest ID is null, or the cached list is empty, the cache is
                        // skipped and the list is rebuilt. With a cached maximum ID of 57, a
                        // latest ID of 57 reuses the cache and 58 rebuilds it.
                        int? id = repository.GetNotificationsLastId(uow);
                        if (cache.Contains(NotificationsCacheKey))
                        {
                            var result = cache.Get(NotificationsCacheKey) as IList<КэшУведомлений>;

                            if (id.HasValue)
                            {
                                if (result.Count > 0 && id <= result.Max(x => x.Id))
                                {
                                    // Each cache hit maps the cached entries into new notification
                                    // objects, so callers get a fresh list every time.
                                    return result.Select(x => MapperКэшУведомленийToУведомление.Map(x)).ToList();
                                }
                            }
                        }

                        var notifications = repository.GetNotifications(uow);

                        // Stage notifications are grouped by KeyDate and the first of each group
                        // is kept. Three stage notifications on two dates leave two entries, and
                        // they come before the other notifications in the result.
                        List<КэшУведомлений> stateUpdatedNotifications = notifications
                            .Where(x => x.NotificationType == NotificationType.ЭтапПроведения)
                            .GroupBy(x => x.KeyDate)
                            .Select(x => x.First())
                            .ToList();

                        var not = notifications
                            .Where(x => x.NotificationType != NotificationType.ЭтапПроведения)
                            .ToList();

                        var list = new List<КэшУведомлений>();
                        list.AddRange(stateUpdatedNotifications);
                        list.AddRange(not);

                        var fetcher = new УведомлениеОбОкончанииЛицензииFetcher(_licenseGuardService);

                        // The fetched license expiry notification is mapped into a cache entry,
                        // and it is added only when that mapping gives a non-null value.
                        КэшУведомлений notification = MapperКэшУведомленийToУведомление.Map(fetcher.GetУведомлениеОбОкончанииЛицензии());
                        if (notification != null)
                        {
                            list.Add(notification);
                        }

                        // MemoryCache.Add leaves an entry that already exists in place, so the
                        // rebuilt list is stored only when no entry is present. The list built
                        // here is still the one returned.
                        cache.Add(NotificationsCacheKey, list, DateTimeOffset.UtcNow.AddMinutes(10));

                        return list.Select(x => MapperКэшУведомленийToУведомление.Map(x)).ToList();
                    }
                }
            }
        }
    }
}
