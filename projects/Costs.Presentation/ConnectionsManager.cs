/*
 * Announces this running instance to a remote connections service every 3.3 seconds from a
 * background task started in the constructor, and withdraws it in Dispose. The instance record
 * holds a new Guid and the current user, machine and session. It is built once and reused for
 * every Add and for the final Remove, so the service always sees the same Id. The loop and Dispose
 * share the cancellation source and the _disposed flag, and the loop stops when either one signals
 * it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.Licensing;

namespace Costs.Presentation
{
    public class ConnectionsManager : IDisposable
    {
        private readonly IConnectionsRemoteService _connectionsRemoteService;
        private readonly ЗапущенныйЭкзмеплярInfo _запущенныйЭкзмеплярInfo;

        private Task _task;
        private volatile CancellationTokenSource _cancellationTokenSource;
        private volatile bool _disposed;

        private const double SendingPeriodInSec = 3.3;
        /// <summary>
        /// Three periods, i.e. a wait of at most 9.9 seconds.
        /// </summary>
        private const double WaitOnDisposeInSec = SendingPeriodInSec * 3;

        private readonly string sessionId;

        public ConnectionsManager(IConnectionsRemoteService connectionsRemoteService, string sessionId)
        {
            _connectionsRemoteService = connectionsRemoteService;
            this.sessionId = sessionId;
            _запущенныйЭкзмеплярInfo = new ЗапущенныйЭкзмеплярInfo
            {
                Id = Guid.NewGuid(),
                UserDomainName = Environment.UserDomainName,
                MachineName = Environment.MachineName,
                UserName = Environment.UserName,
                SessionId = sessionId,
                Linux = false
            };
            _cancellationTokenSource = new CancellationTokenSource();
            // Passing the token means the task does not start at all if cancellation comes first.
            // Once running, the loop holds its thread with Thread.Sleep for the life of the
            // object.
            _task = Task.Factory.StartNew(SendPeriodically, _cancellationTokenSource.Token);
        }

        private void SendPeriodically()
        {
            // An exception from Add ends the loop for good, and the empty catch swallows it, so
            // announcing stops without any log entry.
            try
            {
                if (_disposed)
                {
                    return;
                }

                var period = TimeSpan.FromSeconds(SendingPeriodInSec);
                // Both conditions are checked only once per period, so the loop can run for up to
                // 3.3 seconds after Dispose begins.
                while (!_disposed && !_cancellationTokenSource.IsCancellationRequested)
                {
                    _connectionsRemoteService.Add(_запущенныйЭкзмеплярInfo);
                    Thread.Sleep(period);
                }
            }
            catch
            {
                // Ignore
            }
        }

        public void Dispose()
        {
            // A second call to Dispose returns here and does not call Remove again.
            if (_disposed)
            {
                return;
            }

            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Token.WaitHandle.WaitOne(TimeSpan.FromSeconds(WaitOnDisposeInSec));
            // The same record that Add sent is removed here, so its Id matches the one the service
            // holds.
            _connectionsRemoteService.Remove(_запущенныйЭкзмеплярInfo);
            _cancellationTokenSource.Dispose();
            _cancellationTokenSource = null;
            _disposed = true;
        }
    }
}
