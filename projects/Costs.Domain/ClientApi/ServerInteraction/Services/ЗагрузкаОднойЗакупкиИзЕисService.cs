/*
 * Sends one load request: LoadЗакупка posts the ОднаЗакупкаLoadParams to
 * api/singleZakupkaEisImport/load and blocks until the reply arrives. It throws the exception
 * built from the response on a non-success status and otherwise deserialises an
 * ОднаЗакупкаLoadResult.
 */
using Costs.ClientApi.Exceptions;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.NetUtils;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services;

internal class ЗагрузкаОднойЗакупкиИзЕисService : IЗагрузкаОднойЗакупкиИзЕисService
{
    private readonly HttpClient client;
    private readonly string baseUrl = $"api/singleZakupkaEisImport";
    public ЗагрузкаОднойЗакупкиИзЕисService(HttpClient client)
    {
        this.client = client;
    }

    public ОднаЗакупкаLoadResult LoadЗакупка(ОднаЗакупкаLoadParams pars)
    {
        var response = client.PostAsync($"{baseUrl}/load", pars).Result;

        if (!response.IsSuccessStatusCode)
            throw response.CreateException();

        return response.GetContent<ОднаЗакупкаLoadResult>();
    }
}
