namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.Recommendations
{
    /// <summary>
    /// Section texts copied from a rule; the bracketed numbers name sections of the
    /// recommendations, and no property is set for numbers 1, 3 or 4.
    /// </summary>
    public class NationalDecreeBansRecommendationsResult
    {
        /// <summary>
        /// [Раздел 2] Рекомендации к объекту закупки
        /// </summary>
        public string? CustomersSection { get; set; }

        /// <summary>
        /// [Раздел 5] Рекомендации к закупкам, которые осуществляются на электронных площадках
        /// </summary>
        public string? PurchasesSection { get; set; }

        /// <summary>
        /// [Раздел 6] Рекомендации к случаям, когда допускается размещать извещения о проведении закупки, включающей приоритетную закупку
        /// </summary>
        public string? ConditionsOfUseSection { get; set; }

        /// <summary>
        /// [Раздел 7] Рекомендации к формированию лотов
        /// </summary>
        public string? FormationOfLotsSection { get; set; }

        /// <summary>
        /// [Раздел 8] Рекомендации к основаниям для неприменения порядка использования национальных решений
        /// </summary>
        public string? GroundsForNonUseSection { get; set; }

        /// <summary>
        /// [Раздел 9] Назначение страны происхождения товаров, работ, услуг
        /// </summary>
        public string? OriginCountrySection { get; set; }

        /// <summary>
        /// [Раздел 10] Назначение порядка предоставления преимуществ
        /// </summary>
        public string? ApplicationProcedureSection { get; set; }

        /// <summary>
        /// [Раздел 11] Назначение особенностей в отношении отдельных видов товаров, работ, услуг
        /// </summary>
        public string? ApplicationFeaturesSection { get; set; } 
    }
}
