/*
 * Outcomes of creating a Закупка: two success kinds, user cancellation and two not-created cases.
 */
namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
	public enum РезультатСозданияЗакупки
	{
		Создана,
		СозданаИзПГ,
		ОтмененоПользователем,
		НеСозданаИзЗаОшибкиОбоснования,
		НетПГ
	}
}
