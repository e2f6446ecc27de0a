/*
 * Carries one document prepared for EIS upload: its XML, the ids of related entities, the law
 * (ФЗ_94 by default) and the upload type.
 */
using System;
using System.Xml;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.FZ44.Export
{
	public class ДокументДляВыгрузкиВЕис
	{
		public ТипЗагрузки ТипЗагрузки { get; set; }
		public string DocumentId { get; set; }
		public int ЗаказчикId { get; set; }
		public int ИсполнениеId { get; set; }
		public int ЗакупкаId { get; set; }
		public int КонтрактId { get; set; }
		public int ПланГрафикId { get; set; }
		public Закон Закон { get; set; } = Закон.ФЗ_94;
		public string RequestDocumentName { get; set; }
		public XmlDocument Xml { get; set; }
		public DateTime? CreationTime { get; set; }
		public string UserId { get; set; }

		/// <summary>
		/// Notice cancellation and protocol file loading report the purchase id, and the purchase
		/// plan reports the plan-schedule id; any other type gives null.
		/// </summary>
		public int? IdСущности
		{
			get
			{
				switch (ТипЗагрузки)
				{
					case ТипЗагрузки.Извещение:
						return ЗакупкаId;
					case ТипЗагрузки.ПланГрафик:
						return ПланГрафикId;
					case ТипЗагрузки.ОтменаИзвещения:
						return ЗакупкаId;
					case ТипЗагрузки.ЗагрузкаПротоколаФайла:
						return ЗакупкаId;
					case ТипЗагрузки.Контракт:
						return КонтрактId;
					case ТипЗагрузки.ИсполненииКонтракта:
						return ИсполнениеId;
					case ТипЗагрузки.ПланЗакупок:
						return ПланГрафикId;
					default:
						return null;
				}
			}
		}
	}
}
