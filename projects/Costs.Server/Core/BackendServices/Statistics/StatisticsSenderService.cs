/*
 * Final step before an event leaves the server. It adds the licensee's ИНН and КПП and a running
 * sequence number to the URL parameters and label properties, merges the properties into the
 * label, and hands the result to the content sender. License data is cached and re-read from the
 * license guard at most once an hour. The counter is shared by all calls on this instance.
 */
using Costs.Server.Core.ExternalServices;
using Costs.Statistic.Статистика;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Costs.Server.Core.BackendServices.Statistics
{
    class StatisticsSenderService : IStatisticsSenderService
    {
        private readonly IStatisticsContentSenderService _senderService;
        private readonly ILicenseGuardService _licenseGuardService;
        private readonly IDateTimeSource _dateTimeSource;
        private StatisticsLicenseInfo _licenseInfo;
        private long _sequenceNumber;
        private DateTime _licenseReadTime = DateTime.MinValue;

        public StatisticsSenderService(IStatisticsContentSenderService senderService,
            ILicenseGuardService licenseGuardService,
            IDateTimeSource dateTimeSource)
        {
            _senderService = senderService;
            _licenseGuardService = licenseGuardService;
            _dateTimeSource = dateTimeSource;
        }

        public void Send(string label, Dictionary<string, string> urlParams,
            Dictionary<string, string> labelProps)
        {
            var licenseInfo = GetLicenseInfo();

            // The userid parameter is set only when license data exists, but inn and kpp are
            // always written, as empty strings when license data is missing.
            if (licenseInfo != null)
            {
                urlParams["userid"] = licenseInfo.ИНН;
            }

            labelProps["inn"] = licenseInfo?.ИНН ?? "";
            labelProps["kpp"] = licenseInfo?.КПП ?? "";

            var counter = GetNextCounter();
            labelProps["sequenceNumber"] = counter.ToString();

            var content = StatisticCollectorHelpers.AddAdditionalInfoToLabel(label, labelProps);
            _senderService.SendContent(content, urlParams);
        }

        private long GetNextCounter()
        {
            // Interlocked keeps the numbers unique across concurrent sends, and the first event
            // gets 1.
            return Interlocked.Increment(ref _sequenceNumber);
        }

        private StatisticsLicenseInfo GetLicenseInfo()
        {
            var now = _dateTimeSource.GetDateTime();
            // The license is read when nothing is cached or the last read is more than an hour
            // old. For example, after a read at 10:00, a call at 10:59 reuses the cache and a call
            // at 11:01 reads again.
            if (_licenseInfo == null || _licenseReadTime < now.AddHours(-1))
            {
                var license = _licenseGuardService.GetGuard()?.LicenseInfo?.License;
                // When no license is available, null is returned and the read time is left
                // unchanged, so the next call tries again. Any earlier cached value is not
                // returned in this case.
                if (license == null)
                {
                    return null;
                }

                _licenseReadTime = now;
                _licenseInfo = new StatisticsLicenseInfo()
                {
                    ИНН = license.ИНН,
                    КПП = license.КПП,
                };
            }

            return _licenseInfo;
        }
    }
}
