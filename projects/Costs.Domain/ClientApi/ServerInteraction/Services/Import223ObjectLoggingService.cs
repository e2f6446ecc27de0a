/*
 * Writes debug entries about the 223 import to a dedicated NLog logger named "223-import". When a
 * tag is given, each entry is prefixed with the tag and the service's creation time. Logging stays
 * off until InitDataFromLogsExtractor reads the module settings: that call sets _allowToLog from
 * ЛогироватьДанныеЛК223 and creates DataFromLogsExtractor for the tag only when
 * ИмпортироватьДанныеЛК223ИзЛогов is on. The object-logging methods pass the object to
 * ObjectLogger and log the message joined with the guid and text it returns.
 */
using System;

using Costs.ClientApi.Interfaces;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Mirivex.Clr;
using Mirivex.Helpers;

namespace Costs.ClientApi.ServerInteraction.Services
{
  internal class Import223ObjectLoggingService : IObjectLoggingService
  {
    private readonly ILog _log;
    private readonly ObjectLogger _objectLogger;
    private readonly Func<IModuleSettings> _getModuleSettingsFunc;
    private readonly Func<string, IDataFromLogsExtractor> _getDataFromLogsExtractorFunc;

    public IDataFromLogsExtractor DataFromLogsExtractor { get; private set; }

    private readonly string _tag = string.Empty;
    /// <summary>
    /// Set once in the constructor, so every entry from one instance shows the same creation time
    /// rather than the time of the entry.
    /// </summary>
    private string _taggedTimestamp = string.Empty;

    private bool _allowToLog;

    public Import223ObjectLoggingService(string tag,
      Func<string, IDataFromLogsExtractor> getDataFromLogsExtractorFunc,
      Func<IModuleSettings> getModuleSettingsFunc)
    {
      _log = new NLogLogger("223-import");
      _objectLogger = new ObjectLogger(_log);
      _getModuleSettingsFunc = getModuleSettingsFunc;
      _getDataFromLogsExtractorFunc = getDataFromLogsExtractorFunc;

      _tag = tag;
      CreateTaggedTimestamp(tag);
    }

    public void InitDataFromLogsExtractor()
    {
      UpdateModuleSettings(out var импортироватьДанныеЛК223ИзЛогов);
      // Resetting before the check means a later call with the setting off drops any extractor
      // made earlier.
      DataFromLogsExtractor = null;
      if (импортироватьДанныеЛК223ИзЛогов)
        DataFromLogsExtractor = _getDataFromLogsExtractorFunc(_tag);
    }

    public void Log(string message, params object[] args)
    {
      if (!_allowToLog) return;

      var timeStamp = string.IsNullOrEmpty(_taggedTimestamp) ? string.Empty : _taggedTimestamp + " ";
      _log.Debug(timeStamp + message, args);
    }

    public void LogJsonObject<T>(string message, T objectToJson, params object[] args)
    {
      if (!_allowToLog) return;

      LogWithGuid(message, () => { return _objectLogger.LogJson(objectToJson); }, args);
    }

    public void LogStringObject(string message, string objectToLog, params object[] args)
    {
      if (!_allowToLog) return;

      LogWithGuid(message, () => { return _objectLogger.LogString(objectToLog); }, args);
    }

    public void LogZipObject<T>(string message, T zipToJson, params object[] args)
    {
      if (!_allowToLog) return;

      LogWithGuid(message, () => { return _objectLogger.LogZip(zipToJson); }, args);
    }

    private void LogWithGuid(string message, Func<(string guid, string text)> getGuidInfoFunc, params object[] args)
    {
      if (!_allowToLog) return;

      var guidInfo = getGuidInfoFunc();
      // For example, message "Request" with guid g and text t logs "Request, g: t" behind the
      // timestamp prefix.
      var text = message + ", " + guidInfo.guid + ": " + guidInfo.text; 
      Log(text, args);
    }

    private void CreateTaggedTimestamp(string tag)
    {
      if (string.IsNullOrEmpty(tag))
      {
        _taggedTimestamp = string.Empty;
        return;
      }

      // Produces the form [tag|yyyy.MM.dd(HH:mm:ss)] in local time. A null or empty tag leaves the
      // prefix empty, and Log then adds no leading space.
      _taggedTimestamp = $"[{tag}|{DateTime.Now:yyyy.MM.dd(HH:mm:ss)}]";
    }

    private void UpdateModuleSettings(out bool импортироватьДанныеЛК223ИзЛогов)
    {
      var moduleSettings = _getModuleSettingsFunc();
      // A null settings object counts as both flags being off.
      _allowToLog = moduleSettings?.ЛогироватьДанныеЛК223 == true;
      импортироватьДанныеЛК223ИзЛогов = moduleSettings?.ИмпортироватьДанныеЛК223ИзЛогов == true;
    }
  }
}
