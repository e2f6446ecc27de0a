/*
 * A penalty deduction line: recovery type, amount, and the customer's demand document. CreateCopy
 * returns a shallow clone with Id reset to 0.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты.Исполнение
{
	public class СуммаУменьшенияНаНеустойку : IEntity, ICopyFactory<СуммаУменьшенияНаНеустойку>
	{
		public virtual int Id { get; set; }

		public virtual ТипВзысканияНаНеустойку ТипВзыскания { get; set; }

		public virtual decimal Сумма { get; set; }

		public virtual string НаименованиеДокументаТребованияЗаказчика { get; set; }

		public virtual string НомерДокументаТребованияЗаказчика { get; set; }

		public virtual DateTime ДатаДокументаТребованияЗаказчика { get; set; }

		public virtual СуммаУменьшенияНаНеустойку CreateCopy()
		{
			// Every field is copied as is; only Id is cleared.
			СуммаУменьшенияНаНеустойку сУмменьшенияНаНеустойку = (СуммаУменьшенияНаНеустойку)MemberwiseClone();
			сУмменьшенияНаНеустойку.Id = 0;
			return сУмменьшенияНаНеустойку;
		}
	}
}
