/*
 * Reads the standard contract list from a JSON text file under the program data resources folder,
 * then maps the DTOs with the same static conversion the online service uses.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace Costs.Server.ExternalServices
{
    public class ТиповойКонтрактOfflineService : IТиповойКонтрактService
    {
        public List<ТиповойКонтракт> GetStandardContracts()
        {
            // File.ReadAllText throws when the file or folder is missing, and nothing here catches
            // it.
            var text = File.ReadAllText(
                Path.Combine(
                    ApplicationsConstants.CostsPaths.ЭкономЭкспертДоговорыProgramDataResources,
                    "standardContracts",
                    "standardContracts.txt"));

            var dtos = JsonConvert.DeserializeObject<List<ТиповойКонтрактDTO>>(text);

            return ТиповойКонтрактOnlineService.CreateТиповойКонтрактsFromDtos(dtos);
        }
    }
}
