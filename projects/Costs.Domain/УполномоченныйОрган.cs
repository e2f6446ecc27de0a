/*
 * Describes on whose behalf an organization acts: a role plus the organization, where the
 * organization may be missing only for the customer role. УполномоченныйОрган is the editable,
 * validated form; УполномоченныйОрганFinalInfo is an immutable pair whose organization is
 * required.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Domain;
using Mirivex.Clr.Standard;

namespace Costs.Domain
{
    public class УполномоченныйОрган : IValidable
    {
        /// <summary>
        /// Defaults to the customer role with no organization, which passes validation.
        /// </summary>
        public УполномоченныйОрган() : this(РольОрганизации.Заказчик, null)
        {
        }

        public УполномоченныйОрган(РольОрганизации роль, Заказчик заказчик)
        {
            this.Роль = роль;
            this.Заказчик = заказчик;
        }

        public Заказчик Заказчик
        {
            get;
            set;
        }

        public РольОрганизации Роль
        {
            get;
            set;
        }

        public ValidationResult Validate()
        {
            var result = new ValidationResult();
            if (Роль != РольОрганизации.Заказчик && Заказчик == null)
            {
                result.AddError("Не указана уполномоченная организация");
            }
            return result;
        }

        public override string ToString()
        {
            if (Роль != РольОрганизации.Заказчик)
            {
                // Example: an authorized body with no organization prints "RA - ?"; the
                // abbreviation lookup throws for any role outside the helper's four.
                return string.Format("{0} - {1}", РольОрганизацииHelper.GetEISAbbreviation(Роль), Заказчик ?? (object)"?");
            }
            return string.Format("{0}", РольОрганизацииHelper.GetEISAbbreviation(Роль));
        }
    }

    public class УполномоченныйОрганFinalInfo
    {
        public УполномоченныйОрганFinalInfo([NotNull]Заказчик заказчик, РольОрганизации роль)
        {
            // Rejecting null here, together with the private setter, keeps Заказчик non-null for
            // the object's lifetime.
            if (заказчик == null) throw new ArgumentNullException("заказчик");
            Заказчик = заказчик;
            Роль = роль;
        }

        [NotNull]
        public Заказчик Заказчик
        {
            get;
            private set;
        }

        public РольОрганизации Роль { get; private set; }
    }
}
