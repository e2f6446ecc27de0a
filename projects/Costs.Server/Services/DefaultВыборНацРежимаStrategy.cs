/*
 * Default national-regime strategy. It accepts a row only when the restrictions result holds
 * exactly one entry, and then copies that entry's НомерИНаименование into
 * НаименованиеПеречняНацРежим, leaving НацРежим as it is.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;

namespace Costs.Server.Services
{
	internal class DefaultВыборНацРежимаStrategy : IВыборНацРежимаStrategy
	{
		public bool CanApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			return запретыИОграниченияResult.TotalCount == 1;
		}

		public void ApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			// If SingleOrNull is null, the ?. operator writes null into the list name.
			доляРосТоваровСпецификацияRow.НаименованиеПеречняНацРежим = запретыИОграниченияResult.SingleOrNull?.НомерИНаименование;
		}
	}
}
