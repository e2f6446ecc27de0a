/*
 * Models a refund of an overpaid penalty: an amount, the supporting penalty document, and the
 * penalty payments it covers. CreateCopy clones the entity without its identifier, then copies the
 * document, if present, and each payment, so those children are not shared with the source.
 * Validate collects errors for a missing document and a negative amount, and merges the validation
 * of the document and of each payment.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
    public class ВозвратИзлишнеУплаченнойНеустойки : VersionedEntityImpl, ICopyFactory<ВозвратИзлишнеУплаченнойНеустойки>, IValidable
    {
        public virtual ДокументОНеустойке ДокументОНеустойке { get; set; }

        public virtual decimal Amount { get; set; }

        public override string ToString()
        {
            // Shows the amount with two decimals and group separators in the current culture's
            // format.
            return $"{Amount:N2}";
        }

        private ICollection<ОплатаНеустойкиВозврат> _оплатаНеустойки = new Collection<ОплатаНеустойкиВозврат>();

        public virtual ICollection<ОплатаНеустойкиВозврат> ОплатаНеустойки
        {
            get { return _оплатаНеустойки; }
            set { _оплатаНеустойки = value; }
        }

        public virtual ВозвратИзлишнеУплаченнойНеустойки CreateCopy()
        {
            ВозвратИзлишнеУплаченнойНеустойки copy = (ВозвратИзлишнеУплаченнойНеустойки)this.CloneWithoutId();

            if (this.ДокументОНеустойке != null)
            {
                copy.ДокументОНеустойке = this.ДокументОНеустойке.CreateCopy();
            }

            // The payment collection is replaced rather than reused, so items added to the copy
            // stay separate from this refund's items.
            copy.ОплатаНеустойки = new Collection<ОплатаНеустойкиВозврат>();
            foreach (ОплатаНеустойкиВозврат item in this.ОплатаНеустойки)
            {
                copy.ОплатаНеустойки.Add((ОплатаНеустойкиВозврат)item.CreateCopy());
            }

            return copy;
        }

        public virtual ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult();

            if (this.ДокументОНеустойке == null)
            {
                result.AddError("Заполните информацию о подтверждающем документе.");
            }
            else
            {
                result.AddFromAnotherValidationResult(this.ДокументОНеустойке.Validate());
            }

            // Zero is accepted; only amounts below zero are errors.
            if (this.Amount < 0)
            {
                result.AddError("Сумма возврата излишне уплаченной неустойки должна быть неотрицательной");
            }

            IEnumerable<ОплатаНеустойкиВозврат> query = this.ОплатаНеустойки;

            // A null payment collection is treated as empty.
            foreach (ОплатаНеустойкиВозврат item in query ?? Enumerable.Empty<ОплатаНеустойкиВозврат>())
            {
                result.AddFromAnotherValidationResult(item.Validate());
            }

            return result;
        }
    }
}
