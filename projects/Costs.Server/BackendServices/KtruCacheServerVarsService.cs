/*
 * Passes raw text unchanged to and from one file in the server variables directory through
 * ServerVarsUtils, with no JSON handling.
 */
namespace Costs.Server.BackendServices
{
    public interface IKtruCacheServerVarsService
    {
        string GetData();

        void SetData(string settings);
    }

    public class KtruCacheServerVarsService : IKtruCacheServerVarsService
    {
        private const string configFileName = "ktru-cache.json";

        /// <summary>
        /// Returns null when the file is missing or unreadable.
        /// </summary>
        public string GetData() => 
            Costs.Server.Core.ServerVarsUtils.ReadString(configFileName);

        public void SetData(string settings)
        {
            Costs.Server.Core.ServerVarsUtils.WriteString(settings, configFileName);
        }
    }
}
