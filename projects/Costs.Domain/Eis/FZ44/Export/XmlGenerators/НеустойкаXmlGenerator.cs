/*
 * Writes contract penalty records as nested XML elements through the XmlConstructor passed to the
 * constructor, which every method here shares. Each penalty becomes one penalties element holding
 * an optional accrual block and an optional return block. Both blocks reuse the same helpers for
 * the document, reason and payment lists. Every method pairs each OpenTag with a CloseTag before
 * it returns, so the nesting stays balanced when the caller opens or closes elements around these
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Неустойка = Costs.Domain.Контракты.Исполнение.Неустойка;
using НачислениеНеустойки = Costs.Domain.Контракты.Исполнение.НачислениеНеустойки;
using ОплатаНеустойки = Costs.Domain.Контракты.Исполнение.ОплатаНеустойки;
using ДокументОНеустойке = Costs.Domain.Контракты.Исполнение.ДокументОНеустойке;
using ВозвратИзлишнеУплаченнойНеустойки = Costs.Domain.Контракты.ВозвратИзлишнеУплаченнойНеустойки;
using Costs.Domain.ReadonlyСправочники;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public class НеустойкаXmlGenerator
    {
        /// <summary>
        /// All output goes to this writer; the generator holds no other state between calls.
        /// </summary>
        private readonly XmlConstructor _outputConstructor;

        public НеустойкаXmlGenerator([NotNull]XmlConstructor outputConstructor)
        {
            if (outputConstructor == null) throw new ArgumentNullException(nameof(outputConstructor));
            _outputConstructor = outputConstructor;
        }

        public void GenerateNodes(IEnumerable<Неустойка> неустойки)
        {
            // A null sequence writes nothing, and null items are skipped inside GenerateNode.
            foreach (var неустойка in неустойки ?? Enumerable.Empty<Неустойка>())
                GenerateNode(неустойка);
        }

        public void GenerateNode(Неустойка неустойка)
        {
            if (неустойка == null)
                return;

            // The accrual is written before the return, so their child elements appear in that
            // order under penalties.
            _outputConstructor.OpenTag("penalties");

            AppendНачислениеНеустойки(неустойка.Начисление, неустойка.ОплатаНеустойки);
            AppendВозврат(неустойка.Возврат);

            _outputConstructor.CloseTag();
        }

        private void AppendНачислениеНеустойки(НачислениеНеустойки начислениеНеустойки, ICollection<ОплатаНеустойкиНачисление> оплаты)
        {
            if (начислениеНеустойки == null)
                return;

            _outputConstructor.OpenTag("penaltyAccrual");
            _outputConstructor.NodeValue("contractParty", начислениеНеустойки.СторонаКонтракта);
            _outputConstructor.NodeValue("penaltyType", начислениеНеустойки.ТипНеустойки);
            AppendПричинаНеустойки(GetПричинаНеустойки(начислениеНеустойки.PenaltyReasonCode));
            AppendДокументОНеустойке(начислениеНеустойки.ДокументОНеустойке, "penaltyDocument");
            _outputConstructor.Decimal("accrualAmount", начислениеНеустойки.Amount);
            AppendCurrency();
            // Payments are copied into a list so that AppendОплатаНеустойки can check Count and
            // then both iterate and sum the same items.
            AppendОплатаНеустойки(оплаты.Cast<ОплатаНеустойки>().ToList());
            _outputConstructor.CloseTag();
        }

        private ПричинаНеустойки GetПричинаНеустойки(КодПоказателяНеустойки penaltyReasonCode)
        {
            // The enum's integer value is turned into its decimal text, so a value of 3 looks for
            // reference entries with Code "3".
            string код = ((int)penaltyReasonCode).ToString();
            // The embedded reference list is read again on each call.
            var entities = new EmbeddedDataReader().ReadПричинаНеустойки();

            // Among matching entries, Actual ones sort first. OrderBy keeps source order among
            // equal keys, so with two actual matches the earlier one wins. With no match the
            // result is null, and no penaltyReason element is written.
            return entities
                .Where(x => x.Code == код)
                .OrderBy(x => x.Actual ? 0 : 1)
                .FirstOrDefault();
        }

        private void AppendОплатаНеустойки(ICollection<ОплатаНеустойки> оплатаНеустойки)
        {
            // An empty list writes no payments element at all, so there is no empty wrapper and no
            // zero total.
            if (оплатаНеустойки.Count == 0)
                return;

            _outputConstructor.OpenTag("payments");

            foreach (var item in оплатаНеустойки)
                AppendОплатаНеустойкиItem(item);

            // The total follows the individual payment elements. For example, payments of 100.50
            // and 200 give a totalAmount of 300.50.
            _outputConstructor.Decimal("totalAmount", оплатаНеустойки.Sum(x => x.Amount));
            _outputConstructor.CloseTag();
        }

        private void AppendОплатаНеустойкиItem(ОплатаНеустойки item)
        {
            _outputConstructor.OpenTag("payment");

            // No tag name is passed, so the document fields are written directly inside the
            // payment element.
            AppendДокументОНеустойке(item.ДокументОНеустойке);
            _outputConstructor.Decimal("amount", item.Amount);

            _outputConstructor.CloseTag();
        }

        private void AppendВозврат(ВозвратИзлишнеУплаченнойНеустойки возвратИзлишнеУплаченнойНеустойки)
        {
            if (возвратИзлишнеУплаченнойНеустойки == null)
                return;

            _outputConstructor.OpenTag("penaltyReturn");
            // A null document writes no returnDocument element. Otherwise only the name, number
            // and date are copied into a ДокументОНеустойке, which is the type the shared document
            // writer accepts.
            AppendДокументОНеустойке(возвратИзлишнеУплаченнойНеустойки.ДокументОНеустойке == null ? null : new ДокументОНеустойке { DocumentName = возвратИзлишнеУплаченнойНеустойки.ДокументОНеустойке.DocumentName, DocumentNum = возвратИзлишнеУплаченнойНеустойки.ДокументОНеустойке.DocumentNum, DocumentDate = возвратИзлишнеУплаченнойНеустойки.ДокументОНеустойке.DocumentDate }, "returnDocument");
            _outputConstructor.Decimal("accrualAmount", возвратИзлишнеУплаченнойНеустойки.Amount);
            AppendОплатаНеустойки(возвратИзлишнеУплаченнойНеустойки.ОплатаНеустойки.Cast<ОплатаНеустойки>().ToList());
            _outputConstructor.CloseTag();
        }

        private void AppendПричинаНеустойки(ПричинаНеустойки причинаНеустойки)
        {
            if (причинаНеустойки == null)
                return;

            _outputConstructor.OpenTag("penaltyReason");

            _outputConstructor.NodeValue("code", причинаНеустойки.Code);
            _outputConstructor.NodeValue("name", причинаНеустойки.Name);

            _outputConstructor.CloseTag();
        }

        private void AppendДокументОНеустойке(ДокументОНеустойке documentInfo, string tagName = null)
        {
            if (documentInfo == null)
                return;

            // A null or whitespace tag name skips the wrapper element, and the same flag controls
            // both the open and the close, so they stay paired.
            bool isTagNameFilled = !string.IsNullOrWhiteSpace(tagName);

            if (isTagNameFilled)
                _outputConstructor.OpenTag(tagName);

            _outputConstructor.NodeValue("documentName", documentInfo.DocumentName);
            _outputConstructor.NodeValue("documentNum", documentInfo.DocumentNum);
            _outputConstructor.Date("documentDate", documentInfo.DocumentDate);

            if (isTagNameFilled)
                _outputConstructor.CloseTag();
        }

        private void AppendCurrency()
        {
            _outputConstructor.OpenTag("currency");
            // The currency code is fixed and does not depend on any input.
            _outputConstructor.NodeValue("code", "RUB");
            _outputConstructor.CloseTag();
        }
    }
}
