/*
 * Strategy for rows whose НацРежим is not yet set. It picks the regime from the restrictions entry
 * whose appendix product name equals the actual OKPD2 catalogue description of that entry's code.
 * Descriptions are cached per instance in a dictionary, so each distinct code queries the
 * catalogue service once.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;

namespace Costs.Server.Services
{
	internal class ВыборНацРежимаПоНаименованиюКодаStrategy : IВыборНацРежимаStrategy
	{
		private readonly IОкпд2Service _окпд2Service;

		/// <summary>
		/// Cache of OKPD2 code to catalogue description, filled lazily by
		/// ПолучитьНаименованиеОкпд2ПоКоду and never cleared.
		/// </summary>
		private readonly Dictionary<string, string> _наименованиеОкпд2ПоКодуDictionary = new Dictionary<string, string>();

		public ВыборНацРежимаПоНаименованиюКодаStrategy(IОкпд2Service окпд2Service)
		{
			_окпд2Service = окпд2Service;
		}

		public bool CanApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			return !доляРосТоваровСпецификацияRow.НацРежим.HasValue;
		}

		public void ApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			// More than one entry is treated as ambiguous, so both regime fields are cleared.
			if (запретыИОграниченияResult.TotalCount > 1)
			{
				доляРосТоваровСпецификацияRow.НацРежим = null;
				доляРосТоваровСпецификацияRow.НаименованиеПеречняНацРежим = null;

				return;
			}

			foreach (var пп1875КодInfo in запретыИОграниченияResult.All)
			{
				var наименованиеОкпд2ПоКоду = ПолучитьНаименованиеОкпд2ПоКоду(пп1875КодInfo.КодОКПД2ИзПриложения);

				var наименованиеТовараИзПриложения = пп1875КодInfo.НаименованиеТовараИзПриложения;

				// Ordinal string equality with no trimming. The first matching entry decides the
				// result and the loop stops, even if later entries also match.
				if (наименованиеОкпд2ПоКоду == наименованиеТовараИзПриложения)
				{
					// Appendix 1 gives БезосновательногоОтказа and appendix 2 gives Преимущество.
					// Any other number yields null.
					доляРосТоваровСпецификацияRow.НацРежим = пп1875КодInfo.НомерПриложения switch
					{
						1 => ОграниченияПоНацРежиму.БезосновательногоОтказа,
						2 => ОграниченияПоНацРежиму.Преимущество,
						_ => null
					};

					// With an unmapped appendix number, НацРежим becomes null and the list name
					// keeps its previous value.
					if (!доляРосТоваровСпецификацияRow.НацРежим.HasValue)
						break;

					доляРосТоваровСпецификацияRow.НаименованиеПеречняНацРежим = пп1875КодInfo.НомерИНаименование;

					break;
				}
			}
		}

		private string ПолучитьНаименованиеОкпд2ПоКоду(string окпд2)
		{
			// On the first request for a code, the service is queried and the description stored.
			// Later requests read only from the dictionary.
			if (!_наименованиеОкпд2ПоКодуDictionary.ContainsKey(окпд2))
			{
				var элементСправочника = _окпд2Service.Actual.GetЭлемент(окпд2);
				_наименованиеОкпд2ПоКодуDictionary.Add(окпд2, элементСправочника.Описание);
			}

			return _наименованиеОкпд2ПоКодуDictionary[окпд2];
		}
	}
}
