/*
 * Keeps local external configs in step with the remote ones. It fetches the remote meta infos, and
 * for each type that has no local copy, or whose local version is lower, it downloads the remote
 * config and adds it locally. Otherwise the local copy is kept. The first exception stops the
 * remaining types and is logged, and the Done line is written in every case.
 */
using System;
using System.Linq;
using System.Text;
using Costs.Server.ExternalConfigs;
using Mirivex.Clr;

namespace Costs.Server.Tasks;

public class ExternalConfigsUpdater
  {
    private readonly ExternalConfigsHandler externalConfigsHandler;
    private readonly ILog log;

    public ExternalConfigsUpdater(ExternalConfigsHandler externalConfigsHandler, ILog log)
      {
      this.externalConfigsHandler = externalConfigsHandler;
      this.log = log;
      }

    public void UpdateAll()
      {
      log.Info("[ExternalConfigsUpdater] Start");
      try
        {
        var remoteConfigsMetaInfos = externalConfigsHandler.GetRemoteMetaInfos();
        log.Info($"[ExternalConfigsUpdater] Found {remoteConfigsMetaInfos.Count()} external configs");

        foreach (var remoteConfigMetaInfo in remoteConfigsMetaInfos)
          {
          var localConfig = externalConfigsHandler.GetLocalConfig(remoteConfigMetaInfo.Type);

          // A type with no local copy is downloaded without any version comparison.
          if (localConfig == null)
            {
            log.Info($"[ExternalConfigsUpdater] New config: {remoteConfigMetaInfo}");
            var externalConfig1 = externalConfigsHandler.GetRemoteConfig(remoteConfigMetaInfo.Type);
            externalConfigsHandler.AddLocalConfig(externalConfig1);
            continue;
            }

          log.Info($"[ExternalConfigsUpdater] Local config: {localConfig}");
          log.Info($"[ExternalConfigsUpdater] External config: {remoteConfigMetaInfo}");
          // Only a strictly lower local version triggers a download; an equal or newer local
          // version is kept.
          if (localConfig.MetaInfo.IsLowerVersionThan(remoteConfigMetaInfo))
            {
            log.Info("[ExternalConfigsUpdater] Local config outdated. Loading new config");
            var externalConfig2 = externalConfigsHandler.GetRemoteConfig(remoteConfigMetaInfo.Type);
            externalConfigsHandler.AddLocalConfig(externalConfig2);
            continue;
            }

          log.Info($"[ExternalConfigsUpdater] Local config up to date. No update needed");
          }
        }
      catch (AggregateException ex)
        {
        // Logs the outer message plus each inner exception's message on its own line; stack traces
        // are not included.
        var stringBuilder = new StringBuilder();
        stringBuilder.AppendLine("[ExternalConfigsUpdater] Faulted");
        stringBuilder.AppendLine(ex.Message);
        stringBuilder.AppendLine(string.Join(Environment.NewLine, ex.InnerExceptions.Select(x => x.Message)));
        this.log.Error(stringBuilder.ToString());
        }
      catch (Exception ex)
        {
        // Only the message is logged here, without the stack trace.
        log.Error("[ExternalConfigsUpdater] Faulted" + Environment.NewLine + ex.Message);
        }

      log.Info("[ExternalConfigsUpdater] Done");
      }
  }
