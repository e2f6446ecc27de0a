/*
 * Runs a background task, started by the constructor, that repeats a cycle until disposed. Each
 * cycle fetches server info from the remote service, reports its session id as a ClientReport
 * statistics event and then sleeps for sendingPeriod. Errors from fetching or reporting are
 * swallowed, so the loop keeps going.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.Licensing;
using Costs.Statistic;
using Costs.Statistic.Статистика;

namespace Costs.Presentation {
	[Obsolete("Этот класс - сплошная ошибка")]
	public class SessionStatisticsSender : IDisposable {
		private readonly TimeSpan sendingPeriod;
		private Task _task;
		private volatile bool _disposed;

		public SessionStatisticsSender(IConnectionsRemoteService connectionsRemoteService, TimeSpan sendingPeriod) {
			this.connectionsRemoteService = connectionsRemoteService;
			this.sendingPeriod = sendingPeriod;
			_task = Task.Factory.StartNew(SendPeriodically);
		}

		private void SendPeriodically() {
			while (!_disposed) {
				try {
					SendSessionInfo();
				} catch {}
				Thread.Sleep(sendingPeriod);
			}
		}

		private IConnectionsRemoteService connectionsRemoteService;

		private void SendSessionInfo() {
			var serverInfo = connectionsRemoteService.GetServerInfo();
			// A null server info still sends an event, with a null sessionId.
			Statistics.Event(StatisticActions.Connections.ClientReport, new { sessionId = serverInfo?.SessionId });
		}

		public void Dispose() {
			if (_disposed) {
				return;
			}
			_task = null;
			// The running task is not awaited; the loop sees the flag at its next check, which can
			// be up to one sleep period later.
			_disposed = true;
		}
	}
}
