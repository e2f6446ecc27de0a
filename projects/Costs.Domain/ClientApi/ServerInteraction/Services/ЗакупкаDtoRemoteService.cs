/*
 * Client for purchase DTO queries on "api/purchasesDto". GetDtoAll sends the filter, the selected
 * columns and the current year as one request object through GetAll. GetЗакупкиIdsByContractIds
 * posts contract IDs and gets back purchase IDs. Any non-success status throws the exception built
 * from the response.
 */
using Закупки = Costs.Domain.Закупки;
using System.Collections.Generic;
using Costs.ClientApi.Core;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services {
  public class ЗакупкаDtoRemoteService: IЗакупкаDtoService {

    private const string EntityPath = "api/purchasesDto";
    private readonly System.Net.Http.HttpClient _client;

    public ЗакупкаDtoRemoteService(System.Net.Http.HttpClient client) {
      _client = client;
    }

    public void Dispose() { } // the HttpClient is shared, not owned here
    
    public IList<Закупки.ЗакупкаDto> GetDtoAll(ЗакупкаDtoFilter filter, Закупки.ЗакупкаDtoProperties columns, int текущийГод) {
      return GetAll(filter, columns, текущийГод);
    }

    public IList<int> GetЗакупкиIdsByContractIds(IEnumerable<int> контрактIds) {
      const string methodName = "ZakupkaIdsByContractIds";
      // Constant concatenation gives "api/purchasesDto/ZakupkaIdsByContractIds".
      const string url = EntityPath + "/" + methodName;
      var response = _client.Post(url, контрактIds);
      if (response.IsSuccessStatusCode) {
        return response.GetContent<IList<int>>();
      }
      throw response.CreateException();
    }

    private IList<Закупки.ЗакупкаDto> GetAll(ЗакупкаDtoFilter filter, Закупки.ЗакупкаDtoProperties columns, int текущийГод) {
      const string methodName = "GetAll";
      const string url = EntityPath + "/" + methodName;
      // The filter, column set and year travel together in one POST body, so the server receives
      // them as one request.
      var request = new Costs.ClientApi.ЗакупкаDtoRequestParams { Filter = filter, SelectedColumns = columns, ТекущийГод = текущийГод};
      var response = _client.Post(url, request);
      if (response.IsSuccessStatusCode)
        return response.GetContent<IList<Закупки.ЗакупкаDto>>();
      throw response.CreateException();
    }
  }
}
