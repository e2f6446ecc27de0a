using System;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.View.ВводИсполнения.Альтернативный;

namespace Costs.Presentation.View
{
	/// <summary>
	/// Light form of a payment document: holds the values entered in the UI (amount, VAT, document and
	/// financing fields, the delivery it pays for) and turns them into a domain ДокументОбОплате.
	/// </summary>
	public class ДокументОбОплатеLight : ДокументОбИсполненииLight
	{
		/// <summary>
		/// The amount actually paid; it is also the document's amount.
		/// </summary>
		public decimal ФактическиОплачено { get; set; }

		public НДС НДС { get; set; }

		public string НазваниеДокумента { get; set; }

		/// <summary>
		/// The delivery (and its execution) this payment is for; null for a payment on its own.
		/// </summary>
		public ПоставкаИсполнениеPair ОплатаЗаПоставку { get; set; }

		public string Примечание { get; set; }

		public КБК КБК { get; set; }

		public Статья Статья { get; set; }

		public ИсточникФинансирования ИсточникФинансирования { get; set; }

		public Domain.Справочники.Подразделение Подразделение { get; set; }

		/// <summary>
		/// Builds one payment document per execution entry; the optional file is attached as a payment
		/// document, and the common fields come from Assign.
		/// </summary>
		public override ДокументОбИсполнении CreateДокументОбИсполнении(ВводИсполненияLight.ИсполнениеИзФайла исполнение, Func<string, AttachedFileInfo> GetAttachedFileInfo)
		{
			var документОбОплате = new ДокументОбОплате()
			{
				ФактическиОплачено = ФактическиОплачено,
				НДС = НДС,
				НазваниеДокумента = НазваниеДокумента,
				Примечание = Примечание,
				КБК = КБК,
				Статья = Статья,
				ИсточникФинансирования = ИсточникФинансирования,
				Подразделение = Подразделение
			};

			if (!string.IsNullOrEmpty(исполнение.Файл))
			{
				документОбОплате.Файлы.Add(
					new ПрикрепленныйФайлВОплате(GetAttachedFileInfo(исполнение.Файл), исполнение.ФайлБезПути));
			}

			Assign(документОбОплате, исполнение);

			return документОбОплате;
		}
	}
}
