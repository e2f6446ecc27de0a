using System.Collections.Generic;
using Costs.Domain.Закупки;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    /// <summary>
    /// Фильтр по закупкам. 
    /// </summary>
    public class ЗакупкаFilter:IItemFilter<Закупка>
    {
        /// <summary>
        /// Each list stays null until its builder method is called, and null means the criterion is
        /// skipped. An allow-list created by a call with no arguments is empty and rejects every
        /// purchase. An empty exclusion list rejects nothing.
        /// </summary>
        private List<Закон> законы;
        private List<ТипРазмещения> типыРазмещений;
        private List<ТипРазмещения> кромеТиповРазмещений;
        private List<ПодтипРазмещения> подтипыРазмещений;
        private List<СлучайРазмещения> случаиРазмещений;
        private List<СлучайРазмещения> кромеСлучаиРазмещений;
        private List<ОснованиеЗаключенияКонтрактаЕП> основанияЗаключенияКонтрактаЕП;
        private List<ОснованиеЗаключенияКонтрактаЕП> кромеОснованийЗаключенияКонтрактаЕП;
        /// <summary>
        /// Null lets either form pass; ВЭлектроннойФорме can only set it to true.
        /// </summary>
        private bool? вЭлектроннойФорме;

        /// <summary>
        /// Проверяет пригодность данного экземпляра закупки
        /// </summary>
        /// <param name="закупка"></param>
        /// <returns></returns>
        public bool Подходит(Закупка закупка)
        {
            // A missing СпособЗакупки is replaced by a default one, so criteria compare against
            // its default values instead of throwing. Every set criterion must pass. Example:
            // Конкурс with Открытый accepts an open contest but rejects an open auction.
            var способ = закупка.СпособЗакупки ?? new СпособЗакупки();
            if (законы != null && !законы.Contains(способ.Закон))
                return false;
            if (типыРазмещений != null && !типыРазмещений.Contains(способ.ТипРазмещения))
                return false;
            if (подтипыРазмещений != null && !подтипыРазмещений.Contains(способ.ПодтипРазмещения))
                return false;
            if (случаиРазмещений != null && !случаиРазмещений.Contains(способ.СлучайРазмещения))
                return false;
            // The order of checks does not change the result. A value that is both allowed and
            // excluded is rejected.
            if (кромеСлучаиРазмещений != null && кромеСлучаиРазмещений.Contains(способ.СлучайРазмещения))
                return false;
            if (кромеТиповРазмещений != null && кромеТиповРазмещений.Contains(способ.ТипРазмещения))
                return false;
            // The grounds come from the purchase itself, not from СпособЗакупки.
            if (основанияЗаключенияКонтрактаЕП != null && !основанияЗаключенияКонтрактаЕП.Contains(закупка.ОснованиеЗаключенияКонтрактаЕП))
                return false;
            if (кромеОснованийЗаключенияКонтрактаЕП != null && кромеОснованийЗаключенияКонтрактаЕП.Contains(закупка.ОснованиеЗаключенияКонтрактаЕП))
                return false;
            // Once set, the form must match exactly.
            if (вЭлектроннойФорме.HasValue && вЭлектроннойФорме != способ.ВЭлектроннойФорме)
                return false;
            return true;
        }

        /// <summary>
        /// Добавить тип размещения, который может принимать данный фильтр
        /// </summary>
        /// <param name="типыРазмещенийArray"></param>
        /// <returns></returns>
        public ЗакупкаFilter ТипРазмещения(params ТипРазмещения[] типыРазмещенийArray)
        {
            // Repeated calls add to the same list, so the accepted values are the union of all
            // calls. Returning this lets calls chain on one mutable instance.
            if (типыРазмещений == null) типыРазмещений = new List<ТипРазмещения>();
            типыРазмещений.AddRange(типыРазмещенийArray);
            return this;

        }
        /// <summary>
        /// Учитывать только закупки, проведенные в электронной форме
        /// </summary>
        /// <returns></returns>
        public ЗакупкаFilter ВЭлектроннойФорме()
        {
            // There is no way in this class to reset it to null or false.
            вЭлектроннойФорме = true;
            return this;
        }

        /// <summary>
        /// Добавить случай размещения, который может принимать данный фильтр
        /// </summary>
        /// <param name="случаиРазмещенияArray"></param>
        /// <returns></returns>
        public ЗакупкаFilter СлучайРазмещения(params СлучайРазмещения[] случаиРазмещенияArray)
        {
            if (случаиРазмещений == null) случаиРазмещений = new List<СлучайРазмещения>();
            случаиРазмещений.AddRange(случаиРазмещенияArray);
            return this;

        }
        /// <summary>
        /// Добавить случаи размещения, которые фильтр не должен принимать
        /// </summary>
        /// <param name="кромеСлучаевРазмещенияArray"></param>
        /// <returns></returns>
        public ЗакупкаFilter КромеСлучаевРазмещения(params СлучайРазмещения[] кромеСлучаевРазмещенияArray)
        {
            if (кромеСлучаиРазмещений == null) кромеСлучаиРазмещений = new List<СлучайРазмещения>();
            кромеСлучаиРазмещений.AddRange(кромеСлучаевРазмещенияArray);
            return this;

        }
        /// <summary>
        /// Добавить типы публикаций, которые фильтр не должен принимать
        /// </summary>
        /// <param name="кромеТиповРазмещенияArray"></param>
        /// <returns></returns>
        public ЗакупкаFilter КромеТиповРазмещения(params ТипРазмещения[] кромеТиповРазмещенияArray)
        {
            if (кромеТиповРазмещений == null) кромеТиповРазмещений = new List<ТипРазмещения>();
            кромеТиповРазмещений.AddRange(кромеТиповРазмещенияArray);
            return this;

        }

        /// <summary>
        /// Добавить подтипы размещений, которые может принимать данный фильтр
        /// </summary>
        /// <param name="видыРазмещенийArray"></param>
        /// <returns></returns>
        public ЗакупкаFilter ПодтипРазмещения(params ПодтипРазмещения[] видыРазмещенийArray)
        {
            if (подтипыРазмещений == null) подтипыРазмещений = new List<ПодтипРазмещения>();
            подтипыРазмещений.AddRange(видыРазмещенийArray);
            return this;
        }

        /// <summary>
        /// Добавить основания заключения контракта по единственному поставщику,
        /// что фильтр не должен принимать
        /// </summary>
        /// <param name="кромеОснованийЗаключенияКонтрактаЕПArray"></param>
        /// <returns></returns>
        public ЗакупкаFilter КромеОснованийЗаключенияКонтрактаЕП(params ОснованиеЗаключенияКонтрактаЕП[] кромеОснованийЗаключенияКонтрактаЕПArray)
        {
            if (кромеОснованийЗаключенияКонтрактаЕП == null) кромеОснованийЗаключенияКонтрактаЕП = new List<ОснованиеЗаключенияКонтрактаЕП>();
            кромеОснованийЗаключенияКонтрактаЕП.AddRange(кромеОснованийЗаключенияКонтрактаЕПArray);
            return this;
        }

        /// <summary>
        /// Добавить основания заключения контракта по единственному поставщику,
        /// что фильтр может принимать
        /// </summary>
        /// <param name="основанияЗаключенияКонтрактаЕПArray"></param>
        /// <returns></returns>
        public ЗакупкаFilter ОснованияЗаключенияКонтрактаЕП(params ОснованиеЗаключенияКонтрактаЕП[] основанияЗаключенияКонтрактаЕПArray)
        {
            if (основанияЗаключенияКонтрактаЕП == null) основанияЗаключенияКонтрактаЕП = new List<ОснованиеЗаключенияКонтрактаЕП>();
            основанияЗаключенияКонтрактаЕП.AddRange(основанияЗаключенияКонтрактаЕПArray);
            return this;
        }
    }
}
