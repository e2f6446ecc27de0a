/*
 * Holds a set of purchase-specification values: unit, subdivision, expense category, object type,
 * ОКПД2, КТРУ, ОКПД2 refinement and national-regime limits. Each value is paired with a bool flag
 * named …Modified. Nothing in this class links a flag to its value, and Id is a plain settable
 * key.
 */
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;

namespace Costs.Domain.Контракты
{
    public class MultiСпецификацияЗакупки : IEntity, IValidable, ICopyFactory<MultiСпецификацияЗакупки>
    {
        public ЕдиницаИзмерения ЕдиницаИзмерения {get;set;}
        public Подразделение Подразделение {get;set;}
        public КатегорияРасходов КатегорияРасходов {get;set;}
        public ТипОбъектаЗакупки ТипОбъектаЗакупки {get;set;}
        public string ОКПД2 {get;set;}
        public string КТРУ {get;set;}
        public string УточнениеОКПД2 {get;set;}
        public ОграниченияПоНацРежиму НацРежим { get; set; }
        public bool EдиницаИзмеренияModified {get;set;}
        public bool ТипОбъектаЗакупкиModified {get;set;}
        public bool Окпд2Modified {get;set;}
        public bool КтруModified {get;set;}
        public bool УточнениеОКПД2Modified { get; set; }
        public bool НацРежимModified {get;set;}
        public bool КатегорияРасходовModified {get;set;}
        public bool ПодразделениеModified {get;set;}
        public int Id {get;set;}

        public Контракты.MultiСпецификацияЗакупки CreateCopy()
        {
            // Copying through ICopyFactory is not supported and always throws.
            throw new NotSupportedException();
        }
        public ValidationResult Validate()
        {
            // Always returns a new, empty ValidationResult, so validation never reports errors.
            return new ValidationResult();
        }
    }
}
