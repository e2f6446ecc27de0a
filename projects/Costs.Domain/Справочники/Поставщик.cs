/*
 * Supplier aggregate built on ПоставщикBase. Besides the default and name constructors, it can be
 * created from any ПоставщикBase, whose values CopyWithoutIdTo writes into the new instance.
 */
using System.ComponentModel.DataAnnotations;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Справочники
{
    [Description("Поставщик")]
    public class Поставщик : ПоставщикBase, IAggregateRoot, IValidable, ICopyFactory<Поставщик>
    {
        public Поставщик() { }

        public Поставщик(ПоставщикBase src)
        {
            src.CopyWithoutIdTo(this);
        }

        public Поставщик(string наименование)
            : base(наименование)
        { }
    }
}
