/*
 * A tax deduction line whose copy is a shallow clone with Id reset to 0.
 */
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты.Исполнение
{
	public class СуммаУменьшенияНаНалог : IEntity, ICopyFactory<СуммаУменьшенияНаНалог>
	{
		public virtual int Id { get; set; }

		public virtual КодВидаДокументаНалога Налог { get; set; }

		public virtual string ДругиеНалогиИВзносы { get; set; }

		public virtual decimal Сумма { get; set; }

		public virtual СуммаУменьшенияНаНалог CreateCopy()
		{
			// MemberwiseClone copies every field. Zeroing Id keeps the copy from carrying the
			// original's identity.
			СуммаУменьшенияНаНалог сУмменьшенияНаНалог = (СуммаУменьшенияНаНалог)MemberwiseClone();
			сУмменьшенияНаНалог.Id = 0;
			return сУмменьшенияНаНалог;
		}
	}
}
