/*
 * Filter date kinds numbered from 1, so the value 0 matches no member.
 */
namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{


	public enum СвойствоДляФильтраEnum
	{
		ДатаЗаключенияКонтракта=1,
		ДатаПубликацииИзвещения=2,
		ДатаДокументаИсполнения=3,
		ДатаЛюбойАктивности=4
	}
}
