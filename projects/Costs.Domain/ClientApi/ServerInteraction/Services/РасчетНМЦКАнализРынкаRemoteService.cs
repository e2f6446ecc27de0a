/*
 * Remote CRUD for market-analysis price calculations, built on EntityRemoteService, with hooks
 * that convert each row's registry prices to and from a JSON string. After fetch, PostFetchItem
 * parses РеестровыеЦеныJson into РеестровыеЦены. Before sending, PreSendItem writes the list back
 * to JSON. Both directions cap the list at ЦЕНЫ_MAX_COUNT entries, and both use the shared
 * jsonSettings.
 */
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.NetUtils;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class РасчетНМЦКАнализРынкаRemoteService : EntityRemoteService<РасчетНМЦКАнализРынка>
	{
		/// <summary>
		/// Upper bound on stored registry prices per row, applied both on fetch and on send.
		/// </summary>
		public const int ЦЕНЫ_MAX_COUNT = 25;

		public РасчетНМЦКАнализРынкаRemoteService(HttpClient client) : base(client, "api/RaschetnmckAr") { }

		protected override void PostFetchItem(РасчетНМЦКАнализРынка item)
		{
			foreach (var row in item.СтрокиРасчета)
			{
				// Missing JSON gives an empty array rather than null, so later code can read Count
				// without a null check.
				if (string.IsNullOrEmpty(row.РеестровыеЦеныJson))
					row.РеестровыеЦены = new РеестроваяЦенаАнализРынка[0];
				else
				{
					try
					{
						var prices = JsonConvert.DeserializeObject<System.Collections.Generic.List<РеестроваяЦенаАнализРынка>>(row.РеестровыеЦеныJson, jsonSettings);
						// Example: 30 parsed prices gives RemoveRange(25, 5), which keeps the
						// first 25 in their original order.
						if (prices.Count > ЦЕНЫ_MAX_COUNT)
							prices.RemoveRange(ЦЕНЫ_MAX_COUNT, prices.Count - ЦЕНЫ_MAX_COUNT);
						row.РеестровыеЦены = prices;
					}
					catch
					{
						// Unparseable JSON is treated the same as empty, so a fetch does not fail
						// on one bad row.
						row.РеестровыеЦены = new РеестроваяЦенаАнализРынка[0];
					}
				}
			}
		}

		protected override РасчетНМЦКАнализРынка PreSendItem(РасчетНМЦКАнализРынка entity)
		{
			foreach (var row in entity.СтрокиРасчета)
			{
				// A null list is normalized to an empty one so that Count and serialization below
				// never see null.
				if (row.РеестровыеЦены == null)
					row.РеестровыеЦены = new РеестроваяЦенаАнализРынка[0];

				if (row.РеестровыеЦены.Count > ЦЕНЫ_MAX_COUNT)
					row.РеестровыеЦены = row.РеестровыеЦены.Take(ЦЕНЫ_MAX_COUNT).ToArray();

				// The entity is changed in place and then returned; an empty list is serialized as
				// "[]".
				row.РеестровыеЦеныJson = JsonConvert.SerializeObject(row.РеестровыеЦены, jsonSettings);
			}
			return entity;
		}

		/// <summary>
		/// When writing, members that are null or hold default values are left out of the JSON.
		/// When reading, IgnoreAndPopulate fills missing members with their default values.
		/// </summary>
		private static JsonSerializerSettings jsonSettings = new JsonSerializerSettings {
			NullValueHandling = NullValueHandling.Ignore,
			DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate
		};
	}
}
