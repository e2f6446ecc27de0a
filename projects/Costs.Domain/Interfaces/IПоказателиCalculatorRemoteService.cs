/*
 * Offers the same three queries as IПоказателиCalculatorService, keyed by Заказчик and year, but
 * without an IUnitOfWork parameter.
 */
using Costs.Domain.Caculators;
using Costs.Domain.Validators;

namespace Costs.Domain.Interfaces {
	public interface IПоказателиCalculatorRemoteService {
		Показатели44ФЗ Get(Заказчик заказчик, int год);
		Показатели44ФЗFullData GetFullData(Заказчик заказчик, int год);

		System.Collections.Generic.IList<КонтрольПо44фзЗакупкаDto> GetDrillDown(Заказчик заказчик, int год,
			ТипКонтроляПо44фз типКонтроляПо44фз);
	}
}
