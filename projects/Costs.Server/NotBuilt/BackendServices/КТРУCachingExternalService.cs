/*
 * Wraps the direct КТРУ service and caches single-code lookups in a named MemoryCache for four
 * hours; every other method passes straight through without caching. The cache key combines the
 * code with the includeChars flag. A shared placeholder object marks codes the backend did not
 * find, so repeated misses also skip the network.
 */
using System;
using System.Runtime.Caching;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ExternalServices.Services;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Server.ExternalServices;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Costs.Server.BackendServices
{
	internal class КТРУCachingExternalService : IКТРУExternalService
	{
		private readonly КТРУDirectExternalService directExternalService;
		private readonly MemoryCache cache;
		/// <summary>
		/// Cached in place of null for misses, because MemoryCache cannot store null; FindByCode
		/// checks it by reference and turns it back into null, so callers never receive it.
		/// </summary>
		private КТРУ notFoundObject = new КТРУ();

		public КТРУCachingExternalService(КТРУDirectExternalService directExternalService)
		{
			this.directExternalService = directExternalService;
			cache = new MemoryCache("ktru");
		}

		[CanBeNull]
		public КТРУ FindByCode([CanBeNull] string код, bool includeChars)
		{
			if (код == null)
			{
				return null;
			}
			// For example, code "A" with includeChars true gives key "A:1", so one code with and
			// without characteristics is cached as two entries.
			var key = код + ":" + (includeChars ? "1" : "0");
			var ктруНаСервере = TryFindInCache(key);
			if (ктруНаСервере != null)
			{
				// Reference comparison tells a cached miss apart from a real item; either way no
				// backend call is made.
				if (ктруНаСервере == notFoundObject)
				{
					return null;
				}
				return ктруНаСервере;
			}
			// On a cache miss the backend is queried; an exception from it propagates and nothing
			// is cached.
			var foundValue = directExternalService.FindByCode(код, includeChars);
			if (foundValue == null)
			{
				Cache(key, notFoundObject);
				return null;
			}
			Cache(key, foundValue);
			return foundValue;
		}



		private КТРУ TryFindInCache(string key)
		{
			return cache.Get(key) as КТРУ;
		}

		/// <summary>
		/// The код parameter receives the composite key built in FindByCode, not a bare code.
		/// </summary>
		private void Cache(string код, КТРУ ктру)
		{
			var cachePolicy = new CacheItemPolicy();
			// Absolute expiration: entries, misses included, are dropped four hours after being
			// stored, however often they are read.
			cachePolicy.AbsoluteExpiration = DateTimeOffset.Now.AddHours(4);
			cache.Set(код, ктру, cachePolicy);
		}

		public IList<КТРУ> FindChildren(string кодРодителя, bool includeChars)
		{
			return directExternalService.FindChildren(кодРодителя, includeChars);
		}

		public IList<КТРУ> FindKtruListByCodesList(List<string> коды, bool includeChars)
		{
			return directExternalService.FindKtruListByCodesList(коды, includeChars);
		}

		public IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs)
		{
			return directExternalService.FindКТРУByОКПДExact(окпдs);
		}

		public IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args)
		{
			return directExternalService.GetCharacterFiltersForGetKtruExtRequest(args);
		}

		public string GetNkmiCode(string ktruCode)
		{
			return directExternalService.GetNkmiCode(ktruCode);
		}

		public Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(List<string> ktrus)
		{
			return directExternalService.GetOkpdKtruRelationsAsync(ktrus);
		}

		public IList<string> GetOkpdsLinkedWithKtruCodes()
		{
			return directExternalService.GetOkpdsLinkedWithKtruCodes();
		}

		public IList<КТРУ> Search(ПоискКТРУArgs args)
		{
			return directExternalService.Search(args);
		}

		public IList<КТРУ> Search([CanBeNull] string query, bool matchPhrase, bool includeChars, bool sortByCode, bool? isTemplate, int limit, int page)
		{
			return directExternalService.Search(query, matchPhrase, includeChars, sortByCode, isTemplate, limit, page);
		}
	}
}
