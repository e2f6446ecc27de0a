/*
 * Flattens a Закупка into plain fields, with nested projections for the procurement method, the
 * notice and the contract. Each nested part stays null when the source lacks it. The four-argument
 * constructor first runs the single-argument one, then attaches the import item guid, warnings and
 * errors.
 */
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	public class ЗакупкаEisProjection
	{
		public string ЗаказчикRegnum;

		public bool ПриостановленаЗагрузка;

		public КонтрактEisProjection Контракт;

		public decimal ПланОплатыСумма;

		public string ИКЗ;

		public ИзвещениеEisProjection Извещение;

		public СпособЗакупкиEisProjection СпособЗакупки;

		public int ЗакупкаId;

		public string ImportResultItemGuid;

		public IList<string> Warnings;

		public IList<string> Errors;

		public ЗакупкаEisProjection()
		{
		}

		public ЗакупкаEisProjection(Закупка z, string importResultItemGuid, IList<string> warnings, IList<string> errors)
			: this(z)
		{
			ImportResultItemGuid = importResultItemGuid;
			Warnings = warnings;
			Errors = errors;
		}

		public ЗакупкаEisProjection(Закупка z)
		{
			ЗакупкаId = z.Id;
			// z and its Заказчик are read unguarded, so both must be present; only the optional
			// parts below are null-checked.
			ЗаказчикRegnum = z.Заказчик.РеестровыйНомерВСПЗ;
			if (z.СпособЗакупки != null)
			{
				СпособЗакупки = new СпособЗакупкиEisProjection(z.СпособЗакупки);
			}
			if (z.ExplicitSpecifiedПланированиеЗакупки != null)
			{
				// The registry number comes from the integration info and is null when that info
				// is absent.
				Извещение = new ИзвещениеEisProjection(z.ExplicitSpecifiedПланированиеЗакупки, z.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер);
			}
			if (z.Контракт != null)
			{
				Контракт = new КонтрактEisProjection(z);
			}
			ИКЗ = z.ИнформацияОбИнтеграцииСООС?.ИКЗ;
		}

		public override string ToString()
		{
			// Missing parts concatenate as empty strings, so the separating spaces remain.
			return Извещение?.НаименованиеОбъектаЗакупки + " " + Извещение?.РеестровыйНомер + " " + Контракт?.РеестровыйНомер;
		}
	}
}
