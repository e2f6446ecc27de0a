/*
 * Decides how the token handler treats a request: which URL paths skip authentication, whether the
 * server is Ready, whether the СистемаОграниченияДоступа setting is on, and which user a token
 * belongs to. Readiness is read live from the server state object passed in, so its answer follows
 * that object's current state. A null user from GetIdentityUser is treated by the handler as an
 * unknown token.
 */
using Costs.Domain.Security;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.Server.Security;
using System;

namespace Costs.Server
{
	public class AuthTokenProccessor
	{
		private readonly DirectModuleSettings directModuleSettings;
		private readonly CredentialsManager credentialsManager;
		private readonly ClientApi.Core.ServerStateInfo _serverStateInfo;

		public bool IsServerReady { get { return _serverStateInfo.ServiceState == ClientApi.Core.ServiceState.Ready; } }

		static string[] anonymousPaths = new[]
		{
			@"/api/token/token",
			@"/api/utility/RequiredAuthorization",
			@"/api/utility/license",
			@"/api/utility/ForceSendBackupToCloud",
			@"/api/clientinstaller",
			@"/api/ServerUpdate",
			@"/api/UpdateInfo",
			@"/api/keyvalues",
			@"/api/connections",
            @"/api/ServerState",
			@"/api/ProxySettings",
			@"/eed",
			@"/api/webframe"
		};

		public bool IsAnonymous(Uri requestUri)
		{
			// Paths match by case-insensitive prefix, so "/API/Token/token/x" counts as anonymous
			// too; the site root is the only exact match.
			if (requestUri.LocalPath == "/")
				return true;

			foreach (var path in anonymousPaths)
			{
				if (requestUri.LocalPath.StartsWith(path, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		public AuthTokenProccessor(IKeyValueStorage keyValueStorage, CredentialsManager credentialsManager, ClientApi.Core.ServerStateInfo serverStateInfo)
		{
			directModuleSettings = new DirectModuleSettings(keyValueStorage);
			this.credentialsManager = credentialsManager;
			_serverStateInfo = serverStateInfo;
		}

		public bool AuthenticationRequired()
		{
			return directModuleSettings.СистемаОграниченияДоступа;
		}

		public ISecurityUser  GetIdentityUser(string token)
		{
			return credentialsManager.GetIdentityUser(token);
		}
	}
}
