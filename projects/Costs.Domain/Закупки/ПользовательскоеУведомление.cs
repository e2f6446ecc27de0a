/*
 * Models a dated user notification as a versioned entity: Validate flags missing text only as a
 * warning, and CreateCopy returns a copy made by CloneWithoutId.
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;

namespace Costs.Domain.Закупки
{
    [Description("Пользовательское уведомление")]
    public class ПользовательскоеУведомление : VersionedEntityImpl, IValidable, ICopyFactory<ПользовательскоеУведомление>
    {
        public virtual DateTime Дата { get; set; }
        public virtual string Текст { get; set; }

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            // Missing text adds a warning, not an error.
            if (Текст.IsNullOrEmpty())
                result.AddWarning("Укажите текст уведомления");

            return result;
        }

        public virtual ПользовательскоеУведомление CreateCopy()
        {
            // The cast throws InvalidCastException if CloneWithoutId returns an object that is not
            // of this type.
            return (ПользовательскоеУведомление)CloneWithoutId();
        }
    }
}
