using System.Collections.Generic;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// Электронная торговая площадка (оператор электронной площадки) с кодом, как в ЕИС.
	/// Stored as a component of ПланированиеЗакупки (columns ETP_Code, ETP_Name, ETP_Url).
	/// </summary>
	public class ЭлектронноТорговаяПлощадка
	{
		public virtual string Code { get; set; }

		public virtual string Name { get; set; }

		public virtual string Url { get; set; }

		public ЭлектронноТорговаяПлощадка()
		{
		}

		public ЭлектронноТорговаяПлощадка(string code, string name, string url)
		{
			Code = code;
			Name = name;
			Url = url;
		}

		/// <summary>
		/// Federal platforms known to the application; a new list on each call so callers may change it.
		/// </summary>
		public static List<ЭлектронноТорговаяПлощадка> GetKnownList()
		{
			return new List<ЭлектронноТорговаяПлощадка>
			{
				new ЭлектронноТорговаяПлощадка("ETP_SBAST", "АО «Сбербанк-АСТ»", "http://www.sberbank-ast.ru"),
				new ЭлектронноТорговаяПлощадка("ETP_EETP", "АО «Единая электронная торговая площадка»", "http://roseltorg.ru"),
				new ЭлектронноТорговаяПлощадка("ETP_MMVB", "АО «Электронные торговые системы»", "http://www.etp-ets.ru"),
				new ЭлектронноТорговаяПлощадка("ETP_RTS", "ООО «РТС-тендер»", "http://www.rts-tender.ru"),
				new ЭлектронноТорговаяПлощадка("ETP_ZKAZRF", "АО «Агентство по государственному заказу Республики Татарстан»", "http://etp.zakazrf.ru"),
				new ЭлектронноТорговаяПлощадка("ETP_RAD", "АО «Российский аукционный дом»", "http://lot-online.ru"),
				new ЭлектронноТорговаяПлощадка("ETP_GPB", "АО «Электронная торговая площадка Газпромбанка»", "https://etpgpb.ru"),
				new ЭлектронноТорговаяПлощадка("ETP_TEK", "АО «ТЭК-Торг»", "https://www.tektorg.ru"),
			};
		}

		public override bool Equals(object obj)
		{
			return obj is ЭлектронноТорговаяПлощадка other && other.Code == Code;
		}

		public override int GetHashCode()
		{
			return Code?.GetHashCode() ?? 0;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
