/*
 * Persists one boolean flag as a small JSON object in its own server variables file and reads it
 * back.
 */
namespace Costs.Server.BackendServices
{
    public class LinuxClientsInfoServerVarsService
    {
        private const string configFileName = "linux-clients.json";

        /// <summary>
        /// A missing, unreadable or unparseable file reads as false.
        /// </summary>
        public bool GetExist() => 
            Costs.Server.Core.ServerVarsUtils.ReadBool<LinuxClients>(configFileName, x => x.Exist) == true;

        public void SetExist(bool v)
        {
            Costs.Server.Core.ServerVarsUtils.WriteVar(new LinuxClients {
                Exist = v
            }, configFileName);
        }

        private class LinuxClients
        {
            public bool Exist { get; set; }
        }
    }
}
