/*
 * Holds a settlement account number, a personal account number and a БИК as a versioned entity,
 * and checks them. Validate reports format problems as warnings and then merges in SoftValidate,
 * whose length checks are errors, so a caller gets both kinds in one result.
 * ValidateСвоиЛиРеквизиты separately checks saved details against a given customer's list, and
 * CreateCopy builds a copy through CloneWithoutId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Справочники
{
    /// <summary>
    /// Платежные реквизиты
    /// </summary>
    [Description("Платежные реквизиты")]
    public class ПлатежныеРеквизиты : VersionedEntityImpl, IValidable, ICopyFactory<ПлатежныеРеквизиты>
    {
        public ПлатежныеРеквизиты()
        {
        }

        /// <summary>
        /// Номер расчетного счету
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

        /// <summary>
        /// Проверить верно ли введены реквизиты
        /// </summary>
        /// <returns></returns>
        public virtual ValidationResult Validate()
        {
            // Format checks add warnings, not errors. Null is read as an empty string, so a
            // missing settlement account fails the 20-digit rule: '12345' and null both give the
            // first warning.
            var errors = new ValidationResult();

            if (!Regex.IsMatch(НомерРасчетногоСчета ?? "", @"^\d{20}$"))
            {
                errors.AddWarning("Номер расчетного счета должен быть указан и содержать ровно 20 цифр");
            }

            if (!Regex.IsMatch(БИК ?? "", @"^\d{9}$"))
            {
                errors.AddWarning("БИК должен быть указан и содержать ровно 9 цифр");
            }

            // Zero to 30 characters pass, so an empty or null personal account number is accepted,
            // while 31 characters give a warning.
            if (!Regex.IsMatch(НомерЛицевогоСчета ?? "", @"^.{0,30}$"))
            {
                errors.AddWarning("Номер лицевого счета должен быть либо не указан, либо содержать от 1 до 30 символов");
            }

            // Length limits from SoftValidate are merged in as errors, so a 300-character БИК gets
            // both a format warning and an error.
            errors.AddFromAnotherValidationResult(SoftValidate());
            return errors;
        }

        public virtual ValidationResult SoftValidate()
        {
            var errors = new ValidationResult();
            // Each field longer than 255 characters adds an error, with null counted as empty; a
            // value of exactly 255 characters passes.
            if ((БИК ?? "").Length > 255)
            {
                errors.AddError("Слишком длинный БИК. Нельзя сохранить в базу");
            }

            if ((НомерЛицевогоСчета ?? "").Length > 255)
            {
                errors.AddError("Слишком длинный номер лицевого счета. Нельзя сохранить в базу");
            }

            if ((НомерРасчетногоСчета ?? "").Length > 255)
            {
                errors.AddError("Слишком длинный номер расчетного счета. Нельзя сохранить в базу");
            }

            return errors;
        }

        public virtual ПлатежныеРеквизиты CreateCopy()
        {
            return (ПлатежныеРеквизиты)CloneWithoutId();
        }

        public override string ToString()
        {
            // The personal account part is left out when it is null or empty.
            if (String.IsNullOrEmpty(НомерЛицевогоСчета))
                return string.Format("Расчетный счет: {0}   БИК: {1}", НомерРасчетногоСчета, БИК);

            return string.Format("Расчетный счет: {0}   БИК: {1}   Лицевой счет: {2}", НомерРасчетногоСчета, БИК, НомерЛицевогоСчета);
        }

        public virtual ValidationResult ValidateСвоиЛиРеквизиты(IEnumerable<ПлатежныеРеквизиты> реквизитыЗаказчика)
        {
            // Only saved (non-transient) details are checked, and only against a non-null list;
            // otherwise the result stays empty. An error is added when no entry in the list has
            // this Id.
            var errors = new ValidationResult();
            // если текущий объект не Transient и это не текущие реквизиты заказчика - ошибка
            if (this.IsTransient() == false && реквизитыЗаказчика != null)
                if (реквизитыЗаказчика == null || реквизитыЗаказчика.Any(x => x.Id == Id) == false)
                {
                    errors.AddError("Остались реквизиты от другого заказчика! Укажите реквизиты повторно");
                }
            return errors;
        }
    }
}
