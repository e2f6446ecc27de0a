/*
 * Asks a server on localhost, at the port in Settings.AppPort, to refresh its proxy configuration
 * by requesting api/Config/RefreshProxy. Update makes one attempt and turns a failure into an
 * ApplicationException.
 */
using Costs.NetUtils;
using System;
using System.Net.Http;

namespace Costs.Server
{    
    public static class ServerSettingsUpdater
    {
        public static void Update()
        {
            if (!TryUpdate(Settings.AppPort))
            {
                throw new ApplicationException("no appport");
            }
        }

        private static bool TryUpdate(string port)
        {
            using (var client = new HttpClient())
            {
                // Stops the client from sending an Expect: 100-continue header.
                client.DefaultRequestHeaders.ExpectContinue = false;
                client.BaseAddress = new Uri($"http://localhost:{port}");
                try
                {
                    client.GetResponse($"api/Config/RefreshProxy");
                    Console.WriteLine("OK! port: {0}", port);
                    return true;
                }
                catch (Exception)
                {
                    // Any exception from the request counts as failure; Update then throws without
                    // the original exception.
                    return false;
                }
            }
        }
    }
}
