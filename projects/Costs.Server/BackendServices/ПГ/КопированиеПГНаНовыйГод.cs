/*
 * Copies a procurement schedule onto a new year by building one inner updater from the source
 * schedule and forwarding Update to it. A static helper, which needs no instance, translates the
 * older model's final-position type into the 2020 special-purchase type.
 */
using System;
using Costs.Domain.ПГ20;

namespace Costs.Server.BackendServices.ПГ
{
    public class КопированиеПГНаНовыйГод : IAnnualUpdater<ПланГрафикЗакупок>
    {
        /// <summary>
        /// This is the only state. It is assigned once in the constructor and never replaced, so
        /// every Update on an instance goes to the same inner updater.
        /// </summary>
        private IAnnualUpdater<ПланГрафикЗакупок> updater;

        /// <summary>
        /// Copying always goes through the post-2020 updater, whatever year the source schedule
        /// has.
        /// </summary>
        public КопированиеПГНаНовыйГод(ПланГрафикЗакупок исходный)
        {
            this.updater = new КопированиеПГпосле2020(исходный);
        }

        public ПланГрафикЗакупок Update()
        {
            // The inner result is returned as is and nothing is cached here, so each call runs the
            // inner update again.
            return updater.Update();
        }

        /// <summary>
        /// Maps a final-position type from the old schedule model onto the special-purchase type of
        /// the 2020 model. ПоСтатье111 and ПоСтатье112 both map to ПоСтатье111. Any other value
        /// throws NotSupportedException.
        /// </summary>
        public static ТипОсобойЗакупки ConvertТипИтоговойПозиции(Costs.Domain.ПГ.ТипИтоговойПозиции типИтоговойПозиции)
        {
            switch (типИтоговойПозиции)
            {
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье49:
                    return ТипОсобойЗакупки.ПоСтатье49;
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье83Пункт1:
                    return ТипОсобойЗакупки.ПоСтатье83Пункт1;
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье83Пункт2:
                    return ТипОсобойЗакупки.ПоСтатье83Пункт2;
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье83Пункт4:
                    return ТипОсобойЗакупки.ПоСтатье83Пункт4;
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье111:
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье112:
                    return ТипОсобойЗакупки.ПоСтатье111;
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье93:
                    return ТипОсобойЗакупки.ПоСтатье93;
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ПоСтатье93_45_46:
                    return ТипОсобойЗакупки.ПоСтатье93_45_46;
                // Only this case maps to a differently named member: the ЕП suffix is dropped. The
                // other cases keep their names.
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ЗакупкиДо600ЕП:
                    return ТипОсобойЗакупки.ЗакупкиДо600;
                case Costs.Domain.ПГ.ТипИтоговойПозиции.ЗакупкиУчрежденийКультурыДо600:
                    return ТипОсобойЗакупки.ЗакупкиУчрежденийКультурыДо600;
                // Enum values that are not defined, such as a cast integer, also land here, and
                // the message includes that raw value.
                default:
                    throw new NotSupportedException($"Тип особой закупки {типИтоговойПозиции} не поддерживается");
            }
        }
    }
}
