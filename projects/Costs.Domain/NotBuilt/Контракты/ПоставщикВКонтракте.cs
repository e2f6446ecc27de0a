/*
 * Supplier as recorded in a contract: it extends the base supplier with a branch flag and a list
 * of temporary universal payment details. It can be built from another supplier by copying that
 * supplier's data through CopyWithoutIdTo.
 */
using System.Collections.Generic;
using System.Security;
using Mirivex.Clr.Standard;
using Mirivex.Skp.Standard;
using Mirivex.Domain;
using Costs.Domain.Справочники;

namespace Costs.Domain.Контракты
{
    public class ПоставщикВКонтракте : ПоставщикBase
    {
        /// <summary>
        /// Является филиалом или обособленным подразделением
        /// </summary>
        public virtual bool Филиал { get; set; }

        public ПоставщикВКонтракте()
            : this("")
        {
        }

        public ПоставщикВКонтракте(string наименование)
            : base(наименование)
        {
        }
        /// <summary>
        /// Copies data from the given supplier through its CopyWithoutIdTo; with null it returns at
        /// once and leaves the new object as the base constructor made it.
        /// </summary>
        public ПоставщикВКонтракте(ПоставщикBase поставщик) 
        {
            if (поставщик == null)
            {
                return;
            }
            поставщик.CopyWithoutIdTo(this);
        }
        public virtual ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> УниверсальныеПлатежныеРеквизитыВКонтрактеВременные { get; set; } = new List<УниверсальныеПлатежныеРеквизитыВКонтракте>();
        public override void CopyWithoutIdTo(ПоставщикBase поставщик)
        {
            base.CopyWithoutIdTo(поставщик);
            var поставщикВКонтракте = поставщик as ПоставщикВКонтракте;
            // The branch flag is copied only when the target is itself a contract supplier; any
            // other target gets only the base copy.
            if (поставщикВКонтракте != null)
            {
                поставщикВКонтракте.Филиал = this.Филиал;
            }
        }

    }
}
