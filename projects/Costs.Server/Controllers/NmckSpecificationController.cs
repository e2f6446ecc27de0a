/*
 * Returns contract specifications used as input for NMCK price calculations. GetAll loads
 * procurements with concluded contracts for the filter's customer and keeps those whose end date
 * by the last acceptance document falls within the filter's dates. It expands each into
 * specifications through СпецификацииРасчетаНМЦКConverter, then narrows them by name text, OKEI
 * unit, OKPD2 prefix and drug flag, and caps the count. The unit of work comes from
 * UowControllerBase.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using Costs.Server.Core;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.РасчетНМЦК;
using Costs.ClientApi.Interfaces.РасчетНмцкЛп;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
	/// <summary>
	/// Контроллер для связи клиента и сервера по связанным с расчетом нмцк спецификации
	/// </summary>
	[RoutePrefix("api/NmckSpecification")]
	public class NmckSpecificationController : UowControllerBase
	{
		private readonly EntityRepositoryWrapper<Заказчик> _заказчикRepositoryWrapper;
		private readonly СпецификацииРасчетаНМЦКConverter _спецификацииРасчетаНМЦКConverter;
		private readonly IЗакупкаRepository _закупкаRepository;

		public NmckSpecificationController(
			IUnitOfWorkFactory uowFactory,
			IЗакупкаRepository закупкаRepository,
			EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper,
			OkeiService okeiService) : base(uowFactory)
		{
			_закупкаRepository = закупкаRepository;
			_заказчикRepositoryWrapper = заказчикRepositoryWrapper;
			_спецификацииРасчетаНМЦКConverter = new СпецификацииРасчетаНМЦКConverter(okeiService);
		}

		/// <summary>
		/// Загрузка спецификаций для расчета нмцк по условиям
		/// </summary>
		[Route("all")]
		[HttpPost]
		public virtual IEnumerable<СпецификацияКонтрактаДляНМЦК> GetAll(СпецификацииРасчетаНМЦКFilter filter)
		{
			var контракты = GetВсеКонтракты(filter);
			// The optional procurement id narrows contracts before conversion, so only that
			// procurement's specifications are built.
			if (filter.IdЗакупки.HasValue)
				контракты = контракты.Where(x => x.Id == filter.IdЗакупки);

			var all = контракты.SelectWithMany(x => 
			_спецификацииРасчетаНМЦКConverter.ToСпецификацииНМЦК(x, filter.СрокИсполненияMinDate, filter.СрокИсполненияMaxDate));

			// Brackets are stripped and whitespace runs collapse to one space, then Regex.Escape
			// makes the rest literal. For example, "Aspirin  [5mg]" becomes the literal "Aspirin
			// 5mg", which matches "ASPIRIN 5MG" because case is ignored. A null or empty name
			// gives an empty pattern that matches any non-empty field.
			var pattern = RemoveSymbolsForSearch(filter.Name) ?? "";
			var rulePattern = Regex.Escape(Regex.Replace(pattern, @"\s+", " "));

			var rule = new Regex(rulePattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);

			// An item passes if either the description or the drug search field contains the
			// pattern. Items with both fields empty never pass, even with an empty search.
			var afterSearchFilter = all.Where(x => (x.Описание.IsNotEmpty() && rule.IsMatch(RemoveSymbolsForSearch(x.Описание)))
												|| (x.Поиск_Лекарство.IsNotEmpty() && rule.IsMatch(RemoveSymbolsForSearch(x.Поиск_Лекарство))));

			if (!filter.Okei.IsNullOrEmpty())
			{
				// The unit is built from the OKEI code with a null second argument, so matching
				// rests on ЕдиницаИзмерения's Equals.
				var єдИзмерения = new ЕдиницаИзмерения(filter.Okei, null);
				afterSearchFilter = afterSearchFilter.Where(x => Equals(x.ЕдиницаИзмерения, єдИзмерения));
			}

			if (!filter.Okpd2.IsNullOrEmpty())
			{
				// The anchor makes "21.20" match "21.20.10" but not "01.21.20". Direct-contract
				// items pass whatever their code.
				var okpdRule = new Regex($@"^{Regex.Escape(filter.Okpd2)}");
				afterSearchFilter = afterSearchFilter.Where(x => (x.ОКПД.IsNotEmpty() && okpdRule.IsMatch(x.ОКПД)) || x.ПрямойДоговор);
			}

			// НМЦК ДД Лекарственные препараты
			if (filter.DrugsOnly != null && filter.DrugsOnly.Value)
			{
				afterSearchFilter = afterSearchFilter.Where(x => !string.IsNullOrEmpty(x.ЛекарственныйПрепарат));				
			}

			// With no Limit at most 100 items are returned; the deferred query chain runs only at
			// this ToList.
			return afterSearchFilter.Take(filter.Limit ?? 100).ToList();
		}

		private string RemoveSymbolsForSearch(string pattern)
		{
			if (string.IsNullOrEmpty(pattern))
				return pattern;

			return pattern.Replace("[", "").Replace("]", "");
		}

		/// <summary>
		/// Both date bounds are inclusive and both are required: if either is null, the predicate
		/// returns false and no contract passes.
		/// </summary>
		private IEnumerable<Закупка> GetВсеКонтракты(СпецификацииРасчетаНМЦКFilter filter)
		{
			var all = _закупкаRepository.GetAll(uow, new ЗакупкаGetAllFilter
			{
				ЗаключенКонтракт = true,
				ЗаказчикId = GetЗаказчик(filter.Customer)?.Id
			});

			return all.Where(x => x.Контракт != null)
				.Where(x =>
				{
					var окончаниеДействия = x.Контракт.GetОкончаниеДействияПоПоследнемуДокументуОПриемке();
					return filter.СрокИсполненияMinDate != null && окончаниеДействия >= filter.СрокИсполненияMinDate.GetValueOrDefault();
				})
				.Where(x =>
				{
					var окончаниеДействия = x.Контракт.GetОкончаниеДействияПоПоследнемуДокументуОПриемке();
					return filter.СрокИсполненияMaxDate != null && окончаниеДействия <= filter.СрокИсполненияMaxDate.GetValueOrDefault();
				});

		}

		/// <summary>
		/// If Get returns null, the ?. in GetВсеКонтракты leaves the customer criterion unset.
		/// </summary>
		private Заказчик GetЗаказчик(int заказчикId)
		{
			return _заказчикRepositoryWrapper.Get(uow, заказчикId);
		}
	}
}
