/*
 * Client side of payment import: fetches the КонтрактDto list from api/ОплатаImport and posts
 * imported payment documents for saving. Save pairs each returned ValidationResult with the input
 * document at the same position, giving one SaveActionResult per result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using Costs.NetUtils;
using Costs.Tools.Core.ИмпортОплат;
using Mirivex.Clr.Standard;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ОплатаImportRemoteService : IОплатаImportRemoteService
    {
        private readonly HttpClient client;
        private string path;
        public ОплатаImportRemoteService(HttpClient client)
        {
            this.client = client;
            path = "api/ОплатаImport";
        }

        public IList<КонтрактDto> GetКонтрактDtoList()
        {
            var url = $"{path}/GetContractDtoList";
            var response = client.GetResponse(url);

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            return response.GetContent<IList<КонтрактDto>>();
        }

        public IList<SaveActionResult> Save(IList<ДокументОбОплатеDto> list, ОплатаDtoUniqueKeySettings оплатаDtoUniqueKeySettings)
        {
            var url = $"{path}/Save";
            // The documents are sent as their base DTO type, together with a settings DTO built
            // from the unique-key settings. The post is awaited synchronously through .Result.
            var response = client.PostAsync(url, new ИмпортОплатИзExcelSaveServerParams
            {
                Items = list.Cast<ДокументОбОплатеDtoBase>().ToList(),
                UniqueKeySettingsDto = new ОплатаDtoUniqueKeySettingsDto(оплатаDtoUniqueKeySettings)
            }).Result;

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            // Pairing is by index only, so the server's results must follow input order. A reply
            // longer than the input list makes list[i] throw, and a shorter one leaves the
            // trailing documents without a result.
            return response.GetContent<IList<ValidationResult>>()
                .Select((x, i) => new SaveActionResult
                {
                    ДокументОбОплатеDto = list[i],
                    ValidationResult = x
                })
                .ToList();
        }
    }
}
