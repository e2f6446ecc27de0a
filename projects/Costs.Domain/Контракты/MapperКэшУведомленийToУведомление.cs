/*
 * Converts between the Уведомление class hierarchy and the flat КэшУведомлений record. Saving
 * dispatches on the exact runtime class: each known class copies its own fields, and every other
 * class throws. Loading dispatches only on the stored NotificationType and builds whichever class
 * belongs to that value. So the class a notification comes back as depends on its
 * NotificationType, not on the class it was saved from. Entity information is split: Id comes from
 * ZakupkaId, and the other EntityInfo fields come from the RelatedEntity_ columns.
 */
using System;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Контракты
{
    public static class MapperКэшУведомленийToУведомление
    {
        /// <summary>
        /// Reads ZakupkaId.Value, so every record loaded with entity info must carry a purchase id.
        /// </summary>
        private static EntityInfo MapEntityInfo(КэшУведомлений x)
        {
            return new EntityInfo()
            {
                Id = x.ZakupkaId.Value,
                ClassName = x.RelatedEntity_ClassName,
                Name = x.RelatedEntity_Name,
                IsAggregateRoot = x.RelatedEntity_IsAggregateRoot,
            };
        }

        /// <summary>
        /// Copies only the class name, the name and the aggregate-root flag; the Id is not copied.
        /// A null entity leaves those columns untouched.
        /// </summary>
        private static void MapEntityInfo(ref КэшУведомлений x, EntityInfo e)
        {
            if (e == null)
            {
                return;
            }

            x.RelatedEntity_ClassName = e.ClassName;
            x.RelatedEntity_Name = e.Name;
            x.RelatedEntity_IsAggregateRoot = e.IsAggregateRoot;
        }

        public static КэшУведомлений Map(Уведомление x)
        {
            // A null notification maps to a null record.
            if (x == null) return null;

            var y = new КэшУведомлений
            {                
                KeyDate = x.KeyDate,
                NotificationType = x.NotificationType,
            };

            // Types are matched by exact GetType equality, so a subclass never falls into its
            // parent's branch, and the order of the checks does not matter.
            if (x.GetType() == typeof(УведомлениеПоЗакупкеЭтапПроведения))
            {
                var этапПроведения = (УведомлениеПоЗакупкеЭтапПроведения)x;
                MapEntityInfo(ref y, этапПроведения.RelatedEntity);
                y.ЭтапПроведения_Этап = этапПроведения.Этап;
                y.ЭтапПроведения_Информация = этапПроведения.Информация;
                y.ЭтапПроведения_Место = этапПроведения.Место;

                return y;
            }

            // Reporting-deadline notifications have no related entity, so only the message and
            // report type are stored.
            if (x.GetType() == typeof(УведомлениеПоСрокамОтчетности))
            {
                var срокОтчетности = (УведомлениеПоСрокамОтчетности)x;
                y.СрокОтчетности_Message = срокОтчетности.Message;
                y.СрокОтчетности_ТипОтчета = срокОтчетности.ТипОтчета;

                return y;
            }

            if (x.GetType() == typeof(УведомлениеПоЗакупкеПользовательское))
            {
                var пользовательское = (УведомлениеПоЗакупкеПользовательское)x;
                MapEntityInfo(ref y, пользовательское.RelatedEntity);
                y.Пользовательское_Message = пользовательское.Message;

                return y;
            }

            // A plain purchase notification stores only its entity info. Its kind is kept in the
            // NotificationType copied above.
            if (x.GetType() == typeof(УведомлениеПоЗакупке))
            {
                var поЗакупке = (УведомлениеПоЗакупке)x;
                MapEntityInfo(ref y, поЗакупке.RelatedEntity);

                return y;
            }

            if (x.GetType() == typeof(Уведомление))
            {
                return y;
            }

            // Any class not listed above is rejected.
            throw new Exception("Неизвестный тип уведомлений");
        }

        public static Уведомление Map(КэшУведомлений x)
        {
            switch (x.NotificationType)
            {
                case NotificationType.Пользовательское:
                    // A blank stored message is replaced with placeholder text through
                    // IfNullOrWhiteSpace.
                    return new УведомлениеПоЗакупкеПользовательское
                    {
                        NotificationType = NotificationType.Пользовательское,
                        KeyDate = x.KeyDate,
                        Message = x.Пользовательское_Message.IfNullOrWhiteSpace("(текст уведомления не указан)"),
                        RelatedEntity = MapEntityInfo(x),
                    };
                case NotificationType.РазместитьИзвещение:
                    return new УведомлениеПоЗакупке
                    {
                        NotificationType = NotificationType.РазместитьИзвещение,
                        KeyDate = x.KeyDate,
                        RelatedEntity = MapEntityInfo(x),
                    };
                case NotificationType.ОкончаниеЛицензии:
                    // This kind reads no entity info, so it needs no ZakupkaId.
                    return new Уведомление ()
                    {
                        NotificationType = NotificationType.ОкончаниеЛицензии,
                        KeyDate = x.KeyDate,
                    };
                case NotificationType.СрокЗавершенияКонтракта:
                    return new УведомлениеПоЗакупке
                    {
                        NotificationType = NotificationType.СрокЗавершенияКонтракта,
                        KeyDate = x.KeyDate,
                        RelatedEntity = MapEntityInfo(x),
                    };
                case NotificationType.ЭтапПроведения:
                    return new УведомлениеПоЗакупкеЭтапПроведения()
                    {
                        NotificationType = NotificationType.ЭтапПроведения,
                        KeyDate = x.KeyDate,
                        Этап = x.ЭтапПроведения_Этап,
                        Информация = x.ЭтапПроведения_Информация,
                        Место = x.ЭтапПроведения_Место,
                        RelatedEntity = MapEntityInfo(x),
                    };
                case NotificationType.СрокОтчетности:
                    // NotificationType is set by this class's constructor. ТипОтчета uses .Value,
                    // so the stored report type must be present.
                    return new УведомлениеПоСрокамОтчетности()
                    {
                        KeyDate = x.KeyDate,
                        Message = x.СрокОтчетности_Message,
                        ТипОтчета = x.СрокОтчетности_ТипОтчета.Value,
                    };
                default:
                    // NotificationType values without a branch here cannot be loaded.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
