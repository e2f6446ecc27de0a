/*
 * Picks between the online and offline standard contract sources with a time-based back-off. It
 * tries online when no retry moment is set or that moment has passed. On any exception it logs the
 * error, sets a retry moment two hours ahead and serves the file copy. Until then, calls skip the
 * network and read the file directly.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using System;
using System.Collections.Generic;

namespace Costs.Server.ExternalServices
{
    public class ТиповойКонтрактUniversalService : IТиповойКонтрактService
    {
        private readonly ILog log;
        private ТиповойКонтрактOnlineService типовойКонтрактOnlineService;
        private ТиповойКонтрактOfflineService типовойКонтрактOfflineService = new ТиповойКонтрактOfflineService();
        /// <summary>
        /// Null means online is tried on the next call; a value is the earliest local time at which
        /// online is tried again.
        /// </summary>
        private DateTime? restoreConnectionMoment;

        public ТиповойКонтрактUniversalService(ТиповойКонтрактOnlineService типовойКонтрактOnlineService, ILog log)
        {
            this.типовойКонтрактOnlineService = типовойКонтрактOnlineService;
            this.log = log;
        }

        public List<ТиповойКонтракт> GetStandardContracts()
        {
            if (restoreConnectionMoment == null || restoreConnectionMoment <= DateTime.Now)
            {
                try
                {
                    var result = типовойКонтрактOnlineService.GetStandardContracts();
                    // A success clears the back-off, so the following call also goes online.
                    restoreConnectionMoment = null;
                    return result;
                }
                catch (Exception exc)
                {
                    // Example: a failure at 10:00 sets 12:00. Calls before 12:00 read the file,
                    // and the first call at or after 12:00 retries online. If the offline read
                    // also throws, that exception escapes.
                    restoreConnectionMoment = DateTime.Now.AddHours(2);
                    log.Error("типовойКонтрактOnlineService.GetStandardContracts() failed: {0}", exc);
                    return типовойКонтрактOfflineService.GetStandardContracts();
                }
            }

            log.Debug("типовойКонтрактOfflineService.GetStandardContracts");
            return типовойКонтрактOfflineService.GetStandardContracts();
        }
    }
}
