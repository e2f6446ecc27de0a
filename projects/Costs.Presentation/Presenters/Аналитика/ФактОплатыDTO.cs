/*
 * Plain holder pairing a purchase with a payment document and its latest execution upload.
 */
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Presenters.Аналитика
{
	public class ФактОплатыDTO
	{
		public Закупка Закупка;
		public UploadTask ПоследняяВыгрузкаИсполнения;
		public ДокументОбОплате Оплата;
	}
}
