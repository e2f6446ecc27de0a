using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Tools.Core.ReadonlyСправочники;
using Mirivex.Clr;

namespace Costs.Server.BackendServices.Аналитики.Поставки
{
	/// <summary>
	/// Класс предназначен для поиска в справочнике КТРУ.
	/// </summary>
	public class КТРУСправочник : ISearchableСправочник
	{
		/// <summary>
		/// Значение лимита по умолчанию при запросах к справочнику.
		/// </summary>
		const int defaultLimit = 100;

		/// <summary>
		/// Search results replace the cache wholesale, while single and list lookups add to it.
		/// </summary>
		private readonly IПоискКТРУService _service;
		/// <summary>
		/// Кэш последнего запроса справочника. Ключ кода.
		/// </summary>
		IDictionary<string, IЭлементСправочника> _lastQueryCache = new Dictionary<string, IЭлементСправочника>();

		public КТРУСправочник(IПоискКТРУService service)
		{
			_service = service;
		}

		/// <summary>
		/// Возвращает элемент справочника; если элемент не найден, возвращает элемент классификатора с указанным кодом.
		/// </summary>
		public IЭлементСправочника GetЭлемент(string код)
		{
			// Never returns null: a missing or failed lookup yields a placeholder classifier
			// element holding the code.
			var result = GetЭлементNullableSafe(код);
			if (result == null)
			{
				result = new ЭлементКлассификатора(код);
			}
			return result;
		}

		/// <summary>
		/// Возвращает элемент справочника; если элемент не найден, возвращает элемент классификатора с указанным кодом.
		/// </summary>
		public async Task<IЭлементСправочника> GetЭлементAsync(string код)
		{
			return await Task.FromResult(GetЭлемент(код));
		}

		IЭлементСправочника GetЭлементNullableSafe(string код)
		{
			if (string.IsNullOrWhiteSpace(код))
			{
				return null;
			}
			try
			{
				// A cached null is returned as null, so a code once not found stays missing until
				// the next search replaces the cache.
				if (_lastQueryCache.ContainsKey(код))
				{
					return _lastQueryCache[код];
				}
				// Any exception, including network errors, is swallowed and treated as not found.
				var result = _service.FindByCode(код, true);
				// Not thread-safe: concurrent calls can both miss and then fail on a duplicate
				// key, which the catch hides.
				_lastQueryCache.Add(код, result);
				return result;
			}
			catch { return null; }
		}

		/// <summary>
		/// Определяет, является ли для targetCode элемент  possibleParentCode родителем.
		/// </summary>
		public bool IsChildOf(string targetCode, string possibleParentCode, bool raiseEx = false)
		{
			// Always false while the hierarchy below is empty.
			return GetИерархия(targetCode).Contains(possibleParentCode);
		}

		/// <summary>
		/// Возвращает родительские узлы в иерархии для узла с указанным кодом, начиная с головного родителя
		/// </summary>
		public List<string> GetИерархия(string код)
		{
			return new List<string>();
		}

		/// <summary>
		/// Выполняет поиск по стандартному запросу на странице 1 при поступающих параметрах по умолчанию.
		/// </summary>
		public List<IЭлементСправочника> Search(string query) =>
			Search(query, false, null, defaultLimit, 1);

		/// <summary>
		/// Выполняет поиск по стандартному запросу на странице 1 при поступающих параметрах по умолчанию.
		/// </summary>
		public List<IЭлементСправочника> Search(string query, bool matchPhrase, bool? isTemplate) =>
			Search(query, matchPhrase, isTemplate, defaultLimit, 1);

		/// <summary>
		/// Выполняет поиск по стандартному запросу на странице 1 при поступающих параметрах по умолчанию.
		/// </summary>
		public async Task<List<IЭлементСправочника>> SearchAsync(string query) =>
			await Task.FromResult(Search(query, false, null, defaultLimit, 1));

		/// <summary>
		/// Выполняет поиск по стандартному запросу.
		/// </summary>
		public IList<IЭлементСправочника> Search(string query, int limit) =>
			Search(query, false, null, limit, 1);

		/// <summary>
		/// Выполняет поиск по стандартному запросу.
		/// </summary>
		/// <param name="query">Текст запроса. Может быть null или пустым.</param>
		/// <param name="matchPhrase">Если true, то будут искаться только вхождения фраз, если false, то 
		/// будут учитываться различные словоформы.</param>
		/// <param name="isTemplate">Укрупненный код ктру, или подробный. null - любой</param>
		/// <param name="limit">Максимальное количество элементов, возвращаемых в ответе.</param>
		/// <param name="page">Номер страницы результата.</param>
		public List<IЭлементСправочника> Search(string query, bool matchPhrase, bool? isTemplate, int limit, int page)
		{
			// Always requests characteristics and no sorting by code.
			var result = _service.Search(query, matchPhrase, true, false, isTemplate, limit, page)
				.GroupBy(x => x.Код)
				//Выбираем версию самую свежую. В ктру только одна для записи без ошибок.
				.Select(x => x.MaxBy(xx => xx.Версия))
				.Cast<IЭлементСправочника>()
				.ToList();
			// Duplicate codes are already merged above, so ToDictionary does not throw here.
			_lastQueryCache = result.ToDictionary(x => x.Код, x => x);
			return result;
		}

		/// <summary>
		/// Получить коды дочерних узлов для указанного узла в иерархии.
		/// </summary>
		public List<string> GetChilds(string код) =>
			_service.FindChildren(код, false).Select(x => x.Код).ToList();

		/// <summary>
		/// Получить элементы справочника, дочерние для элемента с указанным кодом.
		/// </summary>
		public IEnumerable<IЭлементСправочника> GetChildren(string код) =>
			_service.FindChildren(код, false).ToList();

		/// <summary>
		/// Возвращает полный список элементов
		/// </summary>
		public List<IЭлементСправочника> GetList()
		{
			return new List<IЭлементСправочника>();
		}

		/// <summary>
		/// Возвращает все элементы в справочнике.
		/// </summary>
		public IEnumerable<IЭлементСправочника> GetAll()
		{
			return GetList();
		}

		/// <summary>
		/// Проверяет наличие элемента по коду.
		/// </summary>
		public bool Contains(string код)
		{
			// True only for a real item, not for the placeholder returned when the code is
			// missing.
			return GetЭлемент(код) is КТРУ;
		}

		/// <summary>
		/// Проверяет наличие элемента по коду.
		/// </summary>
		public async Task<bool> ContainsAsync(string код)
		{
			return await Task.FromResult(Contains(код));
		}

		/// <summary>
		/// Возвращает список элементов по указанным кодам.
		/// </summary>
		public List<IЭлементСправочника> GetListByCodes(IList<string> коды)
		{
			//Кэширование только для полей, которые небыли получены при последнем запросе.
			var кэшируеиMelanges = коды.WithEnumerable().Distinct().Where(x => x != null && !_lastQueryCache.ContainsKey(x));
			// Requests only distinct codes not already cached; the query runs lazily once the list
			// is built.
			SetListToCache(кэшируеиMelanges);
			// Codes the service did not return are left out, so the result can be shorter than the
			// input, in input order, with duplicates kept.
			return GetElementsFromCache(коды).ToList();
		}

		private IEnumerable<IЭлементСправочника> GetElementsFromCache(IEnumerable<string> коды)
		{
			return коды.WithEnumerable()
				.Where(x => x.IsNotEmpty())
				.Where(x => _lastQueryCache.ContainsKey(x))
				.SelectWith(x => _lastQueryCache[x]);
		}

		private void SetListToCache(IEnumerable<string> коды)
		{
			var melanges = _service.FindKtruListByCodesList(коды.ToList(), true);
			foreach (var melange in melanges.WithEnumerable())
			{
				_lastQueryCache[melange.Код] = melange;
			}
		}
	}
}
