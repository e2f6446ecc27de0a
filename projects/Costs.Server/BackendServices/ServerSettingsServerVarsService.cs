/*
 * Persists one boolean setting as a JSON object in its own server variables file; reading yields
 * false whenever the file is absent, unreadable or not valid JSON for that shape.
 */
namespace Costs.Server.BackendServices
{
    public class ServerSettingsServerVarsService
    {
        private const string configFileName = "server-settings.json";

        public bool GetEAP() => 
            Costs.Server.Core.ServerVarsUtils.ReadBool<ServerSettings>(configFileName, x => x.EAP) == true;

        public void SetEAP(bool v)
        {
            Costs.Server.Core.ServerVarsUtils.WriteVar(new ServerSettings {
                EAP = v
            }, configFileName);
        }

        private class ServerSettings
        {
            public bool EAP { get; set; }
        }
    }
}
