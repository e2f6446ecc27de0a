namespace Costs.Decree.Постановления.НацРежимКвотирование
{
    /// <summary>
    /// Запрос для проверки ОКПД2 на попадание в национальный режим квотирования.
    /// </summary>
    public class NationalDecreeQuotaOkpdCheckRequest
    {
        /// <summary>
        /// Код ОКПД2.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Признак пропуска проверки.
        /// </summary>
        public bool IgnoreCheck { get; set; }
    }
}
