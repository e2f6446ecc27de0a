/*
 * Adds null-tolerant extension predicates that classify a СпособЗакупки by law, placement type,
 * subtype, case and flags. Enrich in СпособЗакупки uses IsEF, IsEFСтроительство, IsEZK2020 and
 * IsEOK to find the entries that receive ЕИС codes, and each of these returns false for null.
 * IsActual marks some 44-ФЗ combinations as not current and treats every other combination as
 * current.
 */
using Costs.Domain.Interfaces;
using Mirivex.Domain.Standard_1_2;
using JetBrains.Annotations;

namespace Costs.Domain
{
    public static class СпособЗакупкиExtension
    {
        /// <summary>
        /// Returns false for null despite the NotNull annotation. Example: a 44-ФЗ contest with the
        /// КИО subtype is actual only when the electronic flag is set.
        /// </summary>
        public static bool IsActual([NotNull] this СпособЗакупки способЗакупки)
        {
            if (способЗакупки == null) return false;

            if (способЗакупки.Закон == Закон.ФЗ_44)
            {
                if (способЗакупки.ТипРазмещения == ТипРазмещения.ЕПЗакупкаУМалыхЗакупок)
                    return false;

                if (способЗакупки.ТипРазмещения == ТипРазмещения.ЗакрытыйКонкурс)
                    return способЗакупки.ВЭлектроннойФорме;

                if (способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс)
                {
                    var подтипРазмещения = способЗакупки.ПодтипРазмещения;

                    return способЗакупки.ВЭлектроннойФорме && (подтипРазмещения == ПодтипРазмещения.КООТВО || подтипРазмещения == ПодтипРазмещения.КИО);
                }
            }

            // Any law other than ФЗ_44, and any 44-ФЗ type not tested above, counts as actual.
            return true;
        }
      

        #region IsEF(), IsEOK(), IsEZK2020()

        /// <summary>
        /// Differs from IsEFСтроительство only in requiring no subtype instead of КИО, so no object
        /// satisfies both.
        /// </summary>
        public static bool IsEF(this СпособЗакупки способЗакупки)
        {
            return способЗакупки != null
                   && способЗакупки.ВЭлектроннойФорме
                   && способЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщикПоИзвещению
                   && способЗакупки.Закон == Закон.ФЗ_44
                   && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.НеУказан
                   && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеТребуется
                   && способЗакупки.ПоСтатье111 == false;
        }

        /// <summary>
        /// Returns false for null because both predicates check for null.
        /// </summary>
        public static bool IsEF2020(this СпособЗакупки способЗакупки)
        {
            return способЗакупки.IsEF() || способЗакупки.IsEFСтроительство();
        }

        public static bool IsEFСтроительство(this СпособЗакупки способЗакупки)
        {
            return способЗакупки != null
                   && способЗакупки.ВЭлектроннойФорме
                   && способЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщикПоИзвещению
                   && способЗакупки.Закон == Закон.ФЗ_44
                   && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.КИО
                   && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеТребуется
                   && способЗакупки.ПоСтатье111 == false;
        }

        public static bool IsEZK2020(this СпособЗакупки способЗакупки)
        {
            return способЗакупки != null
                   && способЗакупки.ВЭлектроннойФорме
                   && способЗакупки.ТипРазмещения == ТипРазмещения.ЗакрытыйКонкурс
                   && способЗакупки.Закон == Закон.ФЗ_44
                   && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.НеУказан
                   && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеТребуется
                   && способЗакупки.ПоСтатье111 == false;
        }

        /// <summary>
        /// Accepts both the КООТВО and the КИО subtypes. GetEOK20Строительство therefore also
        /// passes this test.
        /// </summary>
        public static bool IsEOK(this СпособЗакупки способЗакупки)
        {
            return способЗакупки != null
                   && способЗакупки.ВЭлектроннойФорме
                   && способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                   && способЗакупки.Закон == Закон.ФЗ_44
                   && (способЗакупки.ПодтипРазмещения == ПодтипРазмещения.КООТВО || способЗакупки.ПодтипРазмещения == ПодтипРазмещения.КИО)
                   && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеТребуется
                   && способЗакупки.ПоСтатье111 == false;
        }

        /// <summary>
        /// Adds a check that the publication date falls on or after the cutoff hard-coded in the
        /// expression, on top of IsEOK.
        /// </summary>
        public static bool IsEOK2020(this СпособЗакупки способЗакупки, System.DateTime датаПубликации) 
            => способЗакупки.IsEOK() && датаПубликации >= new System.DateTime(2021, 1, 1);

        /// <summary>
        /// Calls an instance method on the argument, so unlike the predicates above it does not
        /// check for null first.
        /// </summary>
        public static bool IsEZT2020(this СпособЗакупки способЗакупки)
        {
            return способЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93();
        }

        public static bool IsEZakK(this СпособЗакупки способЗакупки)
        {
            return способЗакупки != null
                   && способЗакупки.ВЭлектроннойФорме
                   && способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                   && способЗакупки.Закон == Закон.ФЗ_44
                   && способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ЕПЗакупкаЗамещаюЗакрытыйКонкурс
                   && способЗакупки.СлучайРазмещения == СлучайРазмещения.НеТребуется
                   && способЗакупки.ПоСтатье111 == false;
        }

        #endregion

        /// <summary>
        /// True when the type is not single supplier, or is single supplier under the part 12 of
        /// article 93 case, and the type is also not ЗакупкаЧастичнойРеализацииПУСТ. Example:
        /// single supplier with the НеТребуется case gives false, and null gives false.
        /// </summary>
        public static bool ПредполагаетЭтапПроведение([CanBeNull] this СпособЗакупки способЗакупки)
        {
            if (способЗакупки != null)
                return (способЗакупки.ТипРазмещения != ТипРазмещения.ЕдинственныйПоставщик || способЗакупки.СлучайРазмещения == СлучайРазмещения.ЗакупкаЕдПоставщикаПоЧ12Ст93)
                       && способЗакупки.ТипРазмещения != ТипРазмещения.ЗакупкаЧастичнойРеализацииПУСТ;

            return false;
        }

        /// <summary>
        /// A null method counts as unspecified, which is the reverse of the other predicates here,
        /// which return false for null.
        /// </summary>
        public static bool IsНеУказан(this СпособЗакупки способЗакупки)
        {
            return способЗакупки == null || способЗакупки.ТипРазмещения == ТипРазмещения.Неуказан;
        }
    }
}
