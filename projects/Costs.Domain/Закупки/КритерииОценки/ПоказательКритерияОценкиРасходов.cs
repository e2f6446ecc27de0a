/*
 * Holds a cost indicator of a price criterion: its name, weight, extra info and SId. CreateCopy
 * clones through CloneWithoutId. EqualsByNonSid compares everything except SId, and UpdateProps
 * copies everything, SId included. Validate accepts any state.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Domain.Закупки.КритерииОценки
{
    public class ПоказательКритерияОценкиРасходов : VersionedEntityImpl, ICopyFactory<ПоказательКритерияОценкиРасходов>, IValidable
    {
        #region Properties
        public virtual long? SId { get; set; }
        public virtual string Наименование { get; set; }
        public virtual  decimal ЗначимостьПоказателя { get; set; }
        public virtual string ДопИнфо { get; set; }

        #endregion

        #region ICopyFactory<ПоказательКритерияОценкиРасходов> Members

        public virtual ПоказательКритерияОценкиРасходов CreateCopy()
        {
            return (ПоказательКритерияОценкиРасходов) this.CloneWithoutId();
        }

        public virtual bool EqualsByNonSid(ПоказательКритерияОценкиРасходов src)
        {
            // Null and empty strings compare equal, so ДопИнфо null versus "" still gives true. A
            // null src throws.
            return (src.ДопИнфо ?? string.Empty) == (ДопИнфо ?? string.Empty)
                   && src.ЗначимостьПоказателя == ЗначимостьПоказателя
                   && (src.Наименование ?? string.Empty) == (Наименование ?? string.Empty);
        }

        public virtual void UpdateProps(ПоказательКритерияОценкиРасходов src)
        {
            // A null src is ignored and leaves this object unchanged, unlike the UpdateProps
            // methods of the other indicator classes, which throw.
            if (src == null)
                return;
            Наименование = src.Наименование;
            ЗначимостьПоказателя = src.ЗначимостьПоказателя;
            ДопИнфо = src.ДопИнфо;
            SId = src.SId;
        }

        #endregion

        #region IValidable Members

        public virtual Mirivex.Clr.Standard.ValidationResult Validate()
        {
            return Mirivex.Clr.Standard.ValidationResult.Ok;
        }

        #endregion
    }
}
