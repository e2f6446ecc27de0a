/*
 * Represents a document attached to a plan schedule, built on ПрикрепленныйФайлBase. It reports
 * FileOwnerType.None as its owner. Copies are produced through the base class's CloneWithoutId and
 * cast back to this type.
 */
using System.ComponentModel;
using Costs.Domain.ПГ;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ПГ20
{
    [Description("Прикрепленный документ")]
    public class ПрикрепленныйДокументПланаГрафикаЗакупок : ПрикрепленныйФайлBase, ICopyFactory<ПрикрепленныйДокументПланаГрафикаЗакупок>
    {
        public override FileOwnerType OwnerType
        {
            get { return FileOwnerType.None; }
        }

        public ПрикрепленныйДокументПланаГрафикаЗакупок()
        {
        }

        public ПрикрепленныйДокументПланаГрафикаЗакупок(AttachedFileInfo fileInfo, string description) : base(fileInfo, description)
        {
        }

        public virtual ПрикрепленныйДокументПланаГрафикаЗакупок CreateCopy()
        {
            return (ПрикрепленныйДокументПланаГрафикаЗакупок)(object)CloneWithoutId();
        }
    }
}
