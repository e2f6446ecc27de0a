/*
 * Holds one customer's bank payment details and checks their format. Validate reports an error
 * only when the customer is missing, and warnings for a badly formed settlement account, BIK or
 * personal account number. IsValid fails on any of these. The two MapFrom overloads build a new
 * record from contract payment details or from a ПлатежныеРеквизитыValue, and CreateCopy makes a
 * duplicate that is stored as a new record.
 */
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Text.RegularExpressions;

namespace Costs.Domain.Справочники
{
    [Description("Платежные реквизиты заказчика")]
    public class ПлатежныеРеквизитыЗаказчика : IVersionedEntity, ICopyFactory<ПлатежныеРеквизитыЗаказчика>, IValidable
    {
        public virtual int Id { get; set; }        

        public virtual int Version { get; set; }

        public virtual Заказчик Заказчик { get; set; }

        public ПлатежныеРеквизитыЗаказчика() { }

        public virtual string НомерРасчетногоСчета { get; set; }
        public virtual string НомерЛицевогоСчета { get; set; }
        public virtual string БИК { get; set; }
        public virtual ТипЛицевогоСчета? ТипЛицевогоСчета { get; set; }
        public virtual string КорреспондентскийСчет { get; set; }
        public virtual string НаименованиеКонтрагента { get; set; }

        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();
            // A missing customer is the only error here. The format checks below only warn.
            if (Заказчик == null)
            {
                res.AddError("Не указан заказчик");
            }
            // A null number is matched as an empty string, so it also warns. For example, 19
            // digits warns and exactly 20 digits passes.
            if (!Regex.IsMatch(НомерРасчетногоСчета ?? "", @"^\d{20}$"))
            {
                res.AddWarning("Номер расчетного счета должен быть указан и содержать ровно 20 цифр");
            }
            // The BIK follows the same rule with exactly 9 digits, so a null or 10-digit value
            // warns.
            if (!Regex.IsMatch(БИК ?? "", @"^\d{9}$"))
            {
                res.AddWarning("БИК должен быть указан и содержать ровно 9 цифр");
            }
            // An empty or null personal account matches zero characters and passes. A 31-character
            // value warns.
            if (!Regex.IsMatch(НомерЛицевогоСчета ?? "", @"^.{0,30}$"))
            {
                res.AddWarning("Номер лицевого счета должен быть либо не указан, либо содержать от 1 до 30 символов");
            }            
            return res;
        }

        /// <summary>
        /// Warnings also make this false, so it is stricter than checking errors alone.
        /// </summary>
        public virtual bool IsValid()
        {
            // Validate runs again on every call, so the result reflects the current field values.
            return !Validate().HasErrorsOrWarnings();
        }

        public virtual ПлатежныеРеквизитыЗаказчика CreateCopy()
        {
            // This is a shallow copy, so the Заказчик reference is shared. Resetting Id and
            // Version makes it a new record.
            var copy = (ПлатежныеРеквизитыЗаказчика)MemberwiseClone();
            copy.Id = 0;
            copy.Version = 0;
            return copy;
        }

        public override string ToString()
        {
            // Interpolating a null value gives an empty string, so a missing settlement account or
            // BIK shows as a blank after its label.
            if (string.IsNullOrEmpty(НомерЛицевогоСчета))
            {
                return $"Расчетный счет: {НомерРасчетногоСчета}   БИК: {БИК}";
            }
            return $"Расчетный счет: {НомерРасчетногоСчета}   БИК: {БИК}   Лицевой счет: {НомерЛицевогоСчета}";
        }

        /// <summary>
        /// The bank account number goes into НомерРасчетногоСчета.
        /// </summary>
        public static ПлатежныеРеквизитыЗаказчика MapFrom(Costs.Domain.Контракты.УниверсальныеПлатежныеРеквизитыВКонтракте x, Заказчик заказчик)
        {
            // The new object keeps the default Id and Version of 0, so it is saved as a new record
            // for the given customer.
            return new ПлатежныеРеквизитыЗаказчика
            {
                БИК = x.БИКБанка,
                Заказчик = заказчик,
                КорреспондентскийСчет = x.КоррСчетБанка,
                НаименованиеКонтрагента = x.НаименованиеКонтрагента,
                НомерЛицевогоСчета = x.НомерЛицевогоСчета,
                НомерРасчетногоСчета = x.НомерБанковскогоСчета,
                ТипЛицевогоСчета = x.ТипЛицевогоСчета
            };
        }

        /// <summary>
        /// This overload leaves ТипЛицевогоСчета, КорреспондентскийСчет and НаименованиеКонтрагента
        /// null.
        /// </summary>
        public static ПлатежныеРеквизитыЗаказчика MapFrom(ПлатежныеРеквизитыValue x, Заказчик заказчик)
        {
            // As with the other overload, Id and Version stay 0.
            return new ПлатежныеРеквизитыЗаказчика
            {
                БИК = x.БИК,
                Заказчик = заказчик,
                НомерЛицевогоСчета = x.НомерЛицевогоСчета,
                НомерРасчетногоСчета = x.НомерРасчетногоСчета,
            };
        }
    }
}
