using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимКвотирование
{
    /// <summary>
    /// Запрос для проверки КТРУ на попадание в национальный режим квотирования.
    /// </summary>
    public class NationalDecreeQuotaKtruCheckRequest
    {
        /// <summary>
        /// Код КТРУ, переданный в функцию.
        /// </summary>
        public string OriginalCode { get; set; }

        /// <summary>
        /// Коды классификаторов для проверки по справочнику.
        /// </summary>
        public List<string> ClassifierCodes { get; set; }

        /// <summary>
        /// ОКПД2, указанный явно и подходящий под режим.
        /// </summary>
        public string SpecifiedOkpd2Code { get; set; }

        /// <summary>
        /// Признак пропуска проверки.
        /// </summary>
        public bool IgnoreCheck { get; set; }
    }
}
