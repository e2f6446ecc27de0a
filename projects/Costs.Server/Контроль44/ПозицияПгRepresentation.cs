/*
 * Wraps a plan-schedule position behind properties that branch on ПгKind. For ПГ2020 it reads the
 * id, name, registry number and yearly payment plan from the wrapped position. For other kinds it
 * returns 0, null or false. The quote-request, SMP, single-supplier and closed-method flags return
 * false for every kind, and CalculateНМЦК always returns zero.
 */
using Costs.ClientApi.Контроль44;
using Costs.Domain.ПГ20;

namespace Costs.Server.Контроль44
{
	public class ПозицияПгRepresentation
	{
		ПозицияПланаГрафикаЗакупок ппг2020;

		public ПгKind ПгKind { get; private set; }

		public int Id
		{
			get
			{
				if (ПгKind == ПгKind.ПГ2017) return 0;
				if (ПгKind == ПгKind.ПГ2020) return ппг2020.Id;
				return 0;
			}
		}

		public string Название
		{
			get
			{
				if (ПгKind == ПгKind.ПГ2017) return null;
				if (ПгKind == ПгKind.ПГ2020) return ппг2020.НаименованиеОбъектаЗакупки;
				return null;
			}
		}

		public bool ВключенаВКонтроль44
		{
			get
			{
				if (ПгKind == ПгKind.ПГ2017) return false;
				return true;
			}
		}

		public bool ПпгЗапросКотировок
		{
			get
			{
				return false;
			}
		}

		public bool ПпгСмп
		{
			get
			{
				return false;
			}
		}

		public bool ПпгЕПКромеМалогоОбъема
		{
			get
			{
				return false;
			}
		}

		public string РеестровыйНомерПозиции
		{
			get
			{
				if (ПгKind == ПгKind.ПГ2020) return ппг2020.РеестровыйНомер;
				return null;
			}
		}
		public bool ЗакрытыйСпособ
		{
			get
			{
				return false;
			}
		}


		public ПозицияПгRepresentation(ПозицияПланаГрафикаЗакупок пг2020)
		{
			this.ппг2020 = пг2020;

			ПгKind = ПгKind.ПГ2020;
		}

		public decimal CalculateНМЦК()
		{
			return decimal.Zero;
		}

		public decimal GetЗапланированоВыплатитьВГоду(int год)
		{
			// A missing planned amount for the year is reported as 0 rather than null.
			if (ПгKind == ПгKind.ПГ2020) return ппг2020.GetЗапланированоВыплатитьВГоду(год) ?? 0;

			return 0;
		}
	}
}
