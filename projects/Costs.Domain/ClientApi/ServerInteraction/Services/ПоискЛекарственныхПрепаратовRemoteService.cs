/*
 * Client for the drug search endpoints under api/drugsextended. Every public method POSTs its
 * argument as the request body through GetPostResponse. On a success status that helper returns
 * the deserialized payload; otherwise it throws the exception built by response.CreateException.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.NetUtils;
using System.Collections.Generic;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	/// <summary>
	/// Response item for GetActualRevision: pairs one OldKey with the list of DTOs returned under
	/// Actual.
	/// </summary>
	public class ActualRevisionInfo
	{
		public ЛекарственныйПрепаратKey OldKey;
		public IList<ЛекарственныйПрепаратDto> Actual;
	}

	public class ПоискЛекарственныхПрепаратовRemoteService : IПоискЛекарственныхПрепаратовRemoteService
	{
		private readonly HttpClient _client;
		private const string ApiPath = "api/drugsextended";

		public ПоискЛекарственныхПрепаратовRemoteService(HttpClient client)
		{
			_client = client;
		}

		public IList<ЛекарственныйПрепаратDto> Search(ЛекарственныеПрепаратыArgs args)
		{
			// Deserialized as a concrete List and returned through the IList interface.
			return GetPostResponse<ЛекарственныеПрепаратыArgs, List<ЛекарственныйПрепаратDto>>($"{ApiPath}/Search", args);
		}

		public IList<ЛекарственныйПрепаратDto> SearchAggregated(ЛекарственныеПрепаратыArgs args)
		{
			return GetPostResponse<ЛекарственныеПрепаратыArgs, List<ЛекарственныйПрепаратDto>>($"{ApiPath}/SearchAggregated", args);
		}

		public IList<ЛекарственныйПрепаратDto> GetExactRevision(List<ЛекарственныйПрепаратKey> drugsCodes)
		{
			return GetRevisionResponse($"{ApiPath}/GetExactRevision", drugsCodes);
		}

		public IList<ActualRevisionInfo> GetActualRevision(List<ЛекарственныйПрепаратKey> drugsCodes)
		{
			// Unlike the DTO searches, this deserializes straight into IList<ActualRevisionInfo>.
			return GetPostResponse<List<ЛекарственныйПрепаратKey>, IList<ActualRevisionInfo>>($"{ApiPath}/GetActualRevision", drugsCodes);
		}

		public IList<ЛекарственныйПрепаратDto> GetDrugsWithoutTnByCode(GetDrugsWithoutTnByCodeArgs getDrugsWithoutTnByCodeArgs)
		{
			return GetPostResponse<GetDrugsWithoutTnByCodeArgs, List<ЛекарственныйПрепаратDto>>($"{ApiPath}/GetDrugsWithoutTnByCode", getDrugsWithoutTnByCodeArgs);
		}

		/// <summary>
		/// Shared request path: a POST of body to the relative query URL. A non-success status
		/// never returns a value.
		/// </summary>
		private TOut GetPostResponse<TIn, TOut>(string query, TIn body)
		{
			var response = _client.Post(query, body);

			if (response.IsSuccessStatusCode)
				return response.GetContent<TOut>();
			throw response.CreateException();
		}

		/// <summary>
		/// Only fixes the generic arguments for key-list bodies; it adds no behaviour of its own.
		/// </summary>
		private List<ЛекарственныйПрепаратDto> GetRevisionResponse(string query, List<ЛекарственныйПрепаратKey> body)
		{
			return GetPostResponse<List<ЛекарственныйПрепаратKey>, List<ЛекарственныйПрепаратDto>>(query, body);
		}
	}
}
