using Costs.Domain.Справочники;

using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{
	/// <summary>
	/// Типы особых закупок (орг. закупок).
	/// </summary>
	public enum ТипОсобойЗакупки
	{
		/// <summary>
		/// [2] -> "P4_1_93"
		/// </summary>
		[AbbreviationOrCode("P4_1_93"), Description("Закупки в соответствии с п.4 ч.1 ст. 93 44-ФЗ")]
		ЗакупкиДо600 = 2,
		/// <summary>
		/// [3] -> "P5_1_93"
		/// </summary>
		[AbbreviationOrCode("P5_1_93"), Description("Закупки в соответствии с п.5 ч.1 ст. 93 44-ФЗ")]
		ЗакупкиУчрежденийКультурыДо600 = 3,
		/// <summary>
		/// [4] -> "P23_1_93"
		/// </summary>
		[AbbreviationOrCode("P23_1_93"), Description("Закупки в соответствии с п.23 ч.1 ст. 93 44-ФЗ")]
		УслугиПоСодержаниюПомещений = 4,
		/// <summary>
		/// [5] -> "P26_1_93"
		/// </summary>
		[AbbreviationOrCode("P26_1_93"), Description("Закупки в соответствии с п.26 ч.1 ст. 93 44-ФЗ")]
		СлужебнаяКомандировка = 5,
		/// <summary>
		/// [6] -> "P33_1_93"
		/// </summary>
		[AbbreviationOrCode("P33_1_93"), Description("Закупки в соответствии с п.33 ч.1 ст. 93 44-ФЗ")]
		УслугиПреподавателяИЭкскурсовода = 6,
		/// <summary>
		/// [8] -> "P42_1_93"
		/// </summary>
		[AbbreviationOrCode("P42_1_93"), Description("Закупки в соответствии с п.42 ч.1 ст. 93 44-ФЗ")]
		ОбработкаСтатистическихДанных = 8,
		/// <summary>
		/// [9] -> "P44_1_93"
		/// </summary>
		[AbbreviationOrCode("P44_1_93"), Description("Закупки в соответствии с п.44 ч.1 ст. 93 44-ФЗ")]
		ДоступКСпециализированнымБазамДанных = 9,
		/// <summary>
		/// [10] -> "P12_93_44"
		/// </summary>
		[AbbreviationOrCode("P12_93_44"), Description("Закупки в соответствии с ч.12 ст. 93 44-ФЗ")]
		ЕдинственныйПоставщикЧ12Ст93 = 10,
		/// <summary>
		/// [11] -> "P2_8_24"
		/// </summary>
		[AbbreviationOrCode("P2_8_24"), Description("Закупки в соответствии с п.2 ч.10 ст. 24 44-ФЗ")]
		ЛекарстваПоМедицинскимПоказаниям2022 = 11,
	}
}
