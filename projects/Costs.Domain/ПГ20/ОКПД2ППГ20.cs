/*
 * Stores one classification code with its name as a versioned entity. Copies are cloned without
 * the identifier, and validation returns a new ValidationResult with nothing added to it.
 */
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{
    public class ОКПД2ППГ20 : VersionedEntityImpl, ICopyFactory<ОКПД2ППГ20>, IValidable
    {
        public virtual string Код { get; set; }
        public virtual string Название { get; set; }

        public virtual ОКПД2ППГ20 CreateCopy()
        {
            return (ОКПД2ППГ20)CloneWithoutId();
        }

        public virtual ValidationResult Validate()
        {
            var errors = new ValidationResult();

            return errors;
        }
    }
}
