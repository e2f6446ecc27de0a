/*
 * Holds fixed Russian-language comment texts for national-regime restrictions. Two of them embed
 * an HTML anchor, so they must be rendered as HTML rather than as plain text.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение;

public static class NationalDecreeRestrictionComments
{
    /// <summary>
    /// Plain text with no markup, so it can be shown as is.
    /// </summary>
    public const string SPECIAL_COMMENT_REP = "Заявки с РЭП не первого уровня приравниваются к иностранным, если есть заявка с РЭП первого уровня (подп. \"т\" п. 4)";

    public const string NO_NEW_FEATURES_COMMENT = "Запрещено, если применяется ограничение по ПП № 1875 (<a href=\"https://ivo.garant.ru/#/document/71606930/paragraph/8081:1\"  target=\"_blank\">п. 5а Правил использования КТРУ ПП №145</a>)";

    /// <summary>
    /// Like the previous constant, this is an HTML link that opens in a new tab; escaping it would
    /// show raw markup.
    /// </summary>
    public const string NO_NEW_FEATURES_RESTRICTION_COMMENT_191_361 = "Запрещено, если для товаров, указанных в позициях 191 - 361 приложения N 2 к ПП 1875, применяется ограничение (<a href=\"https://ivo.garant.ru/#/document/71606930/paragraph/8081:1\"  target=\"_blank\">п. 5а Правил использования КТРУ ПП №145</a>)";
}
