/*
 * Adapts NHibernate's internal logging interface to an NLog logger. Level flags pass straight
 * through, and each message object becomes text through ToString before it reaches NLog; the
 * Format methods build the text with string.Format first.
 */
using System;
using NHibernate;
using NLog;

namespace Costs.Server
{
	/// <summary>
	/// The debugger steps over these forwarding methods instead of into them.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal class NHibernateLogger : IInternalLogger
	{
		private readonly NLog.Logger logger;

		public NHibernateLogger(NLog.Logger logger)
		{
			this.logger = logger;
		}

		public bool IsDebugEnabled => logger.IsDebugEnabled;

		public bool IsErrorEnabled => logger.IsErrorEnabled;

		public bool IsFatalEnabled => logger.IsFatalEnabled;

		public bool IsInfoEnabled => logger.IsInfoEnabled;

		public bool IsWarnEnabled => logger.IsWarnEnabled;

		public void Debug(object message, Exception exception)
		{
			// A null message throws NullReferenceException here through ToString.
			logger.Debug(message.ToString(), exception);
		}

		public void Debug(object message)
		{
			logger.Debug(message.ToString());
		}

        public void DebugFormat(string format, params object[] args)
		{
			// Formatting runs whether or not the level is enabled; callers can check the matching
			// enabled flag first.
			logger.Debug(string.Format(format, args));
		}

		public void Error(object message, Exception exception)
		{
			logger.Error(message.ToString(), exception);
		}

		public void Error(object message)
		{
			logger.Error(message.ToString());
		}

        public void ErrorFormat(string format, params object[] args)
		{
			logger.Error(string.Format(format, args));
		}

		public void Fatal(object message, Exception exception)
		{
			logger.Fatal(message.ToString(), exception);
		}

		public void Fatal(object message)
		{
			logger.Fatal(message.ToString());
		}

		public void Info(object message, Exception exception)
		{
			logger.Info(message.ToString(), exception);
		}

		public void Info(object message)
		{
			logger.Info(message.ToString());
		}

        public void InfoFormat(string format, params object[] args)
		{
			logger.Info(string.Format(format, args));
		}

		public void Warn(object message, Exception exception)
		{
			logger.Warn(message.ToString(), exception);
		}

		public void Warn(object message)
		{
			logger.Warn(message.ToString());
		}

        public void WarnFormat(string format, params object[] args)
		{
			logger.Warn(string.Format(format, args));
		}
	}
}
