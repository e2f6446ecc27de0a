/*
 * Writes the foundation part of a contract export for a purchase, choosing one order shape from
 * the purchase method and from whether its notice is placed on the EIS. GenerateFoundationNode
 * opens the outer element and passes control to one branch, which writes a not-on-portal order, an
 * on-portal order, an order for the ЕП case checked by IsЕПЗакупкаТоваровПоЧ12Ст93, or a plain
 * single-supplier block. Every writer appends to the one XmlConstructor held by the base class, so
 * each OpenTag must be closed in the same nesting order. Single-supplier reasons and documents
 * come from a static directory that is filled lazily and keyed by basis code.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.СправочникиНСИ;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
    /// <summary>
    /// Takes a message directly or builds one with string.Format, so a malformed format string
    /// throws FormatException before this exception is created.
    /// </summary>
    public class ExporterException : Exception
    {
        public ExporterException(string message)
            : base(message)
        {
        }

        public ExporterException(string format, params object[] args)
            : this(string.Format(format, args))
        {
        }
    }

    /// <summary>
    /// Shared base for contract XML writers: each helper forwards to the single XmlConstructor, so
    /// subclasses and any generators sharing that constructor all write into one output stream.
    /// </summary>
    public class КонтрактXmlGeneratorBase
    {
        protected readonly XmlConstructor outputConstructor;

        protected КонтрактXmlGeneratorBase([NotNull] XmlConstructor outputConstructor)
        {
            // Rejects a null constructor here, so every helper below can use the field without
            // checking it.
            if (outputConstructor == null)
            {
                throw new ArgumentNullException(nameof(outputConstructor));
            }

            this.outputConstructor = outputConstructor;
        }

        protected XmlConstructor OpenTag(string tag)
        {
            return outputConstructor.OpenTag(tag);
        }

        protected void CloseTag()
        {
            outputConstructor.CloseTag();
        }

        protected XmlConstructor NodeValue(string tag, object value)
        {
            return outputConstructor.NodeValue(tag, value);
        }

        protected XmlConstructor NodeValueNotEmpty(string tag, object value)
        {
            return outputConstructor.NotEmpty.NodeValue(tag, value);
        }

        protected XmlConstructor NotEmpty => outputConstructor.NotEmpty;

        protected XmlConstructor Decimal(string tag, decimal? сумма)
        {
            return outputConstructor.Decimal(tag, сумма);
        }

        public XmlConstructor Date(string tag, DateTime dateTime)
        {
            return outputConstructor.Date(tag, dateTime);
        }

        public XmlConstructor Bool(string tag, bool value)
        {
            return outputConstructor.Bool(tag, value);
        }
    }

    /// <summary>
    /// Has no state of its own besides the attachment writer; the basis directory cache is static
    /// and shared by all instances.
    /// </summary>
    internal class ОснованиеЗаключенияКонтрактаXmlGenerator : КонтрактXmlGeneratorBase
    {
        private AttachmentGenerator attachmentGenerator;

        public ОснованиеЗаключенияКонтрактаXmlGenerator([NotNull] XmlConstructor outputConstructor, AttachmentGenerator attachmentGenerator)
            : base(outputConstructor)
        {
            this.attachmentGenerator = attachmentGenerator;
        }

        /// <summary>
        /// The lot number written is fixed at 1 in both order nodes, whatever the purchase
        /// contains.
        /// </summary>
        private const int НОМЕР_ЛОТА = 1;

        public void GenerateFoundationNode(Закупка закупка)
        {
            OpenTag("foundation");
            CreateFCSOrderNode(закупка);
            CloseTag();
        }

        // fcsOrder = foundation.choice
        private void CreateFCSOrderNode(Закупка закупка)
        {
            OpenTag("fcsOrder");

            // The checks run in priority order: a closed method wins even if the notice is placed
            // on the EIS, and the two single-supplier checks are reached only when the notice is
            // not placed on the EIS.
            if (ЗакрытыйСпособЗакупки(закупка))
            {
                CreateNotOOSOrderNode(закупка);
            }
            else
            if (закупка.ИзвещениеРазмещаетсяНаЕИС())
            {
                CreateOrderNode(закупка);
            }
            else
            if (ЗакупкаУЕдинственногоПоставщикаПоСт93(закупка))
            {
                SingleCustomerПоСт93OrderNode(закупка);
            }
            else
            if (ЗакупкаУЕдинственногоПоставщика(закупка))
            {
                SingleCustomer(закупка.ОснованиеЗаключенияКонтрактаЕП, закупка);
            }

            // When no branch matches, an empty fcsOrder element is still written and closed.
            CloseTag();
        }

        private bool ЗакупкаУЕдинственногоПоставщика(Закупка закупка)
        {
            return закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик;
        }

        private bool ЗакрытыйСпособЗакупки(Закупка закупка)
        {
            return закупка.СпособЗакупки.IsОдинИзЗакрытыхСпособов();
        }

        private bool ЗакупкаУЕдинственногоПоставщикаПоСт93(Закупка закупка)
        {
            return закупка.СпособЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93();
        }

        private void SingleCustomer(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП, Закупка закупка)
        {
            // Zero is the enum's default and means no basis was chosen, so no singleCustomer
            // element is written.
            if (основаниеЗаключенияКонтрактаЕП == 0)
                return;

            // Inside singleCustomer the order is reason, then document, then purchase code and
            // plan info.
            using (outputConstructor.AutoTag("singleCustomer"))
            {
                SingleCustomerReason(основаниеЗаключенияКонтрактаЕП);
                SingleCustomerDocument(основаниеЗаключенияКонтрактаЕП);
                PurchaseCodeAndTenderPlanInfo(закупка);
            }
        }

        private void SingleCustomerПоСт93OrderNode(Закупка закупка)
        {
            var информацияСООС = закупка.ИнформацияОбИнтеграцииСООС;
            // Without integration data there is no registry number, so the whole order element is
            // skipped.
            if (информацияСООС == null)
                return;
            using (outputConstructor.AutoTag("order"))
            {
                NodeValue("notificationNumber", информацияСООС.РеестровыйНомерЗакупки);
                NodeValue("lotNumber", НОМЕР_ЛОТА);
                Placing(закупка.СпособЗакупки);
                // The basis is looked up by a fixed directory code rather than taken from the
                // purchase; the lookup returns null when the code is absent from the embedded
                // data.
                var основание = FindОснованиеЗаключенияКонтракта("20780");
                using (outputConstructor.AutoTag("singleCustomer"))
                {
                    SingleCustomerПоСт93Reason(основание);
                    SingleCustomerПоСт93Document(основание);
                }
                // Written after singleCustomer closes, so these elements end up directly under
                // order.
                PurchaseCodeAndTenderPlanInfo(закупка);
            }
        }

        private void PurchaseCodeAndTenderPlanInfo(Закупка закупка)
        {
            // Writes nothing when the notice is placed on the EIS, so on the CreateOrderNode path,
            // which reaches here through SingleCustomer, this call adds no elements.
            if (!закупка.ИзвещениеРазмещаетсяНаЕИС())
            {
                var информацияСООС = закупка.ИнформацияОбИнтеграцииСООС;
                // A schedule type of Отсутствует means there is no plan position to report, so
                // both the purchase code and the plan info are omitted.
                if (информацияСООС != null && информацияСООС.ТипПланаГрафика != ТипПланаГрафика.Отсутствует)
                {
                    SingleCustomerPurchaseCode(информацияСООС);
                    SingleCustomerTenderPlanInfo(информацияСООС, закупка.Контракт?.ДатаЗаключения);
                }
            }
        }

        private void SingleCustomerПоСт93Reason(IОснованиеЗаключенияКонтракта основаниеЗаключенияКонтракта)
        {
            using (outputConstructor.AutoTag("reason"))
            {
                NodeValue("code", основаниеЗаключенияКонтракта.Код);
                NodeValue("name", основаниеЗаключенияКонтракта.Описание);
            }
        }

        private void ReportBase(Закупка закупка)
        {
            // The With chain yields the contract's report details, and reportBase is written only
            // when that text is neither null nor whitespace.
            var reportBase = закупка.With(x => x.Контракт).With(x => x.РеквизитыОтчета);
            if(!string.IsNullOrWhiteSpace(reportBase))
                NodeValue("reportBase", reportBase);
        }

        private void SingleCustomerAttachments(Закупка закупка)
        {
            // Only files of the single-supplier contract basis type are exported; with none, no
            // attachments wrapper is written.
            var attachments = закупка.ПрикрепленныеФайлы.Where(x => x.Тип == ТипПрикрепленногоФайла.ОснованиеКонтрактаСЕдПоставщиком).ToList();
            if (attachments.Count == 0)
                return;
            OpenTag("attachments");
            foreach (var attachment in attachments)
                SingleCustomerAttachment(attachment);
            CloseTag();
        }

        private void SingleCustomerAttachment(ПрикрепленныйФайлВЗакупке документ)
        {
            attachmentGenerator.Attachment(документ, outputConstructor, "http://zakupki.gov.ru/oos/types/1");
        }

        private void SingleCustomerPurchaseCode(ИнформацияОбИнтеграцииСООС информацияСООС)
        {
            // Goes through the NotEmpty view, the same as NodeValueNotEmpty.
            NotEmpty.NodeValue("purchaseCode", информацияСООС.ИКЗ);
        }

        private void SingleCustomerTenderPlanInfo(ИнформацияОбИнтеграцииСООС информацияСООС, DateTime? датаЗаключенияКонтракта)
        {
            // A missing conclusion date counts as new: null or any date on or after the cutoff
            // gives the 2020 element, which passes an extra namespace argument, and earlier dates
            // give the 2017 element without it.
            if (датаЗаключенияКонтракта == null || датаЗаключенияКонтракта >= new DateTime(2020, 1, 1))
            {
                OpenTag("tenderPlan2020Info")
                    .NodeValue("plan2020Number", информацияСООС.РеестровыйНомерПланаГрафикаЯвный, "http://zakupki.gov.ru/oos/common/1")
                    .NodeValue("position2020Number", информацияСООС.РеестровыйНомерППГ, "http://zakupki.gov.ru/oos/common/1");
                CloseTag();
            }
            else
            {
                OpenTag("tenderPlanInfo")
                    .NodeValue("plan2017Number", информацияСООС.РеестровыйНомерПланаГрафикаЯвный)
                    .NodeValue("position2017Number", информацияСООС.РеестровыйНомерППГ);
                CloseTag();
            }
        }

        private void CreateOrderNode(Закупка закупка)
        {
            var информацияСООС = закупка.ИнформацияОбИнтеграцииСООС;
            if (информацияСООС == null)
                return;

            // Registry number and lot number are chained on the returned constructor, so they
            // become children of order.
            OpenTag("order")
                .NodeValue("notificationNumber", информацияСООС.РеестровыйНомерЗакупки)
                .NodeValue("lotNumber", НОМЕР_ЛОТА);

            Placing(закупка.СпособЗакупки);

            // May add singleCustomer inside order; that happens only when the purchase has a
            // contract and a non-zero basis.
            ОснованиеЗаключенияКонтрактаЕП(закупка);

            CloseTag();
        }

        private void CreateNotOOSOrderNode(Закупка закупка)
        {
            // This shape has placing and, if present, a document, but no reason or purchase code.
            OpenTag("notOosOrder");
            Placing(закупка.СпособЗакупки);

            var контракт = закупка.Контракт;
            var основание = ЕдинственныйПоставщикHelper.ОснованиеЗаключенияЕПДляКонтракта(закупка);
            // The document needs both a contract and a non-zero basis from the helper.
            if (контракт != null && основание != 0)
                SingleCustomerDocument(основание);

            CloseTag();
        }

        private void Placing(СпособЗакупки способЗакупки)
        {
            // Methods without a mapped code are skipped silently instead of writing an empty
            // placing.
            if (!СпособОпределенияПоставщикаКодMapper.Contains(способЗакупки))
                return;
            var значениеТега = СпособОпределенияПоставщикаКодMapper.Get(способЗакупки);
            NodeValue("placing", значениеТега);
        }

        private void SingleCustomerDocument(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            // ОснованиеИзСправочника throws for an unmapped basis, so this method fails in that
            // case; only the first document of a directory entry is exported.
            var document = ОснованиеИзСправочника(основаниеЗаключенияКонтрактаЕП)
                .With(x => x.Документы.FirstOrDefault());

            if (document != null)
            {
                OpenTag("document");
                NodeValue("code", document.Код);
                NodeValue("name", document.Описание);
                CloseTag();
            }
        }

        private void SingleCustomerПоСт93Document(IОснованиеЗаключенияКонтракта основаниеЗаключенияКонтракта)
        {
            var document = основаниеЗаключенияКонтракта
                .With(x => x.Документы.FirstOrDefault());

            if (document != null)
            {
                using (outputConstructor.AutoTag("document"))
                {
                    NodeValue("code", document.Код);
                    NodeValue("name", document.Описание);
                }
            }
        }

        private void SingleCustomerReason(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            var основаниеИзСправочника = ОснованиеИзСправочника(основаниеЗаключенияКонтрактаЕП);

            // A directory entry gives both code and name.
            if (основаниеИзСправочника != null)
            {
                OpenTag("reason");
                NodeValue("code", основаниеИзСправочника.Код);
                NodeValue("name", основаниеИзСправочника.Описание);
                CloseTag();
                return;
            }

            // Fallback when the basis is mapped to a code that is missing from the directory: only
            // the mapped code is written and the name is left out.
            var код = КодОснованияЗаключенияКонтрактаЕПMapper.Get(основаниеЗаключенияКонтрактаЕП);
            OpenTag("reason");
            NodeValue("code", код);
            CloseTag();
        }

        private IОснованиеЗаключенияКонтракта ОснованиеИзСправочника(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            // Unlike Placing, an unmapped single-supplier basis is an error, not a skip.
            if (!КодОснованияЗаключенияКонтрактаЕПMapper.Contains(основаниеЗаключенияКонтрактаЕП))
                throw new ArgumentException($"Невозможно определить код для основания заключения контракта у единственного поставщика");

            var кодОснования = КодОснованияЗаключенияКонтрактаЕПMapper.Get(основаниеЗаключенияКонтрактаЕП);
            return FindОснованиеЗаключенияКонтракта(кодОснования);
        }

        /// <summary>
        /// Static, so the embedded directory is read once and then shared by every generator
        /// instance.
        /// </summary>
        private static Dictionary<string, Costs.Domain.СправочникиНСИ.ОснованиеЗаключенияКонтракта> основаниеЗаключенияКонтрактаCache;

        private IОснованиеЗаключенияКонтракта FindОснованиеЗаключенияКонтракта(string кодОснования)
        {
            if (основаниеЗаключенияКонтрактаCache == null)
            {
                // Codes can repeat in the source data; each group keeps one entry, taking current
                // (Актуален) entries first and then the lowest description. For example, a
                // non-current "A" and a current "B" under one code resolve to "B".
                основаниеЗаключенияКонтрактаCache = new EmbeddedDataReader().ReadОснованиеЗаключенияКонтракта()
                    .GroupBy(x => x.Код)
                    .Select(
                        g => g
                            .OrderBy(x => x.Актуален ? 0 : 1)
                            .ThenBy(a => a.Описание)
                            .First()
                    )
                    .ToDictionary(x => x.Код, x => x);
            }

            // An unknown code gives null, and callers check for it.
            if (!основаниеЗаключенияКонтрактаCache.TryGetValue(кодОснования, out var основаниеЗаключенияКонтракта))
            {
                return null;
            }

            return основаниеЗаключенияКонтракта;
        }

        private void ОснованиеЗаключенияКонтрактаЕП(Закупка закупка)
        {
            var контракт = закупка.Контракт;
            var основание = ЕдинственныйПоставщикHelper.ОснованиеЗаключенияЕПДляКонтракта(закупка);
            // The basis comes from ЕдинственныйПоставщикHelper, not from
            // ОснованиеЗаключенияКонтрактаЕП, which SingleCustomer reads on the FCSOrder path.
            if (контракт != null && основание != 0)
                SingleCustomer(основание, закупка);
        }
    }
}
