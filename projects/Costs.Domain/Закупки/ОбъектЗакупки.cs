/*
 * Represents one purchase item with name, quantity, unit, classifier, an order position and a
 * collection of characteristics, and converts to and from СпецификацияЗакупки. The constructor
 * taking a specification fills the item through FillFrom, ToСпецификацияЗакупки builds a new
 * specification back, and CreateCopy clones the item without its id. All three paths build a new
 * list from CreateFullCopy of each characteristic instead of handing over the source collection.
 * Validate reports each missing required field as an error prefixed with "Объект закупки:", so the
 * source stays visible once merged into another result.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Характеристики;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Domain.Закупки
{
    [Description("Объект закупки")]
    public class ОбъектЗакупки : VersionedEntityImpl, ICopyFactory<ОбъектЗакупки>,
        IValidable, IOrderedEntity
    {
        public ОбъектЗакупки()
        {
        }

        public ОбъектЗакупки([NotNull] СпецификацияЗакупки спецификацияЗакупки)
        {
            FillFrom(спецификацияЗакупки);
        }

        [CanBeNull]
        public virtual string Наименование { get; set; }

        [CanBeNull]
        public virtual decimal? Количество { get; set; }

        [CanBeNull]
        public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        [CanBeNull]
        public virtual КлассификаторКода КлассификаторКода { get; set; }

        [CanBeNull]
        public virtual string ОКПД2_КТРУ { get; set; }

        public virtual int Order { get; set; }

        /// <summary>
        /// Характеристики объекта
        /// </summary>
        [NotNull]
        public virtual ICollection<ХарактеристикаОбъектаЗакупки> Характеристики { get; set; } = new List<ХарактеристикаОбъектаЗакупки>();

        /// <summary>
        /// Создание глубокой копии
        /// </summary>
        [NotNull]
        public virtual ОбъектЗакупки CreateCopy()
        {
            var copy = (ОбъектЗакупки)CloneWithoutId();

            copy.Характеристики =
                Характеристики.WithEnumerable().Select(x => x.CreateFullCopy()).ToList();

            return copy;
        }

        [NotNull]
        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();

            if (string.IsNullOrEmpty(Наименование))
                res.AddError("Объект закупки: не заполнено поле \"наименование\"");

            // A null quantity passes; only a set value of zero or below is an error, e.g. 0 fails
            // while null does not.
            if (Количество != null && Количество <= 0)
                res.AddError("Объект закупки: не заполнено поле \"количество\"");

            if (ЕдиницаИзмерения == null)
                res.AddError("Объект закупки: не заполнено поле \"единица измерения\"");

            if (string.IsNullOrEmpty(ОКПД2_КТРУ))
                res.AddError("Объект закупки: не заполнено поле \"ОКПД2/КТРУ\"");

            return res;
        }

        public virtual СпецификацияЗакупки ToСпецификацияЗакупки()
        {
            var спецификацияЗакупки = new СпецификацияЗакупки
            {
                Описание = Наименование,
                Количество = Количество,
                ЕдиницаИзмерения = ЕдиницаИзмерения,
                КлассификаторКода = КлассификаторКода
            };
            // The ОКПД2/КТРУ string goes in through SetОкпдИлиКтру together with the classifier
            // already set in the initializer; FillFrom reads it back through GetОкпд2OrКтру.
            спецификацияЗакупки.SetОкпдИлиКтру(ОКПД2_КТРУ, КлассификаторКода);

            спецификацияЗакупки
                .Характеристики = Характеристики
                    .WithEnumerable()
                    .Select(x => x.CreateFullCopy())
                    .ToList();

            return спецификацияЗакупки;
        }

        public override string ToString()
        {
            // Returns null when Наименование is unset.
            return Наименование;
        }

        private void FillFrom([NotNull] СпецификацияЗакупки спецификацияЗакупки)
        {
            Наименование = спецификацияЗакупки.Описание;
            Количество = спецификацияЗакупки.Количество;
            ЕдиницаИзмерения = спецификацияЗакупки.ЕдиницаИзмерения;
            КлассификаторКода = спецификацияЗакупки.КлассификаторКода;
            ОКПД2_КТРУ = спецификацияЗакупки.GetОкпд2OrКтру();
            Order = Order;

            Характеристики =
                спецификацияЗакупки.Характеристики.WithEnumerable().Select(x => x.CreateFullCopy()).ToList();
        }
    }
}
