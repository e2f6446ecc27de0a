/*
 * Holds one loyalty-survey answer for a customer. The identifiers ИНН, КПП and РеестровыйНомерВСПЗ
 * are fixed at construction, while the score, reason text and whether sending was pressed are
 * filled in later through SetFormInfo. ToJson and ToString render the same data, one as a
 * statistics payload and one as readable text. Both leave out КПП and the registry number when
 * they are null or empty.
 */
using Costs.Domain;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using System.Text;

namespace Costs.Presentation.ОценкаЛояльности
{
	internal class Анкета
	{
		public string ИНН { get; private set; }
		public string КПП { get; private set; }
		public string РеестровыйНомерВСПЗ { get; private set; }
		/// <summary>
		/// Null until SetFormInfo runs, and still null afterwards when the user chose no score.
		/// </summary>
		public int? Оценка { get; set; }
		public string Почему { get; set; }
		public bool SendPressed { get; set; }

		public Анкета(Заказчик заказчик)
			: this(заказчик.ИНН, заказчик.КПП, заказчик.РеестровыйНомерВСПЗ)
		{
		}

		public Анкета(string инн, string кпп, string реестровыйНомерВСПЗ)
		{
			ИНН = инн;
			КПП = кпп;
			РеестровыйНомерВСПЗ = реестровыйНомерВСПЗ;
			Оценка = null;
			Почему = null;
		}

		public void SetFormInfo(int? оценка, string почему, bool sendPressed)
		{
			Оценка = оценка;
			Почему = почему;
			SendPressed = sendPressed;
		}

		public JObject ToJson()
		{
			dynamic json = new JObject();

			// ИНН is always written, even when empty, unlike the two optional identifiers below.
			json.INN = ИНН;
			if (!КПП.IsNullOrEmpty())
				json.KPP = КПП;
			if (!РеестровыйНомерВСПЗ.IsNullOrEmpty())
				json.SPZNumber = РеестровыйНомерВСПЗ;

			json.Mark = Оценка;
			json.Why = Почему;
			json.sendPressed = SendPressed;

			return json;
		}


		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.AppendFormat("ИНН: {0}\n", ИНН);
			if (!КПП.IsNullOrEmpty())
				sb.AppendFormat("КПП: {0}\n", КПП);
			if (!РеестровыйНомерВСПЗ.IsNullOrEmpty())
				sb.AppendFormat("Реестровый номер в СПЗ: {0}\n", РеестровыйНомерВСПЗ);

			sb.AppendFormat("Оценка: {0}\n", Оценка);
			sb.AppendFormat("Почему: {0}\n", Почему);
			sb.AppendFormat("Нажата отправка: {0}\n", SendPressed);

			return sb.ToString();
		}
	}
}
