/*
 * Strategy that accepts a row when any restrictions entry has ПорядковыйНомерВПриложении equal to
 * "433". It takes the regime and list name from that entry only if the row has both ЕстьЛекарства
 * and ЕстьЖНВЛП; otherwise it clears both fields.
 */
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;

namespace Costs.Server.Services
{
	internal class ЕстьЛекарственныеПрепаратыЖВНЛПStrategy : IВыборНацРежимаStrategy
	{
		private readonly string _порядковыйНомерВПриложении = "433";

		public bool CanApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			return запретыИОграниченияResult.All.Any(c => c.ПорядковыйНомерВПриложении == _порядковыйНомерВПриложении);
		}

		public void ApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			if (доляРосТоваровСпецификацияRow.ЕстьЛекарства && доляРосТоваровСпецификацияRow.ЕстьЖНВЛП)
			{
				// First uses the same predicate as CanApplyTo, so a match exists whenever
				// CanApplyTo was checked first. If several entries match, the first one wins.
				var пп1875 = запретыИОграниченияResult.All.First(c => c.ПорядковыйНомерВПриложении == _порядковыйНомерВПриложении);

				// Same mapping as in the other strategies: 1 gives БезосновательногоОтказа, 2
				// gives Преимущество, and anything else gives null.
				доляРосТоваровСпецификацияRow.НацРежим = пп1875.НомерПриложения switch
															{
																1 => ОграниченияПоНацРежиму.БезосновательногоОтказа,
																2 => ОграниченияПоНацРежиму.Преимущество,
																_ => null
															};

				доляРосТоваровСпецификацияRow.НаименованиеПеречняНацРежим = пп1875.НомерИНаименование;
			}
			else
			{
				// If either flag is false, both fields are cleared, even if they already held
				// values.
				доляРосТоваровСпецификацияRow.НацРежим = null;
				доляРосТоваровСпецификацияRow.НаименованиеПеречняНацРежим = null;
			}
		}
	}
}
