/*
 * Keeps client import jobs keyed by client session ID in a dictionary, and every access locks on
 * that dictionary. Inserting a job makes it the session's only job and discards the jobs it
 * replaced after the lock is released. Retrieval succeeds only if the session holds exactly one
 * job with the requested ID. Enumeration yields a snapshot taken under the lock. A small holder
 * for recognized and unrecognized purchase projections, and the two exceptions retrieval throws,
 * are declared alongside.
 */
using Mirivex.Clr;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    /// <summary>
    /// Both lists start empty rather than null, so callers can add to them directly.
    /// </summary>
    class DbSearchResult
    {
        public IList<Costs.Domain.Закупки.ЗакупкаEisProjection> RecognizedЗакупки = new List<Costs.Domain.Закупки.ЗакупкаEisProjection>();
        public IList<Costs.Domain.Закупки.ЗакупкаEisProjection> UnrecognizedЗакупки = new List<Costs.Domain.Закупки.ЗакупкаEisProjection>();
    }

    public class TooManyJobsForSessionException : Exception
    {
        public TooManyJobsForSessionException() { }
    }

    public class JobNotFoundException : Exception
    {
        public JobNotFoundException() { }
    }

    class SessionJobPool<T> : IEnumerable<T> where T : class, ISessionJob
    {
        protected ILog logger;

        public SessionJobPool(ILog logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// InsertJob always stores a one-element list, and the discard methods remove a session's
        /// key or any emptied list, so a session has no entry rather than an empty list unless one
        /// is emptied some other way.
        /// </summary>
        Dictionary<string /*clientSessionId*/, List<T>> clientJobIds = new Dictionary<string, List<T>>();

        /// <summary>
        /// Every job of the session is discarded and the key is removed; an unknown session ID
        /// changes nothing.
        /// </summary>
        public void DiscardJobs(string clientSessionId)
        {
            lock (clientJobIds)
            {
                List<T> jobIds;
                if (clientJobIds.TryGetValue(clientSessionId, out jobIds))
                {
                    jobIds.ForEach(j => j.Discard());
                    clientJobIds.Remove(clientSessionId);
                }
            }
        }

        /// <summary>
        /// Each given job is discarded even if the pool does not hold it, then removed from every
        /// session's list. Sessions left with no jobs are dropped, and the keys are copied with
        /// ToArray so entries can be removed while looping.
        /// </summary>
        public void DiscardJobs(IEnumerable<T> jobsToRemove)
        {
            lock (clientJobIds)
            {
                foreach (T j in jobsToRemove)
                {
                    j.Discard();

                    foreach (var kv in clientJobIds)
                    {
                        kv.Value.Remove(j);
                    }
                }

                foreach (string clientSessionId in clientJobIds.Keys.ToArray())
                {
                    if (clientJobIds[clientSessionId].Count == 0)
                        clientJobIds.Remove(clientSessionId);
                }
            }
        }

        /// <summary>
        /// The jobs are copied into a new list under the lock, so the caller iterates without
        /// holding the lock, and later inserts or discards do not change what it sees.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            lock (clientJobIds)
            {
                return clientJobIds
                    .Values
                    .SelectMany(x => x)
                    .ToList()
                    .GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void InsertJob(string clientSessionId, T newJob)
        {
            List<T> oldJobIds;

            lock (clientJobIds)
            {
                if (!clientJobIds.TryGetValue(clientSessionId, out oldJobIds))
                {
                    oldJobIds = null;
                }

                clientJobIds[clientSessionId] = new List<T> { newJob };
            }

            oldJobIds?.ForEach(j => j.Discard());
        }

        /// <summary>
        /// A session with no entry gives JobNotFoundException. A session whose list has other than
        /// one job, 0 or 2 for example, has all those jobs discarded and gives
        /// TooManyJobsForSessionException. A blank or non-matching jobId gives
        /// JobNotFoundException. A returned job stays in the pool.
        /// </summary>
        public T RetrieveJob(string jobId, string clientSessionId)
        {
            T biggestJob;
            List<T> jobIds;

            lock (clientJobIds)
            {
                if (!clientJobIds.TryGetValue(clientSessionId, out jobIds)
                    || jobIds.Count() != 1)
                {
                    biggestJob = null;
                }
                else
                {
                    biggestJob = jobIds.Single();
                }
            }

            // This check and the discards run after the lock is released, on the list object read
            // under it.
            if (jobIds != null && (jobIds.Count() != 1))
            {
                jobIds.ForEach(j => j.Discard());
                throw new TooManyJobsForSessionException();
            }

            if (string.IsNullOrWhiteSpace(jobId) || biggestJob?.JobId != jobId)
            {
                throw new JobNotFoundException();
            }

            return biggestJob;
        }
    }
}
