/*
 * Holds one KTRU catalogue entry with its OKPD2 code, version, template flag, units,
 * classifications and characteristics. НеШаблонНоНетРодителя is true for an entry that is not a
 * template yet has no parent code. IsValidКтру rejects blank input before passing the string to
 * the shared format check.
 */
using Costs.Decree.Dictionary;
using System.Collections.Generic;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
    public class КТРУ : IЭлементСправочника, IКТРУ
    {
        public string Код { get; set; }
		public string КодОКПД { get; set; }
		public string НаименованиеОКПД { get; set; }
		public string Описание { get; set; }
		public int Версия { get; set; }
		public string ПодробноеОписание { get; set; }
		public string КодРодителя { get; set; }
		public bool Актуален { get; set; } = true;
		public System.DateTime? ДатаНачалаДействия { get; set; }
		public bool ЯвляетсяШаблоном { get; set; }

        [System.Obsolete("Используйте ЕдиницаИзмеренияList")]
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        public IList<ЕдиницаИзмерения> ЕдиницаИзмеренияList { get; set; }

		public IList<КлассификацияКТРУ> Классификации { get; set; }

		public IList<ХарактеристикаКТРУЭлементСправочника> Характеристики { get; set; }

		/// <summary>
		/// Null and empty parent codes both count as missing.
		/// </summary>
		public bool НеШаблонНоНетРодителя => !ЯвляетсяШаблоном && string.IsNullOrEmpty(КодРодителя);

		public override string ToString()
		{
			return Код + " - " + Описание;
		}

		/// <summary>
		/// Whitespace-only strings return false without reaching the format check.
		/// </summary>
		public static bool IsValidКтру(string ктру)
		{
			return !string.IsNullOrWhiteSpace(ктру) && Окпд2илиКтруFormat.IsValidКТРУ(ктру);
		}
	}
}
