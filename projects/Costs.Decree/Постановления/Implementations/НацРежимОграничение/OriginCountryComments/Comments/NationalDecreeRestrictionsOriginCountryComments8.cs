/*
 * Holds one constant HTML fragment, a bold heading paragraph and a one-item list, under the name
 * used by the ForAllCountriesSection property of the comments result.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments.Comments
{
    internal class NationalDecreeRestrictionsOriginCountryComments8
    {
        internal const string ForAllCountriesSection = @"
            <p><b>Для товаров, произведенных в РФ, на территории государств-членов ЕАЭС (за исключением РФ), в иностранных государствах (за исключением государств-членов ЕАЭС):</b></p>
            <ul>
                <li>указание в заявке наименования страны происхождения товара (по Закону № 44-ФЗ такое указание проводится в соответствии с классификатором ОКСМ) (подп. ""з"" п. 3).</li>
            </ul>";
    }
}
