/*
 * Provides two ILog implementations. The first sends messages to an NLog logger and drops any
 * exception raised while logging. The second adds a fixed prefix to each message and passes it on
 * to another ILog. WithProperty on the NLog wrapper returns a new wrapper around a logger that
 * carries the extra property, so one base logger can be tagged differently per call.
 */
using System;
using Newtonsoft.Json;
using NLog;
using Mirivex.Clr.Standard;
using ILog = Mirivex.Clr.ILog;

namespace Costs.Infrastructure
{
    public class NLogLogger : ILog
    {
        private readonly NLog.ILogger logger;

        public NLogLogger(NLog.ILogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// This call runs inside this constructor, so NLog names the logger after NLogLogger itself
        /// and not after the code that creates the instance.
        /// </summary>
        public NLogLogger()
        {
            logger = LogManager.GetCurrentClassLogger();
        }

        public NLogLogger(string loggerName)
        {
            logger = LogManager.GetLogger(loggerName);
        }

        public void Debug(string message, params object[] args)
        {
            // Any exception raised while logging is caught and discarded, so a logging failure
            // never reaches the caller; Info, Warn and Error follow the same pattern.
            try
            {
                logger.Debug(message, args);
            }
            catch
            {
            }
        }

        public void Info(string message, params object[] args)
        {
            try
            {
                logger.Info(message, args);
            }
            catch
            {
            }
        }
        public void Warn(string message, params object[] args)
        {
            try
            {
                logger.Warn(message, args);
            }
            catch
            {
            }
        }

        public void Error(string message, params object[] args)
        {
            try
            {
                logger.Error(message, args);
            }
            catch
            {
            }
        }

        public ILog WithProperty(string name, string value)
        {
            // The cast to the concrete NLog.Logger gives access to its WithProperty. It throws
            // InvalidCastException if the first constructor was given some other NLog.ILogger
            // implementation.
            return new NLogLogger((NLog.ILogger)((NLog.Logger)logger).WithProperty(name, value));
        }
    }

    public class LogSelectorProxy : ILog
    {
        private readonly ILog _nestedLog;
        private readonly string _preffix;

        /// <summary>
        /// The message is formatted here and the nested log gets a finished string with no args.
        /// </summary>
        public LogSelectorProxy(ILog nestedLog, string preffix)
        {
            _nestedLog = nestedLog;
            // A null prefix becomes empty, so ModifyString then returns just the message.
            _preffix = preffix ?? "";
        }

        public void Debug(string message, params object[] args)
        {
            _nestedLog.Debug(ModifyString(message, args));
        }

        public void Info(string message, params object[] args)
        {
            _nestedLog.Info(ModifyString(message, args));
        }

        public void Error(string message, params object[] args)
        {
            _nestedLog.Error(ModifyString(message, args));
        }

        private string ModifyString(string message, params object[] args)
        {
            // Formatting runs only when args are given. For example, prefix "[A] " with "x={0}"
            // and args {5} gives "[A] x=5", while "x={0}" with no args passes through unchanged.
            if (args != null && args.Length > 0)
            {
                return _preffix + string.Format(message, args);
            }

            return _preffix + message;
        }

        public ILog WithProperty(string name, string value)
        {
            throw new NotImplementedException();
        }
    }
}
