/*
 * Provides field-level writers shared by supplier XML generators. Each method turns one supplier
 * value into one element, or a small nested group, through the inherited tag and value helpers,
 * and derived generators such as ПоставщикXmlGenerator compose them into full supplier blocks. The
 * phone trimmer is an instance field here so every derived generator reuses one configured
 * sequence.
 */
using System;
using Costs.Domain.Справочники;
using Costs.Infrastructure.Tools;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
    public abstract class ПоставщикXmlGeneratorBase : КонтрактXmlGeneratorBase
    {
        /// <summary>
        /// The chained steps are listed in this order: outer whitespace, repeated whitespace, then
        /// removal of hyphens and en dashes, then tail handling.
        /// </summary>
        protected TrimTransformationSequence phoneTrimmer =
            new TrimTransformationSequence(30)
                .TrimLeadingAndTrailingWhiteSpaces()
                .TrimRepeatedWhiteSpaces()
                .TrimWrongSymbols("[-–]", "")
                .TrimTailByEllipsis1Char();

        protected ПоставщикXmlGeneratorBase([NotNull] XmlConstructor outputConstructor) : base(outputConstructor)
        {
        }

        protected void LegalFormNode(string оргПравоваяФормаКод)
        {
            OpenTag("legalForm");
            NodeValue("code", оргПравоваяФормаКод);
            CloseTag();
        }

        protected void FullNameNode(string наименование)
        {
            NodeValue("fullName", наименование);
        }

        protected void ShortNameNode(string краткоеНаименование)
        {
            // shortName is omitted for null, empty or whitespace-only names, unlike fullName,
            // which is passed to NodeValue unconditionally.
            if (!string.IsNullOrWhiteSpace(краткоеНаименование))
            {
                NodeValue("shortName", краткоеНаименование);
            }
        }

        protected void INNNode(string инн)
        {
            NodeValue("INN", инн);
        }

        protected void KPPNode(string кпп)
        {
            NodeValue("KPP", кпп);
        }

        protected void AddressNode(string адрес, string tag = "address")
        {
            NotEmpty.NodeValue(tag, адрес);
        }

        protected void OKPONode(string окпо)
        {
            NotEmpty.NodeValue("OKPO", окпо);
        }

        protected void OKTMONode(string октмо)
        {
            // A null or empty OKTMO writes no OKTMO wrapper, so no bare code element appears.
            if (!string.IsNullOrEmpty(октмо))
            {
                OpenTag("OKTMO");
                NodeValue("code", октмо);
                CloseTag();
            }
        }

        protected void LastNameNode(string фамилия)
        {
            NodeValue("lastName", фамилия);
        }

        protected void FirstNameNode(string имя)
        {
            NodeValue("firstName", имя);
        }

        protected void MiddleNameNode(string отчество)
        {
            NodeValue("middleName", отчество);
        }

        protected void RegistrationDateNode(DateTime датаПостановкиНаУчет)
        {
            Date("registrationDate", датаПостановкиНаУчет);
        }

        protected void TaxPayerCodeNode(string кодНалогоплательщикаВстранеРегистрации)
        {
            NodeValue("taxPayerCode", кодНалогоплательщикаВстранеРегистрации);
        }

        protected void CountryNode(string кодСтраны)
        {
            OpenTag("country");
            NodeValue("countryCode", кодСтраны);

            CloseTag();
        }

        protected void IsIpNode(bool isIP)
        {
            Bool("isIP", isIP);
        }

        /// <summary>
        /// These are two entry points to the same private writer: PostAdressInfoNode produces
        /// postAdressInfo and PostAddressInfoNode produces postAddressInfo.
        /// </summary>
        protected void PostAdressInfoNode(string адрес)
        {
            PostAddressInfoNode(адрес, false);
        }

        protected void PostAddressInfoNode(string адрес)
        {
            PostAddressInfoNode(адрес, true);
        }

        /// <summary>
        /// информация о налоговом органе
        /// </summary>
        protected void RegisterInRFTaxBodiesNode([NotNull] ПоставщикBase поставщик)
        {
            if (ЭкспортПоставщикаHelper.ПоставщикСостоитНаУчетеВНалоговомОргане(поставщик))
            {
                OpenTag("registerInRFTaxBodies");
                INNNode(поставщик.ИНН);

                // KPP is included only when the helper requires it. The registration date always
                // follows inside the block and needs ДатаПостановкиНаУчет to be set.
                if(ЭкспортПоставщикаHelper.НужноВыгружатьКПП(поставщик))
                {
                    KPPNode(поставщик.КПП);
                }

                RegistrationDateNode(поставщик.ДатаПостановкиНаУчет!.Value);
                CloseTag();
            }
        }

        private void PostAddressInfoNode(string адрес, bool withoutTypo)
        {
            if (!string.IsNullOrEmpty(адрес))
            {
                // The extra d is inserted only when withoutTypo is true. For example, true gives
                // postAddressInfo and false gives postAdressInfo. A null or empty address writes
                // neither.
                OpenTag("postAd" + (withoutTypo ? "d" : "") + "ressInfo");
                NodeValue("mailingAdress", адрес);
                // mailFacilityName and postBoxNumber are always written as a single hyphen, while
                // mailingAdress carries the whole address text.
                NodeValue("mailFacilityName", "-");
                NodeValue("postBoxNumber", "-");
                CloseTag();
            }
        }
    }
}
