/*
 * Pairs an editable special purchase, ОсобаяПозицияЭЭ, with its counterpart ОсобаяПозицияЕИС,
 * which may be null. The constructor copies the change-information fields of ОсобаяПозицияЭЭ into
 * settable properties so they can be edited separately. IsDirty then compares those edited values
 * back against the stored change information. НоваяПозиция and ПозицияИзменена feed the
 * СравнениеСЕИС label. Название and ПорядковыйНомер are taken from the purchase type and number.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ПГ;
using JetBrains.Annotations;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{
    public class ОсобаяЗакупкаPair : ICopyFactory<ОсобаяЗакупкаPair>
    {
        public ОсобаяЗакупкаПланаГрафикаЗакупок ОсобаяПозицияЭЭ
        {
            get; private set;
        }
        public ОсобаяЗакупкаПланаГрафикаЗакупок ОсобаяПозицияЕИС
        {
            get; private set;
        }

        public ТипОсобойЗакупки ТипОсобойЗакупки
        {
            get;
            private set;
        }

        public ПричинаВнесенияИзменений? ПричинаИзменений { get; set; }
        public ТипИзмененияПпг? ТипИзменения { get;  set; }
        public bool ВключитьВИзменения { get; set; }
        public string КомментарийКИзменению { get; set; }

        public bool IsDirty
        {
            get
            {
                // Any field that differs from the stored ИнформацияОбИзменении marks the pair
                // dirty. If WithStruct gives null, the ?? operator also reports the pair as dirty.
                var isChangedFromEis =
                    ОсобаяПозицияЭЭ.ИнформацияОбИзменении.WithStruct(
                        u => u.ВключитьВИзменения != ВключитьВИзменения ||
                             u.ПричинаВнесенияИзменений != ПричинаИзменений ||
                             u.ТипИзменения != ТипИзменения ||
                             u.КомментарийКИзменению != КомментарийКИзменению) ?? true;
                return isChangedFromEis;
            }
        }

        /// <summary>
        /// IsChangedFrom returns true for a null ОсобаяПозицияЕИС, so a pair with no counterpart
        /// always counts as changed.
        /// </summary>
        public bool ПозицияИзменена => ОсобаяПозицияЭЭ.IsChangedFrom(ОсобаяПозицияЕИС);


        /// <summary>
        /// A null, empty or whitespace-only registry number means the position has not been
        /// registered yet. CreateCopy on the purchase sets an empty number, so copies count as new.
        /// </summary>
        public bool НоваяПозиция => string.IsNullOrWhiteSpace(ОсобаяПозицияЭЭ.РеестровыйНомер);

        public string СравнениеСЕИС
        {
            // "Новая" takes precedence over "Измененная", and the label is null when neither
            // applies. The setter discards any value it is given.
            get { return НоваяПозиция ? "Новая" : ПозицияИзменена ? "Измененная" : null; }
            set { }
        }

        public ОсобаяЗакупкаPair([NotNull] ОсобаяЗакупкаПланаГрафикаЗакупок особаяПозицияЭЭ, [CanBeNull] ОсобаяЗакупкаПланаГрафикаЗакупок особаяПозицияЕИС)
        {
            if (особаяПозицияЭЭ == null)
                throw new ArgumentNullException("позицияЭэ");

            ОсобаяПозицияЭЭ = особаяПозицияЭЭ;
            ОсобаяПозицияЕИС = особаяПозицияЕИС;

            // These lines seed the editable fields from the stored change information. When there
            // is no information, ВключитьВИзменения falls back to false through GetValueOrDefault.
            ПричинаИзменений = особаяПозицияЭЭ.ИнформацияОбИзменении.WithStruct(x => x.ПричинаВнесенияИзменений);
            ТипИзменения = особаяПозицияЭЭ.ИнформацияОбИзменении.WithStruct(x => x.ТипИзменения);
            ВключитьВИзменения = особаяПозицияЭЭ.ИнформацияОбИзменении.WithStruct(x => x.ВключитьВИзменения).GetValueOrDefault();
            КомментарийКИзменению = особаяПозицияЭЭ.ИнформацияОбИзменении.With(x => x.КомментарийКИзменению);
            ТипОсобойЗакупки = особаяПозицияЭЭ.Тип;
        }

        public ОсобаяЗакупкаPair CreateCopy()
        {
            // MemberwiseClone is shallow, so the copy and the original share the same
            // ОсобаяПозицияЭЭ and ОсобаяПозицияЕИС instances.
            return (ОсобаяЗакупкаPair)MemberwiseClone();
        }

        public string Название => ТипОсобойЗакупки.GetDescription();

        public string ПорядковыйНомер => ОсобаяПозицияЭЭ.Номер.ToString();
    }
}
