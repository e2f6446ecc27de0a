using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.Implementations.НацРежимСовместимость;
using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    /// <summary>
    /// Результат проверки по одному правилу.
    /// </summary>
    public class NationalDecreeRestrictionsCheckRuleResult
    {
        /// <summary>
        /// Код справочника, сматчилось совпадение:
        /// ОКПД 2 или ОКПДТР или КПГЗ или КТРУ.
        /// </summary>
        public string MatchedByCode { get; set; }

        /// <summary>
        /// Код ОКПД2 по которому сматчилось совпадение.
        /// </summary>
        public string MatchedForCode { get; set; }

        /// <summary>
        /// Код ОКПД2 по которому сматчилось совпадение (как есть).
        /// </summary>
        public string DecreeOkpd2Code { get; set; }

        /// <summary>
        /// Тип сматченного кода.
        /// </summary>
        public MatchedCodeType MatchedCodeType { get; set; }

        /// <summary>
        /// Комментарий для основной записи ПЗ.
        /// </summary>
        public string SpecificationComment { get; set; }


        /// <summary>
        /// Признак постоянного комментария для основной записи ПЗ.
        /// </summary>
        public bool PersistentSpecificationComment { get; set; }
               

        /// <summary>
        /// Комментарий для уточнения НКМИ в ПЗ.
        /// </summary>
        public string NkmiSpecificationComment { get; set; }

        /// <summary>
        /// Комментарий для уточнения исключения НКМИ в ПЗ.
        /// </summary>
        public string NkmiSpecificationExclusionComment { get; set; }

        /// <summary>
        /// Коммент для типа закупки = 1.
        /// </summary>
        public string SpecialCommentMI { get; set; }

        /// <summary>
        /// Коммент для типа закупки = 2.
        /// </summary>
        public string SpecialCommentREP { get; set; }

        /// <summary>
        /// Коммент для несовместимости.
        /// </summary>
        public string NoNewFeaturesComment { get; set; }

        /// <summary>
        /// Группа правила совместимости.
        /// </summary>
        public NationalDecreeCompatibilityCheckRuleGroups CompatibilityGroup { get; set; }

        /// <summary>
        /// Порядковый номер
        /// </summary>
        public string OrdinalNumber { get; set; }

        /// <summary>
        /// Наименование позиции
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Коды ОКПД2 по которому сматчился НКМИ по ОКПД2.
        /// </summary>
        public List<string> MatchedByNkmi { get; set; } = new List<string>();


        /// <summary>
        /// Комментарии по исключениям.
        /// </summary>
        public List<string> ExceptionsComments { get; set; } = new List<string>();

        /// <summary>
        /// Общие комментарии.
        /// </summary>
        public List<string> GenericComments { get; set; } = new List<string>();

        /// <summary>
        /// Пользовательская примечание об отсутствии кода в решении
        /// </summary>
        public NationalDecreeRestrictionsSelectionNote RestrictionSelectionNote { get; set; }
    }
}
