/*
 * Maps ОтветственноеЛицо onto a versioned table; every mapped column, from name parts to contact
 * fields, is nullable, so a record can be saved with any of them unset.
 */
using Costs.Domain.Справочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ОтветственноеЛицоMap : VersionedClassMap<ОтветственноеЛицо>
	{
		public ОтветственноеЛицоMap()
		{
			Map(x => x.Фамилия).Nullable();
			Map(x => x.Имя).Nullable();
			Map(x => x.Отчество).Nullable();
			Map(x => x.Должность).Nullable();
			Map(x => x.Комментарий).Nullable();

			Map(x => x.Телефон).Nullable();
			Map(x => x.Факс).Nullable();
			Map(x => x.ЭлектроннаяПочта).Nullable();
		}
	}
}
