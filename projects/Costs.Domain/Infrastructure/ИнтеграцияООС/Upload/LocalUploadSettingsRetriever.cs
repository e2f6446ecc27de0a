/*
 * Builds UploadClientSettings for one customer from locally stored settings. Logins, passwords and
 * certificate thumbprints for each law come from настройкиЕис, and the proxy comes from the
 * general settings. The service URIs are inherited from UploadSettingsRetrieverBase.
 */
using System.Security.Cryptography.X509Certificates;
using Costs.Domain.ИнтеграцияООС;
using Costs.ClientApi;
using Costs.Настройки;
using Mirivex.Clr;
using Costs.Infrastructure.Настройки;
using Costs.Domain.Services.ИнтеграцияООС.UploadSetting;

namespace Costs.Infrastructure.ИнтеграцияООС.Upload
{
	public class LocalUploadSettingsRetriever : UploadSettingsRetrieverBase, IUploadSettingsRetriever
	{
		private readonly IНастройки настройки;
		private readonly IНастройкиЕИС настройкиЕис;
		private readonly ICertificateStore certificateStore;

		public LocalUploadSettingsRetriever(IНастройки настройки, IНастройкиЕИС настройкиЕис, ICertificateStore certificateStore)
		{
			this.настройки = настройки;
			this.настройкиЕис = настройкиЕис;
			this.certificateStore = certificateStore;
		}

		public UploadClientSettings Retrieve(int заказчикId)
		{
			var credetials = настройкиЕис.GetEffectiveЗаказчикCredentials(заказчикId);
			// When there are no effective credentials for this заказчикId the result is null, and
			// callers must handle that.
			if (credetials == null)
			{
				return null;
			}

			var credentials44 = credetials.Credentials44Fz;
			var credentials223 = credetials.Credentials223Fz;

			// The arguments are positional: the 44 set (login, password, certificate), the upload
			// and protocol URIs, the proxy, the 223 upload URI, then the 223 set. One protocol URI
			// serves both laws.
			return new UploadClientSettings(
				credentials44.With(x => x.Login),
				credentials44.With(x => x.Password),
				RetrieveCertificate(credentials44.With(x => x.CertificateThumbprint)),
				UploadUri, ProtocolUri,
				настройки.ProxySettings.ToWebProxy(),
				UploadUri223,
				credentials223.With(x => x.Login),
				credentials223.With(x => x.Password),
				RetrieveCertificate(credentials223.With(x => x.CertificateThumbprint)));

		}
		/// <summary>
		/// Returns whatever the store finds for the thumbprint, or null.
		/// </summary>
		private X509Certificate2 RetrieveCertificate(string thumbprint)
		{
			var x509Certificate2 = certificateStore.RetrieveCertificate(thumbprint);
			if (x509Certificate2 != null)
			{
				return x509Certificate2;
			}

			return null;
		}
	}
}
