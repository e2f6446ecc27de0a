/*
 * Declares a contract that looks up Contract223Ids for contract numbers asynchronously, fetches
 * one contract as an XDocument using OosCredentials and an X509Certificate2, and saves
 * asynchronously.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.Domain.ИнтеграцияООС;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
    public interface IЗагрузкаПоставщиков223Service
    {
        XDocument GetКонтракт(OosCredentials credentials, X509Certificate2 cert, string contractGuid, string contractRegNum);

        Task<List<Contract223Ids>> GetContract223Guids( List<string> contractRegNums );

        Task SaveContracts223();
    }
}
