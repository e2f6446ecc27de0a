/*
 * Declares one service interface per reference entity type. Each interface only combines
 * IEntityService and IEntityDictionaryService for that type and adds no members of its own, so its
 * whole contract is whatever those two generic interfaces define.
 */
using Costs.Domain.Справочники;

namespace Costs.Domain.Interfaces
{
	/// <summary>
	/// Сервисы справочников: получение, изменение и список записей (клиент - через сервер приложений).
	/// </summary>
	public interface IПодразделениеService : IEntityService<Подразделение>, IEntityDictionaryService<Подразделение>
	{
	}

	public interface IИсточникФинансированияService : IEntityService<ИсточникФинансирования>, IEntityDictionaryService<ИсточникФинансирования>
	{
	}

	public interface IСтатьяService : IEntityService<Статья>, IEntityDictionaryService<Статья>
	{
	}

	public interface IОрганизаторТорговService : IEntityService<ОрганизаторТоргов>, IEntityDictionaryService<ОрганизаторТоргов>
	{
	}

	public interface IПлатежныеРеквизитыЗаказчикаService : IEntityService<ПлатежныеРеквизитыЗаказчика>, IEntityDictionaryService<ПлатежныеРеквизитыЗаказчика>
	{
	}
}
