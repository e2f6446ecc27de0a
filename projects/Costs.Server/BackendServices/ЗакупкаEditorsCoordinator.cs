/*
 * Tracks which client sessions have which procurements open, so callers can ask which sessions are
 * editing a given procurement id. Sessions map to sets of ids in one dictionary guarded by a
 * single lock. Add and Remove change it and GetEditorSessions reads it. A timer firing every
 * second calls Shrink, which drops whole entries for sessions the users keeper no longer reports
 * alive. Logging always happens after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Server.BackendServices
{
    class ЗакупкаEditorsCoordinator : IDisposable, IЗакупкаEditorsCoordinator
    {
        private readonly IUsersKeeper _usersKeeper;
        private readonly ILog _log;

        /// <summary>
        /// Started by its own initializer during construction and repeating every 1000 ms; its
        /// Elapsed events arrive on thread-pool threads, which is why every dictionary access goes
        /// through _lock.
        /// </summary>
        private readonly Timer _shrinkTimer = new Timer
        {
            Enabled = true,
            AutoReset = true,
            Interval = 1000
        };

        private readonly object _lock = new object();

        /// <summary>
        /// The key is the session string and the value is the set of procurement ids it has open; a
        /// session whose last id was removed stays as a key with an empty set until Shrink drops
        /// it.
        /// </summary>
        private Dictionary<string, ISet<int>> _закупкиIdsBySessions = new Dictionary<string, ISet<int>>();
        
        public ЗакупкаEditorsCoordinator(IUsersKeeper usersKeeper, ILog log)
        {
            _usersKeeper = usersKeeper;
            _log = log;
            _shrinkTimer.Elapsed += (s, a) => Shrink();
        }

        public void AddЗакупкаId([NotNull] string session, int id)
        {
            // Id 0 is rejected in both Add and Remove, so it never enters a set.
            if (id == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            lock (_lock)
            {
                if (!_закупкиIdsBySessions.TryGetValue(session, out var ids))
                {
                    _закупкиIdsBySessions.Add(session, new HashSet<int> { id });
                }
                else
                {
                    // HashSet ignores a repeated id, so opening the same procurement twice in one
                    // session still leaves one entry, and a single Remove clears it.
                    ids.Add(id);
                }
            }

            _log.Debug("session {0} opened закупка {1}", session, id);
        }

        public void RemoveЗакупкаId([NotNull] string session, int id)
        {
            if (id == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            lock (_lock)
            {
                if (!_закупкиIdsBySessions.TryGetValue(session, out var ids))
                {
                    // An unknown session is ignored and nothing is logged.
                    return;
                }
                ids.Remove(id);
            }

            _log.Debug("session {0} closed закупка {1}", session, id);
        }

        [NotNull]
        public IEnumerable<string> GetEditorSessions(int id)
        {
            lock (_lock)
            {
                // Materialised with ToArray inside the lock, so callers get a snapshot and never
                // enumerate the shared dictionary while another thread changes it.
                return _закупкиIdsBySessions.Where(x => x.Value.Contains(id)).Select(x => x.Key).Distinct().ToArray();
            }
        }

        public void Dispose()
        {
            _shrinkTimer?.Dispose();
        }

        private void Shrink()
        {
            var toRemove = new List<(string sessionId, int закупкаId)>();

            lock (_lock)
            {
                // Keys are copied to a list first because entries are removed inside the loop,
                // which would otherwise invalidate the dictionary's enumerator.
                foreach (var ses in _закупкиIdsBySessions.Keys.ToList())
                {
                    if (_usersKeeper.IsSessionAlive(ses))
                    {
                        continue;
                    }

                    if (_закупкиIdsBySessions.TryGetValue(ses, out var ids))
                    {
                        _закупкиIdsBySessions.Remove(ses);
                        toRemove.AddRange(ids.Select(x => (sessionId: ses, закупкаId: x)));
                    }
                }
            }

            // Logs from the pairs gathered under the lock, so the lock is held only for the
            // dictionary work.
            foreach (var (sessionId, id) in toRemove)
            {
                _log.Debug("expired session {0} closed закупка {1}", sessionId, id);
            }
        }
    }
}
