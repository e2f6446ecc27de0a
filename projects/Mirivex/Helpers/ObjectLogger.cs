/*
 * Writes whole objects or strings to a dedicated NLog logger, one debug entry each, tagged with a
 * type property and a fresh GUID, and returns that GUID so other log lines can refer to the stored
 * object. Objects are serialized with Newtonsoft.Json using settings that skip reference loops and
 * one named property, and that send serialization errors to a common log instead of throwing. Each
 * public method passes a tagging function to the shared Log method, which creates the GUID, builds
 * the tagged logger with it and writes the entry. Creating an instance also subscribes it to the
 * application domain's unhandled-exception event.
 */
using Newtonsoft.Json.Serialization;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Infrastructure;
using Newtonsoft.Json;
using NLog;

namespace Mirivex.Helpers
{
    public class ObjectLogger
    {
        readonly string ObjectGuidName = "object-guid";
        readonly string ObjectTypeName = "object-type";

        readonly string JsonObjectTypeName = "json-objects";
        readonly string StringObjectTypeName = "string-objects";
        readonly string ZipObjectTypeName= "zip-objects";

        private ILog _objectLog;
        private ILog _commonLog;
        private JsonSerializerSettings _jsonSerializerSettings;

        /// <summary>
        /// Without a common log, diagnostics go through the object logger, with its guid property
        /// set to a fixed marker text.
        /// </summary>
        public ObjectLogger(ILog commonLog = null)
        {
            _objectLog = new NLogLogger(@"223-import-object");
            _commonLog = commonLog ?? _objectLog.WithProperty(ObjectGuidName, "Ошибка");
            // Ignore skips a member that would point back to an object already being serialized
            // instead of throwing; the Error callback handles other member errors so serialization
            // continues.
            _jsonSerializerSettings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                PreserveReferencesHandling = PreserveReferencesHandling.None,
                ContractResolver = new IgnorePropertiesResolver(new[] { "СтраныПроизводителяТовара" }),
                Error = JsonSerializeHandler
            };

            // Each instance subscribes its own handler, so with several instances the same
            // unhandled exception is logged once per instance.
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;
        }
        /// <summary>
        /// Логгирует object
        /// </summary>
        /// <returns>Возвращает тип guid записи и уникальный guid, под которым объект записан в лог</returns>
        public (string, string) LogJson<T>(T objectToJson)
        {
            // If serialization still throws, json stays empty and an empty entry is logged under a
            // fresh GUID, so the caller always gets a GUID back.
            var json = string.Empty;

            try
            {
                json = JsonConvert.SerializeObject(objectToJson, Newtonsoft.Json.Formatting.None, _jsonSerializerSettings);
            }
            catch (Exception ex)
            {
                _commonLog?.Debug("[ObjectLogger] Не смог сериализовать объект с типом: " + typeof(T).Name + ", ошибка: " + ex.Message);
            }

            return Log(json, GetJsonLogger);
        }

        public (string, string) LogString(string stringToLog)
        {
            return Log(stringToLog, GetStringLogger);
        }

        public (string, string) LogZip<T>(T objectToJson)
        {
            var json = string.Empty;

            try
            {
                json = JsonConvert.SerializeObject(objectToJson, Newtonsoft.Json.Formatting.None, _jsonSerializerSettings);
            }
            catch (Exception ex)
            {
                _commonLog?.Debug("[ObjectLogger] Не смог сериализовать объект с типом: " + typeof(T).Name + ", ошибка: " + ex.Message);
            }

            return Log(json, GetZipLogger);
        }

        private (string, string) Log(string objectToLog, Func<string, (ILog, string)> getLogInfoFunc)
        {
            var uniqueGuid = Guid.NewGuid().ToString();

            var logInfo = getLogInfoFunc(uniqueGuid);

            logInfo.Item1.Debug(objectToLog);

            // Item2 is the label ("json-guid", "string-guid" or "zip-guid") that tells the caller
            // which kind of entry the GUID belongs to.
            return (logInfo.Item2, uniqueGuid);
        }

        #region Handlers
        private void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            var exception = (Exception)args.ExceptionObject;
            _commonLog?.Debug("[ObjectLogger] Необработанное исключение: " + exception.Message);
        }

        private void JsonSerializeHandler(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs args)
        {
            _commonLog?.Debug("[ObjectLogger] Необработанное исключение: " + args.ErrorContext.Error.Message);
            // Marking the error handled stops Newtonsoft.Json from rethrowing it.
            args.ErrorContext.Handled = true;
        }
        #endregion

        #region PropertySetters
        /// <summary>
        /// Each WithProperty call returns a new logger, so the type and guid tags apply only to
        /// this entry and _objectLog itself stays untagged.
        /// </summary>
        private (ILog, string) GetJsonLogger(string guid) => (_objectLog.WithProperty(ObjectTypeName, JsonObjectTypeName).WithProperty(ObjectGuidName, guid), "json-guid");

        private (ILog, string) GetStringLogger(string guid) => (_objectLog.WithProperty(ObjectTypeName, StringObjectTypeName).WithProperty(ObjectGuidName, guid), "string-guid");

        private (ILog, string) GetZipLogger(string guid) => (_objectLog.WithProperty(ObjectTypeName, ZipObjectTypeName).WithProperty(ObjectGuidName, guid), "zip-guid");
        #endregion
    }

    /// <summary>
    /// Excludes properties by their serialized JSON name, compared case-sensitively, on every type
    /// this resolver builds contracts for.
    /// </summary>
    public class IgnorePropertiesResolver : DefaultContractResolver
    {
        private readonly HashSet<string> _ignoreProperties;
        public IgnorePropertiesResolver(params string[] properties)
        {
            _ignoreProperties = new HashSet<string>(properties);
        }

        protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (_ignoreProperties.Contains(property.PropertyName))
            {
                // The property stays in the contract, but ShouldSerialize returning false makes
                // the serializer skip it when writing.
                property.ShouldSerialize = _ => false;
            }
            return property;
        }

    }
}
