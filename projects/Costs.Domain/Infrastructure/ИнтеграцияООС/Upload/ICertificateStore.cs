/*
 * Abstraction for looking up an X509 certificate by its thumbprint.
 */
using System.Security.Cryptography.X509Certificates;

namespace Costs.Infrastructure.ИнтеграцияООС.Upload
{
	public interface ICertificateStore
	{
		X509Certificate2 RetrieveCertificate(string thumbprint);
	}
}
