/*
 * Controller contract that checks a Закупка, checks it separately for modification, and queues an
 * ОтправкаЗапросаЦенInfo upload task for sending.
 */
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис
{
	public interface IОтправкаЗапросаЦенController
	{
		void PutUploadTaskToSendingQueue(ОтправкаЗапросаЦенInfo отправкаЗапросаЦенInfo);
		bool Check(Domain.Закупки.Закупка закупка);

		bool CheckModification(Domain.Закупки.Закупка закупка);

	}
}
