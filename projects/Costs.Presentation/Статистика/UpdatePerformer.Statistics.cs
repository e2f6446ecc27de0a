/*
 * Wraps an update download so that its outcome and duration are sent as one statistics event.
 */
namespace Costs.Presentation.Статистика
{
    using System;
    using System.Diagnostics;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Presentation.Update;
    using Statistic;

    internal static class StatisticsExtensions
    {
        public static void GetUpdateAsyncAndSendStat(this UpdatePerformer updater, string link)
        {
            var stopwatch = new Stopwatch();
            Action<UpdateDownloadingArgs> handler = null;
            // The handler unsubscribes itself after the first outcome, so each call reports once:
            // the link, whether the status was Error, the error message in that case and the
            // elapsed milliseconds, as compact JSON.
            handler = args =>
            {
                stopwatch.Stop();
                dynamic params1 = new JObject();
                params1.Link = link;
                var fail = args.Status == UpdateDownloadingStatus.Error;
                params1.Fail = fail;
                if (fail)
                    params1.ErrorMessage = args.Error.Message;
                params1.TimeInMs = stopwatch.ElapsedMilliseconds;
                Statistics.Event("Info", "DownloadUpdate", params1.ToString(Formatting.None));
                updater.GetUpdateCompleted -= handler;
            };
            updater.GetUpdateCompleted += handler;
            // Timing starts just before the download, so it covers both the hash and executable
            // stages.
            stopwatch.Start();
            updater.GetUpdateAsync(link);
        }
    }
}
