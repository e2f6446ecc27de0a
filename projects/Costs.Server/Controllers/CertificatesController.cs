/*
 * Serves GET api/certificates/all, returning a CertificateReference for each certificate in the
 * local machine's personal (My) store, which is opened read-only.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web.Http;
using Costs.Infrastructure.ИнтеграцияООС.Upload;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/certificates")]
    public class CertificatesController : CostsControllerBase
    {
        [Route("all")]
        public IEnumerable<CertificateReference> GetAll()
        {
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                // ToList builds the whole list while the store is still open, before the finally
                // block closes it; the store is closed even if opening or the projection throws.
                return store.Certificates
                    .Cast<X509Certificate2>()
                    .Select(cert => CertificateReference.FromX509Certificate(cert))
                    .ToList();
                    
            }
            finally
            {
                store.Close();
            }
        }
    }
}
