/*
 * Builds uniqueness validators for three entity types. Each one gets a repository, the flag false
 * and key selectors, and the values those selectors return together form the key being checked.
 */
using Costs.Domain.Лимиты;
using Mirivex.Domain;

namespace Costs.Domain.Validators
{
	public static class УникальностьValidationFactory
	{
		/// <summary>
		/// A spending limit is checked on the combination of customer, КБК, year, department,
		/// funding source and article, not on any one of them.
		/// </summary>
		public static IDomainValidator<ЛимитРасходов> CreateЛимитРасходов(IЛимитРасходовRepository repository) =>
			new УникальностьValidator<ЛимитРасходов>(repository, false,
				xx => xx.Заказчик,
				xx => xx.КБК,
				xx => xx.Год,
				xx => xx.Подразделение,
				xx => xx.ИсточникФинансирования,
				xx => xx.Статья);

		/// <summary>
		/// Customers are checked by name only.
		/// </summary>
		public static IDomainValidator<Заказчик> CreateЗаказчик(IRepository<Заказчик> repository) =>
			new УникальностьValidator<Заказчик>(repository, false, xx => xx.Наименование);

		public static IDomainValidator<ОрганизаторТоргов> CreateОрганизаторТорговValidator(IRepository<ОрганизаторТоргов> repository) =>
			new УникальностьValidator<ОрганизаторТоргов>(repository, false, xx => xx.РеестровыйНомерВСПЗ);
	}
}
