/*
 * Tracks connected clients to report how many are active. UsersKeeper keeps the last connection
 * time per address indefinitely and counts those seen in the last 60 minutes. UsersKeeperEx keys
 * entries by session id with a 10-second keep-alive: reads filter by age, a timer removes expired
 * entries, and adding a new session sends a statistics event listing live sessions.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Timers;
using Costs.Server.Licensing;
using Costs.Licensing;
using Costs.ClientApi.Core;
using Mirivex.Clr;
using Costs.Statistic;
using Costs.Statistic.Статистика;

namespace Costs.Server
{
	public class UsersKeeper : IActiveUserCountProvider
	{
		private readonly Dictionary<string, DateTime> users = new Dictionary<string, DateTime>();

		public void AddUser(DateTime connectionDate, string address)
		{
			// A repeat address overwrites its time, so each address counts once.
			lock (users)
				users[address] = connectionDate;
		}

		public int GetActiveUserCount()
		{
			lock (users)
			{
				var now = DateTime.Now;

				return users.Count(x => (now - x.Value).TotalMinutes <= 60);
			}
		}
	}

	public class UsersKeeperEx : IUsersKeeper, IActiveUserCountProvider, IDisposable
	{
		public UsersKeeperEx(IDateTimeSource dateTimeSource, ServerStateInfo serverState)
		{
			// Example: a session refreshed at 12:00:00 counts through 12:00:10 inclusive; after
			// that reads exclude it and the next timer pass removes it.
			var keepAliveTime = TimeSpan.FromSeconds(10);
			_dateTimeSource = dateTimeSource ?? new DateTimeNowSource();
			_serverState = serverState;
			_keepAliveTime = keepAliveTime;

			_shrinkTimer.Interval = keepAliveTime.TotalMilliseconds;
			// Elapsed runs on a pool thread concurrently with callers, so Shrink takes the same
			// lock as every other access.
			_shrinkTimer.Elapsed += (s, a) => Shrink();
			_shrinkTimer.Enabled = true;
		}

		public string ServerSessionId => _serverState.SessionId;

		public int GetActiveUserCount()
		{
			lock (_lock)
			{
				var now = _dateTimeSource.GetDateTime();
				return _connections.Count(x => (now - x.Value.Item1) <= _keepAliveTime);
			}
		}

		public void Add(ЗапущенныйЭкзмеплярInfo info)
		{
			if (info == null)
				return;

			var needSendStats = default(bool);

			lock (_lock)
			{
				var now = _dateTimeSource.GetDateTime();

				// Only a session id not yet held triggers statistics; a known id just refreshes
				// its time and info.
				needSendStats = !_connections.Any(x => x.Key == info.SessionId);
				_connections.Remove(info.SessionId);
				_connections.Add(info.SessionId, (now, info));
			}

			// Sent outside the lock; GetConnections takes the lock itself.
			if (needSendStats)
				SendStats();
		}

		private void SendStats()
		{
			var connectionSessions = this.GetConnections().Select(x => x.SessionId).ToArray();
			Statistics.Event(StatisticActions.Connections.ServerReport, new { connectionSessions });
		}

		public void Remove(ЗапущенныйЭкзмеплярInfo info)
		{
			lock (_lock)
				_connections.Remove(info.SessionId);
		}

		public bool IsSessionAlive(string sessionId)
		{
			// Also returns true for an expired entry that the timer has not yet removed.
			if (sessionId == null)
				return false;

			lock (_lock)
				return _connections.ContainsKey(sessionId);
		}

		public IList<ЗапущенныйЭкзмеплярRecord> GetConnections()
		{
			lock (_lock)
			{
				var now = _dateTimeSource.GetDateTime();
				// Returns the Clone result of each live entry, not the stored info objects.
				return _connections.Where(x => (now - x.Value.Item1) <= _keepAliveTime)
					.Select(x => x.Value.Item2.Clone()).ToList();
			}
		}

		private void Shrink()
		{
			lock (_lock)
			{
				var now = _dateTimeSource.GetDateTime();
				// Strict greater-than mirrors the reads' less-or-equal, so an entry exactly at the
				// keep-alive age still counts.
				var keysToRemove = _connections.Where(x => now - x.Value.Item1 > _keepAliveTime).Select(x => x.Key).ToList();

				foreach (var key in keysToRemove)
					_connections.Remove(key);
			}
		}

		public void Dispose()
		{
			_shrinkTimer?.Dispose();
		}

		private readonly TimeSpan _keepAliveTime;
		private readonly IDateTimeSource _dateTimeSource;
		private readonly ServerStateInfo _serverState;

		private readonly object _lock = new object();

		private readonly Dictionary<string, (DateTime, ЗапущенныйЭкзмеплярInfo)> _connections =
			new Dictionary<string, (DateTime, ЗапущенныйЭкзмеплярInfo)>();

		private readonly Timer _shrinkTimer = new Timer { Enabled = false, AutoReset = true };
	}
}
