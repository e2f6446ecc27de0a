/*
 * Payment details entity with two validation layers and an equality comparer. Validate reports
 * format problems as warnings and then merges SoftValidate, whose errors cover only values longer
 * than 255 characters. ValidateСвоиЛиРеквизиты checks by Id that persisted details belong to a
 * given customer list. ПлатежныеРеквизитыEqualityComparer matches details by the three account
 * strings and does not look at Id.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;
using System.Collections.Generic;
namespace Costs.Domain.Справочники
{
    [Description("Платежные реквизиты")]
    public class ПлатежныеРеквизиты : VersionedEntityImpl, IValidable, ICopyFactory<ПлатежныеРеквизиты>
    {
        public ПлатежныеРеквизиты() { }

        public virtual string НомерРасчетногоСчета { get; set; }
        public virtual string НомерЛицевогоСчета { get; set; }
        public virtual string БИК { get; set; }

        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();
            // Null counts as an empty string and fails the match; these findings are added as
            // warnings, while errors come only from SoftValidate.
            if (!Regex.IsMatch(НомерРасчетногоСчета ?? "", @"^\d{20}$"))
            {
                res.AddWarning("Номер расчетного счета должен быть указан и содержать ровно 20 цифр");
            }
            if (!Regex.IsMatch(БИК ?? "", @"^\d{9}$"))
            {
                res.AddWarning("БИК должен быть указан и содержать ровно 9 цифр");
            }
            // Null or empty passes, since zero characters match; a 31-character value adds a
            // warning.
            if (!Regex.IsMatch(НомерЛицевогоСчета ?? "", @"^.{0,30}$"))
            {
                res.AddWarning("Номер лицевого счета должен быть либо не указан, либо содержать от 1 до 30 символов");
            }
            // A value over 255 characters gets both a format warning from the checks above and a
            // length error from SoftValidate.
            res.AddFromAnotherValidationResult(SoftValidate());
            return res;
        }

        public virtual ValidationResult SoftValidate()
        {
            ValidationResult res = new ValidationResult();
            if ((БИК ?? "").Length > 255)
            {
                res.AddError("Слишком длинный БИК. Нельзя сохранить в базу");
            }
            if ((НомерЛицевогоСчета ?? "").Length > 255)
            {
                res.AddError("Слишком длинный номер лицевого счета. Нельзя сохранить в базу");
            }
            if ((НомерРасчетногоСчета ?? "").Length > 255)
            {
                res.AddError("Слишком длинный номер расчетного счета. Нельзя сохранить в базу");
            }
            return res;
        }

        public virtual ПлатежныеРеквизиты CreateCopy()
        {
            return (ПлатежныеРеквизиты)this.CloneWithoutId();
        }

        public override string ToString()
        {
            // A null or empty personal account number drops the third part; the parts are
            // separated by three spaces.
            if (string.IsNullOrEmpty(НомерЛицевогоСчета))
            {
                return $"Расчетный счет: {НомерРасчетногоСчета}   БИК: {БИК}";
            }
            return $"Расчетный счет: {НомерРасчетногоСчета}   БИК: {БИК}   Лицевой счет: {НомерЛицевогоСчета}";
        }

        public virtual ValidationResult ValidateСвоиЛиРеквизиты(IEnumerable<ПлатежныеРеквизиты> реквизитыЗаказчика)
        {
            var res = new ValidationResult();
            // Applies only to details where IsTransient is false and a customer list is given. A
            // null list produces no error, while an empty list, or one with no element of the same
            // Id, produces the error.
            if (!this.IsTransient() && реквизитыЗаказчика != null)
            {
                if (реквизитыЗаказчика == null || !реквизитыЗаказчика.Any(x => x.Id == Id))
                {
                    res.AddError("Остались реквизиты от другого заказчика! Укажите реквизиты повторно");
                }
            }
            return res;
        }
    }

    public class ПлатежныеРеквизитыEqualityComparer : IEqualityComparer<ПлатежныеРеквизиты>
    {
        /// <summary>
        /// Compares the three account strings with ordinal, case-sensitive string.Equals, so null
        /// and an empty string count as different; two null details are equal.
        /// </summary>
        public static bool Equals(ПлатежныеРеквизиты x, ПлатежныеРеквизиты y)
        {
            if (x == null && y == null)
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            if (string.Equals(x.НомерРасчетногоСчета, y.НомерРасчетногоСчета) == false)
            {
                return false;
            }
            if (string.Equals(x.НомерЛицевогоСчета, y.НомерЛицевогоСчета) == false)
            {
                return false;
            }
            if (string.Equals(x.БИК, y.БИК) == false)
            {
                return false;
            }
            return true;
        }

        public static int GetHashCode(ПлатежныеРеквизиты obj)
        {
            if (obj == null)
            {
                return 0;
            }
            unchecked
            {
                // Mixes the three strings in the same order Equals compares them, using 397 as the
                // multiplier and letting overflow wrap; a null string adds 0. With all three
                // strings null: 397, then 397*397 = 157609, then 157609*397 = 62570773, while a
                // null object gives 0.
                var hashCode = (1 * 397) ^ (obj.НомерРасчетногоСчета != null ? obj.НомерРасчетногоСчета.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.НомерЛицевогоСчета != null ? obj.НомерЛицевогоСчета.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.БИК != null ? obj.БИК.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// The explicit interface members forward to the static methods, so collections using this
        /// comparer get the same results.
        /// </summary>
        int IEqualityComparer<ПлатежныеРеквизиты>.GetHashCode(ПлатежныеРеквизиты obj)
        {
            return GetHashCode(obj);
        }

        bool IEqualityComparer<ПлатежныеРеквизиты>.Equals(ПлатежныеРеквизиты x, ПлатежныеРеквизиты y)
        {
            return Equals(x, y);
        }
    }
}
