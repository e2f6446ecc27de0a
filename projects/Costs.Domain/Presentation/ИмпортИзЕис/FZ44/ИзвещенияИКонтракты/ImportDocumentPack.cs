/*
 * Keeps an ordered, mutable list of import document wrappers and lets callers merge or subtract
 * other packs, filter the list by PurchaseDataType, and compare packs by contents. A single
 * wrapper converts implicitly to a one-item pack. AddPacket and RemovePacket change this instance
 * and return it, so calls can be chained.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    public class ImportDocumentPack
    {
        private readonly List<ImportDocumentWrapper> docs;

        /// <summary>
        /// Exposes the internal list itself, so changes made through Docs change the pack.
        /// </summary>
        public IList<ImportDocumentWrapper> Docs => docs;

        public ImportDocumentPack()
        {
            docs = new List<ImportDocumentWrapper>();
        }

        public ImportDocumentPack(IEnumerable<ImportDocumentWrapper> docs)
        {
            // ToList copies the sequence, so later changes to the source do not reach this pack; a
            // null argument throws.
            this.docs = docs.ToList();
        }

        public override string ToString()
        {
            return $"{{{string.Join(", ", docs)}}}";
        }

        public ImportDocumentPack AddPacket(ImportDocumentPack packet)
        {
            docs.AddRange(packet.Docs);
            return this;
        }

        public ImportDocumentPack RemovePacket(ImportDocumentPack packet)
        {
            foreach (var doc in packet.Docs)
            {
                // List.Remove drops only the first equal entry per call, so a document held twice
                // here but once in packet keeps one copy.
                docs.Remove(doc);
            }
            return this;
        }

        public static implicit operator ImportDocumentPack(ImportDocumentWrapper value)
        {
            return new ImportDocumentPack(EnumerableExtensions.AsEnumerable(value));
        }

        public ImportDocumentWrapper GetКонтракт()
        {
            // Gives the first match in list order, or null when none is present.
            return Docs.FirstOrDefault(xx => xx.PurchaseDataType == ImportDocumentKind.Контракт);
        }

        public IEnumerable<ImportDocumentWrapper> GetМноголотовыеИзвещения()
        {
            return Docs.Where(xx => xx.ЭтоМноголотоваяЗакупка && xx.PurchaseDataType == ImportDocumentKind.Извещение);
        }

        public IEnumerable<ImportDocumentWrapper> GetИзвещения()
        {
            return Docs.Where(xx => xx.PurchaseDataType == ImportDocumentKind.Извещение);
        }

        public bool СодержитМноголотовоеИзвещение()
        {
            return GetМноголотовыеИзвещения().Any();
        }

        public bool СодержитИзвещение()
        {
            return GetИзвещения().Any();
        }

        public override bool Equals(object obj)
        {
            var that = obj as ImportDocumentPack;
            if (that == null)
            {
                return false;
            }

            return Equaler.CollectionsEquivalent(Docs, that.Docs);
        }

        public bool IsEmpty()
        {
            return !(docs.Any());
        }
    }
}
