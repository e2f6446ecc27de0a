/*
 * Computes how much sum and quantity are still left to deliver under one contract specification,
 * for fields that fill in while a delivery volume is edited. Both public calculations share one
 * gathering step. It merges the delivery documents of just-created deliveries with those of every
 * execution record from the constructor delegates, then keeps the volumes for the chosen
 * specification other than the one being edited. The delegates are called anew on every
 * calculation, so results follow the current contents of those collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public class АвтовычисляемыеПоляCalculator
    {
        private readonly Func<ICollection<ИнформацияОбИсполнении>> всеПоставкиProvider;
        private readonly Func<IEnumerable<ДокументОПоставке>> всеТолькоЧтоСозданныеПоставкиВИсполнении;
        /// <summary>
        /// When this returns true, both calculations return null instead of a number.
        /// </summary>
        private readonly Func<bool> невозможноОпределитьКоличествоProvider;

        public АвтовычисляемыеПоляCalculator(Func<ICollection<ИнформацияОбИсполнении>> всеПоставкиProvider, 
            Func<IEnumerable<ДокументОПоставке>> всеТолькоЧтоСозданныеПоставкиВИсполнении,
            Func<bool> невозможноОпределитьКоличествоProvider)
        {
            this.всеПоставкиProvider = всеПоставкиProvider;
            this.всеТолькоЧтоСозданныеПоставкиВИсполнении = всеТолькоЧтоСозданныеПоставкиВИсполнении;
            this.невозможноОпределитьКоличествоProvider = невозможноОпределитьКоличествоProvider;
        }


        /// <summary>
        /// The result is the specification sum, minus the value being entered, minus the rounded
        /// sum already delivered in other documents. For example, sum 1000, entered 200 and others
        /// 150.005 (rounded to 150.01) give 649.99.
        /// </summary>
        public Decimal? CalculateОсталосьПоставитьНаСумму(EntityImpl editedObject, СпецификацияКонтракта выбранная, Decimal? поставленоНаСумму)
        {
            if(невозможноОпределитьКоличествоProvider())
                return null;

            if (выбранная == null)
                return null;

            var totalCountInDocuments = GetОбъемПоставленногоТовара(editedObject, выбранная)
                .Sum(x => x.ПоставленоНаСумму);
            // Only the already-delivered total is rounded, to two places with midpoints away from
            // zero; the specification sum and the entered value are used as they are.
            var totalCountInDocumentsRounded = Math.Round(totalCountInDocuments.GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);


            var спецификация = (Спецификация)выбранная;
            return спецификация.Сумма - поставленоНаСумму.GetValueOrDefault() - totalCountInDocumentsRounded;
        }

        public Decimal? CalculateОсталосьПоставитьКоличество(EntityImpl editedObject, СпецификацияКонтракта выбранная, Decimal? объемПоставки)
        {
            if (невозможноОпределитьКоличествоProvider())
                return null;

            if (выбранная == null)
                return null;

            var спецификация = (Спецификация)выбранная;

            // Without a quantity on the specification there is nothing to subtract from, so the
            // result is null.
            if (спецификация.Количество == null)
                return null;
            
            // Each volume converts its quantity into the units of the chosen specification, and a
            // null conversion counts as zero.
            var totalCountInDocuments = GetОбъемПоставленногоТовара(editedObject, выбранная)
                .Sum(x => x.GetКоличествоВЕд(выбранная).GetValueOrDefault());
       
            var осталосьПоставить = спецификация.Количество - объемПоставки.GetValueOrDefault() -
                                    totalCountInDocuments;
            return осталосьПоставить;
        }

        private IEnumerable<ОбъемПоставленногоТовара> GetОбъемПоставленногоТовара(EntityImpl editedObject, СпецификацияКонтракта выбранная)
        {
            var existedObjects = Maybe.WithEnumerable(всеТолькоЧтоСозданныеПоставкиВИсполнении());

            var поставкиExisted = всеПоставкиProvider().SelectMany(x => x.ДокументыОПоставке);

            // Distinct counts a document found in both sources once. Documents without volumes are
            // dropped. The edited volume is excluded so its value, passed in separately, is not
            // counted twice. Only volumes that match the specification by Guid remain.
            var totalCountInDocuments = existedObjects.Concat(поставкиExisted).Distinct().ToList()
                .Where(x => x.ОбъемыПоСпецификациям != null)
                .SelectMany(x => x.ОбъемыПоСпецификациям).ToList()
                .Where(x => x != editedObject).ToList()
                .Where(x => x.СоответствуетСпецификацииПоGuid(выбранная)).Distinct().ToList();

            return totalCountInDocuments;
        }
    }
}
