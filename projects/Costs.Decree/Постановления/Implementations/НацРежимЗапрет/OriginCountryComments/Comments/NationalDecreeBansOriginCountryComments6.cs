/*
 * Holds the HTML fragments for a product group whose origin proof pairs a named origin country
 * with a veterinary document handed over on delivery. The Russia and other-ЕАЭС fragments differ
 * mainly in which veterinary paper they demand: a ВСД, or a veterinary certificate issued under
 * union law. Each of those two ends with a bold notice, while goods from elsewhere need only the
 * country name.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments.Comments
{
    internal static class NationalDecreeBansOriginCountryComments6
    {
        /// <summary>
        /// Both list items apply together here, not as alternatives, since no "Или" separates them.
        /// The notice holds two anchors written with target=""_blank"". The doubled quotes render
        /// as target="_blank", so each link opens in a new browser window or tab. The notice
        /// stresses that the ВСД is given at delivery, not with the bid.
        /// </summary>
        internal const string ForRussiaSection =
            @"
            <p><b>Для товаров, произведенных в РФ:</b></p>
            <ul>
                <li>указание в заявке наименования страны происхождения товара (по Закону № 44-ФЗ такое указание проводится в соответствии с классификатором ОКСМ) (подп. ""з"" п. 3);</li>
                <li>предусмотренный извещением об осуществлении закупки, приглашением принять участие в определении поставщика (подрядчика, исполнителя), условиями контракта и подлежащий представлению заказчику при поставке товара (в том числе при выполнении работ, оказании услуг) ветеринарный сопроводительный документ (далее - ВСД), установленный в соответствии с Законом РФ ""О ветеринарии"" ветеринарными правилами организации работы по оформлению ветеринарных сопроводительных документов (подп. ""к"" п. 3).</li>
            </ul>
            <p><b>Внимание!</b> ВСД предоставляется при поставке товара заказчику (<a href=""https://zakupki44fz.ru/download/minfin-pro-rybu-vsd-pri-postavke/"" target=""_blank"">письмо</a> Минфина России от 27.02.2026 г № 24-06-09/15393 и <a href=""https://zakupki44fz.ru/download/minselhoz-pro-rybu-vsd-pri-postavke/"" target=""_blank"">письмо</a> Минсельхоза России от 27.03.2026 г № 25-В-1006/ОГ-2068).</p>";

        /// <summary>
        /// Same layout as the Russian fragment, with the veterinary certificate in place of the
        /// ВСД. The notice repeats the same two referenced letters, so any change to them has to be
        /// made in both strings.
        /// </summary>
        internal const string ForEaesExceptRussiaSection =
            @"
            <p><b>Для товаров, произведенных на территории государств-членов ЕАЭС (за исключением РФ):</b></p>
            <ul>
                <li>указание в заявке наименования страны происхождения товара (по Закону № 44-ФЗ такое указание проводится в соответствии с классификатором ОКСМ) (подп. ""з"" п. 3);</li>
                <li>предусмотренный извещением об осуществлении закупки, приглашением принять участие в определении поставщика (подрядчика, исполнителя), условиями контракта и подлежащий представлению заказчику при поставке товара (в том числе при выполнении работ, оказании услуг) ветеринарный сертификат, выдаваемый в соответствии с актами, составляющими право ЕАЭС (подп. ""л"" п. 3).</li>
            </ul>
            <p><b>Внимание!</b> Ветеринарный сертификат предоставляется при поставке товара заказчику (<a href=""https://zakupki44fz.ru/download/minfin-pro-rybu-vsd-pri-postavke/"" target=""_blank"">письмо</a> Минфина России от 27.02.2026 г № 24-06-09/15393 и <a href=""https://zakupki44fz.ru/download/minselhoz-pro-rybu-vsd-pri-postavke/"" target=""_blank"">письмо</a> Минсельхоза России от 27.03.2026 г № 25-В-1006/ОГ-2068).</p>";

        /// <summary>
        /// Only the country name is required here. That item is shared word for word with the first
        /// entry of the other two fragments.
        /// </summary>
        internal const string ForOtherCountriesSection =
            @"
            <p><b>Для товаров, произведенных в иностранных государствах (за исключением государств-членов ЕАЭС):</b></p>
            <ul>
                <li>указание в заявке наименования страны происхождения товара (по Закону № 44-ФЗ такое указание проводится в соответствии с классификатором ОКСМ) (подп. ""з"" п. 3).</li>
            </ul>";
    }
}
