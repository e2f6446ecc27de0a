/*
 * Represents bank payment details as a value object made of a settlement account number, a
 * personal account number and a БИК. It converts to and from ПлатежныеРеквизиты by copying the
 * three fields. It validates their formats with regular expressions and compares instances by
 * value, so two objects holding the same three strings are equal.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Text.RegularExpressions;

namespace Costs.Domain
{
    public class ПлатежныеРеквизитыValue : IValidable, ICopyFactory<ПлатежныеРеквизитыValue>, IEquatable<ПлатежныеРеквизитыValue>
    {
        public ПлатежныеРеквизитыValue() { }
        public ПлатежныеРеквизитыValue(ПлатежныеРеквизиты x)
        {
            НомерРасчетногоСчета = x.НомерРасчетногоСчета;
            НомерЛицевогоСчета = x.НомерЛицевогоСчета;
            БИК = x.БИК;
        }

        /// <summary>
        /// Номер расчетного счета
        /// </summary>
        public virtual string НомерРасчетногоСчета { get; set; }
        /// <summary>
        /// Номер лицевого счета
        /// </summary>
        public virtual string НомерЛицевогоСчета { get; set; }
        /// <summary>
        /// БИК
        /// </summary>
        public virtual string БИК { get; set; }

        public ПлатежныеРеквизитыValue CreateCopy()
        {
            // A shallow copy is enough because every field is an immutable string.
            return (ПлатежныеРеквизитыValue)MemberwiseClone();
        }

        public ValidationResult Validate()
        {
            var res = new ValidationResult();

            // Null is treated as an empty string, so a missing settlement account or БИК fails its
            // exact-length digit pattern. A missing personal account matches ^.{0,30}$ and passes,
            // while a 31-character one fails.
            if (!Regex.IsMatch(НомерРасчетногоСчета ?? "", "^\\d{20}$")) { res.AddWarning("Номер расчетного счета должен быть указан и содержать ровно 20 цифр"); }
            if (!Regex.IsMatch(БИК ?? "", "^\\d{9}$")) { res.AddWarning("БИК должен быть указан и содержать ровно 9 цифр"); }
            if (!Regex.IsMatch(НомерЛицевогоСчета ?? "", "^.{0,30}$")) { res.AddWarning("Номер лицевого счета должен быть либо не указан, либо содержать от 1 до 30 символов"); }

            return res;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ПлатежныеРеквизитыValue);
        }

        public bool Equals(ПлатежныеРеквизитыValue other)
        {
            if (other == null) { return false; }
            return other.НомерРасчетногоСчета == НомерРасчетногоСчета && other.НомерЛицевогоСчета == НомерЛицевогоСчета && other.БИК == БИК;
        }

        public override int GetHashCode()
        {
            // Hashes only the settlement account. Objects that are equal under Equals share that
            // field, so they get the same hash.
            return НомерРасчетногоСчета?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            if (НомерЛицевогоСчета.IsNullOrEmpty())
            {
                return $"Расчетный счет: {НомерРасчетногоСчета}   БИК: {БИК}";
            }
            else
            {
                return $"Расчетный счет: {НомерРасчетногоСчета}   БИК: {БИК}   Лицевой счет: {НомерЛицевогоСчета}";
            }
        }

        /// <summary>
        /// True only when Validate reports nothing. Since Validate adds only warnings, any single
        /// warning makes this false.
        /// </summary>
        public bool IsValid() => !Validate().HasErrorsOrWarnings();

        public ПлатежныеРеквизиты ToПлатежныеРеквизиты() =>
            new ПлатежныеРеквизиты { БИК = БИК, НомерЛицевогоСчета = НомерЛицевогоСчета, НомерРасчетногоСчета = НомерРасчетногоСчета };
    }
}
