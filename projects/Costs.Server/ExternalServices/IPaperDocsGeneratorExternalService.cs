/*
 * Asynchronously turns a paper-document request into a generator response.
 */
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces.PaperDocsGenerator;

namespace Costs.Server.ExternalServices
{
    public interface IPaperDocsGeneratorExternalService
    {
        Task<PaperDocsGeneratorResponse> GenerateAsync(PaperDocsGeneratorRequest request);
    }
}
