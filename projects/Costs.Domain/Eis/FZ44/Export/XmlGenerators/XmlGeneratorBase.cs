/*
 * Writes parts of a procurement export XML document through one shared XmlConstructor, and
 * subclasses extend it with their own sections. Every helper appends to that constructor, so the
 * output follows the order in which a subclass calls the helpers, and Result exposes the document
 * built so far. The purchase-method code is checked on the domain object and then resolved through
 * the injected resolver. The change-reason helpers pick exactly one reason branch and write its
 * element, throwing ArgumentException when none is filled. Forwarding members let subclasses call
 * the constructor's writers as their own methods.
 */
using System;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Изменения;
using Costs.Eis.ExportXmlGenerators.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public class XmlGeneratorBase
    {
        /// <summary>
        /// Protected and not readonly, so a subclass can reach or replace it; every helper here
        /// writes into whichever instance it holds at call time.
        /// </summary>
        protected XmlConstructor constructor;
        protected readonly IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver;

        public System.Xml.XmlDocument Result => constructor.Document;

        /// <summary>
        /// Convenience overload that starts from a fresh XmlConstructor.
        /// </summary>
        public XmlGeneratorBase(IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver)
            : this(new XmlConstructor(), кодСпособаЗакупкиВЕисResolver)
        { }

        public XmlGeneratorBase(XmlConstructor constructor, IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver)
        {
            this.constructor = constructor;
            this.кодСпособаЗакупкиВЕисResolver = кодСпособаЗакупкиВЕисResolver;
        }

        protected virtual void PlacingWay(СпособЗакупки способЗакупки)
        {
            var способЗакупкиВЕис = GetКодСпособаЗакупки(способЗакупки);
            constructor.OpenTag("placingWay")
                .NodeValue("code", способЗакупкиВЕис)
                .CloseTag();
        }

        /// <summary>
        /// Fails fast with ArgumentException when the method has no comma-separated EIS codes at
        /// all, so the resolver is asked for the main code only of methods that have some.
        /// </summary>
        protected string GetКодСпособаЗакупки(СпособЗакупки способЗакупки)
        {
            if (string.IsNullOrEmpty(способЗакупки.КодыВЕисЧерезЗапятую))
            {
                throw new ArgumentException($"Способ закупки не поддерживается для выгрузки в ЕИС: {способЗакупки}");
            }

            return кодСпособаЗакупкиВЕисResolver.GetГлавныйКодВЕис(способЗакупки);
        }

        protected virtual void IdInfo(ОтправкаЗакупкиInfo отправкаЗакупки, string ns = null) =>
            NotificationXmlGeneratorHelper.IdНеПрошедшийКонтроль(constructor, отправкаЗакупки, ns);

        protected void PurchaseNumber(Закупка закупка, string ns = null) =>
            NotificationXmlGeneratorHelper.PurchaseNumber(constructor, закупка, ns);

        /// <summary>
        /// Branches are tried in a fixed order and the first non-null one wins: if both
        /// ПоРешениюЗаказчика and РешениеСуда are set, only responsibleDecision is written. With
        /// all three null nothing is written and ArgumentException is thrown.
        /// </summary>
        protected void ReasonBody(ОснованиеВнесенияИзменений причинаИзменения)
        {
            if (причинаИзменения.ПоРешениюЗаказчика != null)
            {
                ResponsibleDecision(причинаИзменения.ПоРешениюЗаказчика);
            }
            else if (причинаИзменения.ПредписаниеОрганаКонтроля != null)
            {
                AuthorityPrescription(причинаИзменения.ПредписаниеОрганаКонтроля);
            }
            else if (причинаИзменения.РешениеСуда != null)
            {
                CourtDecision(причинаИзменения.РешениеСуда);
            }
            else
            {
                throw new ArgumentException("Причина изменения не заполнена");
            }
        }

        private void CourtDecision(РешениеСуда решениеСуда)
        {
            // ДатаДокумента is nullable and read with .Value, so a court decision without a date
            // throws InvalidOperationException here.
            constructor.OpenTag("courtDecision")
                .NodeValue("courtName", решениеСуда.НаименованиеСудебногоОргана)
                .NodeValue("docName", решениеСуда.НаименованиеДокумента)
                .DateTime("docDate", решениеСуда.ДатаДокумента.Value)
                .NodeValue("docNumber", решениеСуда.НомерДокумента)
                .CloseTag();
        }

        private void AuthorityPrescription(ПредписаниеОрганаКонтроля предписаниеОрганаКонтроля)
        {
            // The wrapper is written without a namespace, while both child variants below get the
            // types namespace passed explicitly.
            constructor.OpenTag("authorityPrescription");

            if (предписаниеОрганаКонтроля.ДанныеОПредписании != null)
            {
                ReestrPrescription(предписаниеОрганаКонтроля.ДанныеОПредписании, "http://zakupki.gov.ru/oos/types/1");
            }
            else if (предписаниеОрганаКонтроля.ПредписаниеОтсутствуетВРеестре != null)
            {
                ExternalPrescription(предписаниеОрганаКонтроля.ПредписаниеОтсутствуетВРеестре, "http://zakupki.gov.ru/oos/types/1");
            }
            else
            {
                // Thrown after OpenTag for the wrapper has already been called, so the constructor
                // is left with that tag open.
                throw new ArgumentException($"Предписание контролирующего органа не заполнено");
            }

            constructor.CloseTag();
        }

        protected void ExternalPrescription(ПредписаниеОтсутствуетВРеестре предписаниеОтсутствуетВРеестре, string ns)
        {
            constructor.OpenTag("externalPrescription", ns)
                .NodeValue("authorityName", предписаниеОтсутствуетВРеестре.НаименованиеКонтролирующегоОргана, ns)
                .NodeValue("authorityType", предписаниеОтсутствуетВРеестре.ВидКонтролирующегоОргана, ns)
                .NodeValue("docName", предписаниеОтсутствуетВРеестре.НаименованиеДокумента, ns)
                .DateTime("docDate", предписаниеОтсутствуетВРеестре.ДатаДокумента, ns)
                .NodeValue("docNumber", предписаниеОтсутствуетВРеестре.НомерДокумента, ns)
                .CloseTag();
        }

        protected void ReestrPrescription(ДанныеОПредписании данныеОПредписании, string ns)
        {
            // regNumber is always written, while prescriptionNumber goes through NotEmpty.
            constructor.OpenTag("reestrPrescription", ns)
                .NodeValue("regNumber", данныеОПредписании.НомерРезультатаКонтроля, ns)
                .NotEmpty.NodeValue("prescriptionNumber", данныеОПредписании.НомерПредписания, ns)
                .CloseTag();
        }

        private void ResponsibleDecision(ПоРешениюЗаказчика поРешениюЗаказчика)
            => constructor.OpenTag("responsibleDecision")
                .DateTime("decisionDate", поРешениюЗаказчика.ДатаРешения)
                .CloseTag();

        /// <summary>
        /// The forwarding members below return the constructor so subclasses can chain further
        /// calls on it.
        /// </summary>
        protected XmlConstructor OpenTag(string tag) => constructor.OpenTag(tag);

        protected XmlConstructor OpenTag(string tag, string ns) => constructor.OpenTag(tag, ns);

        protected void CloseTag() => constructor.CloseTag();

        protected XmlConstructor NodeValue(string tag, object value) => constructor.NodeValue(tag, value);

        protected XmlConstructor NodeValue(string tag, object value, string ns) => constructor.NodeValue(tag, value, ns);

        protected XmlConstructor LimitedString(string tag, string text, int maxLength)
            => constructor.LimitedString(tag, text, maxLength);

        protected XmlConstructor NotEmpty => constructor.NotEmpty;

        protected XmlConstructor Decimal(string tag, decimal? сумма) => constructor.Decimal(tag, сумма);
        protected XmlConstructor Decimal(string tag, decimal? сумма, string ns) => constructor.Decimal(tag, сумма, ns);

        protected XmlConstructor Date(string tag, DateTime dateTime) => constructor.Date(tag, dateTime);

        protected XmlConstructor DateTime(string tag, DateTime dateTime) => constructor.DateTime(tag, dateTime);

        protected XmlConstructor Bool(string tag, bool value) => constructor.Bool(tag, value);

        protected XmlConstructor Bool(string tag, bool value, string ns) => constructor.Bool(tag, value, ns);

        /// <summary>
        /// A null, empty or whitespace code writes nothing at all, not even the wrapper; for
        /// example SimpleNsi("x", " ") leaves the document unchanged. The constructor is returned
        /// in both cases so a call chain can continue.
        /// </summary>
        protected XmlConstructor SimpleNsi(string nodeName, string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                return constructor;
            }

            OpenTag(nodeName);
            NodeValue("code", code);
            CloseTag();
            return constructor;
        }

        /// <summary>
        /// Same rule as the overload above, but the wrapper and its code child each get their own
        /// namespace.
        /// </summary>
        protected XmlConstructor SimpleNsi(string nodeName, string code, string nsNode, string nsCode)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                return constructor;
            }

            OpenTag(nodeName, nsNode);
            NodeValue("code", code, nsCode);
            CloseTag();
            return constructor;
        }
    }
}
