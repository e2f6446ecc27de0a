/*
 * Supplies the same three Russia, other ЕАЭС states and other countries HTML fragments as its
 * sibling classes, but for software. Here the evidence is an entry number from the relevant
 * software register rather than a product register or certificate.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments.Comments
{
    internal static class NationalDecreeBansOriginCountryComments5
    {
        /// <summary>
        /// Both items are register entry numbers. The second applies when the software must also be
        /// shown to meet trusted-software requirements, so the record itself has to carry that
        /// conformity.
        /// </summary>
        internal const string ForRussiaSection =
            @"
            <p><b>Для ПО, произведенного в РФ:</b></p>
            <ul>
                <li>порядковый номер реестровой записи из единого реестра российских программ для электронных вычислительных машин и баз данных (далее - реестр российского ПО) (подп. ""г"" п. 3);</li>
                <li>для подтверждения происхождения ПО из РФ и его соответствия требованиям к доверенному программному обеспечению согласно частям 3.7 и 3.9 статьи 2 Федерального закона от 7 апреля 2025 г. № 58-ФЗ: порядковый номер реестровой записи из реестра российского ПО, содержащей информацию о соответствии ПО требованиям к доверенному программному обеспечению (подп. ""д"" п. 3);</li>
            </ul>";

        /// <summary>
        /// Mirrors the Russian section item for item, swapping in the register of software from the
        /// member states other than Russia.
        /// </summary>
        internal const string ForEaesExceptRussiaSection =
            @"
            <p><b>Для ПО, произведенного на территории государств-членов ЕАЭС (за исключением РФ):</b></p>
            <ul>
                <li>порядковый номер реестровой записи из единого реестра программ для электронных вычислительных машин и баз данных из государств - членов ЕАЭС, за исключением РФ (далее - реестр евразийского ПО) (подп. ""е"" п. 3);</li>
                <li>для подтверждения происхождения ПО из государств-членов ЕАЭС (за исключением РФ) и его соответствия требованиям к доверенному программному обеспечению: порядковый номер реестровой записи из реестра евразийского ПО, содержащей информацию о соответствии ПО требованиям к доверенному программному обеспечению (подп. ""ж"" п. 3);</li>
            </ul>";

        /// <summary>
        /// A note limits this fragment to software treated as goods rather than a service. In that
        /// case the bidder only names the origin country, using the ОКСМ classifier.
        /// </summary>
        internal const string ForOtherCountriesSection =
            @"
            <p><b>Для ПО из иностранных государств, за исключением государств-членов ЕАЭС</b> (если ПО определено как товар, а не как услуга):</p>
            <ul>
                <li>указание в заявке наименования страны происхождения товара (по Закону № 44-ФЗ такое указание проводится в соответствии с классификатором ОКСМ) (подп. ""з"" п. 3).</li>
            </ul>";
    }
}
