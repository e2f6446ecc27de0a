/*
 * Looks up certificates by thumbprint in an X509 store fixed at construction. Each call opens a
 * fresh store read-only, searches it and closes it, keeping no handle between calls.
 */
using Mirivex.Clr;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Costs.Infrastructure.ИнтеграцияООС.Upload
{
	public class X509CertificateStore : ICertificateStore
	{
		private readonly StoreName storeName;
		private readonly StoreLocation storeLocation;

		public X509CertificateStore(StoreName storeName, StoreLocation storeLocation)
		{
			this.storeName = storeName;
			this.storeLocation = storeLocation;
		}

		public X509Certificate2 RetrieveCertificate(string thumbprint)
		{
			if (thumbprint.IsNullOrEmpty())
			{
				return null;
			}
			var store = CreateStore();
			try
			{
				store.Open(OpenFlags.ReadOnly);
				// validOnly false also matches expired or untrusted certificates. With no match,
				// FirstOrDefault gives null.
				return store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, validOnly: false)
					.Cast<X509Certificate2>()
					.FirstOrDefault();
			}
			finally
			{
				store.Close();
			}
		}

		private X509Store CreateStore()
		{
			return new X509Store(storeName, storeLocation);
		}
	}
}
