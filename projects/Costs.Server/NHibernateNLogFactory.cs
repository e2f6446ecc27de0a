/*
 * Hands NHibernate logger adapters, caching one per type and one per key name in two concurrent
 * dictionaries.
 */
using System;
using System.Collections.Concurrent;
using NHibernate;
using NLog;

namespace Costs.Server
{
	public class NHibernateNLogFactory : ILoggerFactory
	{
		public IInternalLogger LoggerFor(Type type)
		{
			var logger = default(IInternalLogger);
			// Type loggers are named by the type's full name. If two threads miss at once, each
			// builds an adapter; only one is cached, but each caller keeps its own.
			if (!_dicTyp.TryGetValue(type, out logger))
				_dicTyp.TryAdd(type, logger = new NHibernateLogger(LogManager.GetLogger(type.FullName)));
			return logger;
		}

		public IInternalLogger LoggerFor(string keyName)
		{
			var logger = default(IInternalLogger);
			if (!_dicKeyname.TryGetValue(keyName, out logger))
				_dicKeyname.TryAdd(keyName, logger = new NHibernateLogger(LogManager.GetLogger(keyName)));
			return logger;
		}

		private ConcurrentDictionary<string, IInternalLogger> _dicKeyname = new ConcurrentDictionary<string, IInternalLogger>();
		private ConcurrentDictionary<Type, IInternalLogger> _dicTyp = new ConcurrentDictionary<Type, IInternalLogger>();
	}
}
