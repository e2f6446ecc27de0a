/*
 * Each public reader returns the Value of its own Lazy field, and that field's factory calls
 * ReadDecree with a fixed JSON file name. A decree is loaded on its first read, and every later
 * call gets the same DecreeInfoData back. The Lazy fields use the default thread-safe mode, so
 * when several threads make the first call at once, the factory still runs once and they all see
 * one result. Touching the class loads nothing; only the file of the decree actually asked for is
 * read. To add a decree, add a field and a reader as a pair.
 */
using System;
using Costs.Decree.Models;

namespace Costs.Decree
{
    /// <summary>
    /// The remaining decree readers the checkers call; same pattern as the others: one file per
    /// decree in the embedded data folder, parsed once per process.
    /// </summary>
    public static partial class EmbeddedDataReaderПостановления
    {
        /// <summary>
        /// Each reader hands back the same loaded data, so its revisions stay the same instances.
        /// The checker's caches are keyed by revision instance and rely on this to hit.
        /// </summary>
        public static DecreeInfoData ReadПостановление102_Перечень1Embedded() => providerПостановление102_Перечень1Embedded.Value;
        public static DecreeInfoData ReadПостановление102_Перечень2Embedded() => providerПостановление102_Перечень2Embedded.Value;
        public static DecreeInfoData ReadПостановление1236Embedded() => providerПостановление1236Embedded.Value;
        public static DecreeInfoData ReadПостановление1236MayBeCodeEmbedded() => providerПостановление1236MayBeCodeEmbedded.Value;
        public static DecreeInfoData ReadПостановление126нEmbedded() => providerПостановление126нEmbedded.Value;
        public static DecreeInfoData ReadПостановление126нПриложение2Embedded() => providerПостановление126нПриложение2Embedded.Value;
        public static DecreeInfoData ReadПостановление1289Embedded() => providerПостановление1289Embedded.Value;
        public static DecreeInfoData ReadПостановление2013Embedded() => providerПостановление2013Embedded.Value;
        public static DecreeInfoData ReadПостановление2014Embedded() => providerПостановление2014Embedded.Value;
        public static DecreeInfoData ReadПостановление616ПромEmbedded() => providerПостановление616ПромEmbedded.Value;
        public static DecreeInfoData ReadПостановление617Embedded() => providerПостановление617Embedded.Value;
        /// <summary>
        /// The four 617 group readers each load a separate file through their own Lazy field, even
        /// though their names drop the Embedded suffix.
        /// </summary>
        public static DecreeInfoData ReadПостановление617ГруппаДеревянныеДуховые() => providerПостановление617ГруппаДеревянныеДуховые.Value;
        public static DecreeInfoData ReadПостановление617ГруппаЗвуковоеОборудование() => providerПостановление617ГруппаЗвуковоеОборудование.Value;
        public static DecreeInfoData ReadПостановление617ГруппаМедныеДуховые() => providerПостановление617ГруппаМедныеДуховые.Value;
        public static DecreeInfoData ReadПостановление617ГруппаМикрофоны() => providerПостановление617ГруппаМикрофоны.Value;
        public static DecreeInfoData ReadПостановление832Embedded() => providerПостановление832Embedded.Value;
        public static DecreeInfoData ReadПостановление878Embedded() => providerПостановление878Embedded.Value;

        /// <summary>
        /// If ReadDecree throws, the default Lazy mode caches the exception. Every later call to
        /// the same reader then rethrows it instead of trying the read again.
        /// </summary>
        private static Lazy<DecreeInfoData> providerПостановление102_Перечень1Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление102_Перечень1.json"));
        private static Lazy<DecreeInfoData> providerПостановление102_Перечень2Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление102_Перечень2.json"));
        private static Lazy<DecreeInfoData> providerПостановление1236Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1236.json"));
        private static Lazy<DecreeInfoData> providerПостановление1236MayBeCodeEmbedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1236MayBeCode.json"));
        private static Lazy<DecreeInfoData> providerПостановление126нEmbedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление126н.json"));
        private static Lazy<DecreeInfoData> providerПостановление126нПриложение2Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление126нПриложение2.json"));
        private static Lazy<DecreeInfoData> providerПостановление1289Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление1289.json"));
        private static Lazy<DecreeInfoData> providerПостановление2013Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление2013.json"));
        private static Lazy<DecreeInfoData> providerПостановление2014Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление2014.json"));
        /// <summary>
        /// The file name ends in lowercase пром while the reader's name uses Пром; only the string
        /// given to ReadDecree decides which file is loaded.
        /// </summary>
        private static Lazy<DecreeInfoData> providerПостановление616ПромEmbedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление616пром.json"));
        private static Lazy<DecreeInfoData> providerПостановление617Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление617.json"));
        private static Lazy<DecreeInfoData> providerПостановление617ГруппаДеревянныеДуховые = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление617ГруппаДеревянныеДуховые.json"));
        private static Lazy<DecreeInfoData> providerПостановление617ГруппаЗвуковоеОборудование = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление617ГруппаЗвуковоеОборудование.json"));
        private static Lazy<DecreeInfoData> providerПостановление617ГруппаМедныеДуховые = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление617ГруппаМедныеДуховые.json"));
        private static Lazy<DecreeInfoData> providerПостановление617ГруппаМикрофоны = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление617ГруппаМикрофоны.json"));
        private static Lazy<DecreeInfoData> providerПостановление832Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление832.json"));
        private static Lazy<DecreeInfoData> providerПостановление878Embedded = new Lazy<DecreeInfoData>(() => ReadDecree("Постановление878.json"));
    }
}
