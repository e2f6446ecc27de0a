/*
 * Writes one supplier as a supplierInfo XML element through the XmlConstructor inherited from the
 * base generator. GenerateSupplierInfoNode picks one of five element shapes from the supplier's
 * country, organisation type and ИП flag, then optionally appends account details taken from the
 * contract's payment requisites. Each shape method opens its own tag, emits children in a fixed
 * sequence and closes it; CloseTag takes no name, so opens and closes must stay paired and nested.
 * The supplier status and the counterparty160 flag are passed down as parameters, not stored on
 * the instance.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.EisMappings;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
    /// <summary>
    /// Only GenerateSupplierInfoNode is public here; every other method in this class is a step it
    /// reaches directly or through a branch method.
    /// </summary>
    public class ПоставщикXmlGenerator : ПоставщикXmlGeneratorBase
    {
        public ПоставщикXmlGenerator([NotNull] XmlConstructor outputConstructor) : base(outputConstructor)
        {
        }

        /// <summary>
        /// A null supplier writes nothing at all, not even supplierInfo. A null requisites list
        /// skips the accounts block. manySuppliers narrows requisites to those naming this
        /// supplier. counterparty160 only chooses the element name for the counterparty and
        /// defaults to true.
        /// </summary>
        public void GenerateSupplierInfoNode(ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика, bool manySuppliers = false,
            List<УниверсальныеПлатежныеРеквизитыВКонтракте> универсальныеПлатежныеРеквизитыs = null, bool counterparty160 = true)
        {
            if(поставщик is null)
                return;

            OpenTag("supplierInfo");

            // Russian suppliers split three ways: legal entity, then ИП, then plain individual.
            // Foreign suppliers split two ways, and the ИП flag is not consulted, so a foreign
            // entrepreneur goes to individualPersonForeignState.
            if(поставщик.Страна == ГосударствоПоставщика.РоссийскаяФедерация)
            {
                if(поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо)
                    ЮридическоеЛицоРФ(поставщик, статусПоставщика);
                else if(поставщик.ИП)
                    ФизическоеЛицоРФИндивидуальныйПредприниматель(поставщик, статусПоставщика);
                else
                    ФизическоеЛицоРФ(поставщик, статусПоставщика);
            }
            else
            {
                if(поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо)
                    ЮридическоеЛицоИностранногоГосударства(поставщик, статусПоставщика);
                else
                    ФизическоеЛицоИностранногоГосударства(поставщик, статусПоставщика);
            }

            if(универсальныеПлатежныеРеквизитыs != null)
            {
                // Only requisites marked for the supplier are kept. The query is lazy, so it is
                // evaluated when SupplierAccountsDetailsNode enumerates it.
                var реквизиты = универсальныеПлатежныеРеквизитыs.Where(x => x.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Поставщик);
                // With several suppliers the match is exact name equality. For example, suppliers
                // A and B each receive only requisites whose НаименованиеКонтрагента equals their
                // own Наименование. With one supplier, every supplier-purpose requisite is
                // written.
                var отфильтрованныеРеквизиты = manySuppliers ? реквизиты.Where(x => x.НаименованиеКонтрагента == поставщик.Наименование) : реквизиты;

                // The organisation type is passed because OKTMOInfo and KBK are written only for
                // legal entities.
                SupplierAccountsDetailsNode(отфильтрованныеРеквизиты, поставщик.ТипОрганизации, counterparty160);
            }

            CloseTag();
        }

        /// <summary>
        /// Emits one supplierAccountsDetails wrapper holding one supplierAccountDetails per
        /// requisite, in sequence order. A null or empty sequence writes no wrapper.
        /// </summary>
        private void SupplierAccountsDetailsNode(IEnumerable<УниверсальныеПлатежныеРеквизитыВКонтракте> универсальныеПлатежныеРеквизитыs,
            ТипОрганизацииПоставщика типОрганизации, bool counterparty160)
        {
            if (универсальныеПлатежныеРеквизитыs == null || !универсальныеПлатежныеРеквизитыs.Any())
                return;

            using (outputConstructor.AutoTag("supplierAccountsDetails"))
            {
                foreach (var реквизиты in универсальныеПлатежныеРеквизитыs)
                {
                    // Each entry is opened in the oos common/1 namespace, while the wrapper above
                    // is opened without an explicit namespace.
                    using (outputConstructor.AutoTag("supplierAccountDetails", "http://zakupki.gov.ru/oos/common/1"))
                    {
                        NodeValue("accountType", реквизиты.GetТипЛицевогоСчетаValue());
                        NotEmpty.NodeValue("personalAccountNumber", реквизиты.НомерЛицевогоСчета);
                        // The child order here is the element order in the output: accountType,
                        // personal account, receipt code, bank account, BIK, then the
                        // correspondent account.
                        AddReceiptCode(реквизиты);
                        NodeValue("bankAccountNumber", реквизиты.НомерБанковскогоСчета);
                        NodeValue("bik", реквизиты.БИКБанка);
                        NotEmpty.NodeValue("corrAccountNumber", реквизиты.КоррСчетБанка);

                        // The same counterparty name goes to counterparty160Name or to
                        // counterpartyName, never both, depending on the caller's flag.
                        if(counterparty160)
                        {
                            NotEmpty.NodeValue("counterparty160Name", реквизиты.НаименованиеКонтрагента);
                        }
                        else
                        {
                            NotEmpty.NodeValue("counterpartyName", реквизиты.НаименованиеКонтрагента); 
                        }

                        // Individual suppliers get neither OKTMOInfo nor KBK inside their account
                        // entries.
                        if(типОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо)
                        {
                            GenerateOKTMOInfoNode(реквизиты.ОКТМО);
                            NotEmpty.NodeValue("KBK", реквизиты.КБК);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a receipt code only when the requisite allows a supplier receipt code and one is
        /// set. The enum value is mapped to its EisCodeAttribute code, which is null when the
        /// attribute is absent, and that value is handed to the reference helper.
        /// </summary>
        private void AddReceiptCode(УниверсальныеПлатежныеРеквизитыВКонтракте реквизиты)
        {
            if(!реквизиты.КодПоступленияПоставщикаДопустим() || реквизиты.КодПоступления is null)
                return;

            var value = реквизиты.КодПоступления.Value.GetAttribute<EisCodeAttribute>()?.Code;
            NotificationXmlGeneratorHelper.ReceiptCodesRef(outputConstructor, "receiptCode", value);
        }

        /// <summary>
        /// Nests OKTMOInfo (common namespace) around OKTMO (base namespace) around code. A null or
        /// empty OKTMO writes neither wrapper.
        /// </summary>
        private void GenerateOKTMOInfoNode(string OKTMO)
        {
            if(string.IsNullOrEmpty(OKTMO))
                return;

            using(outputConstructor.AutoTag("OKTMOInfo", "http://zakupki.gov.ru/oos/common/1"))
            {
                using(outputConstructor.AutoTag("OKTMO", "http://zakupki.gov.ru/oos/base/1"))
                    NodeValue("code", OKTMO);
            }
        }

        private void ЮридическоеЛицоРФ(ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика)
        {
            OpenTag("legalEntityRF");

            // KPP goes into EGRULInfo only when the supplier is not a branch. A
            // ПоставщикВКонтракте with Филиал true gets its KPP inside legalEntityRFSubdivision
            // instead. Any other ПоставщикBase makes the cast yield null, and null != true means
            // KPP is written.
            EGRULInfoNode(поставщик, (поставщик as ПоставщикВКонтракте)?.Филиал != true);
            LegalEntityRFSubdivisionNode(поставщик as ПоставщикВКонтракте);
            OtherInfoNode(поставщик, статусПоставщика);
            CloseTag();
        }

        private void ФизическоеЛицоРФИндивидуальныйПредприниматель(ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика)
        {
            OpenTag("individualPersonRFIndEntr");
            EGRIPInfoNode(поставщик);
            OtherInfoNode(поставщик, статусПоставщика);
            CloseTag();
        }

        private void ФизическоеЛицоРФ(ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика)
        {
            OpenTag("individualPersonRF");

            // КонтактнаяИнформация is dereferenced without a null check, so it must be present for
            // individuals.
            LastNameNode(поставщик.КонтактнаяИнформация.Фамилия);
            FirstNameNode(поставщик.КонтактнаяИнформация.Имя);
            MiddleNameNode(поставщик.КонтактнаяИнформация.Отчество);
            INNNode(поставщик.ИНН);
            // This requires ДатаПостановкиНаУчет to be set. Calling .Value on an empty nullable
            // throws InvalidOperationException after individualPersonRF and the name nodes are
            // already open.
            RegistrationDateNode(поставщик.ДатаПостановкиНаУчет!.Value);
            StatusInfoNode(статусПоставщика);
            ERSMSPInclusionDateNode();
            OKTMONode(поставщик.ОКТМО);
            PersonalAccountNode();
            AddressNode(поставщик.АдресМестаНахождения);
            PostAddressInfoNode(поставщик.Юр_адрес);
            ContactEMailNode(поставщик.КонтактнаяИнформация.ЭлектроннаяПочта);
            ContactPhoneNode(поставщик.КонтактнаяИнформация.Телефон);

            CloseTag();
        }

        private void ЮридическоеЛицоИностранногоГосударства(ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика)
        {
            OpenTag("legalEntityForeignState");

            FullNameNode(поставщик.Наименование);
            ShortNameNode(поставщик.КраткоеНаименование);
            FirmNameNode();
            FullNameLatNode();
            StatusInfoNode(статусПоставщика);
            TaxPayerCodeNode(поставщик.КодНалогоплательщикаВСтранеРегистрации);
            PersonalAccountNode();
            // Uses the base class's one-argument overload, which may add KPP but writes no status.
            // The false below selects the postAdressInfo spelling inside placeOfStayInRF.
            RegisterInRFTaxBodiesNode(поставщик);
            PlaceOfStayInRegCountryNode(поставщик);
            PlaceOfStayInRFNode(поставщик, false);

            CloseTag();
        }

        private void ФизическоеЛицоИностранногоГосударства(ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика)
        {
            OpenTag("individualPersonForeignState");

            LastNameNode(поставщик.КонтактнаяИнформация.Фамилия);
            FirstNameNode(поставщик.КонтактнаяИнформация.Имя);
            MiddleNameNode(поставщик.КонтактнаяИнформация.Отчество);
            LastNameLatNode();
            FirstNameLatNode();
            MiddleNameLatNode();
            TaxPayerCodeNode(поставщик.КодНалогоплательщикаВСтранеРегистрации);
            PersonalAccountNode();

            // Calls this class's two-argument overload instead, which writes status and isIP but
            // never KPP. The true below selects the postAddressInfo spelling.
            RegisterInRFTaxBodiesNode(поставщик, статусПоставщика);
            PlaceOfStayInRegCountryNode(поставщик);
            PlaceOfStayInRFNode(поставщик, true);

            CloseTag();
        }

        /// <summary>
        /// Children come out as fullName, shortName, INN, optional KPP, then address, each through
        /// NodeValueNotEmpty.
        /// </summary>
        private void EGRULInfoNode(ПоставщикBase поставщик, bool writeKpp)
        {
            OpenTag("EGRULInfo");
            NodeValueNotEmpty("fullName", поставщик.Наименование);
            NodeValueNotEmpty("shortName", поставщик.КраткоеНаименование);
            NodeValueNotEmpty("INN", поставщик.ИНН);
            if(writeKpp)
            {
                NodeValueNotEmpty("KPP", поставщик.КПП);
            }
            NodeValueNotEmpty("address", поставщик.АдресМестаНахождения);
            CloseTag();

        }

        private void EGRIPInfoNode(ПоставщикBase поставщик)
        {
            OpenTag("EGRIPInfo");
            LastNameNode(поставщик.КонтактнаяИнформация.Фамилия);
            FirstNameNode(поставщик.КонтактнаяИнформация.Имя);
            // middleName is skipped when the patronymic is null, empty or whitespace. Last name,
            // first name, INN and address are passed on in every case.
            if (!string.IsNullOrWhiteSpace(поставщик.КонтактнаяИнформация.Отчество))
            {
                MiddleNameNode(поставщик.КонтактнаяИнформация.Отчество);
            }
            INNNode(поставщик.ИНН);
            AddressNode(поставщик.АдресМестаНахождения);
            CloseTag();
        }

        /// <summary>
        /// Информация о поставщике - Прочая информация (otherInfo)
        /// </summary>
        private void OtherInfoNode(ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика)
        {
            // The ИП flag decides three things. isIP is written only for entrepreneurs, so it is
            // always true when present. OKPO is written only for non-entrepreneurs. Entrepreneurs
            // get postAddressInfo, while others get postAdressInfo plus a contactInfo block.
            OpenTag("otherInfo");

            if (поставщик.ИП)
            {
                IsIpNode(поставщик.ИП);
            }

            StatusInfoNode(статусПоставщика);
            ERSMSPInclusionDateNode();

            if (!поставщик.ИП)
            {
                //обязательных параметров быть не может, т.к. тег поля объема закупок обрабатывается отдельно
                ContractPriceNode();
                OKPONode(поставщик.ОКПО);
            }

            OKTMONode(поставщик.ОКТМО);
            PersonalAccountNode();

            if (поставщик.ИП)
            {
                PostAddressInfoNode(поставщик.Юр_адрес);
            }
            else
            {
                PostAdressInfoNode(поставщик.Юр_адрес);
                ContactInfoNode(поставщик.КонтактнаяИнформация);
            }

            ContactEMailNode(поставщик.КонтактнаяИнформация.ЭлектроннаяПочта);
            ContactPhoneNode(поставщик.КонтактнаяИнформация.Телефон);
            // largestTaxpayerKPP is the last child of otherInfo, after the contact e-mail and
            // phone.
            outputConstructor.NotEmpty.NodeValue("largestTaxpayerKPP", поставщик.КппКрупнейшегоНалогоплательщика);

            CloseTag();
        }

        /// <summary>
        /// информация о налоговом органе
        /// </summary>
        private void RegisterInRFTaxBodiesNode([NotNull] ПоставщикBase поставщик, СтатусПоставщика? статусПоставщика)
        {
            // Writes nothing unless the helper reports the supplier as registered with a Russian
            // tax body. When it does, ДатаПостановкиНаУчет must have a value or .Value throws.
            if (ЭкспортПоставщикаHelper.ПоставщикСостоитНаУчетеВНалоговомОргане(поставщик))
            {
                OpenTag("registerInRFTaxBodies");
                INNNode(поставщик.ИНН);
                RegistrationDateNode(поставщик.ДатаПостановкиНаУчет!.Value);
                StatusInfoNode(статусПоставщика);
                ERSMSPInclusionDateNode();
                IsIpNode(поставщик.ИП);
                CloseTag();
            }
        }

        /// <summary>
        /// Информация о месте нахождения в стране регистрации – для иностранного юридического лица
        /// </summary>
        private void PlaceOfStayInRegCountryNode(ПоставщикBase поставщик)
        {
            // address comes from the registration-country address and postAddress from Юр_адрес,
            // both through AddressNode with different tag names. E-mail and phone come from the
            // registration-country fields, not from КонтактнаяИнформация.
            OpenTag("placeOfStayInRegCountry");
            CountryNode(поставщик.КодСтраны);
            AddressNode(поставщик.АдресВСтранеРегистрации);
            AddressNode(поставщик.Юр_адрес, "postAddress");
            ContactEMailNode(поставщик.EmailВСтранеРегистрации);
            ContactPhoneNode(поставщик.ТелефонВСтранеРегистрации);
            CloseTag();
        }
        /// <summary>
        /// Место нахождения в России – для значения «Юридическое лицо РФ», «Физическое лицо РФ»
        /// </summary>
        private void PlaceOfStayInRFNode(ПоставщикBase поставщик, bool postAddresWithoutTypo)
        {
            // OKTMO, address, e-mail and phone here come from the supplier's Russian fields and
            // КонтактнаяИнформация, unlike PlaceOfStayInRegCountryNode.
            OpenTag("placeOfStayInRF");
            OKTMONode(поставщик.ОКТМО);
            AddressNode(поставщик.АдресМестаНахождения);
            // The flag only picks the element name: true gives postAddressInfo and false gives
            // postAdressInfo.
            if (postAddresWithoutTypo)
            {
                PostAddressInfoNode(поставщик.Юр_адрес);
            }
            else 
            {
                PostAdressInfoNode(поставщик.Юр_адрес);
            }
            ContactEMailNode(поставщик.КонтактнаяИнформация.ЭлектроннаяПочта);
            ContactPhoneNode(поставщик.КонтактнаяИнформация.Телефон);

            CloseTag();
        }

        /// <summary>
        /// Информация о выборе статуса поставщика из классификатора
        /// </summary>
        private void StatusInfoNode(СтатусПоставщика? статусПоставщика)
        {
            // A null status writes no statusInfo. Otherwise the enum is converted to its NSI
            // supplier status code and written under the base/1 namespace.
            if(статусПоставщика.HasValue)
            {
                using(outputConstructor.AutoTag("statusInfo", "http://zakupki.gov.ru/oos/base/1"))
                    NotEmpty.NodeValue("code", СтатусПоставщикаConverter.ToNsiSupplierStatusCode(статусПоставщика.Value));
            }
        }

        /// <summary>
        /// Данные физического лица (contactInfo)
        /// </summary>
        private void ContactInfoNode(Domain.КонтактнаяИнформация контактнаяИнформация)
        {
            OpenTag("contactInfo");

            LastNameNode(контактнаяИнформация.Фамилия);
            FirstNameNode(контактнаяИнформация.Имя);
            MiddleNameNode(контактнаяИнформация.Отчество);

            CloseTag();
        }

        private void ContactEMailNode(string email)
        {
            NodeValue("contactEMail", email);
        }

        private void ContactPhoneNode(string номерТелефона)
        {
            // The phone goes through the trimming sequence configured in the base class before it
            // is written, so hyphens and en dashes never reach contactPhone.
            var phone = phoneTrimmer.Transform(номерТелефона);
            NodeValue("contactPhone", phone);
        }

        /// <summary>
        /// Информация о поставщике – юридическом лице – филиале
        /// </summary>
        private void LegalEntityRFSubdivisionNode([CanBeNull] ПоставщикВКонтракте поставщик)
        {
            // Only a ПоставщикВКонтракте flagged Филиал gets this block. A null supplier or a
            // different subtype returns early.
            if(!(поставщик?.Филиал ?? false))
                return;

            using(outputConstructor.AutoTag("legalEntityRFSubdivision"))
            {
                // Marks isSubdivision true and repeats KPP and fullName, KPP first, under a nested
                // EGRULInfo that is separate from the one in legalEntityRF.
                outputConstructor.Bool("isSubdivision", true);
                using(outputConstructor.AutoTag("EGRULInfo"))
                {
                    outputConstructor.NotEmpty.NodeValue("KPP", поставщик.КПП);
                    outputConstructor.NotEmpty.NodeValue("fullName", поставщик.Наименование);
                }
            }
        }
        
        private void FirmNameNode()
        {
        }

        private void FullNameLatNode()
        {
            
        }
        private void LastNameLatNode()
        {
            
        }
        private void FirstNameLatNode()
        {
            
        }
        private void MiddleNameLatNode()
        {
            
        }
        private void ERSMSPInclusionDateNode()
        {
        }

        /// <summary>
        /// Цена контракта юридического лица
        /// заполняется при выборе позиции «Юридическое лицо РФ» (legalEntityRF), «Юридическое лицо иностранного государства» (legalEntityForeignState)
        /// </summary>
        private void ContractPriceNode()
        {
            // как такового этого параметра нет (или мы о нем не знаем)
        }

        private void PersonalAccountNode()
        {
        }
    }
}
