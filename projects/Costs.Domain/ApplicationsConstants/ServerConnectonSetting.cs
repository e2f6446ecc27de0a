/*
 * Keeps one process-wide server host and port, set by Init, and derives an HTTP service address
 * and a local-host check from them; before Init, Server is null and Port is zero.
 */
using System;
using System.Linq;
namespace ApplicationsConstants
{
	public static class ServerConnectonSetting
	{
		private static string server;
		private static int port;

		public static string Server => server;

		public static int Port => port;

		public static void Init(string server, int port) {
			ServerConnectonSetting.server = server;
			ServerConnectonSetting.port = port;
		}

		public static Uri ServiceUrl
		{
			get
			{
                string uriStr = $"http://{Server}:{Port}";
                try {
                    return new Uri(uriStr);
                } catch (UriFormatException) {
                    throw new Exception($"Неверно заданы имя и порт сервера приложений:{uriStr}");
                }
			}
		}

		public static bool IAmServer => new string[] { "localhost", "127.0.0.1" }.Any(x => string.Equals(Server, x, StringComparison.InvariantCultureIgnoreCase));
	}
}
