/*
 * Selection mode for the choice: Все, ТолькоИзвещения or ТолькоКонтракты.
 */
namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
	public enum ВыборПпгДляСозданияЗакупкиMode
	{
		Все,
		ТолькоИзвещения,
		ТолькоКонтракты
	}
}
