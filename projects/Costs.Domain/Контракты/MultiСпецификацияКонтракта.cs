/*
 * Holds a set of contract-specification values: unit, subdivision, expense category, object type,
 * ОКПД2, КТРУ, producing countries and VAT rate. Each value is paired with a bool flag named
 * …Modified. Nothing in this class sets or reads those flags.
 */
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;

namespace Costs.Domain.Контракты
{
    public class MultiСпецификацияКонтракта: IEntity, IValidable, ICopyFactory<Контракты.MultiСпецификацияКонтракта>
    {
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        public Подразделение Подразделение { get; set; }
        public КатегорияРасходов КатегорияРасходов { get; set; }
        public Контракты.ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }
        public string ОКПД2 { get; set; }
        public string КТРУ { get; set; }
        /// <summary>
        /// The list is not created here and stays null until it is assigned.
        /// </summary>
        public IList<Закупки.СтранаПроизводителяТовара> СтраныПроизводителяТовара { get; set; }
        public СтавкиНДС СтавкаНДС { get; set; }
        public bool EдиницаИзмеренияModified { get; set; }
        public bool СтавкаНдсModified { get; set; }
        public bool ТипОбъектаЗакупкиModified { get; set; }
        public bool Окпд2Modified { get; set; }
        public bool КтруModified { get; set; }
        public bool СтраныПроизводителяТовараModified { get; set; }
        public bool КатегорияРасходовModified { get; set; }
        public bool ПодразделениеModified { get; set; }
        public int Id { get; set; }

        public Контракты.MultiСпецификацияКонтракта CreateCopy()
        {
            // Copying through ICopyFactory is not supported and always throws.
            throw new NotSupportedException();
        }
        public ValidationResult Validate()
        {
            // Always returns a new, empty ValidationResult.
            return new ValidationResult();
        }
    }
}
