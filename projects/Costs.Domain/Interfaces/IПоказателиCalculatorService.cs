/*
 * Declares queries returning Показатели44ФЗ for a Заказчик and year inside a caller-supplied
 * IUnitOfWork. One Get overload also takes a ready list of Закупка, GetFullData returns
 * Показатели44ФЗFullData, and GetDrillDown lists rows for one ТипКонтроляПо44фз.
 */
using System.Collections.Generic;
using Costs.Domain.Caculators;
using Costs.Domain.Validators;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.Domain.Interfaces {
	public interface IПоказателиCalculatorService {
		Показатели44ФЗ Get(IUnitOfWork uow, Заказчик заказчик, int год);

		Показатели44ФЗ Get(IUnitOfWork uow, Заказчик заказчик, int год, IList<Закупка> закупки);

		Показатели44ФЗFullData GetFullData(IUnitOfWork uow, Заказчик заказчик, int год);

		IList<КонтрольПо44фзЗакупкаDto> GetDrillDown(IUnitOfWork uow, Заказчик заказчик,
			int год, ТипКонтроляПо44фз типКонтроляПо44фз);
	}
}
