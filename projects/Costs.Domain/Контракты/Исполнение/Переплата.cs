/*
 * Holds one overpayment amount with its offset date. CreateCopy starts from CloneWithoutId and
 * then explicitly assigns both values to the copy.
 */
#region using

using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

#endregion

namespace Costs.Domain.Контракты.Исполнение {


    /// <summary>
    /// Сумма переплаты.
    /// </summary>
	public class Переплата : VersionedEntityImpl, ICopyFactory<Переплата> {
		/// <summary>
		/// Cумма переплаты.
		/// </summary>
		public virtual decimal Сумма { get; set; }

		/// <summary>
		/// Дата зачета
		/// </summary>
		public virtual DateTime Дата { get; set; }

        /// <summary>
        /// Both values are value types, so the copy shares no mutable state with the source.
        /// </summary>
        public virtual Переплата CreateCopy() {
             var result = (Переплата)this.CloneWithoutId();
            result.Сумма = Сумма;
            result.Дата = Дата;
            return result;
        }
	}
}
