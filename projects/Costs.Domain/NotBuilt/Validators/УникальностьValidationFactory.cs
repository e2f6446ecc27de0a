/*
 * Static factory that builds УникальностьValidator instances for ЛимитРасходов, Заказчик and
 * ОрганизаторТоргов. Each one gets the given repository, false as its second argument, and lambdas
 * that select the properties to compare.
 */
using Costs.Domain.Лимиты;
using Costs.Domain.Справочники;
using Costs.Domain.ВспомогательныеСправочники;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System.Linq.Expressions;

namespace Costs.Domain.Validators
{
	public static class УникальностьValidationFactory
	{
		#region Методы

		public static IDomainValidator<ЛимитРасходов> CreateЛимитРасходов(IЛимитРасходовRepository repository)
		{
			// Six property selectors are passed here: Заказчик, КБК, Год, Подразделение,
			// ИсточникФинансирования and Статья. The other two entities get one selector each.
			return new УникальностьValidator<ЛимитРасходов>(repository, false, x => x.Заказчик, x => x.КБК, x => x.Год, x => x.Подразделение, x => x.ИсточникФинансирования, x => x.Статья);
		}

		public static IDomainValidator<Заказчик> CreateЗаказчик(IRepository<Заказчик> repository)
		{
			return new УникальностьValidator<Заказчик>(repository, false, x => x.Наименование);
		}

		public static IDomainValidator<ОрганизаторТоргов> CreateОрганизаторТорговValidator(IRepository<ОрганизаторТоргов> repository)
		{
			return new УникальностьValidator<ОрганизаторТоргов>(repository, false, x => x.РеестровыйНомерВСПЗ);
		}

		#endregion
	}
}
