/*
 * Maps the notification cache entity onto the cached_notification table through a
 * VersionedClassMap base, naming every column explicitly. The related entity, conducting stage and
 * reporting deadline values are stored as flat, prefixed columns rather than as separate tables.
 */
using Costs.Domain.Закупки;
using Mirivex.NHibernate;
using System;


namespace Costs.NH.Mappings
{
    public class КэшУведомленийMap : VersionedClassMap<КэшУведомлений>
    {
        public КэшУведомленийMap()
        {
            Table("cached_notification");
            // KeyDate, NotificationType and RelatedEntity_IsAggregateRoot are the only mappings
            // here not marked Nullable.
            Map(x => x.KeyDate).Column("key_date");
            Map(x => x.NotificationType).Column("notification_type");
            Map(x => x.Пользовательское_Message).Column("user__message").Nullable();
            // The column name repeats the property name unchanged, unlike the snake_case names
            // used for the rest of this table.
            Map(x => x.ZakupkaId).Column("ZakupkaId").Nullable();
            Map(x => x.RelatedEntity_Name ).Column("related_entity__name").Nullable();
            Map(x => x.RelatedEntity_ClassName).Column("related_entity__class_name").Nullable();
            Map(x => x.RelatedEntity_IsAggregateRoot).Column("related_entity__is_aggregate_root");
            Map(x => x.ЭтапПроведения_Этап).Column("etap_provedeniya__etap").Nullable();
            Map(x => x.ЭтапПроведения_Место).Column("etap_provedeniya__mesto").Nullable();
            Map(x => x.ЭтапПроведения_Информация).Column("etap_provedeniya__info").Nullable();
            Map(x => x.СрокОтчетности_Message).Column("srok_otchetnosti__message").Nullable();
            Map(x => x.СрокОтчетности_ТипОтчета).Column("srok_otchetnosti__tip_otcheta").Nullable();
        }
    }
}
