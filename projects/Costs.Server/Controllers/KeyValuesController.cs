/*
 * Loads string values by key from the injected key-value storage with GET, and saves them with
 * PUT.
 */
using System.Net.Http;
using System.Web.Http;
using Costs.KeyValueLib;
using Costs.Server.Core;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/KeyValues")]
	public class KeyValuesController : CostsControllerBase
	{
		private readonly IKeyValueStorage keyValueStorage;

		public KeyValuesController(IKeyValueStorage keyValueStorage)
		{
			this.keyValueStorage = keyValueStorage;
		}

		[HttpGet]
		[Route("get")]
		[CostsActionLogging(CostsLogStatus.None)]
		public string GetValue(string key)
		{
			return keyValueStorage.LoadValue(key);
		}


		[HttpPut]
		[Route("update")]
		public void SaveValue(string key, [FromBody] string value)
		{
			keyValueStorage.SaveKeyValue(key, value);
		}
	}
}
