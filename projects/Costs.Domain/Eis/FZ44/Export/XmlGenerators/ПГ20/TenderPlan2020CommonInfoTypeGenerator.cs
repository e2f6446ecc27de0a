/*
 * Writes the commonInfo section of a 2020 tender plan into a shared constructor. It covers the
 * plan year, the two following years, the confirm date for change exports, customer and owner
 * blocks, and the approving person. The organization generator is built over the same constructor,
 * so its fields land inside whichever tag is open. The helpers return the document, but Export
 * ignores those values and returns the document once at the end.
 */
using System;
using System.Xml;
using Costs.Domain;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
    public class TenderPlan2020CommonInfoTypeGenerator : XmlGeneratorBase
    {
        /// <summary>
        /// Element names use ns. Classifier codes nested in OKOPF and OKTMOPPO use nsBase.
        /// </summary>
        private TenderPlan2020OrganizationTypeGenerator organizationGenerator;
        private string ns = "http://zakupki.gov.ru/oos/TPtypes/1";
        private string nsBase = "http://zakupki.gov.ru/oos/base/1";

        public TenderPlan2020CommonInfoTypeGenerator([NotNull] XmlConstructor outputConstructor) : base(outputConstructor,
            new КодСпособаЗакупкиВЕисResolver())
        {
            // Shares outputConstructor so that organization nodes are written inside customerInfo
            // or ownerInfo, whichever is open.
            organizationGenerator = new TenderPlan2020OrganizationTypeGenerator(outputConstructor);
        }

        public XmlDocument Export(ПараметрыВыгрузкиПланаГрафика2020 параметры)
        {
            OpenTag("commonInfo", ns);
            NodeValue("planYear", параметры.ПланГрафик.Год, ns);

            OpenTag("planPeriod", ns);
            // For example, a plan year of 2021 gives firstYear 2022 and secondYear 2023.
            NodeValue("firstYear", параметры.ПланГрафик.Год + 1, ns);
            NodeValue("secondYear", параметры.ПланГрафик.Год + 2, ns);
            CloseTag(); //planPeriod
            if(параметры.ВыгружатьИзменения)
                NotEmpty.DateTime("confirmDate", параметры.ПланГрафик.ДатаУтвержденияВерсии?.Date ?? default(DateTime), ns);

            OpenTag("customerInfo", ns);
            organizationGenerator.Export(параметры.ПланГрафик.Заказчик);
            CustomerInfo(параметры.ПланГрафик.Заказчик);
            CloseTag();

            OpenTag("ownerInfo", ns);
            // The owner block repeats the customer's organization fields. Only the role comes from
            // the resolved authorized organ.
            organizationGenerator.Export(параметры.ПланГрафик.Заказчик);
            OwnerInfo(параметры.ПланГрафик.Заказчик.ResolveУполномоченныйОрган());
            CloseTag();

            // The confirmContactInfo block is left out entirely when no approving person is set.
            if (параметры.ПланГрафик.Утвердил != null)
            {
               ConfirmContactInfo(параметры.ПланГрафик.Утвердил); 
            }

            CloseTag(); //commonInfo

            return constructor.Document;
        }
        
        private XmlDocument CustomerInfo(Заказчик заказчик)
        {
            // OKOPF is written only when the legal form code is not blank.
            if (!string.IsNullOrWhiteSpace(заказчик.ОргПравоваяФормаКод))
            {
                constructor.OpenTag("OKOPF", ns);
                constructor.NodeValue("code", заказчик.ОргПравоваяФормаКод, nsBase);
                constructor.CloseTag();
            }
            
            if (!string.IsNullOrWhiteSpace(заказчик.ОКТМОППО))
            {
                constructor.OpenTag("OKTMOPPO", ns);
                constructor.NodeValue("code", заказчик.ОКТМОППО, nsBase);
                constructor.CloseTag();
            }
            else if (!string.IsNullOrWhiteSpace(заказчик.ОКАТО))
            {
                constructor.OpenTag("OKTMOPPO", ns);
                constructor.NodeValue("code", заказчик.ОКАТО, nsBase);
                constructor.CloseTag();
            }
            
            return constructor.Document;
        }
        
        private XmlDocument OwnerInfo(УполномоченныйОрганFinalInfo уполномоченныйОрган)
        {
            NotEmpty.NodeValue("ownerRole", РольОрганизацииHelper.GetEISAbbreviation2Cases(уполномоченныйОрган.Роль), ns);
            return constructor.Document;
        }

        private XmlDocument ConfirmContactInfo(Costs.Domain.Справочники.ОтветственноеЛицо ответственноеЛицо)
        {
            OpenTag("confirmContactInfo", ns);
            NodeValue("lastName", ответственноеЛицо.Фамилия, ns);
            NodeValue("firstName", ответственноеЛицо.Имя, ns);
            // Middle name goes through NotEmpty. Last name, first name and position always get
            // their nodes.
            NotEmpty.NodeValue("middleName", ответственноеЛицо.Отчество, ns);
            NodeValue("position", ответственноеЛицо.Должность, ns);
            CloseTag();
        
            return constructor.Document;
        }
    }
}
