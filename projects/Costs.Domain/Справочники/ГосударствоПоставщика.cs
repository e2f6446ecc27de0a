using Mirivex.Clr.Standard;

namespace Costs.Domain.Справочники
{
	/// <summary>
	/// Государство поставщика.
	/// </summary>
	public enum ГосударствоПоставщика
	{
		/// <summary>
		/// [0] -> "643" RUS
		/// </summary>
		[AbbreviationOrCode("643"), Description("Российская Федерация")]
		РоссийскаяФедерация = 0,

		/// <summary>
		/// [1] -> "112" BLR
		/// </summary>
		[AbbreviationOrCode("112"), Description("Республика Беларусь")]
		РеспубликаБеларусь = 1,

		/// <summary>
		/// The code is a numeric country code string, unlike the Description. Другое has no code
		/// attribute at all.
		/// </summary>
		[AbbreviationOrCode("398"), Description("Республика Казахстан")]
		РеспубликаКазахстан = 2,

		/// <summary>
		/// [3] -> Другое
		/// </summary>
		[Description("Другая")]
		Другое = 3,
	}
}
