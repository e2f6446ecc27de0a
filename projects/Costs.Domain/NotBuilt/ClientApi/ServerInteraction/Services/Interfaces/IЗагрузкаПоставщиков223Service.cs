/*
 * Declares loading contracts: fetching one contract as an XDocument using credentials and a
 * certificate, getting contract identifiers from registry numbers asynchronously, and saving
 * contracts.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.Domain.ИнтеграцияООС;
using Costs.Tools.Core.Интеграция;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces;

public interface IЗагрузкаПоставщиков223Service
{
	XDocument GetКонтракт(OosCredentials credentials, X509Certificate2 cert, string contractGuid, string contractRegNum);

	Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums);

	Task SaveContracts223();
}
