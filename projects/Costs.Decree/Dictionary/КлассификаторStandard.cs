using System;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Decree.Dictionary
{
    /// <summary>
    /// Стандартные классификаторы, built once per process from the embedded data on first use.
    /// </summary>
    public static partial class КлассификаторStandard
    {
        private static readonly Lazy<IПростойСправочник> окпд =
            new Lazy<IПростойСправочник>(() => new ПростойСправочник(EmbeddedDataReaderСправочникиStandard.ReadОКПД()));

        private static readonly Lazy<IПростойСправочник> окпд2 =
            new Lazy<IПростойСправочник>(() => new ПростойСправочник(EmbeddedDataReaderСправочникиStandard.ReadОКПД2_КПЕС2008(false)));

        private static readonly Lazy<IПростойСправочник> окпд2WithRetired =
            new Lazy<IПростойСправочник>(() => new ПростойСправочник(EmbeddedDataReaderСправочникиStandard.ReadОКПД2_КПЕС2008(true)));

        private static readonly Lazy<IПростойСправочник> оквэд2 =
            new Lazy<IПростойСправочник>(() => new ПростойСправочник(EmbeddedDataReaderСправочникиStandard.ReadОКВЭД2()));

        /// <summary>
        /// Классификатор ОКВЭД2 (ОК 029-2014).
        /// </summary>
        public static IПростойСправочник ОКВЭД2 => оквэд2.Value;

        /// <summary>
        /// Классификатор ОКПД (ОК 034-2007).
        /// </summary>
        public static IПростойСправочник ОКПД => окпд.Value;

        /// <summary>
        /// Классификатор ОКПД2, current codes only.
        /// </summary>
        public static IПростойСправочник ОКПД2_КПЕС2008 => окпд2.Value;

        /// <summary>
        /// Классификатор ОКПД2 with the retired codes kept (their elements are not current).
        /// </summary>
        public static IПростойСправочник ОКПД2_КПЕС2008_WithRetired => окпд2WithRetired.Value;
    }
}
