/*
 * Holds Закупка import switches for two laws, 44 and 223, and splits them into a single-law struct
 * through ToОдинЗакон.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
	public struct ЗагрузкаЗакупокSettings
	{
		public bool Create44 { get; set; }
		public bool Create223 { get; set; }
		public bool Sids44 { get; set; }
		public bool Sids223 { get; set; }
		public PurchasePart PartsToOverwrite44 { get; set; }
		public PurchasePart PartsToOverwrite223 { get; set; }
		/// <summary>
		/// Fetching is needed when either switch is set, e.g. Sids44=false with Create44=true gives
		/// Fetch44=true.
		/// </summary>
		public bool Fetch44 { get { return Sids44 || Create44; } }
		public bool Fetch223 { get { return Sids223 || Create223; } }

		public override string ToString()
		{
			return $"Create44:{Create44} Create223:{Create223} Sids44:{Sids44} Sids223:{Sids223} PartsToOverwrite44:{PartsToOverwrite44} PartsToOverwrite223:{PartsToOverwrite223}";
		}

		/// <summary>
		/// Copies the three fields for the given law; any Закон value other than ФЗ_223 and ФЗ_44
		/// yields a default struct, with Create, Sids and Fetch all false.
		/// </summary>
		public ЗагрузкаЗакупокПоОдномуЗаконуSettings ToОдинЗакон(Закон закон)
		{
			switch (закон)
			{
				case Закон.ФЗ_223:
					return new ЗагрузкаЗакупокПоОдномуЗаконуSettings { Create = Create223, PartsToOverwrite = PartsToOverwrite223, Sids = Sids223 };
				case Закон.ФЗ_44:
					return new ЗагрузкаЗакупокПоОдномуЗаконуSettings { Create = Create44, PartsToOverwrite = PartsToOverwrite44, Sids = Sids44 };
			}
			return default(ЗагрузкаЗакупокПоОдномуЗаконуSettings);
		}
	}

	public struct ЗагрузкаЗакупокПоОдномуЗаконуSettings
	{
		public bool Create { get; set; }
		public bool Sids { get; set; }
		public PurchasePart PartsToOverwrite { get; set; }
		public bool Fetch { get { return Sids || Create; } }

		public override string ToString()
		{
			return $"Create:{Create} Sids:{Sids} PartsToOverwrite:{PartsToOverwrite}";
		}
	}
}
