/*
 * Declares retrieval of CertificateReference items as an enumerable sequence.
 */
using System.Collections;
using System.Collections.Generic;
using Costs.Infrastructure.ИнтеграцияООС.Upload;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface ICertificatesService
    {
        IEnumerable<CertificateReference> GetAll();
    }
}
