using System;
using System.Collections.Generic;

namespace Costs.Domain.Импорт;

/// <summary>
/// A contract as read from the printed 44-FZ contract form of the EIS: the parties, the contract's
/// particulars and its specification rows, all as the form shows them.
/// </summary>
public class ПечатнаяФормаЕис44ФзData
{
	public string ИннЗаказчика { get; set; }
	public string КппЗаказчика { get; set; }

	public string РеестровыйНомерКонтракта { get; set; }
	public string НомерКонтракта { get; set; }
	public DateTime ДатаЗаключения { get; set; }
	public string ПредметКонтракта { get; set; }
	public decimal? ЦенаКонтракта { get; set; }
	public string Икз { get; set; }
	public DateTime? ДатаНачалаИсполненияКонтракта { get; set; }
	public DateTime? ДатаОкончанияИсполненияКонтракта { get; set; }

	public ТипПоставщикаПечатнойФормы ТипПоставщика { get; set; }
	public string НаименованиеПоставщика { get; set; }
	public string ИннПоставщика { get; set; }
	public string КппПоставщика { get; set; }
	public bool ИндивидуальныйПредприниматель { get; set; }

	public List<ПечатнаяФормаЕис44ФзСпецификацияData> Спецификации { get; set; } = new List<ПечатнаяФормаЕис44ФзСпецификацияData>();
}

/// <summary>
/// One specification row of the printed form; type, unit and VAT rate are kept as the form writes
/// them ("Товар", "Штука (ШТ)", "20%").
/// </summary>
public class ПечатнаяФормаЕис44ФзСпецификацияData
{
	public string Наименование { get; set; }
	public string Тип { get; set; }
	/// <summary>
	/// ОКПД2 or КТРУ code.
	/// </summary>
	public string КодПозиции { get; set; }
	public decimal? Количество { get; set; }
	public string ЕдиницаИзмерения { get; set; }
	public decimal? ЦенаЕдиницы { get; set; }
	public decimal Сумма { get; set; }
	public string СтавкаНдс { get; set; }
}

/// <summary>
/// The printed form could not be turned into a purchase; the message says why.
/// </summary>
public class ПечатнаяФормаЕис44ФзPdfException : Exception
{
	public ПечатнаяФормаЕис44ФзPdfException(string message) : base(message)
	{
	}
}
