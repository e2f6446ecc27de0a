/*
 * Holds one drug trade-name record with registration, dosage, manufacturer and packaging fields,
 * and copies it onto a contract drug item (ЛекарственныйПрепарат4Контракт) through CopyTo.
 */
using System.Security.Cryptography;
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Murmur;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;

namespace Costs.Eis.ContractsAndNotifications
{
	public class ЛПТорговоеНаименование
	{
		public long? Sid { get; set; }

		public string ExternalSid { get; set; }

		public string ВнешнийКодТН { get; set; }

		public string КодТН { get; set; }

		public string ТорговоеНаименование { get; set; }

		public bool Изменено { get; set; }

		public string НомерРегУдостоверения { get; set; }

		public string ЛекарственнаяФорма { get; set; }

		public string ПолнаяФормаДозировки { get; set; }

		public string ЕдиницаИзмеренияДозировкиКодОКЕИ { get; set; }

		public decimal ЗначениеДозировки { get; set; }

		public string ВладелецРегУдостоверения { get; set; }

		public Страна СтранаПроизводителя { get; set; }

		public string Производитель { get; set; }

		public string НазваниеУпаковки { get; set; }

		public decimal КолвоУпаковкиПервичное { get; set; }

		public int КолвоУпаковкиВторичное { get; set; }

		public decimal? SumaryPackagingQuantity { get; set; }

		public string КомплектностьУпаковки { get; set; }

		public decimal? Количество { get; set; }


		public string ПричинаИзмененияCode { get; set; }

		public bool IsИзмененное { get; set; }

		/// <summary>
		/// Overwrites the target's fields with this record's values, null values included.
		/// ExternalSid, Изменено, Количество and IsИзмененное are not copied, so the target keeps
		/// its own values for any matching members.
		/// </summary>
		public void CopyTo(ЛекарственныйПрепарат4Контракт лп)
		{
			лп.ВнешнийКодТН = ВнешнийКодТН;
			лп.КодТН = КодТН;
			лп.ТорговоеНаименование = ТорговоеНаименование;
			лп.НомерРегУдостоверения = НомерРегУдостоверения;
			лп.ЛекарственнаяФорма = ЛекарственнаяФорма;
			лп.ПолнаяФормаДозировки = ПолнаяФормаДозировки;
			лп.ЕдиницаИзмеренияДозировкиКодОКЕИ = ЕдиницаИзмеренияДозировкиКодОКЕИ;
			лп.ЗначениеДозировки = ЗначениеДозировки;
			лп.ВладелецРегУдостоверения = ВладелецРегУдостоверения;
			лп.СтранаПроизводителя = СтранаПроизводителя;
			лп.Производитель = Производитель;
			лп.НазваниеУпаковки = НазваниеУпаковки;
			лп.КолвоУпаковкиПервичное = КолвоУпаковкиПервичное;
			лп.КолвоУпаковкиВторичное = КолвоУпаковкиВторичное;
			лп.SumaryPackagingQuantity = SumaryPackagingQuantity;
			лп.КомплектностьУпаковки = КомплектностьУпаковки;
			лп.ПричинаИзмененияCode = ПричинаИзмененияCode;
			// The record's own Sid becomes the target's DrugTradeNameSid. The target item keeps
			// its own identity and only refers back to this trade name.
			лп.DrugTradeNameSid = Sid;
		}
	}
}
