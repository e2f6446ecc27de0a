using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	/// <summary>
	/// Представление поставки, учитываемой в оплате
	/// </summary>
	internal class ПоставкаВОплатеViewModel
	{
		/// <summary>
		/// Тип документа
		/// </summary>
		public System.String ТипДокумента { get; set; }

		/// <summary>
		/// Номер документа
		/// </summary>
		public System.String НомерДокумента { get; set; }

		/// <summary>
		/// Дата
		/// </summary>
		public System.DateTime Дата { get; set; }

		/// <summary>
		/// Поставлено на сумму
		/// </summary>
		public System.Nullable<Decimal> ПоставленоНаСумму { get; set; }

		/// <summary>
		/// Количество оплат
		/// </summary>
		public System.Int32 КоличествоОплат { get; set; }

		/// <summary>
		/// Поставка (поставляемый товар)
		/// </summary>
		public ДокументОПоставке Поставка
		{
			// The setter is internal, so only code in this assembly can link a row to its delivery
			// document; selection matching in ПоставкиВОплатеControl relies on this reference.
			get; internal set;
		}

		public override string ToString()
		{
			List<string> list = new List<string>();

			if (!string.IsNullOrEmpty(ТипДокумента))
				list.Add(ТипДокумента);

			// The date is always included, in the current culture's short format, so the text is
			// never empty even without a type or number, e.g. "Накладная от 01.02.2020 №15".
			list.Add("от " + Дата.ToString("d"));

			if (!string.IsNullOrEmpty(НомерДокумента))
				list.Add("№" + НомерДокумента);

			return string.Join(" ", list);
		}
	}
}
