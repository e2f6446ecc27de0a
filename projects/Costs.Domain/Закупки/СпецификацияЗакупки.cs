/*
 * A purchase specification that extends the contract specification with national-regime, trademark
 * and registry identifier fields, a characteristics collection and a medicine container. The
 * medicine container property creates its value on demand, so the methods here read it without
 * null checks. CreateCopy builds a copy with fresh identifiers and deep copies of characteristics
 * and container. Validate adds this class's checks to the base result, then merges the container,
 * per-variant and per-characteristic results. UpdateСумма recomputes the amount from quantity and
 * unit price, and ToString builds the display text that CompareTo orders by.
 */
namespace Costs.Domain.Закупки
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Costs.Domain.ЛекарственныеПрепараты;
    using Costs.Domain.Характеристики;
    using Costs.Domain.Interfaces;

    using JetBrains.Annotations;

    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain.Standard_1_2;

    [Description("Объект закупки")]
    public class СпецификацияЗакупки : Контракты.Спецификация, ICopyFactory<СпецификацияЗакупки>, IComparable<СпецификацияЗакупки>,
        IСпецификацияДляПостановлений, Mirivex.Domain.IOrderedEntity
    {
        /// <summary>
        /// Max длина «Знаки обслуживания»
        /// </summary>
        public const int ЗнакиОбслуживанияMaxLength = 500;

        /// <summary>
        /// Max длина «Товарный знак»
        /// </summary>
        public const int ТоварныйЗнакMaxLength = 500;

        /// <summary>
        /// Backing field for ЛекарственныйПрепаратContainer; the property never returns it as null.
        /// </summary>
        private ЛекарственныйПрепаратContainer4Извещение _лекарственныйПрепаратContainer;

        public virtual ОграниченияПоНацРежиму? НацРежим { get; set; }

        public virtual bool? ПредустановленоПО { get; set; }

        public virtual bool? ИсключенияНацРежим { get; set; }

        public virtual string ИсключенияНацРежимОбоснование { get; set; }

        public virtual string НаименованиеПеречняНацРежим { get; set; }

        public virtual string ТоварныйЗнак_ТоварныйЗнак { get; set; }

        public virtual bool ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента { get; set; }

        public virtual string ТоварныйЗнак_ЗнакиОбслуживания { get; set; }

        /// <summary>
        /// Идентификатор спецификации ЕИС.
        /// </summary>
        public virtual long? SID { get; set; }

        /// <summary>
        /// Минимальные требования к объекту закупки
        /// </summary>
        public virtual string МинимальныеТребования { get; set; }

        /// <summary>
        /// Обоснование включения технических и качественных характеристик
        /// </summary>
        public virtual string ОбоснованиеТекстовыхХарактеристик { get; set; }

        /// <summary>
        /// Для обеспечения уникальной идентификации между новыми спецификациями и спецификациями из существующих документов
        /// </summary>
        public virtual string ExternalSid { get; set; }

        public virtual int Order { get; set; }

        /// <summary>
        /// Уточнённый ОКПД2 для КТРУ
        /// </summary>
        public virtual string УточненныйОКПД2ДляКТРУ
        {
            get
            {
                return this.УточнениеОКПД2;
            }
        }

        public virtual ICollection<ХарактеристикаОбъектаЗакупки> Характеристики
        {
            get
            {
                return this.характеристики;
            }

            set
            {
                this.характеристики = value;
            }
        }

        /// <summary>
        /// ЛП
        /// </summary>
        [NotNull]
        public virtual ЛекарственныйПрепаратContainer4Извещение ЛекарственныйПрепаратContainer
        {
            get
            {
                // Created on first read, so callers can enumerate ВсеВариантыПоставки without
                // checking for null.
                return this._лекарственныйПрепаратContainer
                       ?? (this._лекарственныйПрепаратContainer = new ЛекарственныйПрепаратContainer4Извещение());
            }

            set
            {
                // Assigning null stores a new empty container instead, which keeps the NotNull
                // promise.
                this._лекарственныйПрепаратContainer = value ?? new ЛекарственныйПрепаратContainer4Извещение();
            }
        }

        /// <summary>
        /// Explicit interface member that reads through the self-creating container property, so it
        /// never hits a null container.
        /// </summary>
        IЛекарственныйПрепаратДляПостановлений IСпецификацияДляПостановлений.ЛекарственныйПрепарат
        {
            get
            {
                return this.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат;
            }
        }

        public virtual bool ВсеЛпСНаркотическимиВеществами()
        {
            var lps = this.ЛекарственныйПрепаратContainer.ВсеВариантыПоставки;
            // The Any guard is needed because All over an empty sequence is true: no variants
            // gives false, and two variants that are both narcotic give true.
            return lps.Any() && lps.All(c => c.ЯвляетсяНаркотическим);
        }

        public virtual bool ДополнительныеХарактеристикиExist()
        {
            // True only when at least one characteristic is not from the directory; a null
            // collection gives false.
            return Характеристики?.Any(x => !x.ИзСправочника) ?? false;
        }

        /// <summary>
        /// Starts as an empty list, but the setter accepts null, so other members guard reads with
        /// ?. or Maybe.WithEnumerable.
        /// </summary>
        private ICollection<ХарактеристикаОбъектаЗакупки> характеристики = new List<ХарактеристикаОбъектаЗакупки>();

        public СпецификацияЗакупки()
        {
        }

        /// <summary>
        /// Для старых тестов
        /// </summary>
        [Obsolete("для старых тестов")]
        public СпецификацияЗакупки(Decimal сумма, Decimal? количество = 1M)
            : base(сумма, количество)
        {
        }

        /// <summary>
        /// Поля спецификации для подсчета кол-ва существующих спецификаций
        /// </summary>
        public static Func<Контракты.Спецификация, string>[] GetСпецификацияЗакупкиKeySelectors()
        {
            // The five selectors go from registry identifiers to looser text matches, the last
            // joining the trimmed description and unit price with a fixed separator; the first two
            // cast to СпецификацияЗакупки, so any other Спецификация subtype makes them throw
            // InvalidCastException.
            return new Func<Контракты.Спецификация, string>[]
                {
                    x => ((СпецификацияЗакупки)x).SID?.ToString(),
                    x => ((СпецификацияЗакупки)x).ExternalSid,
                    x => x.Описание,
                    x => x.Описание?.Trim(),
                    x => $"{x.Описание?.Trim()} *#^@ {x.ЦенаЗаЕдиницу}"
                };
        }

        public virtual СпецификацияЗакупки CreateCopy()
        {
            var copy = (СпецификацияЗакупки)this.CloneWithoutId();
            // Clearing both identifiers keeps the copy from matching the source by SID or
            // ExternalSid.
            copy.SID = null;
            copy.ExternalSid = null;
            // Each characteristic is copied with CreateFullCopy into a new list, so edits to the
            // copy leave the source's characteristics unchanged.
            copy.Характеристики = new List<ХарактеристикаОбъектаЗакупки>(
                Maybe.WithEnumerable(this.Характеристики).Select(x => x.CreateFullCopy()).ToList());
            copy.ЛекарственныйПрепаратContainer = this.ЛекарственныйПрепаратContainer?.CreateCopy();
            // Links the copy to the same parent purchase as the source.
            copy.PropagateAncestors(this.parentЗакупка);
            return copy;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            // Order 0 counts as unset and is left out.
            if (this.Order != 0)
            {
                parts.Add($"№ {this.Order}");
            }

            if (!string.IsNullOrWhiteSpace(this.Описание))
            {
                parts.Add(this.Описание);
            }

            // With no order and a blank description, the amount is shown with two decimal places.
            if (!parts.Any())
            {
                parts.Add(this.Сумма.ToString("N2"));
            }

            // For example, Order 3 with description "Бумага" gives "№ 3 Бумага".
            return string.Join(" ", parts);
        }

        public virtual void GenerateExternalSid()
        {
            // An existing value is kept, so repeated calls don't change the identifier.
            if (!string.IsNullOrEmpty(this.ExternalSid))
            {
                return;
            }

            this.ExternalSid = GenerateUniqueString();
        }

        public virtual Int32 CompareTo(СпецификацияЗакупки other)
        {
            // Orders by display text under the current culture, so "№ 10" sorts before "№ 2";
            // other must not be null.
            return string.Compare(this.ToString(), other.ToString(), StringComparison.CurrentCulture);
        }

        public override ValidationResult Validate()
        {
            var result = base.Validate();

            // If the parent is null, the lifted comparison gives false and && skips the
            // direct-contract check, so parentЗакупка is never dereferenced while null.
            var isЕП = this.parentЗакупка?.СпособЗакупки?.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик
                   && ЕдинственныйПоставщикHelper.IsПрямойДоговор(parentЗакупка.ОснованиеЗаключенияКонтрактаЕП);
            if (!this.НевозможноОпределитьКоличество)
            {
                // The warning needs all of these: quantity is missing, the purchase is not a
                // single-supplier direct contract, a parent exists, and that parent has no
                // contract.
                if (this.Количество == null && isЕП == false && parentЗакупка != null && parentЗакупка.Контракт == null)
                {
                    result.AddWarning("Не задано количество");
                }
            }

            // The getter never returns null, so this branch always runs.
            if (this.ЛекарственныйПрепаратContainer != null)
            {
                result.AddFromAnotherValidationResult(this.ЛекарственныйПрепаратContainer.Validate());
                foreach (var лекарственныйПрепарат in this.ЛекарственныйПрепаратContainer.ВсеВариантыПоставки)
                {
                    // Each variant's messages are prefixed with its own text so they can be told
                    // apart.
                    result.AddFromAnotherValidationResult(
                        лекарственныйПрепарат.ValidateForСохранениеПланированиеПроведение(),
                        $"Лекарственный препарат \"{лекарственныйПрепарат}\": ");
                }
            }

            // For КТРУ, the warning appears only when directory and non-directory characteristics
            // are mixed and the justification is blank; a list with only non-directory
            // characteristics passes.
            if (this.КлассификаторКода == КлассификаторКода.КТРУ)
            {
                if (Maybe.WithEnumerable(this.Характеристики).Any(x => !x.ИзСправочника))
                {
                    if (Maybe.WithEnumerable(this.Характеристики).Any(x => x.ИзСправочника) && string.IsNullOrWhiteSpace(ОбоснованиеТекстовыхХарактеристик))
                    {
                        result.AddWarning("Не заполнено обязательное для отправки в ЕИС поле \"Обоснование включения дополнительной информации в сведения о товаре, работе, услуге\"");
                    }
                }
            }

            // Every characteristic is validated, whatever the classifier.
            foreach (var характеристика in Maybe.WithEnumerable(this.Характеристики))
            {
                result.AddFromAnotherValidationResult(характеристика.Validate());
            }

            return result;
        }

        /// <summary>
        /// Пересчёт суммы по количеству и цене за единицу
        /// </summary>
        public virtual void UpdateСумма()
        {
            // With a determinable quantity, Сумма = Количество × ЦенаЗаЕдиницу, so 3 × 12.50 =
            // 37.50, and a missing factor gives 0. Otherwise Сумма is the unit price, or 0 when
            // there is none.
            if (!this.НевозможноОпределитьКоличество)
            {
                if (this.Количество.HasValue && this.ЦенаЗаЕдиницу.HasValue)
                {
                    this.Сумма = this.Количество.Value * this.ЦенаЗаЕдиницу.Value;
                }
                else
                {
                    this.Сумма = 0m;
                }
            }
            else
            {
                this.Сумма = this.ЦенаЗаЕдиницу ?? 0m;
            }
        }
    }
}
