/*
 * Queues statistics events and posts them to the statistics service in the background. SendContent
 * writes into a bounded channel without waiting; a worker started in the constructor reads it and
 * calls SendEvent per item, so callers never wait on the network. Dispose cancels the shared
 * token, stopping the worker at its next read. SendEvent can also be awaited directly for one
 * event.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Costs.Infrastructure;
using Costs.NetUtils;
using Mirivex.Clr;
using Mirivex.Helpers;

namespace Costs.Server.Core.ExternalServices
{
    public class StatisticsContentSenderService : IStatisticsContentSenderService, IDisposable
    {
        /// <summary>
        /// Channel capacity; with 100 events pending, writing a 101st discards the oldest instead
        /// of blocking.
        /// </summary>
        private const int EVENT_QUEUE_LENGTH = 100;
        private readonly ILog _logEvents;

        public StatisticsContentSenderService(ICostsServerOptions serverOptions, ILog log)
        {
            _httpClient = new HttpClient
            {
                BaseAddress = serverOptions.StatisticsServiceUrl,
            };
            _httpClient.DefaultRequestHeaders.ExpectContinue = false;
            _log = log;

            _channel = Channel.CreateBounded<StatisticsEvent>(new BoundedChannelOptions(EVENT_QUEUE_LENGTH)
            {
                FullMode = BoundedChannelFullMode.DropOldest
            });

            _cancellationTokenSource = new CancellationTokenSource();
            Task.Run(() => StartWorkerTask(_cancellationTokenSource.Token));

            _logEvents = new NLogLogger("stat");
        }

        public void Dispose()
        {
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
        }

        /// <summary>
        /// Cancellation makes ReadAsync throw OperationCanceledException outside the try, which
        /// ends the loop; failures from SendEvent are logged and the loop moves on.
        /// </summary>
        private async Task StartWorkerTask(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                var evt = await _channel.Reader.ReadAsync(cancellationToken);
                try
                {
                    await SendEvent(evt.label, evt.urlParams);
                }
                catch (Exception e)
                {
                    _log.Error("error sending stat: {0}", e);
                }
            }
        }

        public void SendContent(string label, IDictionary<string, string> urlParams)
        {
            // With DropOldest, TryWrite never waits for room, so this returns at once even when
            // the queue is full.
            _channel.Writer.TryWrite(new StatisticsEvent(){label = label, urlParams = urlParams});
        }

        public async Task SendEvent(string label, IDictionary<string, string> urlParams)
        {
            _logEvents.Debug(
                "sending stat label: {0} \nprops: \n{1}",
                label,
                urlParams.Stringify()
            );

            // The label itself is the request body, tagged as UTF-8 JSON; urlParams become the
            // query suffix after /event.
            var content = new StringContent(label, Encoding.UTF8, mediaType: "application/json");

            try
            {
                var response = await _httpClient
                    .PostAsync("/event" + UrlSuffixHelper.GenerateUrlSuffix(urlParams), content)
                    .ConfigureAwait(continueOnCapturedContext: false);

                // A non-success status is only logged with its numeric code, not thrown.
                if (!response.IsSuccessStatusCode)
                {
                    _log.Error("error sending stat: {0}", (int)response.StatusCode);
                }
            }
            catch (HttpRequestException e)
            {
                _log.Error("error sending stat: {0}", e);
            }
        }

        private readonly ILog _log;
        private readonly Channel<StatisticsEvent> _channel;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly HttpClient _httpClient;

        private class StatisticsEvent
        {
            public string label;
            public IDictionary<string, string> urlParams;
        }
    }
}
