/*
 * Maps ИнформацияОЗаявках to the "Zayavka" table through VersionedClassMap. Two embedded
 * components share that row: single-application data and group-of-applications data with a count
 * and three flags. Статус is the only property here mapped without an explicit Nullable call.
 */
namespace Costs.NH.Mappings
{
    using Costs.Domain.Закупки;
    using Costs.Domain.Справочники;
    using Mirivex.NHibernate;

    public class ЗаявкаMap : VersionedClassMap<ИнформацияОЗаявках>
    {
        public ЗаявкаMap()
        {
            // The table name is fixed here, so the database table must keep this name.
            Table("Zayavka");

            /*Поля заявки*/
            Map(x => x.Статус);
            Map(x => x.Примечание).Nullable();
            Map(x => x.ПроисхождениеТоваровУслуг).Nullable();
            Map(x => x.СтоимостьТоваровТС).Nullable();
            // Участник is a many-to-one reference, so the row stores a foreign key to the
            // Поставщик row rather than a copy of the supplier's fields.
            Component<ИнформацияОЕдиничнойЗаявке>(x => x.ИнформацияОЕдиничнойЗаявке, ccc =>
            {
                ccc.References<Поставщик>(x => x.Участник).Nullable();
                ccc.Map(x => x.Сумма).Nullable();
                });

            /*Поля группы заявок*/
            Component<ИнформацияОГруппеЗаявок>(x => x.ИнформацияОГруппеЗаявок, ccc =>
            {
                ccc.Map(x => x.Количество).Nullable();
                ccc.Map(x => x.ОрганизацияИнвалидов).Nullable();
                ccc.Map(x => x.СтранаПоставщика).Nullable();
                ccc.Map(x => x.УчреждениеУИС).Nullable();
            });
        }
    }
}
