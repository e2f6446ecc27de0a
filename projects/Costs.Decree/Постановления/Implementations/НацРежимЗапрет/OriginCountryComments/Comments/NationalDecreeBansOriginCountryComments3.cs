/*
 * Holds three fixed HTML fragments, written in Russian, that tell a procurement participant which
 * evidence proves a product's country of origin. There is one fragment for goods made in Russia,
 * one for goods from the other ЕАЭС member states, and one for goods from any other country.
 * Nothing is computed and the fields are only read. Each fragment has the same shape: a bold
 * heading paragraph followed by lists.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments.Comments
{
    /// <summary>
    /// Because the class is static and holds only const strings, it has no state and no
    /// initialization order. Each value is a compile-time constant that the compiler copies into
    /// every place that uses it, so an edit reaches that code only once it is rebuilt.
    /// </summary>
    internal static class NationalDecreeBansOriginCountryComments3
    {
        /// <summary>
        /// The "Или" paragraph separates two alternative sets of evidence. The first is a registry
        /// entry number plus a certificate of a special investment contract. The second is a
        /// registry entry number whose record carries a points total and, for radio-electronic
        /// products, their level. Doubled quotes are the verbatim-string escape, so ""a"" reaches
        /// the HTML as "a" and the ordered list is lettered a, b rather than numbered. The nested
        /// paragraph describes a time-limited relief under which the entry may omit the points
        /// information. Its cut-off dates exist only in this text.
        /// </summary>
        internal const string ForRussiaSection =
            @"
            <p><b>Для товаров, произведенных в РФ:</b></p>
            <ul>
                <li>номер реестровой записи из реестра российской промышленной продукции (далее - РРПП), и справка, подтверждающая наличие специального инвестиционного контракта и предусмотренная пунктом 1(1) ПП РФ от 17 июля 2015 г. № 719 (далее - ПП РФ 719)</li>
            </ul>
            <p>Или</p>
            <ul>
                <li>
                    <p>номер реестровой записи из РРПП, содержащий в том числе:</p>
                    <ol type=""a"">
                        <li>
                            <p>информацию о совокупном количестве баллов за выполнение (освоение) на территории РФ соответствующих операций (условий) (если в отношении такого товара ПП РФ 719 за выполнение (освоение) на территории РФ соответствующих операций (условий) установлены требования о совокупном количестве баллов), которое составляет или превышает значение, определенное ПП РФ 719, включая значение, определенное для целей осуществления закупок (если ПП РФ 719 в отношении такого товара определено значение для целей осуществления закупок).</p>
                            <p>Если извещение размещено (приглашение направлено либо контракт (договор) с единственным поставщиком заключен) <b>по 30 ноября 2026 г. включительно</b> и участником закупки предложен товар, реестровая запись в отношении которого сформирована <b>по 30 июня 2026 включительно</b>, реестровая запись может не содержать сведений о количестве баллов (абзац 4 подп.""н"" п. 10);</p>
                        </li>
                        <li>информацию об уровне радиоэлектронной продукции (для товара, являющегося в соответствии с ПП РФ 719 радиоэлектронной продукцией первого уровня или радиоэлектронной продукцией второго уровня) (подп. ""а"" п. 3)</li>
                    </ol>
                </li>
            </ul>";

        /// <summary>
        /// As with Russian goods, two alternatives are offered. The first is an entry number from
        /// the Eurasian register of industrial goods, whose record must show the points total and
        /// the radio-electronic level. The second is a copy of an ST-1 origin certificate, allowed
        /// while union rules do not yet provide for proof through that register.
        /// </summary>
        internal const string ForEaesExceptRussiaSection =
            @"
            <p><b>Для товаров, произведенных на территории государств-членов ЕАЭС (за исключением РФ):</b></p>
            <ul>
                <li>
                    <p>номер реестровой записи из евразийского реестра промышленных товаров государств - членов ЕАЭС (далее - евразийский реестр промышленных товаров).</p>
                    <p>Реестровая запись должна содержать, в том числе:</p>
                    <ol type=""a"">
                        <li>информацию о совокупном количестве баллов за выполнение (освоение) на территории ЕАЭС соответствующих операций (условий) (если в отношении такого товара правом ЕАЭС за выполнение (освоение) на территории ЕАЭС соответствующих операций (условий) установлены требования о совокупном количестве баллов), которое составляет или превышает значение, определенное правом ЕАЭС;</li>
                        <li>информацию об уровне радиоэлектронной продукции (для товара, являющегося в соответствии с правом ЕАЭС радиоэлектронной продукцией первого уровня или радиоэлектронной продукцией второго уровня) (подп. ""б"" п. 3)</li>
                    </ol>
                </li>
            </ul>
            <p>Или</p>
            <ul>
                <li>
                    <p>копия сертификата о происхождении товара, выданного уполномоченным органом (организацией) государства - члена ЕАЭС (сертификат СТ-1) (в случае, если правом ЕАЭС не предусмотрено подтверждение страны происхождения товара путем предоставления информации из евразийского реестра промышленных товаров, до внесения изменений в право ЕАЭС) (подп. ""д"" п. 10)</p>
                </li>
            </ul>";

        /// <summary>
        /// This is the shortest fragment. Goods from any other country need only the origin country
        /// named in the application, so it holds a single list item. The leading newline and
        /// indentation of the verbatim literal are part of the value. They matter only where
        /// whitespace is not collapsed as HTML rendering collapses it.
        /// </summary>
        internal const string ForOtherCountriesSection =
            @"
            <p><b>Для товаров из иностранных государств, за исключением государств-членов ЕАЭС:</b></p>
            <ul>
                <li>Указание в заявке наименования страны происхождения товара (по Закону № 44-ФЗ такое указание проводится в соответствии с подпунктом ""б"" пункта 2 части 1 статьи 43 Закона № 44-ФЗ) (подп. ""з"" п. 3)</li>
            </ul>";
    }
}
