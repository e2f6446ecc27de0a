/*
 * Models one purchase object of a procurement, adding characteristics, a drug container,
 * national-regime and trademark fields and notice text to the base specification. CreateCopy
 * builds an independent copy with cleared identifiers, copied characteristics and a copied drug
 * container, then links it to the parent purchase. Validate adds its own warnings to the base
 * result and merges in the nested results of the drug container, its supply variants and each
 * characteristic. Display and sorting both rest on ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Costs.Domain.Характеристики;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Объект закупки
    /// 1130165112886
    /// </summary>
    [Description("Объект закупки")]
    public class СпецификацияЗакупки : Контракты.Спецификация // 1130142243354
                                            , ICopyFactory<СпецификацияЗакупки>
                                            , IComparable<СпецификацияЗакупки>
                                            , Interfaces.IСпецификацияДляПостановлений
    {
        public const int ЗнакиОбслуживанияMaxLength = 500;
        public const int ТоварныйЗнакMaxLength = 500;

        /// <summary>
        /// Starts as an empty list, so a new specification has characteristics to enumerate. The
        /// setter can still store null, and ДополнительныеХарактеристикиExist allows for that.
        /// </summary>
        private ICollection<Характеристики.ХарактеристикаОбъектаЗакупки> характеристики = new List<Характеристики.ХарактеристикаОбъектаЗакупки>();

        private ЛекарственныеПрепараты.ЛекарственныйПрепаратContainer4Извещение _лекарственныйПрепаратContainer;

        public СпецификацияЗакупки()
        {
        }

		/// <summary>Почему-то для старых тестов - 110фз нам не нужен конструктор</summary>
		[Obsolete("для старых тестов")]
        public СпецификацияЗакупки(decimal сумма, decimal? количество = 1) : base(сумма, количество)
        {
        }

        public virtual СпецификацияЗакупки CreateCopy()
        {
            var copy = (СпецификацияЗакупки)CloneWithoutId();

            copy.SID = null; // Спецификацию необходимо сохранять отдельно
            // Cleared so that GenerateExternalSid, which keeps any non-empty value, gives the copy
            // its own identifier instead of the source's.
            copy.ExternalSid = null;
            // Each characteristic is copied with CreateFullCopy into a new list, so editing the
            // copy's characteristics leaves the source's untouched.
            copy.Характеристики = Характеристики.WithEnumerable().Select(x => x.CreateFullCopy()).ToList();
            // 522082
            copy.ЛекарственныйПрепаратContainer = ЛекарственныйПрепаратContainer?.CreateCopy();

            copy.PropagateAncestors(parentЗакупка);
            return copy;
        }

        /// <summary>Заменяется артифициально автомапером</summary>
        public virtual ICollection<Характеристики.ХарактеристикаОбъектаЗакупки> Характеристики
        {
            get
            {
                return характеристики;
            }
            set
            { // 1130142388004
                // Заменяется артифициально автомапером
                характеристики = value;
            }
        }

        /// <summary>
        /// Признак, определяющий принадлежность спецификации закупки к запрету по национальному режиму
        /// </summary>
        public virtual ОграниченияПоНацРежиму? НацРежим { get; set; } // 1130174685742

        public virtual bool? ИсключенияНацРежим { get; set; } // 1130186773020


        /// <summary>
        /// обоснование при исключениях нацрежим
        /// </summary>
        public virtual string ИсключенияНацРежимОбоснование { get; set; } // -1130197858344

        public virtual string ТоварныйЗнак_ТоварныйЗнак { get; set; }

        public virtual bool ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента { get; set; }
        // 133528
        public virtual string ТоварныйЗнак_ЗнакиОбслуживания { get; set; }



        /// <summary>
        /// Example: with a blank description and a sum of 1234.5, the result is the sum with two
        /// decimals and group separators in the current culture, such as 1,234.50.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(Описание))
            {
                return Описание;
            }
            return Сумма.ToString("N2");
        }

        public virtual long? SID { get; set; }

        /// <summary>
        /// Если заполнено - указывается в извещении, иначе используется ОКПД2 из этой спецификации
        /// </summary>
        public virtual string УточнениеОКПД2 { get; set; }
        public virtual string МинимальныеТребования { get; set; }
        public virtual string ОбоснованиеТекстовыхХарактеристик { get; set; }

        /// <summary>
        /// генературуем незаполненный Sid
        /// </summary>
        public virtual void GenerateExternalSid()
        {
            // An existing identifier is kept, so repeated calls never change it; only a null or
            // empty value is replaced.
            if (!string.IsNullOrEmpty(ExternalSid))
            {
                return;
            }
            ExternalSid = GenerateUniqueString();
        }


        public virtual string ExternalSid { get; set; }

        public virtual int CompareTo(СпецификацияЗакупки other)
        {
            // Orders by display text, not by amount. Two specifications without a description and
            // sums of 1000 and 9 compare as 1,000.00 and 9.00, so the larger sum sorts first.
            return string.Compare(ToString(), other.ToString(), StringComparison.CurrentCulture);
        }

        public override ValidationResult Validate()
        {
            var result = base.Validate();

            // A direct contract needs both a single-supplier placement type and a basis that
            // ЕдинственныйПоставщикHelper accepts. Without a parent purchase this is false.
            var isПрямойДоговор = parentЗакупка?.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
                                    && ЕдинственныйПоставщикHelper.IsПрямойДоговор(parentЗакупка.ОснованиеЗаключенияКонтрактаЕП);

            // The quantity warning applies only inside a purchase that has no contract yet, and
            // only when the quantity is not marked impossible to determine and the purchase is not
            // a direct contract.
            if (!НевозможноОпределитьКоличество &&
                !Количество.HasValue && !isПрямойДоговор &&
                parentЗакупка != null &&
                parentЗакупка.Контракт == null)
            {
                result.AddWarning("Не задано количество");
            }

            if (ЛекарственныйПрепаратContainer != null)
            {
                result.AddFromAnotherValidationResult(ЛекарственныйПрепаратContainer.Validate());

                // Each supply variant is checked separately, and its messages are prefixed with
                // the drug's name in quotes so the user can tell which variant failed.
                foreach (var препарат in ЛекарственныйПрепаратContainer.ВсеВариантыПоставки)
                {
                    result.AddFromAnotherValidationResult(
                        препарат.ValidateForСохранениеПланированиеПроведение(),
                        "Лекарственный препарат \"" + препарат + "\": ");
                }
            }

            // Under the КТРУ classifier, any characteristic not taken from the reference needs the
            // justification text before sending to ЕИС.
            if (КлассификаторКода == КлассификаторКода.КТРУ) {
                if (Характеристики.WithEnumerable().Any(x => !x.ИзСправочника) && string.IsNullOrWhiteSpace(ОбоснованиеТекстовыхХарактеристик))
                {
                    result.AddWarning("Не заполнено обязательное для отправки в ЕИС поле \"Обоснование включения дополнительной информации в сведения о товаре, работе, услуге\"");
                }
            }

            foreach (var c in Характеристики.WithEnumerable())
            {
                result.AddFromAnotherValidationResult(c.Validate());
            }
            
            return result;
        }

        public virtual bool ДополнительныеХарактеристикиExist()
        {
            // Comparing with true turns a null collection into false instead of throwing.
            return Характеристики?.Any((x) => !x.ИзСправочника) == true;
        }

        [JetBrains.Annotations.NotNull]
        public virtual ЛекарственныеПрепараты.ЛекарственныйПрепаратContainer4Извещение ЛекарственныйПрепаратContainer
        {
            // The getter creates and stores an empty container on first read, and the setter
            // replaces null with a new one, so this property never returns null.
            get => _лекарственныйПрепаратContainer ?? (_лекарственныйПрепаратContainer = new ЛекарственныйПрепаратContainer4Извещение());
            set => _лекарственныйПрепаратContainer = value ?? new ЛекарственныйПрепаратContainer4Извещение();
        }

        /// <summary>
        /// Exposes the container's drug through the interface, relying on the container never being
        /// null.
        /// </summary>
        Interfaces.IЛекарственныйПрепаратДляПостановлений Interfaces.IСпецификацияДляПостановлений.ЛекарственныйПрепарат => ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат;
    }
}
